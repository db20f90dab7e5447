// Stand-in for Elderel.Library2.Utility.StringUtil: string helpers for SQL clauses.
namespace Elderel.Library2.Utility
{
	public static class StringUtil
	{
		/// <summary>Adds a condition to "" or a WHERE clause: WHERE for the first, AND after.</summary>
		public static string GetSqlCon(string sqlCon, string condition)
		{
			if (string.IsNullOrEmpty(sqlCon) || sqlCon.Trim() == "")
				return " WHERE " + condition.Trim();
			return sqlCon + " AND " + condition.Trim();
		}
	}
}
