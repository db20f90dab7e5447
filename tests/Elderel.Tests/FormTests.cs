/*
 * Checks that each recall data set, given a call id, pulls the linked bill, customer, product and
 * lookup rows from the seeded database. It also checks that the Query page HTML contains the
 * expected names. Every test builds a fresh Db before the data set, so ELDEREL_DB is already set
 * when the data set is made. The nested using blocks dispose the data set first and the Db last.
 */
using System.Data;
using Elderel.AlviZo.Data;
using Elderel.Library2.Data;
using Xunit;

namespace Elderel.Tests
{
	public class FormTests
	{
		[Fact]
		public void RepairFormLoadsCallBillCustomerProductAndLookups()
		{
			using (new Db().Seed())
			using (RepairRecallDataSet ds = new RepairRecallDataSet())
			{
				ds.FillForm("R1");
				Assert.Equal("WX012", ds.Tables["EB_REPAIR"].Rows[0]["RP_CODE"]);
				// The seed puts four rows in SYS_PCR, all of them named by customer C1.
				Assert.Equal(4, ds.Tables["CD_SX"].Rows.Count);
				Assert.Equal("BCD-200", ds.Tables["CD_PROD_CODE"].Select("CODE_VALUE = 'PC2'")[0]["CODE_NAME"]);
				// The customer row names only U01 and U02, while U03 is the bill's RP_CREATE_ID.
				// Exactly one match shows that the lookup covers the bill's users too.
				Assert.Single(ds.Tables["CD_CUS_USER"].Select("CODE_VALUE = 'U03'"));
				Assert.Equal("压缩机", ds.Tables["EB_REPAIR_SPAIRS"].Rows[0]["FT_NAME"]);
				Assert.Equal("WX005", ds.Tables["EB_REPAIR_OTHER_HISTORY"].Rows[0]["RP_CODE"]);
				Assert.Equal(3, ds.Tables["CD_REPAIR_BILL_STATUS"].Rows.Count);
				string html = ds.Transform(PageStyle.Query);
				// 济南中心 is the name of centre CT1 and 历下 is the name of district X370102. Neither
				// is stored on the bill, so both must come through lookups.
				Assert.Contains("济南中心", html);
				Assert.Contains("历下", html);
			}
		}

		[Fact]
		public void AppealFormLoadsComplaintAndCentre()
		{
			using (new Db().Seed())
			using (AppealRecallDataSet ds = new AppealRecallDataSet())
			{
				ds.FillForm("R2");
				Assert.Equal("不制冷", ds.Tables["EB_APPEAL"].Rows[0]["AP_CONTENT"]);
				Assert.Equal("济南中心", ds.Tables["CD_CENTER"].Rows[0]["CODE_NAME"]);
				// The seed never inserts this text, so the test expects it from outside the seeded
				// rows.
				Assert.Contains("金卡", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void RepairHistoryFormReadsTheHistoryTables()
		{
			using (Db db = new Db().Seed())
			using (RepairRecallHistoryDataSet ds = new RepairRecallHistoryDataSet())
			{
				// History call H1 has type 2 and form id 5, which matches the seeded
				// EB_REPAIR_HISTORY row.
				db.Exec("INSERT INTO EB_RECALL_HISTORY (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_STATE) VALUES ('H1', 2, 5, 'C1', 'P1', '03')");
				ds.FillForm("H1");
				Assert.Equal("WX005", ds.Tables["EB_REPAIR_HISTORY"].Rows[0]["RP_CODE"]);
				Assert.Contains("维修回访历史 H1", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void AppealHistoryFormReadsTheLiveComplaint()
		{
			using (Db db = new Db().Seed())
			using (AppealRecallHistoryDataSet ds = new AppealRecallHistoryDataSet())
			{
				// Form id 21 exists only in the live EB_APPEAL table, so this history call has to
				// resolve its complaint from there.
				db.Exec("INSERT INTO EB_RECALL_HISTORY (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_STATE) VALUES ('H2', 1, 21, 'C1', 'P1', '03')");
				ds.FillForm("H2");
				Assert.Contains("不制冷", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void QuotesInIdsStayInsideTheirLiterals()
		{
			using (Db db = new Db().Seed())
			using (AppealRecallDataSet ds = new AppealRecallDataSet())
			{
				// The doubled quotes are SQL escapes, so the stored values are C'1 and O'Neil. The
				// assertions pass only if the form's queries keep each quote inside its literal.
				// CD_SX still counts 4 because O'Neil replaces C3701 as the city.
				db.Exec("UPDATE EB_CUSTOMER SET CUS_ID = 'C''1', CUS_CITY = 'O''Neil'").Exec("INSERT INTO SYS_PCR VALUES ('O''Neil', '奥尼尔')")
					.Exec("UPDATE EB_RECALL SET REC_CUS_ID = 'C''1'");
				ds.FillForm("R2");
				Assert.Equal("C'1", ds.Tables["EB_CUSTOMER"].Rows[0]["CUS_ID"]);
				Assert.Equal(4, ds.Tables["CD_SX"].Rows.Count);
			}
		}
	}
}
