// Stand-in for Elderel.Library2.Utility.DateSpanSearch: makes a list searchable by a span of dates.
using Elderel.Library2.Data;

namespace Elderel.Library2.Utility
{
	public static class DateSpanSearch
	{
		public static void Add(MidSearchCollection searches, string fieldName)
		{
			searches.DateSpans.Add(fieldName);
		}
	}
}
