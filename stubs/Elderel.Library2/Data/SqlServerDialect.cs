// Part of the SQL Server stand-in: turns the three SQL-Server-only forms the Elderel code writes
// (select aliases "A=B", ISNULL(a,b), TOP n) into SQLite's when a statement runs; the code's SQL stays.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Elderel.Library2.Data
{
	internal static class SqlServerDialect
	{
		private static readonly Regex Top = new Regex(@"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
		private static readonly Regex IsNull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
		private static readonly Regex SelectList = new Regex(@"^\s*SELECT\s+(DISTINCT\s+)?(?<list>.*?)\s+FROM\b", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Alias = new Regex(@"^\s*(\w+)\s*=\s*(.+?)\s*$", RegexOptions.Singleline);

		internal static string ToSqlite(string sql)
		{
			Match top = Top.Match(sql);
			if (top.Success)
				sql = sql.Remove(top.Index, top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
			sql = IsNull.Replace(sql, "IFNULL(");

			Match select = SelectList.Match(sql);
			if (!select.Success) return sql;
			Group list = select.Groups["list"];
			List<string> items = new List<string>();
			int depth = 0, start = 0;
			for (int i = 0; i <= list.Value.Length; i++)
			{
				char c = i < list.Value.Length ? list.Value[i] : ',';
				if (c == '(') depth++;
				else if (c == ')') depth--;
				else if (c == ',' && depth == 0)
				{
					items.Add(Alias.Replace(list.Value.Substring(start, i - start), "$2 AS $1"));
					start = i + 1;
				}
			}
			return sql.Substring(0, list.Index) + string.Join(",", items.ToArray()) + sql.Substring(list.Index + list.Length);
		}
	}
}
