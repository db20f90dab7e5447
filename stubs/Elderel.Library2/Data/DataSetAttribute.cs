// Stand-in for Elderel.Library2.Data.DataSetAttribute: names a data set by the alias the framework's
// generic pages find it under (?Source=<alias>).
using System;

namespace Elderel.Library2.Data
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class DataSetAttribute : Attribute
	{
		private string fAliasName;

		public DataSetAttribute(string aliasName)
		{
			fAliasName = aliasName;
		}

		public string AliasName { get { return fAliasName; } }
		public string Description { get; set; }
		public string Author { get; set; }
		public string CreateDate { get; set; }
	}
}
