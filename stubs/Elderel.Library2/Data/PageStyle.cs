// Stand-in for Elderel.Library2.Data.PageStyle: the page styles, used as an index 0..5
// (list, grid, card, compact card, cascading menu, query).
namespace Elderel.Library2.Data
{
	public enum PageStyle
	{
		List = 0,
		Grid = 1,
		Card = 2,
		CompactCard = 3,
		CascadeMenu = 4,
		Query = 5
	}
}
