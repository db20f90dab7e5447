// Stand-in for Elderel.Library2.Web.WebBaseXmlPage: the base of a page class, run on a real
// System.Web.UI.Page (Mono's System.Web). Run() drives InitializeData, the login check, ProcessPage and
// SetData, and shows an ErrorPageException as the error page.
using System.Web;
using System.Web.UI;
using Elderel.Library2.Data;
using Elderel.Library2.Exceptions;

namespace Elderel.Library2.Web
{
	public abstract class WebBaseXmlPage
	{
		private Page fWebPage;
		private bool fSupportLogin;
		private XmlDataSet fSource;

		protected WebBaseXmlPage(Page webPage)
		{
			fWebPage = webPage;
		}

		/// <summary>The page needs a logged-in user (the UserID and RoleID cookies the login page sets).</summary>
		protected bool SupportLogin { set { fSupportLogin = value; } }

		public XmlDataSet Source { get { return fSource; } set { fSource = value; } }

		protected HttpRequest Request { get { return fWebPage.Request; } }
		protected HttpResponse Response { get { return fWebPage.Response; } }

		protected virtual void InitializeData()
		{
		}

		protected virtual void ProcessPage()
		{
		}

		protected virtual void SetData()
		{
		}

		public void Run()
		{
			try
			{
				InitializeData();
				if (fSupportLogin && fSource != null) Login(fWebPage, fSource);
				ProcessPage();
				SetData();
			}
			catch (ErrorPageException e)
			{
				ShowError(fWebPage, e);
			}
			finally
			{
				if (fSource != null) fSource.Dispose();
			}
		}

		internal static void Login(Page webPage, XmlDataSet source)
		{
			HttpCookie user = webPage.Request.Cookies["UserID"], role = webPage.Request.Cookies["RoleID"];
			if (user == null || user.Value == "")
			{
				ErrorPageException e = new ErrorPageException();
				e.ErrorTitle = "未登录";
				e.ErrorBody = "请先登录";
				throw e;
			}
			source.Info.UserID = user.Value;
			source.Info.RoleID = role == null ? "" : role.Value;
		}

		internal static void ShowError(Page webPage, ErrorPageException e)
		{
			webPage.Response.StatusCode = 500;
			webPage.Response.Write("<html><body><h1>" + HttpUtility.HtmlEncode(e.ErrorTitle) + "</h1><p>"
				+ HttpUtility.HtmlEncode(e.ErrorBody) + "</p></body></html>");
		}
	}
}
