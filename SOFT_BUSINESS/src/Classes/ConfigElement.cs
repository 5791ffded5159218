/*
 * Maps one row of the SQL Server CE table CONFIG onto a serializable object, with methods to
 * insert, delete and update that row and to load every row. The fields hold the column values. The
 * DataAccess and the optional transaction come only from the constructors, so the SQL methods need
 * an instance built with a DataAccess. Each write method returns true when the command reports at
 * least one affected row. Exceptions are caught and thrown again to the caller. Loading builds new
 * elements with the parameterless constructor, so the returned objects carry no DataAccess of
 * their own.
 */
using System;
using System.Data;
using System.Collections.Generic;

using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using System.Data.SqlServerCe;

using SOFT_DAL;

namespace SOFT_BUSINESS.Classes
{
	[Serializable]
	public class ConfigElement
    {

       #region Variable Field





/// <summary>
/// Written to CO_KEY. Delete and update also match rows on this value.
/// </summary>
protected string key = "";
/// <summary>
/// Written to CONFIGCO_KEY on insert and update.
/// </summary>
protected string parentkey = "";
protected string name = "";
/// <summary>
/// Written to APPAREILSAP_CODE.
/// </summary>
protected string apcode = "";
/// <summary>
/// Written to RESEAURE_ID as an Int parameter.
/// </summary>
protected int idconfiguration = 0;
/// <summary>
/// Written to CO_VALUE.
/// </summary>
protected string valor = "";
/// <summary>
/// None of the SQL methods here read or write ischecked, size or objectvalue.
/// </summary>
protected bool ischecked = false;
protected long size = 0;
/// <summary>
/// Sent as CO_TYPE on insert only. Update and load leave it alone.
/// </summary>
protected eDeviceAttributeType typedotnet = eDeviceAttributeType.Int ;
protected object objectvalue = null;

protected DataAccess dataaccess = null;
/// <summary>
/// Only SqlAddConfigElement passes this transaction to DataAccess.
/// </summary>
protected SqlCeTransaction sqlCeTransaction = null;

#endregion

#region ENCAPSULATE FIELD


		public string Key {
			get {
				return key;
			}
			set {
				key = value;
			}
		}


        public string ParentKey {
			get {
				return parentkey;
			}
			set {
				parentkey = value;
			}
		}


		public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}


		public string ApCode {
			get {
				return apcode;
			}
			set {
				apcode = value;
			}
		}


		public int IdConfiguration {
			get {
				return idconfiguration;
			}
			set {
				idconfiguration = value;
			}
		}


		public string Value {
			get {
				return valor;
			}
			set {
				valor = value;
			}
		}


		public bool IsChecked {
			get {
				return ischecked;
			}
			set {
				ischecked = value;
			}
		}

		public long Size {
			get {
				return size;
			}
			set {
				size = value;
			}
		}


		public eDeviceAttributeType TypeDotnet {
			get {
				return typedotnet;
			}
			set {
				typedotnet = value;
			}
		}


		public object Objectvalue {
			get {
				return objectvalue;
			}
			set {
				objectvalue = value;
			}
		}


        /// <summary>
        /// Read-only. The transaction can only be set through the two-argument constructor.
        /// </summary>
        protected SqlCeTransaction SqlCeTransaction
        {
            get { return sqlCeTransaction; }
        }


	#endregion

        #region "CONSTRUCTORS"
	public ConfigElement()
	{

	}



public ConfigElement(DataAccess DataAccess)
{
        dataaccess = DataAccess;
        
    }

    public ConfigElement(DataAccess DataAccess, SqlCeTransaction SqlCeTransaction)
    {
        dataaccess = DataAccess;
        sqlCeTransaction = SqlCeTransaction;
    }

