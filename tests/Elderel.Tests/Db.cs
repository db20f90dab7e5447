/*
 * Gives each test its own throwaway SQLite file. The constructor points ELDEREL_DB at a fresh temp
 * path, touches an XmlDataSet's DbConnection once, and then opens its own connection to that file
 * for direct SQL. Exec and Scalar bind values positionally, Seed chains Exec calls to insert one
 * connected set of rows, and Dispose closes the connection and deletes the file. With test
 * parallelization off for the assembly, no two tests overwrite the process-wide ELDEREL_DB at the
 * same time.
 */
using System;
using System.IO;
using Elderel.Library2.Data;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Elderel.Tests
{
	/// <summary>A new database from the shipped schema (ELDEREL_DB) and the test's own rows.</summary>
	internal sealed class Db : IDisposable
	{
		private readonly SqliteConnection fConnection;
		private readonly string fFile;

		public Db()
		{
			// A new GUID in N format (32 hex digits, no dashes) for each instance keeps the files
			// of different tests apart.
			string file = fFile = Path.Combine(Path.GetTempPath(), "elderel-test-" + Guid.NewGuid().ToString("N") + ".db");
			Environment.SetEnvironmentVariable("ELDEREL_DB", file);
			using (XmlDataSet ds = new XmlDataSet())
				ds.DbConnection.GetHashCode();
			fConnection = new SqliteConnection("Data Source=" + file);
			fConnection.Open();
		}

		/// <summary>Runs SQL with the values as @0, @1, ...</summary>
		public Db Exec(string sql, params object[] values)
		{
			using (SqliteCommand command = fConnection.CreateCommand())
			{
				command.CommandText = sql;
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
				command.ExecuteNonQuery();
			}
			// Returning this lets calls chain, as Seed does.
			return this;
		}

		public object Scalar(string sql, params object[] values)
		{
			using (SqliteCommand command = fConnection.CreateCommand())
			{
				command.CommandText = sql;
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@" + i, values[i] ?? DBNull.Value);
				// ExecuteScalar gives the first column of the first row, or null when the query
				// returns no row.
				return command.ExecuteScalar();
			}
		}

		/// <summary>
		/// Customer C1 (product P1, VIP 01) with repair bill 12 (call R1, type 2) and complaint 21 (call R2,
		/// type 1), both on work list 7 taken by U01; user U01 sees VIP categories 01 and 04.
		/// </summary>
		public Db Seed()
		{
			// The four SYS_PCR rows are exactly the four area codes named by C1. Bill 12 was
			// created by U03, and history repair 5 shares product P1. The spare-part row ties bill
			// 12 to fitting F1.
			return Exec("INSERT INTO EB_CUSTOMER VALUES ('C1', '张三', '1', '01', '5551234', 'P37', 'C3701', 'X370102', 'V1', 'U01', 'U02')")
				.Exec("INSERT INTO SYS_PCR VALUES ('P37', '山东'), ('C3701', '济南'), ('X370102', '历下'), ('V1', '一村')")
				.Exec("INSERT INTO EB_CUSTOMER_PRODUCT VALUES ('P1', 'C1', 'PC1', 'PC2', '01', '01')")
				.Exec("INSERT INTO SYS_PRODUCT_CATEGORY VALUES ('PC1', '冰箱'), ('PC2', 'BCD-200')")
				.Exec("INSERT INTO UR_USERS VALUES ('U01', '李四'), ('U02', '王五'), ('U03', '赵六')")
				.Exec("INSERT INTO UR_USERS_PART VALUES ('U01', '37010'), ('U01', '37013')")
				.Exec("INSERT INTO SYS_ORGANIZATION VALUES ('CT1', '济南中心')")
				.Exec("INSERT INTO EB_REPAIR (RP_ID, RP_CODE, RP_CP_ID, RP_CENTER_ID, RP_CREATE_ID, RP_UPDATE_ID, RP_BILL_TYPE, RP_BILL_STATUS, RP_CENTER_FEE) VALUES (12, 'WX012', 'P1', 'CT1', 'U03', 'U01', '01', '01', 30)")
				.Exec("INSERT INTO EB_REPAIR_HISTORY (RP_ID, RP_CODE, RP_CP_ID) VALUES (5, 'WX005', 'P1')")
				.Exec("INSERT INTO EB_REPAIR_SPAIRS VALUES ('S1', 12, 'F1', 2)")
				.Exec("INSERT INTO SYS_FITTINGS VALUES ('F1', '压缩机')")
				.Exec("INSERT INTO EB_APPEAL VALUES (21, 'C1', 'CT1', '01', '02', '不制冷')")
				.Exec("INSERT INTO EB_RECALL (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_STATE, REC_CREATE_DATE) VALUES ('R1', 2, 12, 'C1', 'P1', '02', '2020-01-01 10:00:00'), ('R2', 1, 21, 'C1', 'P1', '02', '2020-01-01 10:00:00')")
				.Exec("INSERT INTO EB_RECALL_LIST (RL_ID, RL_FLAG, RL_USER_ID, RL_COM_ID, RL_DATE, RL_ORDER, RL_UNUSED1) VALUES (7, 1, 'U01', 'CT1', '2020-01-02 09:00:00', 0, '2')")
				.Exec("INSERT INTO EB_RECALL_LIST_DETAIL (RLD_RL_ID, RLD_REC_ID, RLD_IS_DEAL) VALUES (7, 'R1', 0), (7, 'R2', 0)");
		}

		public void Dispose()
		{
			fConnection.Dispose();
			// The connection is disposed first so that the file is no longer held open when it is
			// deleted.
			File.Delete(fFile);
		}
	}
}
