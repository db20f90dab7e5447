// Stand-in for the type of Elderel.Library2's XmlDataSet.MidSearches: the date fields a list is searched
// by as a span (<field>_FROM, <field>_TO in the query string, both days included).
using System.Collections.Specialized;

namespace Elderel.Library2.Data
{
	public class MidSearchCollection
	{
		private StringCollection fDateSpans = new StringCollection();

		internal StringCollection DateSpans { get { return fDateSpans; } }
	}
}
