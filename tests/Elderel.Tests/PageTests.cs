/*
 * Requests the two pages through an in-process WebHost and checks the raw response text, which
 * begins with the status code followed by headers such as Location. Rows added to the seeded
 * database show what each page reads and writes.
 */
using ElderelHost;
using Xunit;

namespace Elderel.Tests
{
	/// <summary>The two pages served by Mono's System.Web in this process (the example's host), as user U01.</summary>
	public class PageTests
	{
		/// <summary>
		/// Static, so the host made by the first Get serves every later request of every test in
		/// the class.
		/// </summary>
		private static WebHost fHost;

		private static string Get(string url)
		{
			if (fHost == null) fHost = WebHost.Create();
			// The cookie header names the user and the role the page acts for; the middle argument
			// is passed as null.
			return fHost.Run(url, null, "UserID=U01; RoleID=CT1");
		}

		[Fact]
		public void RecallPageTakesTheNextListAndShowsItsStartList()
		{
			using (Db db = new Db().Seed())
			{
				// A free list (flag 0) whose RL_UNUSED1 equals the Type in the URL. The page is
				// expected to claim it for the cookie's user and role, then redirect to its start
				// list.
				db.Exec("INSERT INTO EB_RECALL_LIST (RL_ID, RL_FLAG, RL_ORDER, RL_UNUSED1) VALUES (30, 0, 0, '3')");
				Assert.StartsWith("302\nLocation: /Library/WebListPage.aspx?Source=AZRecallStart&RL=30\n", Get("RecallPage.aspx?Type=3"));
				Assert.Equal("U01CT1", db.Scalar("SELECT RL_USER_ID || RL_COM_ID FROM EB_RECALL_LIST WHERE RL_ID = 30 AND RL_FLAG = 1"));
			}
		}

		[Fact]
		public void PagesWithoutTypeShowTheErrorPage()
		{
			using (new Db().Seed())
			{
				Assert.Contains("<h1>参数错误</h1>", Get("RecallPage.aspx?Type="));
				// Without a Type value RecallPage answers with its error page, while
				// CreateRecallList without Type fails with status 500.
				Assert.StartsWith("500", Get("CreateRecallList.aspx"));
			}
		}

		[Fact]
		public void CreateRecallListRebuildsTheQueueAndShowsTheList()
		{
			using (Db db = new Db().Seed())
			{
				// With the detail table emptied, R5 is the only open call, so it alone should land
				// in EB_RECALL_LIST_DETAIL after the rebuild.
				db.Exec("INSERT INTO EB_RECALL (REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_STATE, REC_CREATE_DATE) VALUES ('R5', 1, 22, 'C1', 'P1', '01', '2020-03-04 10:00:00')")
					.Exec("DELETE FROM EB_RECALL_LIST_DETAIL");
				Assert.StartsWith("302\nLocation: /Library/WebListPage.aspx?Source=AppealRecallList\n", Get("CreateRecallList.aspx?Type=1"));
				Assert.Equal("R5", db.Scalar("SELECT RLD_REC_ID FROM EB_RECALL_LIST_DETAIL"));
			}
		}
	}
}
