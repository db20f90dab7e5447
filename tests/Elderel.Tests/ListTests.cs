/*
 * Checks the list data sets end to end. Each test fills a database through Db().Seed() and extra
 * SQL, gives the data set its search conditions as a NameValueCollection in QueryString, calls
 * FillList to fill a named table, and may render the result with Transform. The last two tests
 * need no database: they check how an order index maps to a column name, and which page style has
 * a stylesheet.
 */
using System.Collections.Specialized;
using System.Data;
using Elderel.AlviZo.Data;
using Elderel.Library2.Data;
using Xunit;

namespace Elderel.Tests
{
	public class ListTests
	{
		/// <summary>
		/// Takes names and values in alternating order, so Query("A", "1") sets A to 1 and Query()
		/// gives an empty collection. An odd count throws at pairs[i + 1], and a repeated name
		/// keeps its last value because the indexer replaces it.
		/// </summary>
		private static NameValueCollection Query(params string[] pairs)
		{
			NameValueCollection query = new NameValueCollection();
			for (int i = 0; i < pairs.Length; i += 2) query[pairs[i]] = pairs[i + 1];
			return query;
		}

		[Fact]
		public void HistoryListSearchesByUserCentreAndDateSpan()
		{
			using (Db db = new Db().Seed())
			using (RecallHistoryListDataSet ds = new RecallHistoryListDataSet())
			{
				// Only H1 should match: H2 is U01's but dated after the span, and H3 falls in the
				// span but belongs to U02. H1 is at 14:03 on the REC_DATE_TO day, so the single
				// expected row shows the upper date taking in that whole day. Every repair history
				// row gets centre CT1, so the CENTER_ID condition drops none of them.
				db.Exec("INSERT INTO EB_RECALL_HISTORY (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_FACT, REC_STATE, REC_USER_ID, REC_DATE) VALUES ('H1', 2, 5, 'C1', '01', '03', 'U01', '2024-05-20 14:03:00'), ('H2', 2, 5, 'C1', '01', '03', 'U01', '2024-05-22 09:00:00'), ('H3', 2, 5, 'C1', '01', '03', 'U02', '2024-05-20 10:00:00')")
					.Exec("UPDATE EB_REPAIR_HISTORY SET RP_CENTER_ID = 'CT1'");
				ds.QueryString = Query("REC_USER_ID", "U01", "CENTER_ID", "CT1", "REC_DATE_FROM", "2024-05-19", "REC_DATE_TO", "2024-05-20");
				ds.FillList();
				DataTable rows = ds.Tables["V_RECALLL_LIST_HISTORY"];
				Assert.Equal(1, rows.Rows.Count);
				Assert.Equal("H1", rows.Rows[0]["REC_ID"]);
				Assert.Contains("通过", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void KindListShowsOnlyItsKind()
		{
			using (new Db().Seed())
			using (WXRecallListDataSet ds = new WXRecallListDataSet())
			{
				ds.QueryString = Query();
				ds.FillList();
				Assert.Equal(1, ds.Tables["V_RECALLL_LIST"].Rows.Count);
				Assert.Equal("R1", ds.Tables["V_RECALLL_LIST"].Rows[0]["REC_ID"]);
				Assert.Equal("WXRecallList", ds.Tables["EB_CONFIG"].Rows[0]["ST_SOURCE"]);
				Assert.Contains("张三", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void StartListShowsTheCallsOfItsWorkList()
		{
			using (Db db = new Db().Seed())
			using (AppealRecallStartDataSet ds = new AppealRecallStartDataSet())
			{
				// R9 goes on work list 8, so asking for RL 7 must leave it out; the two expected
				// rows come from the seed.
				db.Exec("INSERT INTO EB_RECALL (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_STATE) VALUES ('R9', 1, 22, 'C1', '02')")
					.Exec("INSERT INTO EB_RECALL_LIST_DETAIL (RLD_RL_ID, RLD_REC_ID) VALUES (8, 'R9')");
				// Order 3 picks the sort column by index, as GetOrderFieldName maps it, and R2 is
				// expected to come first.
				ds.QueryString = Query("RL", "7", "Order", "3");
				ds.FillList();
				DataRowCollection rows = ds.Tables["V_RECALLL"].Rows;
				Assert.Equal(2, rows.Count);
				Assert.Equal("R2", rows[0]["REC_ID"]);
				Assert.Contains("WebFormPage.aspx?Source=RepairRecall&amp;Key=R1", ds.Transform(PageStyle.Query));
			}
		}

		[Fact]
		public void StartListAddsItsWorkListToAnotherCondition()
		{
			using (new Db().Seed())
			using (WXRecallStartDataSet ds = new WXRecallStartDataSet())
			{
				ds.MidSearchFields.Add("V_RECALLL", "REC_TYPE", "", "");
				ds.QueryString = Query("RL", "8", "REC_TYPE", "2");
				ds.FillList();
				Assert.Equal(0, ds.Tables["V_RECALLL"].Rows.Count);
			}
		}

		[Fact]
		public void OrderFieldNamesFallBackToTheFirst()
		{
			RecallStartDataSet start = new AZRecallStartDataSet();
			// Indexes 2 and 5 name columns of the start list. Index 6 lies past its last name and
			// -1 before its first, and both give REC_ID, the first name.
			Assert.Equal("REC_RL_ID", start.GetOrderFieldName(2));
			Assert.Equal("REC_CUS", start.GetOrderFieldName(5));
			Assert.Equal("REC_ID", start.GetOrderFieldName(6));
			Assert.Equal("REC_ID", start.GetOrderFieldName(-1));
			RecallHistoryListDataSet history = new RecallHistoryListDataSet();
			// The history list has its own longer name table, in which 8 and 9 still name columns.
			Assert.Equal("CENTER_ID", history.GetOrderFieldName(8));
			Assert.Equal("REC_TYPE", history.GetOrderFieldName(9));
		}

		[Fact]
		public void OnlyTheQueryStyleHasAStylesheet()
		{
			XmlDataSet[] sets = { new AppealRecallListDataSet(), new RecallHistoryListDataSet(), new WXRecallStartDataSet() };
			foreach (XmlDataSet ds in sets)
			{
				// The List style gives an empty path and Query gives a file ending in List.xslt,
				// for a list, a history list and a start list alike.
				Assert.Equal("", ds.GetXslFile(PageStyle.List, true));
				Assert.EndsWith("List.xslt", ds.GetXslFile(PageStyle.Query, true));
			}
		}
	}
}
