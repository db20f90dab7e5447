// Stand-in for Elderel.Library2.Web.WebPageAttribute: names a page class by the alias it is served
// under (<alias>.aspx).
using System;

namespace Elderel.Library2.Web
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class WebPageAttribute : Attribute
	{
		private string fAliasName;

		public WebPageAttribute(string aliasName)
		{
			fAliasName = aliasName;
		}

		public string AliasName { get { return fAliasName; } }
		public string Description { get; set; }
		public string Author { get; set; }
		public string CreateDate { get; set; }
	}
}
