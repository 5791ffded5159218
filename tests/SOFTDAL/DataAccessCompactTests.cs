/*
 * Exercises DataAccess over SQL Server Compact. Each test instance creates a new database file in
 * its own temporary folder and fills two tables and three unit rows with one Write call. It
 * disconnects and deletes the folder afterwards. The tests cast the object that SqlCeCommand
 * returns to a reader or a row count, depending on the execute type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using SOFT_DAL;
using Xunit;

namespace Tests.SOFTDAL
{
    // DataAccess over the SQL Server Compact stand-in: each test works on a new .sdf in a temporary folder.
    public class DataAccessCompactTests : IDisposable
    {
        private readonly string dossier = Path.Combine(Path.GetTempPath(), "softdal_" + Guid.NewGuid().ToString("N"));
        private readonly DataAccess dao;

        public DataAccessCompactTests()
        {
            Directory.CreateDirectory(dossier);
            // This opens or creates the password-protected GLOBAL.sdf; the first test checks that
            // the file exists afterwards.
            dao = new DataAccess(Path.Combine(dossier, "GLOBAL.sdf"), "mdp");
            // The five statements are joined by '¤' in one string, which DataAccess is expected to
            // run one by one. The seed rows have ids 1, 2 and 5.
            dao.SqlCeCommand(DataAccess.eTypeExecute.Write,
                "CREATE TABLE UNITES (UN_ID int, UN_KEY nvarchar(10), UN_GLOBALKEY nvarchar(10), UN_DESI nvarchar(50))¤" +
                "CREATE TABLE PROPRIETES (PR_KEY nvarchar(100), PR_NAME nvarchar(50), PR_VALUE nvarchar(100), PR_SELECTED bit, PROPRIETESPR_KEY nvarchar(50), UNITES_UN_KEY nvarchar(10))¤" +
                "INSERT INTO UNITES VALUES (1, 'U001', 'G1', 'Degre')¤INSERT INTO UNITES VALUES (2, 'U002', 'G2', 'Pascal')¤INSERT INTO UNITES VALUES (5, 'U005', 'G5', 'Volt')");
        }

        public void Dispose()
        {
            // The connection is closed first so the database file can be deleted.
            dao.SqlCeDeconnection();
            Directory.Delete(dossier, true);
        }

        /// <summary>
        /// Returns one column of every row as strings, in reader order, and closes the reader
        /// before returning.
        /// </summary>
        private List<string> Lire(DataAccess.eTypeExecute type, string sql, string colonne)
        {
            List<string> valeurs = new List<string>();
            SqlCeDataReader lecteur = (SqlCeDataReader)dao.SqlCeCommand(type, sql);
            while (lecteur.Read())
                valeurs.Add(Convert.ToString(lecteur[colonne]));
            lecteur.Close();
            return valeurs;
        }

        [Fact]
        public void Base_creee_ecrite_avec_parametres_puis_relue()
        {
            Assert.True(File.Exists(Path.Combine(dossier, "GLOBAL.sdf")));
            SqlCeParameter nom = new SqlCeParameter("@name", SqlDbType.NVarChar) { Value = "VITESSE" };
            SqlCeParameter valeur = new SqlCeParameter("@value", SqlDbType.NVarChar) { Value = "9600" };
            SqlCeParameter choisi = new SqlCeParameter("@selected", SqlDbType.Bit) { Value = true };
            // ExecuteNonQuery returns the affected row count boxed as int: one inserted row.
            int n = (int)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteNonQuery,
                "INSERT INTO PROPRIETES (PR_KEY, PR_NAME, PR_VALUE, PR_SELECTED) VALUES ('K1', @name, @value, @selected)", new[] { nom, valeur, choisi });
            Assert.Equal(1, n);

            // Key U002 selects the row with id 2; the columns are read once by name and once by
            // position.
            SqlCeDataReader lecteur = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, "SELECT UN_ID, UN_DESI FROM UNITES WHERE UN_KEY = 'U002'");
            Assert.True(lecteur.Read());
            Assert.Equal(2, (int)lecteur["UN_ID"]);
            Assert.Equal("Pascal", (string)lecteur[1]);
            lecteur.Close();

            SqlCeDataReader jeu = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.eExecuteResultSet, "SELECT PR_NAME, PR_VALUE, PR_SELECTED FROM PROPRIETES");
            Assert.True(jeu.HasRows);
            Assert.True(jeu.Read());
            Assert.Equal("VITESSE", jeu["PR_NAME"]);
            Assert.True((bool)jeu["PR_SELECTED"]);
            jeu.Close();
        }

        [Fact]
        public void Transaction_annulee_ou_validee_et_erreur_SQL()
        {
            // The generic BeginTrans is expected to return false on a Compact connection.
            // Transactions here go through the Ce methods, which pass an explicit
            // SqlCeTransaction.
            Assert.False(dao.BeginTrans());
            SqlCeTransaction transaction = dao.BeginCeTrans();
            dao.SqlCeCommand(DataAccess.eTypeExecute.Write, "DELETE FROM UNITES", transaction);
            // Rolling back the full delete must leave all three seed rows.
            dao.RollbackCeTrans(transaction);
            dao.CloseCeTrans(transaction);
            Assert.Equal(3, Lire(DataAccess.eTypeExecute.Read, "SELECT UN_KEY FROM UNITES", "UN_KEY").Count);

            transaction = dao.BeginCeTrans();
            dao.SqlCeCommand(DataAccess.eTypeExecute.ReadWrite, "DELETE FROM UNITES WHERE UN_ID = 1", transaction);
            dao.CommitCeTrans(transaction);
            // After the committed delete of id 1, the two remaining keys come back in insertion
            // order.
            Assert.Equal(new[] { "U002", "U005" }, Lire(DataAccess.eTypeExecute.Read, "SELECT UN_KEY FROM UNITES", "UN_KEY"));

            // An unknown table is expected to surface as SqlCeException instead of being
            // swallowed.
            Assert.Throws<SqlCeException>(() => dao.SqlCeCommand(DataAccess.eTypeExecute.Read, "SELECT * FROM ABSENTE"));
        }
    }
}
