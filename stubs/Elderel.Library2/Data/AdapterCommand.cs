// Stand-in for Elderel.Library2.Data.AdapterCommand: which commands SQLTableInfo.SetCommands builds.
using System;

namespace Elderel.Library2.Data
{
	[Flags]
	public enum AdapterCommand
	{
		Select = 1,
		Insert = 2,
		Update = 4,
		Delete = 8,
		// A select meant to take locks on SQL Server; the SQLite stand-in has no lock hints.
		SelectLockView = 16
	}
}
