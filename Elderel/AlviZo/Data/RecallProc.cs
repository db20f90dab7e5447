/*
 * Wraps the sp_get_recall stored procedure. The constructors register three input parameters and
 * an output ID parameter of size 255. The static Execute fills the inputs, runs the procedure and
 * returns that ID.
 */
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Xsl;
using Elderel.Library2.Data;
using Elderel.Library2.Utility;


namespace Elderel.AlviZo.Data
{
	public partial class RecallProc : StoredProc
	{
		public RecallProc() : this(null)
		{}

		public RecallProc(IDbConnection connection) : base("sp_get_recall", connection)
		{
			AddInputParam("@USER_ID"	, null);
			AddInputParam("@ORG_ID"		, null);
			AddInputParam("@TYPE"		, null);
			AddOutputParam("@ID"		, 255);
		}
		
		public RecallProc(IDbConnection connection, 
			string userId,
			string orgId,
			string type
			) : this(connection)
		{
			UserId = userId;
			OrgId = orgId;
			TYPE = type;
		}
		
		public static string Execute(IDbConnection connection, 
			string userId,
			string orgId,
			string type) 
		{
			// Only the SQL Server database type runs the procedure; any other type returns an
			// empty string without using the connection.
			switch(DataObjects.DBType) 
			{
				case "SQL Server":
					RecallProc proc = new RecallProc(connection, userId, orgId, type);
					proc.Execute();
					return proc.Id;
			}
			return string.Empty;
		}
	}
}
