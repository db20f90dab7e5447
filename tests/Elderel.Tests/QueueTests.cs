/*
 * Covers the recall queue. CreateRecallList groups open calls into work lists. RecallCreateUtil
 * builds queue rows and new calls as table infos, which XmlDataSet.UpdateTableInfos writes.
 * GetRecall hands lists out to a user. Each test starts from a seeded database, often extended by
 * OpenCalls, and checks results with SQL that joins several columns into one string, so a single
 * Assert.Equal covers a whole row.
 */
using System;
using System.Data;
using Elderel.AlviZo.Data;
using Elderel.Library2.Data;
using Elderel.Recall;
using Xunit;

namespace Elderel.Tests
{
	public class QueueTests
	{
		/// <summary>Open repair calls: C2 (VIP 01) two, C3 (no VIP category) one, C4 (VIP 02, not U01's) one.</summary>
		private static Db OpenCalls()
		{
			// R5 and R6 point at repairs 13 and 14, whose centre fees are 20 and 5; R7 and R8
			// point at forms with no repair row. The existing R1 gets one unanswered try.
			return new Db().Seed()
				.Exec("INSERT INTO EB_CUSTOMER (CUS_ID, CUS_NAME) VALUES ('C2', 'A'), ('C3', 'B'), ('C4', 'C')")
				.Exec("INSERT INTO EB_CUSTOMER_PRODUCT (CP_ID, CP_CUS_ID, CP_VIP_CATEGORY) VALUES ('P2', 'C2', '01'), ('P3', 'C3', NULL), ('P4', 'C4', '02')")
				.Exec("INSERT INTO EB_REPAIR (RP_ID, RP_CENTER_FEE) VALUES (13, 20), (14, 5)")
				.Exec("INSERT INTO EB_RECALL (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_STATE, REC_CREATE_DATE) VALUES "
					+ "('R5', 2, 13, 'C2', 'P2', '01', '2020-03-04 10:00:00'), ('R6', 2, 14, 'C2', 'P2', '01', '2020-03-05 10:00:00'), "
					+ "('R7', 2, 15, 'C3', 'P3', '01', '2020-03-04 10:00:00'), ('R8', 2, 16, 'C4', 'P4', '01', '2020-03-04 10:00:00')")
				.Exec("UPDATE EB_RECALL SET REC_NOANSWER_COUNT = 1, REC_DATE = '2020-03-01 10:00:00' WHERE REC_ID = 'R1'");
		}

		[Fact]
		public void RebuildGroupsOpenCallsByCustomerIntoWorkLists()
		{
			using (Db db = OpenCalls())
			using (CreateRecallListDataSet ds = new CreateRecallListDataSet())
			{
				ds.Info.UserID = "U01";
				// Rebuilds the lists for call type 2 on behalf of user U01.
				ds.CreateRecallList("2");
				// The rebuild is expected to set the seeded list 7's order to -1.
				Assert.Equal(-1, Convert.ToInt32(db.Scalar("SELECT RL_ORDER FROM EB_RECALL_LIST WHERE RL_ID = 7")));
				// One list should hold both of C2's calls: flag 0, order 0, type 2 in RL_UNUSED1,
				// category 01 from C2's product, and 2020/03/04 in RL_UNUSED2, the earlier of R5's
				// and R6's creation dates. Its fee should be 25, which is 20 plus 5.
				Assert.Equal("R5,R6|0|0|2|01|2020/03/04|25", db.Scalar("SELECT group_concat(RLD_REC_ID) || '|' || RL_FLAG || '|' || RL_ORDER || '|' || RL_UNUSED1 || '|' || RL_CATEGORY || '|' || RL_UNUSED2 || '|' || CAST(RL_RP_FEE AS int) FROM EB_RECALL_LIST JOIN EB_RECALL_LIST_DETAIL ON RLD_RL_ID = RL_ID WHERE RLD_REC_ID IN ('R5', 'R6') GROUP BY RL_ID"));
				// Queued calls change from state 01 to 02; R8 keeps 01 because its category 02 is
				// not one of U01's.
				Assert.Equal("R5,R6,R7", db.Scalar("SELECT group_concat(REC_ID) FROM (SELECT REC_ID FROM EB_RECALL WHERE REC_STATE = '02' AND REC_ID > 'R2' ORDER BY REC_ID)"));
				Assert.Equal("01", db.Scalar("SELECT REC_STATE FROM EB_RECALL WHERE REC_ID = 'R8'"));
			}
		}

