/*
 * Represents a measurement unit and also loads, caches and searches lists of units read from a SQL
 * Server Compact database through a DataAccess object. Each SQL loader replaces the shared
 * unitelist with a new list. The lookup methods first call GetSoftwareUnites, which filters
 * unitelist into unitesoftwarelist, and then match on Indice or Code. The global list is built
 * from unitelist by keeping the first unit for each CodeGlobal. The loader that ran last decides
 * what the lookups see, because a lookup reloads only when the list is empty, or when no unit has
 * a Soft and a non-empty software key is asked for.
 */
namespace SOFT_BUSINESS.Classes
{
	/// <summary>
	/// Classe permettant la gestion des Unites Capteurs
	/// </summary>
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlServerCe;
	using System.Linq;
	using Microsoft.Win32.TaskScheduler;

	using SOFT_DAL;

    /// <summary>
    /// The DataAccess constructor makes a loader. The other constructors make the row objects that
    /// the loaders put in lists, and those rows leave dataaccess null.
    /// </summary>
    public class Unite : IDisposable
	{
		/// <summary>
		/// Get/Set Id de l'unite
		/// </summary>
		public decimal Id
		{
			get { return this.id; }
			set { this.id = value; }
		}
		
		/// <summary>
		/// Get Clé Unite logiciel
		/// </summary>
		public string Code
		{
			get { return this.code; }
		}

		/// <summary>
		/// Get/Set Clé unite globale
		/// </summary>
		public string CodeGlobal
		{
			get { return this.codeglobal; }
			set { this.codeglobal = value; }	
		}

		/// <summary>
		/// Channel count taken from the first comma-separated field of the VOIES= entry by
		/// SqlLoadUnitesDeviceInDomain. It stays 0 for rows from the other loaders.
		/// </summary>
		public int Info_NumChannel
		{
			get { return this.info_NumChannel; }
			set { this.info_NumChannel = value; }
		}

		/// <summary>
		/// True when the second comma-separated field of the VOIES= entry contains UTREF_YES.
		/// </summary>
		public bool Info_UniteReference
		{
			get { return this.info_UniteReference; }
			set { this.info_UniteReference = value; }
		}

		public string UniteLabel
		{ 
			get { return this.unitelabel; }
		}

		/// <summary>
		/// Logiciel détenteur de l'unité
		/// </summary>
		public string Soft
		{
			get { return this.soft; }
		}

		/// <summary>
		/// Filled only by SqlLoadUnitesDeviceInDomain, from the PR_INFOVERSION column.
		/// </summary>
		public string InfoVersion
		{
			get { return this.infoversion; }
		}

		public string Format
		{
			get { return this.format; }
			set {  this.format = value; }
		}

		/// <summary>
		/// Every SQL loader stores UN_ID here, so the lookups "by indice" compare against UN_ID and
		/// not against Position.
		/// </summary>
		public int Indice
		{
			get { return this.indice; }
			set {  this.indice = value; }
		}

		/// <summary>
		/// Holds the number after INDICE= in the device property value, set only by
		/// SqlLoadUnitesDeviceInDomain.
		/// </summary>
		public int Position
		{
			get { return this.position; }
			set { this.position = value; }
		}
	
		/// <summary>
		/// Stays at -1 unless the row comes from one of the domain loaders, which store the DOMAIN
		/// column here.
		/// </summary>
		public int Domain
		{
			get { return domain; }
			set { this.domain = value; }
		}
	
		


		protected DataAccess dataaccess=null;

		protected decimal	id = 0;

		protected string	code="";

		string codeglobal="";

		//Nombre de voie dans Unite capteur
		public int info_NumChannel = 0;

		public bool info_UniteReference = false;

		protected string	unitelabel="";

		protected string  soft="";

		protected string infoversion="";

		protected string  format="";

		protected int     indice=0;

		protected int     position=0;

		protected int  domain=-1;


		/// <summary>
		/// UniteList
		/// </summary>
		public List<Unite> unitelist = new List<Unite>(0);

