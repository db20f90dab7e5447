// Stand-in for Elderel.Library2.Data.SQLTableInfoCollection: tables saved together by UpdateTableInfos.
using System.Collections;

namespace Elderel.Library2.Data
{
	public class SQLTableInfoCollection : IEnumerable
	{
		private ArrayList fItems = new ArrayList();

		public void Add(SQLTableInfo info)
		{
			fItems.Add(info);
		}

		public IEnumerator GetEnumerator()
		{
			return fItems.GetEnumerator();
		}
	}
}