		[Fact]
		public void RebuildLeavesACustomerAlreadyOnAList()
		{
			using (Db db = OpenCalls())
			using (CreateRecallListDataSet ds = new CreateRecallListDataSet())
			{
				// R6 is put on list 7 first, so C2 already has a queued call.
				db.Exec("INSERT INTO EB_RECALL_LIST_DETAIL (RLD_RL_ID, RLD_REC_ID) VALUES (7, 'R6')");
				ds.Info.UserID = "U01";
				ds.CreateRecallList("2");
				// R5 is then expected to stay open and off any list, because the whole customer is
				// skipped.
				Assert.Equal("01", db.Scalar("SELECT REC_STATE FROM EB_RECALL WHERE REC_ID = 'R5'"));
			}
		}

		[Fact]
		public void RebuildQueuesACustomerWithProductsInTwoCategoriesOnce()
		{
			using (Db db = OpenCalls())
			using (CreateRecallListDataSet ds = new CreateRecallListDataSet())
			{
				// R6 now belongs to C2's product P5 in category 04, so C2 has calls under two
				// categories.
				db.Exec("INSERT INTO EB_CUSTOMER_PRODUCT (CP_ID, CP_CUS_ID, CP_VIP_CATEGORY) VALUES ('P5', 'C2', '04')")
					.Exec("UPDATE EB_RECALL SET REC_CUSPROD_ID = 'P5' WHERE REC_ID = 'R6'");
				ds.Info.UserID = "U01";
				ds.CreateRecallList("2");
				// Each call should appear once, not once per category.
				Assert.Equal(2L, db.Scalar("SELECT COUNT(*) FROM EB_RECALL_LIST_DETAIL WHERE RLD_REC_ID IN ('R5', 'R6')"));
			}
		}

		[Fact]
		public void QueuedCallMarkedDealtIsSavedOnItsOwnDetailRow()
		{
			using (Db db = OpenCalls())
			using (XmlDataSet ds = new XmlDataSet())
			{
				// Builds the queue of C2's category-01 calls of type 2; the first UpdateTableInfos
				// inserts the list and its detail rows.
				SQLTableInfoCollection infos = RecallCreateUtil.ReCallQueue("C2", "01", ds, "2");
				ds.UpdateTableInfos(infos);
				// The second update should write this flag only to R6's detail row and leave R5 at
				// 0.
				ds.Tables["EB_RECALL_LIST_DETAIL"].Select("RLD_REC_ID = 'R6'")[0]["RLD_IS_DEAL"] = 1;
				ds.UpdateTableInfos(infos);
				Assert.Equal("R5:0,R6:1", db.Scalar("SELECT group_concat(RLD_REC_ID || ':' || RLD_IS_DEAL) FROM (SELECT * FROM EB_RECALL_LIST_DETAIL WHERE RLD_REC_ID > 'R2' ORDER BY RLD_REC_ID)"));
			}
		}

