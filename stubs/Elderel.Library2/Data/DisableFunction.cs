// Stand-in for Elderel.Library2.Data.DisableFunction: list-page functions a data set turns off.
using System;

namespace Elderel.Library2.Data
{
	[Flags]
	public enum DisableFunction
	{
		DisableAll = 1,
		DisableGoto = 2,
		DisableSort = 4,
		DisablePageSize = 8
	}
}