    /// <summary>
    /// Sets no DataAccess, so the SQL methods cannot be called on an element built this way.
    /// </summary>
    public ConfigElement(string Key, bool ischecked)
{
    this.Key = Key;
    this.ischecked = ischecked;
}





#endregion



#region "METHODS PUBLIC"


///<summary>
/// Ajoute l'element dans la table CONFIGELEMENT
///</summary>
///<remarks>
/// Les parametres de la requete refletent le contenu de l'objet
/// 
/// Return : True si la fonction a pu ajouter l'element demande.
/// 		 False dans le cas contraire
/// </remarks>
///<returns></returns>
public bool SqlAddConfigElement()
{

    bool retour = false;
    //--= Variables locales
    try
    {

        // Seven parameters, one for each placeholder of the INSERT below. The array size must grow
        // with any new column.
        SqlCeParameter[] parametres = new SqlCeParameter[0x7];

        SqlCeParameter insertparameter_0 = new SqlCeParameter("@key", SqlDbType.NVarChar);
        insertparameter_0.Value = key;
        SqlCeParameter insertparameter_1 = new SqlCeParameter("@apcode", SqlDbType.NVarChar);
        insertparameter_1.Value = apcode;
        SqlCeParameter insertparameter_2 = new SqlCeParameter("@reseauid", SqlDbType.Int);
        insertparameter_2.Value = idconfiguration;
        SqlCeParameter insertparameter_3 = new SqlCeParameter("@value", SqlDbType.NVarChar);
        insertparameter_3.Value = valor;
        SqlCeParameter insertparameter_4 = new SqlCeParameter("@parentkey", SqlDbType.NVarChar);
        insertparameter_4.Value = parentkey;
        SqlCeParameter insertparameter_5 = new SqlCeParameter("@type", SqlDbType.Int);
        // The enum value goes into the Int parameter that fills CO_TYPE.
        insertparameter_5.Value = typedotnet;
        SqlCeParameter insertparameter_6 = new SqlCeParameter("@name", SqlDbType.NVarChar);
        insertparameter_6.Value = name;


        parametres[0x0] = insertparameter_0;
        parametres[0x1] = insertparameter_1;
        parametres[0x2] = insertparameter_2;
        parametres[0x3] = insertparameter_3;
        parametres[0x4] = insertparameter_4;
        parametres[0x5] = insertparameter_5;
        parametres[0x6] = insertparameter_6;

        string reqinsert = "INSERT INTO CONFIG (CO_KEY ,CO_NAME,APPAREILSAP_CODE ,RESEAURE_ID ,CO_VALUE ,CONFIGCO_KEY ,CO_TYPE) VALUES (@key,@name,@apcode,@reseauid,@value,@parentkey,@type)";

        int nout = 0;

        // When a transaction was supplied, the insert runs inside it. Otherwise the overload
        // without a transaction is used.
        if (sqlCeTransaction != null)
            nout = (int)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.ExecuteNonQuery, reqinsert, parametres, sqlCeTransaction);
        else
            nout = (int)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.ExecuteNonQuery, reqinsert, parametres);

