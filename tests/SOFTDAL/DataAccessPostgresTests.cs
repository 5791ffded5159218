/*
 * Integration tests that run DataAccess against a PostgreSQL server. xunit builds a new instance
 * for each test, so the constructor recreates schema w202401 each time. Each test therefore starts
 * with three MESURES rows (one with MES_PERSIST 1, two with 0), an empty CODES table and three SQL
 * functions. The tests cover text commands with parameters, SQL functions called as procedures
 * through SqlExecutePs, and explicit transactions that are begun, rolled back or committed, then
 * closed.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;
using SOFT_DAL;
using Xunit;

namespace Tests.SOFTDAL
{
    // DataAccess over PostgreSQL: the server is started by .ci/run (or by hand) on loopback, and SOFTDAL_PG names it.
    public class DataAccessPostgresTests : IDisposable
    {
        /// <summary>
        /// The connection string comes from SOFTDAL_PG when it is set; otherwise it falls back to a
        /// local server on the default port.
        /// </summary>
        private readonly DataAccess dao = new DataAccess(Environment.GetEnvironmentVariable("SOFTDAL_PG")
            ?? "Server=127.0.0.1;Port=5432;Database=softdal;User Id=softdal;Password=softdal", DataAccess.eConnectionType.Npgsql);

        public DataAccessPostgresTests()
        {
            // The CODES unique constraint is deferred, so a duplicate value is only rejected at
            // commit. ListOfWeek builds 'w' plus the ISO year and week for each 7-day step between
            // its two timestamps.
            dao.SqlCommandNpg(DataAccess.eTypeExecute.eExecuteNonQuery,
                "DROP SCHEMA IF EXISTS w202401 CASCADE; CREATE SCHEMA w202401;" +
                "CREATE TABLE w202401.MESURES (MES_ID serial, MES_ACQUIRE timestamp, MES_PERSIST bit(1), MES_VALUE real);" +
                "INSERT INTO w202401.MESURES (MES_ACQUIRE, MES_PERSIST, MES_VALUE) VALUES ('2024-01-02', BIT'0', 1.5), ('2024-01-03', BIT'1', 2.5), ('2024-01-09', BIT'0', 3.5);" +
                "CREATE TABLE w202401.CODES (CODE integer UNIQUE DEFERRABLE INITIALLY DEFERRED);" +
                "CREATE OR REPLACE FUNCTION public.fc_softdal_Purge() RETURNS void AS 'DELETE FROM w202401.MESURES WHERE MES_PERSIST = BIT''1''' LANGUAGE sql;" +
                "CREATE OR REPLACE FUNCTION public.fc_softdal_WeekNumber(d date) RETURNS integer AS 'SELECT extract(week FROM d)::integer' LANGUAGE sql;" +
                "CREATE OR REPLACE FUNCTION public.fc_softdal_ListOfWeek(d1 timestamp, d2 timestamp) RETURNS TABLE(dbname text) AS " +
                "'SELECT ''w'' || to_char(g, ''IYYYIW'') FROM generate_series(d1, d2, interval ''7 days'') g' LANGUAGE sql;", new NpgsqlParameter[] { });
        }

        public void Dispose()
        {
            dao.Dispose();
        }

        private int Compter()
        {
            // PostgreSQL folds the unquoted alias NB to lowercase, which is why the column is read
            // as "nb". The reader is closed before returning so the next command can use the
            // connection.
            NpgsqlDataReader r = (NpgsqlDataReader)dao.SqlCommandNpg(DataAccess.eTypeExecute.ECommandReader, "SELECT count(*) NB FROM w202401.MESURES", null);
            r.Read();
            int nb = Convert.ToInt32(r["nb"]);
            r.Close();
            return nb;
        }

        [Fact]
        public void Commande_texte_avec_parametres()
        {
            // This parameter is named without a prefix and referenced as :acquire, while the next
            // one carries "@" in both its name and its reference. Only the row acquired on
            // 2024-01-02 with MES_PERSIST 0 meets the condition, so 1.5 comes back.
            NpgsqlParameter acquire = new NpgsqlParameter("acquire", NpgsqlDbType.Timestamp) { Value = new DateTime(2024, 1, 5) };
            NpgsqlDataReader r = (NpgsqlDataReader)dao.SqlCommandNpg(DataAccess.eTypeExecute.eExecuteReader,
                " SELECT MES_VALUE FROM w202401.MESURES WHERE MES_ACQUIRE <=:acquire AND MES_PERSIST = BIT'0' LIMIT 1", new[] { acquire });
            Assert.True(r.Read());
            Assert.Equal(1.5f, (float)r["MES_VALUE"]);
            r.Close();

            NpgsqlParameter valeur = new NpgsqlParameter("@valeur", NpgsqlDbType.Real) { Value = 9f };
            // Both MES_PERSIST 0 rows are updated, so NON_SCALAIRE gives back a row count of 2.
            Assert.Equal(2, (int)dao.SqlCommandNpg(DataAccess.eTypeExecute.NON_SCALAIRE, "UPDATE w202401.MESURES SET MES_VALUE=@valeur WHERE MES_PERSIST=BIT'0'", new[] { valeur }));
        }

        [Fact]
        public void Fonctions_appelees_comme_procedures()
        {
            int nb = 0;
            string info = "", erreur = "";
            // 2024-01-10 falls in ISO week 2, since 2024-01-01 is a Monday.
            object semaine = dao.SqlExecutePs("public.fc_softdal_WeekNumber", new object[] { new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Date, Value = new DateTime(2024, 1, 10) } },
                DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref info, ref erreur);
            Assert.Equal(2, (int)semaine);
            // This overload takes out arguments in a different order (nb, erreur, info).
            // 2024-03-01 is day 61 of the year, so it falls in ISO week 9.
            semaine = dao.SqlExecutePs("public.fc_softdal_WeekNumber", new NpgsqlParameter[] { new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Date, Value = new DateTime(2024, 3, 1) } },
                DataAccess.eTypeExecute.SCALAIRE, out nb, out erreur, out info);
            Assert.Equal(9, (int)semaine);

            // a message other than "" asks for no message output
            info = "sans message";
            // The series runs 2024-01-01, 01-08 and 01-15, giving three week names.
            NpgsqlDataReader dr = (NpgsqlDataReader)dao.SqlExecutePs("public.fc_softdal_ListOfWeek", new NpgsqlParameter[] {
                new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = new DateTime(2024, 1, 1) },
                new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = new DateTime(2024, 1, 15) } },
                DataAccess.eTypeExecute.eExecuteReader, ref nb, ref info, ref erreur);
            List<string> semaines = new List<string>();
            while (dr.Read())
                semaines.Add((string)dr["dbname"]);
            dr.Close();
            Assert.Equal(new[] { "w202401", "w202402", "w202403" }, semaines);
            // Reading through SqlExecutePs leaves a transaction open on dao, so the test commits
            // and closes it before the next call.
            Assert.NotNull(dao.GetTrans() as NpgsqlTransaction);
            Assert.True(dao.CommitTrans());
            Assert.True(dao.CloseTrans());

            // a procedure run for its effect (Write)
            dao.SqlExecutePs("public.fc_softdal_Purge", new NpgsqlParameter[0], DataAccess.eTypeExecute.NON_SCALAIRE, ref nb, ref info, ref erreur);
            // Purge removes the single MES_PERSIST 1 row, so 3 rows become 2.
            Assert.Equal(2, Compter());
        }

        [Fact]
        public void Transaction_annulee_puis_validee()
        {
            Assert.True(dao.BeginTrans());
            dao.SqlCommandNpg(DataAccess.eTypeExecute.TYP_CMD, "DELETE FROM w202401.MESURES", null);
            // Compter runs inside the open transaction and sees the delete before any commit.
            Assert.Equal(0, Compter());
            // a procedure read in the caller's transaction stays in it
            int nb = 0;
            string info = "", erreur = "";
            ((NpgsqlDataReader)dao.SqlExecutePs("public.fc_softdal_ListOfWeek", new object[] { new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = DateTime.Today },
                new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Timestamp, Value = DateTime.Today } }, DataAccess.eTypeExecute.Read, ref nb, ref info, ref erreur)).Close();
            // Rolling back undoes the delete, so all three rows are back.
            dao.RollbackTrans();
            dao.CloseTrans();
            Assert.Equal(3, Compter());

            dao.BeginTrans();
            dao.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, "DELETE FROM w202401.MESURES WHERE MES_PERSIST=BIT'1'", null);
            dao.CommitTrans();
            dao.CloseTrans();
            Assert.Equal(2, Compter());

            // a commit that fails (a deferred unique code given twice) reports it
            dao.BeginTrans();
            // Both inserts succeed at first because the unique check is deferred.
            dao.SqlCommandNpg(DataAccess.eTypeExecute.NonQuery, "INSERT INTO w202401.CODES VALUES (1), (1)", null);
            // The duplicate surfaces at commit, and CommitTrans reports the failure as false
            // rather than throwing.
            Assert.False(dao.CommitTrans());
            dao.CloseTrans();
        }
    }
}
