// Stand-in for Elderel.Library2.Data.SQLTableInfo: one table of a data set and how it is read from and
// written back to the database (ADO.NET over the SQLite stand-in). ChangeSql fills under another name;
// saves still go to the table the info was made for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace Elderel.Library2.Data
{
	public class SQLTableInfo
	{
		private string fFields = "*";
		private string fKeyFields = "";
		private string fSourceTable;
		private string fTableName;
		private XmlDataSet fResolveDataSet;
		private AdapterCommand fCommands;
		private SqliteDataAdapter fAdapter;
		private IDbConnection fConnection;
		private IDbTransaction fTransaction;

		public SQLTableInfo()
		{
		}

		public SQLTableInfo(string fields, string keyFields, string tableName)
		{
			Fields = fields;
			KeyFields = keyFields;
			TableName = tableName;
		}

		public SQLTableInfo(string fields, string keyFields, string tableName, XmlDataSet ds) : this(fields, keyFields, tableName)
		{
			fResolveDataSet = ds;
		}

		/// <summary>Name of the table in the data set (ChangeSql renames it).</summary>
		public string TableName
		{
			get { return fTableName; }
			internal set { fTableName = fSourceTable = value; }
		}

		internal string Fields { get { return fFields; } set { fFields = value; } }
		internal string KeyFields { get { return fKeyFields; } set { fKeyFields = value; } }

		public XmlDataSet ResolveDataSet { set { fResolveDataSet = value; } }

		public IDbDataAdapter DataAdapter { get { return fAdapter; } }

		/// <summary>Runs the given SQL and fills its rows into the data set under tableName.</summary>
		public void ChangeSql(string sql, string tableName, IDbConnection connection, XmlDataSet ds)
		{
			fTableName = tableName;
			Fill(ds, connection, sql, null, 0, 0);
		}

		/// <summary>Fills SELECT fields FROM table plus the where clause.</summary>
		public void FillData(XmlDataSet ds, IDbConnection connection, string where)
		{
			Fill(ds, connection, "SELECT " + fFields + " FROM " + fSourceTable + " " + where, null, 0, 0);
		}

		/// <summary>The first row this fill brought, or null.</summary>
		public DataRow GetFilledData(XmlDataSet ds, IDbConnection connection, string where)
		{
			int before = ds.Tables.Contains(fTableName) ? ds.Tables[fTableName].Rows.Count : 0;
			FillData(ds, connection, where);
			DataTable table = ds.Tables[fTableName];
			return table.Rows.Count > before ? table.Rows[before] : null;
		}

		public void SetCommands(AdapterCommand commands, IDbConnection connection)
		{
			fCommands = commands;
			fConnection = connection;
			fAdapter = new SqliteDataAdapter("SELECT " + fFields + " FROM " + fSourceTable, (SqliteConnection)connection);
		}

		public void SetTransaction(IDbTransaction transaction)
		{
			fTransaction = transaction;
		}

		/// <summary>A new row, already added to the table.</summary>
		public DataRow InsertData(XmlDataSet ds, IDbConnection connection)
		{
			if (!ds.Tables.Contains(fTableName))
				FillData(ds, connection, "WHERE 1=0");
			DataRow row = ds.Tables[fTableName].NewRow();
			ds.Tables[fTableName].Rows.Add(row);
			return row;
		}

		internal void Fill(DataSet ds, IDbConnection connection, string sql, IList values, int start, int max)
		{
			SqliteCommand command = (SqliteCommand)connection.CreateCommand();
			command.CommandText = SqlServerDialect.ToSqlite(sql);
			IDbTransaction transaction = fTransaction ?? (fAdapter == null ? null : fAdapter.SelectCommand.Transaction);
			if (transaction != null) command.Transaction = (SqliteTransaction)transaction;
			for (int i = 0; values != null && i < values.Count; i++)
				command.Parameters.AddWithValue("@S" + i, values[i]);
			using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
			{
				if (max > 0)
					adapter.Fill(ds, start, max, fTableName);
				else
					adapter.Fill(ds, fTableName);
			}
		}

		/// <summary>Writes the table's added, changed and deleted rows with the commands set.</summary>
		internal void Update(DataSet ds, IDbTransaction transaction)
		{
			DataTable table = ds.Tables[fTableName];
			if (table == null || fAdapter == null) return;
			List<string> columns = new List<string>();
			foreach (string field in fFields.Split(','))
			{
				if (field.Trim() == "*")
					foreach (DataColumn column in table.Columns) columns.Add(column.ColumnName);
				else if (table.Columns.Contains(field.Trim()))
					columns.Add(field.Trim());
			}
			List<string> keys = new List<string>();
			foreach (string key in fKeyFields.Split(','))
				if (key.Trim() != "") keys.Add(key.Trim());

			List<string> sets = new List<string>(), wheres = new List<string>();
			foreach (string column in columns) sets.Add(column + " = @" + column);
			foreach (string key in keys) wheres.Add(key + " = @O_" + key);
			string where = " WHERE " + string.Join(" AND ", wheres.ToArray());

			if ((fCommands & AdapterCommand.Insert) != 0)
				fAdapter.InsertCommand = Command("INSERT INTO " + fSourceTable + " (" + string.Join(", ", columns.ToArray()) + ") VALUES (@" + string.Join(", @", columns.ToArray()) + ")", columns, keys, transaction);
			if ((fCommands & AdapterCommand.Update) != 0 && keys.Count > 0)
				fAdapter.UpdateCommand = Command("UPDATE " + fSourceTable + " SET " + string.Join(", ", sets.ToArray()) + where, columns, keys, transaction);
			if ((fCommands & AdapterCommand.Delete) != 0 && keys.Count > 0)
				fAdapter.DeleteCommand = Command("DELETE FROM " + fSourceTable + where, new List<string>(), keys, transaction);
			fAdapter.Update(table);
		}

		private SqliteCommand Command(string sql, List<string> columns, List<string> keys, IDbTransaction transaction)
		{
			SqliteCommand command = (SqliteCommand)(transaction == null ? fConnection : transaction.Connection).CreateCommand();
			command.CommandText = sql;
			if (transaction != null) command.Transaction = (SqliteTransaction)transaction;
			foreach (string column in columns)
				command.Parameters.Add(new SqliteParameter("@" + column) { SourceColumn = column });
			foreach (string key in keys)
				if (sql.Contains("@O_" + key))
					command.Parameters.Add(new SqliteParameter("@O_" + key) { SourceColumn = key, SourceVersion = DataRowVersion.Original });
			return command;
		}
	}
}