		/// <summary>
		/// Get Unite List
		/// </summary>
		public Unite[] UniteList
		{
			get 
			{ 
				// The array is a fresh copy of the list, but its elements are the same Unite
				// objects as those in the list.
				Unite[] result = new Unite[unitelist.Count];
				unitelist.CopyTo(result);
				return result;	
			}
		}

		/// <summary>
		/// Global Unit
		/// </summary>
		List<Unite> globalUnitlist = new List<Unite>(0);

		/// <summary>
		/// Get Unite Globale List
		/// </summary>
		public Unite[] UniteGlobalList
		{
			get 
			{ 
				Unite[] result = new Unite[globalUnitlist.Count];
				globalUnitlist.CopyTo(result);
				return result;	
			}
		}

		/// <summary>
		/// Set by GetSoftwareUnites to the filtered result of its last call. With an empty software
		/// key it is the same List object as unitelist, not a copy.
		/// </summary>
		protected List<Unite> unitesoftwarelist=new List<Unite>(0);

		/// <summary>
		/// Get Unite Software List
		/// </summary>
		public Unite[] UniteSoftwareList
		{ 
			get 
			{ 
				Unite[] result = new Unite[unitesoftwarelist.Count];
				unitesoftwarelist.CopyTo(result);
				return result;	
			}
		}

		public Unite(DataAccess DataAccess)
		{
			this.dataaccess = DataAccess;
		}

		public Unite(string Code,string UniteLabel,string Soft)
		{
			this.code = Code;
			this.unitelabel = UniteLabel;
			this.soft = Soft;
		}

		public Unite(string Code,string UniteLabel,string Soft,int Indice,string Format)
		{
			this.code = Code;
			this.unitelabel = UniteLabel;
			this.soft = Soft;
			this.indice=Indice;
			this.format=Format;
		}


		/// <summary>
		/// Used by the Soft-based loaders, with Indice receiving UN_ID. No format parameter is
		/// taken here, so the row's format keeps its initial empty string.
		/// </summary>
		public Unite(string Code,string GlobalCode, string UniteLabel,string Soft,int Indice)
		{
			this.code = Code;
			this.unitelabel = UniteLabel;
			this.soft = Soft;
			this.indice=Indice;
			this.format=Format;
			this.codeglobal = GlobalCode;
		}

		/// <summary>
		/// Used by the domain loaders. Soft stays empty for these rows, which is what makes
		/// GetSoftwareUnites reload for a non-empty key.
		/// </summary>
		public Unite(string Code, string GlobalCode, string UniteLabel, int Domain, int Indice)
		{
			this.code = Code;
			this.unitelabel = UniteLabel;
			this.domain = Domain;
			this.indice = Indice;
			this.format = Format;
			this.codeglobal = GlobalCode;
		}





		/// <summary>
		/// Construction de la liste des unites d'un logiciel
		/// </summary>
		public void GetSoftwareUnites(string softkey)
		{
			// unitelist is shared by every loader. When it is not empty, whatever the last loader
			// put in it is filtered here. A list in which no unit has a Soft, as built by
			// SqlLoadAllUnites or the domain loaders, is reloaded first for a non-empty softkey.
			if (unitelist != null)
			{
				if (unitelist.Count == 0 || (softkey != "" && unitelist.All(u => u.Soft == "")))
				{
					SqlLoadUnites();
				}
				if (softkey != "") 
				{
					IEnumerable<Unite> utlist = from ut in unitelist
								 where ut.Soft == softkey
								 select ut;

					if (utlist.Count() > 0)
					{
						// The query is deferred, so Count() runs it once and ToList() runs it a
						// second time.
						unitesoftwarelist = utlist.ToList();
					}
					else
					{
						unitesoftwarelist = new List<Unite>(0);
					}
				}
				else
				{
					// Because the list object is shared, a later loader that assigns a new
					// unitelist leaves unitesoftwarelist pointing at the old rows.
					unitesoftwarelist = unitelist;
				}
			}
			else 
			{
				unitesoftwarelist = new List<Unite>(0) ;
			}
		}
		
