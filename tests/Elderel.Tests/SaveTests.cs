/*
 * Saves call outcomes. Post builds the posted form as a DataSet: an EB_RECALL row holding the call
 * and its outcome in REC_FACT, and an OtherInfo row naming the action. Save on a recall data set
 * then applies this to the seeded call, its repair bill and its work list. The assertions read
 * EB_REPAIR, EB_RECALL and their history tables.
 */
using System;
using System.Data;
using Elderel.AlviZo.Data;
using Xunit;

namespace Elderel.Tests
{
	public class SaveTests
	{
		/// <summary>
		/// Columns are untyped strings, and the EB_RECALL row carries only REC_ID and REC_FACT, so
		/// Save sees nothing else of the call.
		/// </summary>
		private static DataSet Post(string recId, string fact, string save)
		{
			DataSet post = new DataSet();
			DataTable recall = post.Tables.Add("EB_RECALL");
			recall.Columns.Add("REC_ID");
			recall.Columns.Add("REC_FACT");
			recall.Rows.Add(recId, fact);
			post.Tables.Add("OtherInfo").Columns.Add("Save");
			post.Tables["OtherInfo"].Rows.Add(save);
			return post;
		}

		/// <summary>
		/// Each case gives the action, the outcome, and the bill type and status expected in
		/// history. The lowercase "save" shows the action is matched regardless of case, and
		/// EMPTYPHONENUM closes the bill with an empty outcome. For outcome 01, repair 12 should
		/// leave EB_REPAIR with type 01 and status 05, reversed by U01.
		/// </summary>
		[Theory]
		[InlineData("SAVE", "01", "01", "05")]
		[InlineData("SAVE", "02", "06", "11")]
		[InlineData("save", "03", "05", "11")]
		[InlineData("EMPTYPHONENUM", "", "06", "11")]
		public void RepairCallOutcomeClosesTheBillIntoHistory(string save, string fact, string billType, string billStatus)
		{
			using (Db db = new Db().Seed())
			using (RepairRecallDataSet ds = new RepairRecallDataSet())
			{
				ds.Info.UserID = "U01";
				ds.Save(Post("R1", fact, save));
				Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM EB_REPAIR"));
				Assert.Equal(billType + billStatus + "U01", db.Scalar("SELECT RP_BILL_TYPE || RP_BILL_STATUS || RP_REVERSE_MAN FROM EB_REPAIR_HISTORY WHERE RP_ID = 12 AND RP_REVERSE_DATE IS NOT NULL"));
				Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM EB_RECALL WHERE REC_ID = 'R1'"));
				// The call itself moves to history with state 03 and the saving user.
				Assert.Equal("03U01", db.Scalar("SELECT REC_STATE || REC_USER_ID FROM EB_RECALL_HISTORY WHERE REC_ID = 'R1'"));
			}
		}

		[Fact]
		public void RepairCallWithAnotherOutcomeLeavesTheBill()
		{
			using (Db db = new Db().Seed())
			using (RepairRecallDataSet ds = new RepairRecallDataSet())
			{
				// Outcome 04 does not close the bill, so repair 12 keeps type 01 and status 01.
				ds.Save(Post("R1", "04", "SAVE"));
				Assert.Equal("0101", db.Scalar("SELECT RP_BILL_TYPE || RP_BILL_STATUS FROM EB_REPAIR WHERE RP_ID = 12"));
			}
		}

		[Fact]
		public void ComplaintCallSavedLeavesTheComplaint()
		{
			using (Db db = new Db().Seed())
			using (AppealRecallDataSet ds = new AppealRecallDataSet())
			{
				ds.Save(Post("R2", "01", "SAVE"));
				// The complaint row stays, while call R2 moves to history with its outcome.
				Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM EB_APPEAL"));
				Assert.Equal("01", db.Scalar("SELECT REC_FACT FROM EB_RECALL_HISTORY WHERE REC_ID = 'R2'"));
			}
		}

		[Fact]
		public void NoAnswerPutsTheWorkListBackAndCountsTheTry()
		{
			using (Db db = new Db().Seed())
			using (AppealRecallDataSet ds = new AppealRecallDataSet())
			{
				// NOANSWER frees list 7 with order 1, clears its user and date, and counts one
				// unanswered try on R2. The repair table keeps its one row.
				ds.Save(Post("R2", "", "NOANSWER"));
				Assert.Equal("0|1||", db.Scalar("SELECT RL_FLAG || '|' || RL_ORDER || '|' || RL_USER_ID || '|' || IFNULL(RL_DATE, '') FROM EB_RECALL_LIST WHERE RL_ID = 7"));
				Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT REC_NOANSWER_COUNT FROM EB_RECALL WHERE REC_ID = 'R2'")));
				Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM EB_REPAIR"));
			}
		}

		[Fact]
		public void NoAnswerForACallOnNoListFailsAndSavesNothing()
		{
			using (Db db = new Db().Seed())
			using (RepairRecallDataSet ds = new RepairRecallDataSet())
			{
				// With no detail row, R1 belongs to no list; Save is expected to throw and leave
				// the unanswered count at 0.
				db.Exec("DELETE FROM EB_RECALL_LIST_DETAIL");
				Assert.Throws<NullReferenceException>(() => ds.Save(Post("R1", "", "NOANSWER")));
				Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT REC_NOANSWER_COUNT FROM EB_RECALL WHERE REC_ID = 'R1'")));
			}
		}
	}
}
