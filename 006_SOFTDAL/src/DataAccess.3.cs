using System.Windows.Forms;
using System.Data.SqlClient;
using Npgsql;
using NpgsqlTypes;
using System.Data.SqlServerCe;
using System.Xml.Serialization;



namespace SOFT_DAL
{
	public partial  class DataAccess
	{
	}
}
