// Stand-in for Elderel.Library2.Data.UniIdProc: the next id for a table, from the id procedure
// (Schema/sp_get_uniid.sql).
using System.Collections;
using System.Data;

namespace Elderel.Library2.Data
{
	public static class UniIdProc
	{
		public static object Execute(IDbConnection connection, string tableName)
		{
			Hashtable inputs = new Hashtable();
			inputs["@TABLE_NAME"] = tableName;
			return StoredProcedures.Run("sp_get_uniid", connection, null, inputs)["ID"];
		}

		public static object Execute(string connectionString, IDbTransaction transaction, string tableName)
		{
			if (transaction == null)
			{
				using (IDbConnection connection = DataObjects.Open(connectionString))
					return Execute(connection, tableName);
			}
			Hashtable inputs = new Hashtable();
			inputs["@TABLE_NAME"] = tableName;
			return StoredProcedures.Run("sp_get_uniid", transaction.Connection, transaction, inputs)["ID"];
		}
	}
}