		/// <summary>
		/// Returns the first unit of the software whose Indice (UN_ID) equals indice, or null if
		/// there is none. Convert.ToInt32 runs once per element. A null string converts to 0, and a
		/// non-numeric string throws a FormatException while the query is being counted.
		/// </summary>
		public Unite GetSoftwareUniteObjectById(string softkey,string indice)
		{
			Unite ut=null;

			this.GetSoftwareUnites(softkey);

			if (unitesoftwarelist != null)
			{
				IEnumerable<Unite> utList = from u in unitesoftwarelist 
						   where u.Indice == Convert.ToInt32(indice)
						   select u;
				 
				if (utList.Count() > 0)
				{
					ut = utList.FirstOrDefault();
				}
			}

			return ut;
		}

		/// <summary>
		/// Same search as GetSoftwareUniteObjectById, but returns only the label, or an empty
		/// string when nothing matches.
		/// </summary>
		public string GetSoftwareUnite(string softkey,string indice)
		{
			string unite="";

			this.GetSoftwareUnites(softkey);

			if (unitesoftwarelist != null)
			{
				IEnumerable<Unite> utList = from u in unitesoftwarelist 
					where u.Indice==Convert.ToInt32(indice)
						   select u; 

				 
				if (utList.Count() > 0)
				{
					unite = utList.FirstOrDefault().UniteLabel;
				}
			}

			return unite;
		}

		/// <summary>
		/// Matches on Code (UN_KEY) within the units of one software. Because SqlLoadUnites joins
		/// to PROPRIETES, a code can appear several times, and the first match is returned.
		/// </summary>
		public Unite GetSoftwareUniteObject(string softkey, string ukey)
		{
			Unite ut = null;

			this.GetSoftwareUnites(softkey);

			if (unitesoftwarelist != null)
			{
				IEnumerable<Unite> utList = from u in unitesoftwarelist
											where u.Code == ukey
											select u;
				
				if (utList.Count() > 0)
				{
					ut = utList.FirstOrDefault();
				}
			}

			return ut;
		}

		/// <summary>
		/// Searches unitelist without any software filter. It loads every unit only when the list
		/// is empty; otherwise it searches whatever rows the last loader left there.
		/// </summary>
		public Unite GetUniteObject(string ukey)
		{
			Unite un=null;

			if (unitelist.Count == 0)
			{
				SqlLoadAllUnites();
			}
			
			if (unitelist != null)
			{
				IEnumerable<Unite> utList = from u in unitelist
							where u.Code == ukey
							select u;

				if (utList.Count() > 0)
				{
					un = utList.FirstOrDefault();
				}
			}

			return un;
		}

		public string GetSoftwareUniteByKey(string softkey,string code)
		{
			string unite="";

			this.GetSoftwareUnites(softkey);

			if (unitesoftwarelist!=null)
			{
				IEnumerable<Unite> utList = from ut in unitesoftwarelist
											where ut.Code==code
											select ut;

				if (utList.Count() > 0)
				{
					unite = utList.FirstOrDefault().UniteLabel;
				}
			}
			return unite;
		}

		/// <summary>
		/// Returns the Indice (UN_ID) of the first unit with that code in the software, or 0 when
		/// none is found.
		/// </summary>
		public int GetSoftwareUniteIdByKey(string softkey, string code)
		{
			int unite = 0;

			this.GetSoftwareUnites(softkey);

			if (unitesoftwarelist != null)
			{
				IEnumerable<Unite> utList = from ut in unitesoftwarelist
											where ut.Code == code
											select ut;

				if (utList.Count() > 0)
				{
					unite = utList.FirstOrDefault().Indice;
				}
			}
			return unite;
		}

		public string GetSoftwareUnite(string softkey,int code)
		{
			// The number is turned into text here and parsed back to an int inside the string
			// overload.
			return GetSoftwareUnite(softkey,code.ToString());
		}

