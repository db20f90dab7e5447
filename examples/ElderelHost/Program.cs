using System;
using System.IO;
using Mono.Data.Sqlite;

namespace ElderelHost
{
	/// <summary>
	/// Serves one URL of the Elderel pages as user U01 and prints the status, the redirect and the page:
	///   ElderelHost.exe "RecallPage.aspx?Type=1"
	///   ElderelHost.exe "WebFormPage.aspx?Source=RepairRecall&amp;Key=R1" "EB_RECALL.REC_ID=R1&amp;EB_RECALL.REC_FACT=01&amp;OtherInfo.Save=SAVE"
	/// The database is ELDEREL_DB, or example.db beside the program, made from the shipped schema and
	/// rows.sql when it does not exist, and kept between runs.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length > 2)
			{
				Console.Error.WriteLine("usage: ElderelHost.exe <page.aspx?query> [posted fields]");
				return 2;
			}
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			string db = Environment.GetEnvironmentVariable("ELDEREL_DB");
			if (string.IsNullOrEmpty(db))
			{
				db = Path.Combine(bin, "example.db");
				Environment.SetEnvironmentVariable("ELDEREL_DB", db);
			}
			if (!File.Exists(db))
			{
				using (Elderel.Library2.Data.XmlDataSet ds = new Elderel.Library2.Data.XmlDataSet())
					ds.DbConnection.GetHashCode();
				using (SqliteConnection connection = new SqliteConnection("Data Source=" + db))
				using (SqliteCommand command = connection.CreateCommand())
				{
					connection.Open();
					command.CommandText = File.ReadAllText(Path.Combine(bin, "rows.sql"));
					command.ExecuteNonQuery();
				}
			}
			Console.WriteLine(WebHost.Create().Run(args[0], args.Length > 1 ? args[1] : null, "UserID=U01; RoleID=CT1"));
			return 0;
		}
	}
}