		[Fact]
		public void GetRecallHandsOutRequeuedListsFirstThenNone()
		{
			using (Db db = new Db().Seed())
			using (RecallPageDataSet ds = new RecallPageDataSet())
			{
				// Lists 30 and 31 are free lists of type 1, and 31 has order 1 as a requeued list.
				// List 32 is type 2 and must never be handed out for type 1.
				db.Exec("INSERT INTO EB_RECALL_LIST (RL_ID, RL_FLAG, RL_ORDER, RL_UNUSED1) VALUES (30, 0, 0, '1'), (31, 0, 1, '1'), (32, 0, 1, '2')");
				ds.Info.UserID = "U02";
				ds.Info.RoleID = "CT1";
				// Order 1 comes before order 0. Once both lists are taken, an empty string means
				// nothing is left.
				Assert.Equal("31", ds.GetRecall("1"));
				Assert.Equal("30", ds.GetRecall("1"));
				Assert.Equal("", ds.GetRecall("1"));
				// A handed-out list gets flag 1 and the asking user's UserID and RoleID.
				Assert.Equal("U02CT1", db.Scalar("SELECT RL_USER_ID || RL_COM_ID FROM EB_RECALL_LIST WHERE RL_ID = 30 AND RL_FLAG = 1"));
			}
		}

		[Fact]
		public void ReCallFormMakesOneOpenCallWithItsQuestionsOncePerForm()
		{
			using (Db db = new Db().Seed())
			using (XmlDataSet ds = new XmlDataSet())
			{
				// Setup 2 names QT1 as the fixed questionnaire and QT2 as the other one; QT1 holds
				// Q1 and Q2, and QT2 holds Q3. Clearing the VIP category leaves C1's product with
				// none.
				db.Exec("UPDATE SYS_RECALL_SETUP SET SRS_QT_FIXED_ID = 'QT1', SRS_QT_ID = 'QT2' WHERE SRS_ID = '2'")
					.Exec("UPDATE EB_CUSTOMER_PRODUCT SET CP_VIP_CATEGORY = NULL")
					.Exec("INSERT INTO EB_QNAIRE_QUESTION (QQ_ID, QQ_QT_ID) VALUES ('Q1', 'QT1'), ('Q2', 'QT1'), ('Q3', 'QT2')");
				ds.Info.UserID = "U01";
				// Runs the same form twice in separate transactions; a second call or a second set
				// of questions would show as extra entries in the strings checked below.
				for (int i = 0; i < 2; i++)
					using (IDbTransaction transaction = ds.DbConnection.BeginTransaction())
					{
						ds.UpdateTableInfos(RecallCreateUtil.GetReCallForm("2", "13", "C1", "P1", ds, transaction), transaction);
						transaction.Commit();
					}
				Assert.Equal("2|01|QT1|QT2|U01", db.Scalar("SELECT REC_TYPE || '|' || REC_STATE || '|' || REC_QT_FIXED_ID || '|' || REC_QT_ID || '|' || REC_CREATE_ID FROM EB_RECALL WHERE REC_FORM_ID = 13"));
				// Questions from the fixed questionnaire are marked 1 and the others 0.
				Assert.Equal("Q1:1,Q2:1,Q3:0", db.Scalar("SELECT group_concat(RQ_QQ_ID || ':' || RQ_IS_FIXED) FROM (SELECT * FROM EB_RECALL_QUESTION ORDER BY RQ_QQ_ID)"));
			}
		}

		[Fact]
		public void ReCallFormMakesACallWithNoQuestionnaireForAnEmptyProduct()
		{
			using (Db db = new Db().Seed())
			using (XmlDataSet ds = new XmlDataSet())
			using (IDbTransaction transaction = ds.DbConnection.BeginTransaction())
			{
				// An empty product id still makes an open call, with 0 in place of both
				// questionnaire ids.
				ds.UpdateTableInfos(RecallCreateUtil.GetReCallForm("2", "13", "C1", "", ds, transaction), transaction);
				transaction.Commit();
				Assert.Equal("01|0|0", db.Scalar("SELECT REC_STATE || '|' || REC_QT_FIXED_ID || '|' || REC_QT_ID FROM EB_RECALL WHERE REC_FORM_ID = 13"));
			}
		}
	}
}