		/// <summary>
		/// Recherche unite globale par le code
		/// </summary>
		/// <param name="codeglobal"></param>
		public Unite GetGlobalUniteObject(string codeglobal)
		{
			Unite un=null;

			// UniteGlobalList builds a new array copy on each access, including the two accesses
			// in this method.
			if (UniteGlobalList.Length == 0)
			{
				SqlLoadGlobalUnites();
			}

			IEnumerable<Unite> glist = from g in UniteGlobalList
										where g.CodeGlobal == codeglobal
										select g;

			if (glist.Count() > 0)
			{
				un = glist.FirstOrDefault();
			}
			return un;
		}


		/// <summary>
		/// Chargement des unites liees a un logiciel
		/// </summary>
		public void SqlLoadUnites()
		{
			SqlCeDataReader drunit = null;

			try
			{
				// The inner join gives one row per property that has a software key. A unit linked
				// to several softwares therefore appears once per software, with the rows ordered
				// by global key.
				string strsql=" SELECT " +
					"      A.UN_KEY " +
					"     ,A.UN_GLOBALKEY " +
					"     ,A.UN_ID " +
					"     ,A.UN_DESI " +
					"    ,B.SOFTS_S_KEY " +
					"FROM UNITES A INNER JOIN PROPRIETES B " +
					" ON A.UN_KEY= B.UNITES_UN_KEY AND B.SOFTS_S_KEY is not NULL  " +
					" ORDER BY A.UN_GLOBALKEY";

				drunit=(SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.TYP_RETURN,strsql);

				// The new list is assigned only after the command returns, so if the command
				// throws, unitelist keeps its previous rows.
				unitelist = new List<Unite>();

				while (drunit.Read())
				{
					// UN_DESI and SOFTS_S_KEY are cast straight to string, so a DBNull in either
					// column throws an InvalidCastException. The outer catch passes that exception
					// on, and the reader is closed in finally.
					unitelist.Add(new Unite((string)drunit["UN_KEY"].ToString(), drunit["UN_GLOBALKEY"].ToString(), (string)drunit["UN_DESI"]
						, (string)drunit["SOFTS_S_KEY"], Convert.ToInt32(drunit["UN_ID"])));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (drunit != null)
				{
					drunit.Close();
					drunit.Dispose(); 
				}
			}
		}


		/// <summary>
		/// Chargement de toutes les unites
		/// </summary>
		public List<Unite> SqlLoadAllUnites()
		{
			SqlCeDataReader drunit = null;

			try
			{
				// Reads each UNITES row once, without joining to any property. Soft is set to an
				// empty string, and the method returns the very list stored in unitelist.
				string strsql = " SELECT " +
					"      A.UN_KEY " +
					"     ,A.UN_GLOBALKEY " +
					"     ,A.UN_ID " +
					"     ,A.UN_DESI " +
					"FROM UNITES A";

				drunit = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.TYP_RETURN, strsql);

				unitelist = new List<Unite>();

				while (drunit.Read())
				{
					unitelist.Add(new Unite((string)drunit["UN_KEY"].ToString(), drunit["UN_GLOBALKEY"].ToString(), (string)drunit["UN_DESI"]
						,"", Convert.ToInt32(drunit["UN_ID"])));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (drunit != null)
				{
					drunit.Close();
					drunit.Dispose();
				}
			}

			return unitelist;
		}


		/// <summary>
		/// Chargement des unites par domaine
		/// </summary>
		public void SqlLoadUnitesByDomain()
		{
			SqlCeDataReader drunit = null;

			try
			{

				// Keeps only properties with no software key, and links each one to a DOMAINKIMO
				// property through the text after the first '/' in its key. For example, a key
				// "A/B" is matched against the PR_KEY "B". A key without '/' has CHARINDEX 0 and
				// is compared whole.
				string strsql=
					"   SELECT " +
                    "  \t A.UN_KEY " +
					"     ,A.UN_GLOBALKEY " +
					"     ,A.UN_ID " +
					"     ,A.UN_DESI " +
					"     ,C.PR_VALUE DOMAIN " +
					"FROM UNITES A INNER JOIN PROPRIETES B "+
					"ON A.UN_KEY= B.UNITES_UN_KEY "+
					"INNER JOIN ( "+
					"SELECT PR_KEY,PR_NAME,PR_ACTIVE,PR_VALUE,PROPRIETESPR_KEY " +
					"FROM PROPRIETES  WHERE PROPRIETESPR_KEY='DOMAINKIMO' ) C "+
					"ON C.PR_KEY =SUBSTRING(B.PR_KEY,CHARINDEX('/',B.PR_KEY)+1,DATALENGTH(B.PR_KEY)) " +
					"WHERE B.SOFTS_S_KEY IS NULL OR B.SOFTS_S_KEY=''";

				drunit=(SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.TYP_RETURN,strsql);

				unitelist = new List<Unite>();

				while (drunit.Read())
				{
					// DOMAIN is the PR_VALUE of the linked DOMAINKIMO property. A value that is
					// not numeric makes Convert.ToInt32 throw, and that exception aborts the whole
					// load.
					unitelist.Add(new Unite((string)drunit["UN_KEY"].ToString(), drunit["UN_GLOBALKEY"].ToString(), (string)drunit["UN_DESI"]
						, Convert.ToInt32(drunit["DOMAIN"]),Convert.ToInt32(drunit["UN_ID"])));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (drunit != null)
				{
					drunit.Close();
					drunit.Dispose(); 
				}
			}
		}

		/// <summary>
		/// Chargement des unites par domaine
		/// </summary>
		public List<Unite> SqlLoadUnitesByDomainList(int domain)
		{
			// Reloads by domain only when unitelist is null or empty; otherwise it filters the
			// current rows. Rows from the non-domain loaders have domain -1, so they match only a
			// request for -1.
			List<Unite> unitelistdomain = new List<Unite>();

			try
			{
				if (unitelist == null)
				{
					SqlLoadUnitesByDomain();
				}

				if (unitelist.Count == 0)
				{
					SqlLoadUnitesByDomain();
				}

				unitelistdomain = unitelist.Where(u => u.domain == domain).ToList();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}

			return unitelistdomain;
		}


		/// <summary>
		/// Chargement des unites d'un appareil par domaine
		/// </summary>
		public List<Unite> SqlLoadUnitesDeviceInDomain(string devicecode)
		{
			SqlCeDataReader drunit = null;

			try
			{
				// Table D must be a property of the same unit whose PR_VALUE contains "APPAREILS="
				// followed anywhere by the device code. Because the LIKE has wildcards on both
				// sides, a code found inside a longer code also matches. Single quotes in the code
				// are doubled before it is placed in the text.
				string strsql =
					"   SELECT "+
					"\t A.UN_KEY " +
					"     ,A.UN_GLOBALKEY " +
					"     ,A.UN_ID " +
					"     ,A.UN_DESI " +
					"     ,C.PR_VALUE DOMAIN " +
					"     ,D.PR_VALUE PR_VALUE " +
					"     ,D.PR_INFO  PR_INFO " +
					"     ,D.PR_INFOVERSION  PR_INFOVERSION " +
					"FROM UNITES A INNER JOIN PROPRIETES B " +
					"ON A.UN_KEY= B.UNITES_UN_KEY " +
					" INNER JOIN ( " +
					"SELECT PR_KEY,PR_NAME,PR_ACTIVE,PR_VALUE,PROPRIETESPR_KEY " +
					"               FROM PROPRIETES  WHERE PROPRIETESPR_KEY='DOMAINKIMO' ) C " +
					" ON C.PR_KEY =SUBSTRING(B.PR_KEY,CHARINDEX('/',B.PR_KEY)+1,DATALENGTH(B.PR_KEY))" +
					" INNER JOIN PROPRIETES D ON D.PR_VALUE LIKE '%APPAREILS=%"+(devicecode ?? "").Replace("'", "''")+"%' AND A.UN_KEY=D.UNITES_UN_KEY ";

				drunit = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.TYP_RETURN, strsql);

				unitelist = new List<Unite>();

				while (drunit.Read())
				{
					Unite unit = new Unite((string)drunit["UN_KEY"].ToString(), drunit["UN_GLOBALKEY"].ToString(), (string)drunit["UN_DESI"]
						, Convert.ToInt32(drunit["DOMAIN"]), Convert.ToInt32(drunit["UN_ID"]));

					
					string strvoies = "VOIES=";
					string strindice = "INDICE=";
					string strformat = "FORMAT=";

					//PR_VALUE = VOIES=0|INDICE=1|
					string prvalue = drunit["PR_VALUE"].ToString();
					string prinfo = drunit["PR_INFO"].ToString();

					//Info software version (v31 ou v48) retourne par la convertion
					string info = drunit["PR_INFOVERSION"].ToString();
					// info comes from ToString(), and DBNull.ToString() is empty, so a null column
					// leaves infoversion as an empty string.
					if (!Convert.IsDBNull(info))
					{
						unit.infoversion = info;
					}

					// Example: for "VOIES=0|INDICE=1|", INDICE= is found at 8, so the value starts
					// at 15 and the '|' is at 16. That gives the one-character string "1", and
					// position becomes 1. Without a '|' after the value, Substring gets a negative
					// length and throws.
					int istindice = prvalue.IndexOf(strindice);
					if (istindice >= 0)
					{
						int iet = prvalue.IndexOf("|", istindice + 1);
						unit.position = Convert.ToInt32(prvalue.Substring(strindice.Length + istindice, iet - (istindice + strindice.Length)));
					}

					if (!Convert.IsDBNull(prinfo))
					{
						string formatinfo = Convert.ToString(prinfo);
						int istformat = formatinfo.IndexOf(strformat);//devicecode XRC ne pas avoir format
						if (istformat >= 0)
						{
							// Takes the text between FORMAT= and the next '|'. For example,
							// "FORMAT=0.0|" gives "0.0". As with INDICE, a missing '|' makes
							// Substring throw.
							int iet = formatinfo.IndexOf("|", istformat + 1);
							unit.Format = formatinfo.Substring(istformat + strformat.Length, iet - (istformat + strformat.Length));
						}
					}
					

					//format normal
					int ist = prvalue.IndexOf(strvoies);
					// Takes everything after VOIES=, keeps the part before the first '|', and
					// splits it on commas. For example, "VOIES=0|INDICE=1|" gives "0", which means
					// 0 channels and no reference flag. "VOIES=2,UTREF_YES|" gives 2 channels with
					// the flag set.
					if (ist >= 0)
					{
						string strvoie=prvalue.Substring(ist + strvoies.Length);
						if (strvoie != "")
						{
							string [] ListVoieInfo = strvoie.Split('|');

							if (ListVoieInfo.Length>0)
							{
								string userinfo=ListVoieInfo[0];
								string[] voieinfo = userinfo.Split(',');

								#region Gestion de la bascule de la pile
								// A first field that is empty or not numeric throws here and
								// aborts the whole load.
								unit.info_NumChannel = Convert.ToInt32(voieinfo[0]);
								if (voieinfo.Length > 1)
								{
									unit.info_UniteReference=voieinfo[1].IndexOf("UTREF_YES") >= 0;
								}

								#endregion
							}
						}
					}
					unitelist.Add(unit);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (drunit != null)
				{
					drunit.Close();
					drunit.Dispose();
				}
			}
			return unitelist;
		}

		/// <summary>
		/// Chargement des unites du logiciel passé en paramètre
		/// </summary>
		public Hashtable SqlLoadUnites(string softkey)
		{
			SqlCeDataReader drunit=null;

			Hashtable htUnite = new Hashtable();

			string strsql="";

			try
			{
				if (softkey != "")
				{
					strsql=" SELECT " +
						"      A.UN_KEY " +
						"     ,A.UN_GLOBALKEY " +
						"     ,A.UN_ID " +
						"     ,A.UN_DESI " +
						"    ,B.SOFTS_S_KEY " +
						"FROM UNITES A INNER JOIN PROPRIETES B " +
						" ON A.UN_KEY= B.UNITES_UN_KEY " +
						" WHERE B.SOFTS_S_KEY ='"+(softkey ?? "").Replace("'", "''")+"'";
				}
				else
				{
					strsql = " SELECT " +
						"      A.UN_KEY " +
						"     ,A.UN_GLOBALKEY " +
						"     ,A.UN_ID " +
						"     ,A.UN_DESI " +
						"    ,B.SOFTS_S_KEY " +
						"FROM UNITES A INNER JOIN PROPRIETES B " +
						" ON A.UN_KEY= B.UNITES_UN_KEY "+
						" AND  B.SOFTS_S_KEY IS NOT NULL";
				}

				drunit=(SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.TYP_RETURN,strsql);

				unitelist = new List<Unite>();

				while (drunit.Read())
				{
					try 
					{
						// The Hashtable add comes first. When a UN_KEY repeats, Add throws and the
						// inner catch drops that row from unitelist as well, so both collections
						// keep only the first row for each code. Rows with null text columns are
						// dropped in the same way.
						htUnite.Add((string)drunit["UN_KEY"], (string)drunit["UN_DESI"]);

						unitelist.Add(new Unite((string)drunit["UN_KEY"].ToString(), drunit["UN_GLOBALKEY"].ToString(), (string)drunit["UN_DESI"]
							, (string)drunit["SOFTS_S_KEY"], Convert.ToInt32(drunit["UN_ID"])));
					}
					catch(Exception)
					{
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (drunit != null)
				{
					drunit.Close();
					drunit.Dispose(); 
				}
			}
			return htUnite;
		}


		/// <summary>
		/// Chargement des unites globales
		/// </summary>
		public List<Unite> SqlLoadGlobalUnites()
		{
			// The global list is reset before the source is checked. The method loads Soft-linked
			// units only when unitelist is null or empty, and otherwise works from the rows
			// already in unitelist.
			globalUnitlist = new List<Unite>();

			try
			{
				if (unitelist == null)
				{
					SqlLoadUnites();
				}

				if (unitelist.Count == 0)
				{
					SqlLoadUnites();
				}

				// Keeps the first unit seen for each CodeGlobal, in unitelist order. Each unit
				// scans the kept list, so the cost grows with the square of the row count.
				foreach (Unite unite in unitelist)
				{
						IEnumerable<Unite> l = from u in globalUnitlist
									   where u.CodeGlobal == unite.CodeGlobal
										select u;

						
						if (l.Count() == 0)
						{
							globalUnitlist.Add(unite);
						}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}

			return globalUnitlist;
		}

		/// <summary>
		/// Chargement des unites du logiciel passé en paramètre
		/// </summary>
		public List<Unite> SqlLoadUnitesList(string keysoft)
		{
			// Filters unitelist into a new list without the reload that GetSoftwareUnites does
			// when no row has a Soft. After a domain or all-units load, a non-empty keysoft
			// therefore returns an empty list.
			List<Unite> utlist = new List<Unite>();

			try
			{
				if (unitelist == null)
				{
					SqlLoadUnites();
				}

				if (unitelist.Count == 0)
				{
					SqlLoadUnites();
				}

				foreach (Unite unite in unitelist)
				{
					if (unite.Soft == keysoft || keysoft=="")
					{
						utlist.Add(unite);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}

			return utlist;
		}

        /// <summary>
        /// Disposes the DataAccess passed to the loader constructor, so that object must not be
        /// used elsewhere afterwards. Row objects hold no DataAccess and do nothing here.
        /// </summary>
        public void Dispose()
        {
			//Libération base 
			if (dataaccess != null)
			{
				dataaccess.Dispose();
			}
		}
	}
}
