// Stand-in for Elderel.Library2.Data.DataSetUtil: small data helpers.
using System.Data;

namespace Elderel.Library2.Data
{
	public static class DataSetUtil
	{
		public static DataTable CreateDataTable(string name, string[] columns)
		{
			DataTable table = new DataTable(name);
			foreach (string column in columns)
				table.Columns.Add(column);
			return table;
		}

		public static object ExecuteScalar(string sql, IDbConnection connection)
		{
			return ExecuteScalar(sql, connection, null);
		}

		/// <summary>First column of the first row, or null when there is none; also runs an UPDATE.</summary>
		public static object ExecuteScalar(string sql, IDbConnection connection, IDbTransaction transaction)
		{
			using (IDbCommand command = connection.CreateCommand())
			{
				command.CommandText = SqlServerDialect.ToSqlite(sql);
				command.Transaction = transaction;
				return command.ExecuteScalar();
			}
		}

		/// <summary>Copies the values of the columns the two rows share.</summary>
		public static void CopyRow(DataRow source, DataRow target)
		{
			foreach (DataColumn column in source.Table.Columns)
				if (target.Table.Columns.Contains(column.ColumnName))
					target[column.ColumnName] = source[column];
		}
	}
}