        // ExecuteNonQuery returns the affected row count as an object, which is cast to int above.
        // One inserted row gives 1 and therefore true.
        if (nout > 0)
        {
            retour = true;
        }

    }//fin try

    catch (Exception ex)
    {
        throw ex;
    }
    //--
    return retour;
}


    ///<summary>
    /// Supprime l'element de la table CONFIG
    ///</summary>
    ///<remarks>
    /// Return: True si le membre a ete supprime
    /// 		False dans le cas contraire
    /// 
    /// Le membre est supprime a partir du membre key
    ///</remarks>
    ///<returns></returns>
    public bool SqlDeleteConfigElement()
	{

		//--= variables locales
        bool retour = false;
	    //--=
		try
		{

            SqlCeParameter[] parametres = new SqlCeParameter[1];

            SqlCeParameter deleteparameter_0 = new SqlCeParameter("@key", SqlDbType.NVarChar);
			deleteparameter_0.Value = key;
			parametres[0x0] = deleteparameter_0;

		    // Removes every row whose CO_KEY equals key. Two rows with that key are both deleted
		    // and the result is still true. No match gives 0 and false.
		    var reqdelete = "DELETE FROM CONFIG  WHERE CO_KEY = @key  ";

		    // This call passes no transaction, even when one was given to the constructor.
		    int nout = (int) dataaccess.SqlCeCommand(DataAccess.eTypeExecute.ExecuteNonQuery, reqdelete, parametres);

		    if (nout > 0)
		    {
		        retour = true;
		    }

		}//fin try

		catch (Exception ex)
		{
			throw ex;
		}
		//--
		return retour;
	}

    ///<summary>
    /// Met a jour l'element dans la table CONFIG
    ///</summary>
    ///<remarks>
    /// Return: True si le membre a ete mis a jour
    /// 		False dans le cas contraire
    /// 
    /// La mise a jour se fait a partir du membre key
    ///</remarks>
    ///<returns></returns>
    public bool SqlUpdateConfigElement()
	{


        //--= variables locales
        bool retour = false;
	    //--=
		try
		{

            SqlCeParameter[] parametres = new SqlCeParameter[5];

            SqlCeParameter updateparameter_0 = new SqlCeParameter("@key", SqlDbType.NVarChar);
			updateparameter_0.Value = key;
			SqlCeParameter updateparameter_1 = new SqlCeParameter("@apcode", SqlDbType.NVarChar);
			updateparameter_1.Value = apcode;
			SqlCeParameter updateparameter_2 = new SqlCeParameter("@reseauid", SqlDbType.Int);
			updateparameter_2.Value = idconfiguration;
			SqlCeParameter updateparameter_3 = new SqlCeParameter("@value", SqlDbType.NVarChar);
			updateparameter_3.Value = valor;
			SqlCeParameter updateparameter_4 = new SqlCeParameter("@parentkey", SqlDbType.NVarChar);
			updateparameter_4.Value = parentkey;
			
			
			parametres[0x0] = updateparameter_0;
			parametres[0x1] = updateparameter_1;
			parametres[0x2] = updateparameter_2;
			parametres[0x3] = updateparameter_3;
			parametres[0x4] = updateparameter_4;


		    // CO_KEY is set to the same @key the WHERE clause matches, so the key itself never
		    // changes. CO_NAME and CO_TYPE are not updated.
		    var requpdate = "UPDATE CONFIG  SET " +
								"CO_KEY =@key," +
								"APPAREILSAP_CODE=@apcode," +
								"RESEAURE_ID=@reseauid," +
								"CO_VALUE=@value," +
								"CONFIGCO_KEY=@parentkey " +
								" WHERE " +
								"CO_KEY =@key";

		    int nout = (int) dataaccess.SqlCeCommand(DataAccess.eTypeExecute.ExecuteNonQuery, requpdate, parametres);

		    if (nout > 0)
		    {
		        retour = true;
		    }//si la requete est correctement executee

		}//fin try

		catch (Exception ex)
		{
			
			throw ex;
		}
		//--
		return retour;
	}


    ///<summary>
    /// Charge les elements de configuration
    ///</summary>
    ///<remarks>
    /// Fonction qui charge les configelements depuis la base de données
    /// </remarks>
    ///<returns></returns>
    public ConfigElement[] SqlLoadConfigElement()
	{
		//--= Variables locales
		SqlCeDataReader sqlceDataReader = null;
		// Stays empty when the table has no rows.
		ConfigElement[] configelements = new  ConfigElement[0x0];
		//--=
		try
		{

			
            // Key, ap code, id, value and parent key are copied into each element.
            var req = "SELECT CO_KEY ,APPAREILSAP_CODE ,RESEAURE_ID ,CO_VALUE ,CONFIGCO_KEY " +
						"FROM CONFIG";

		    // No WHERE clause, so the whole table is read.
		    sqlceDataReader = (SqlCeDataReader) dataaccess.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, req);

		    var lstelements = new List<ConfigElement>();

		    while (sqlceDataReader.Read())
		    {
		        var configElement = new ConfigElement();

		        configElement.Key = Convert.ToString(sqlceDataReader["CO_KEY"]);
		        configElement.ApCode = Convert.ToString(sqlceDataReader["APPAREILSAP_CODE"]);
		        // Convert.ToString turns DBNull into an empty string. Convert.ToInt32 throws on
		        // DBNull, so a row with a null RESEAURE_ID aborts the whole load.
		        configElement.IdConfiguration = Convert.ToInt32(sqlceDataReader["RESEAURE_ID"]);
		        configElement.Value = Convert.ToString(sqlceDataReader["CO_VALUE"]);
		        configElement.ParentKey = Convert.ToString(sqlceDataReader["CONFIGCO_KEY"]);

		        lstelements.Add(configElement);
            }

		    // Copies the list into an array sized exactly to the number of rows read.
		    configelements = new ConfigElement[lstelements.Count];
		    lstelements.CopyTo(configelements);

		}//fin try
		catch (Exception ex)
		{
		
			throw ex;
		}
        finally
        {
            // Runs on success and on error, so the reader is always closed once it has been
            // opened.
            if (sqlceDataReader != null)
            {
                sqlceDataReader.Close();
                sqlceDataReader.Dispose();
            }
        }
        //--
        return configelements;
	}
#endregion



}//fin class Config_Element
}
