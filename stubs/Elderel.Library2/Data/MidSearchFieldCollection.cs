// Stand-in for the type of Elderel.Library2's XmlDataSet.MidSearchFields: the fields a list is searched
// by; a list page filters on each one given in its query string.
using System.Collections.Specialized;

namespace Elderel.Library2.Data
{
	public class MidSearchFieldCollection
	{
		private StringCollection fFields = new StringCollection();

		/// <param name="codeKind">lookup the values come from: "UR" users, "CENTER" centres, "WD" shops</param>
		public void Add(string tableName, string fieldName, string caption, string codeKind)
		{
			fFields.Add(fieldName);
		}

		internal StringCollection Fields { get { return fFields; } }
	}
}
