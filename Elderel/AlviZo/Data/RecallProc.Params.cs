using System;

namespace Elderel.AlviZo.Data
{
	/// <summary>
	/// sp_get_recall 的参数
	/// </summary>
	public partial class RecallProc
	{
		public string UserId { set { this["@USER_ID"] = value; } }

		public string OrgId { set { this["@ORG_ID"] = value; } }

		public string TYPE { set { this["@TYPE"] = value; } }

		/// <summary>The work list handed out, "" when there is none.</summary>
		public string Id { get { return Convert.ToString(this["@ID"]); } }
	}
}
