// Stand-in for the type of Elderel.Library2's XmlDataSet.Info: the logged-in user.
namespace Elderel.Library2.Data
{
	public class UserInfo
	{
		public UserInfo()
		{
			UserID = "";
			RoleID = "";
		}

		public string UserID { get; set; }
		public string RoleID { get; set; }
	}
}
