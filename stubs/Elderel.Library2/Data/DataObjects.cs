// Stand-in for Elderel.Library2.Data.DataObjects, and the SQL Server it connected to: the database is a
// SQLite file (Mono.Data.Sqlite) named by the environment setting ELDEREL_DB. A new file gets the
// tables, views and code data of the Schema folder shipped beside the Elderel code.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Elderel.Library2.Data
{
	public static class DataObjects
	{
		/// <summary>The database the code believes it talks to.</summary>
		public static string DBType { get { return "SQL Server"; } }

		internal static string ConnectionString
		{
			get { return "Data Source=" + Environment.GetEnvironmentVariable("ELDEREL_DB"); }
		}

		/// <summary>A folder shipped beside the assemblies (Schema, Recall).</summary>
		internal static string Folder(string name)
		{
			string bin = Path.GetDirectoryName(new Uri(typeof(DataObjects).Assembly.CodeBase).LocalPath);
			return Path.Combine(bin, name);
		}

		internal static IDbConnection Open(string connectionString)
		{
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(connectionString);
			bool isNew = !File.Exists(builder.DataSource);
			SqliteConnection connection = new SqliteConnection(connectionString);
			connection.Open();
			if (isNew)
			{
				string[] scripts = Directory.GetFiles(Folder("Schema"), "*.sql");
				Array.Sort(scripts);
				foreach (string script in scripts)
				{
					if (Path.GetFileName(script).StartsWith("sp_")) continue;
					using (IDbCommand command = connection.CreateCommand())
					{
						command.CommandText = File.ReadAllText(script);
						command.ExecuteNonQuery();
					}
				}
			}
			return connection;
		}
	}
}
