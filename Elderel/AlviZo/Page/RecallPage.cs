/*
 * Two pages that require login and are driven by the Type query value. RecallPage fetches a work
 * list id and opens the matching recall start list, and CreateRecallListPage rebuilds the recall
 * queue and opens the matching recall list. Both reject a missing or empty Type with an error page
 * before touching data, and they map Types 1, 2 and 3 to the appeal, WX and AZ sources.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using Elderel.Library2.Data;
using Elderel.Library2.Web;
using Elderel.Library2.Exceptions;
using Elderel.Library2.Utility;
using Elderel.AlviZo.Data;

namespace Elderel.AlviZo.Page
{
	#region 生成回访记录页面
	/// <summary>
	/// 生成回访记录页面
	/// </summary>
	[WebPageAttribute("RecallPage", Description="生成回访记录页面", Author="zhangsan", CreateDate="2004-05-18")]
	public class RecallPage : WebBaseXmlPage
	{
		public const string ALIAS_NAME = "RecallPage";

		#region 构造函数
		//构造函数
		public RecallPage(System.Web.UI.Page webPage):base(webPage)
		{
			//这是一个特殊的技巧，在构造函数中设置属性值来控制总页面功能；
			SupportLogin = true;
		}
		#endregion

		#region 数据处理函数
		protected override void InitializeData()
		{
			base.InitializeData ();
			Source = new RecallPageDataSet();
		}
		protected override void ProcessPage()
		{
			
			ErrorPageException errorPage;
			// Type is passed on to GetRecall and also picks the redirect target below.
			string type = Request.QueryString["Type"];
			
			if(type == null || type == "")
			{
				errorPage = new ErrorPageException();
				errorPage.ErrorTitle = "参数错误";
				errorPage.ErrorBody = "参数错误";
				throw errorPage;
			}

			// GetRecall returns an empty string when no list is free, and the redirect then
			// happens with an empty RL; a failure raises the error page.
			string workListId = ((RecallPageDataSet)Source).GetRecall(type);
			
			// Response.Redirect ends the response, so at most one branch runs. A Type other than
			// 1, 2 or 3 still calls GetRecall and then finishes with no redirect.
			if (type == "1")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=AppealRecallStart&RL={0}",workListId));
			if (type == "2")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=WXRecallStart&RL={0}",workListId));
			if (type == "3")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=AZRecallStart&RL={0}",workListId));
		}
		/// <summary>
		/// Nothing is bound here; all of the page's work happens in ProcessPage.
		/// </summary>
		protected override void SetData()
		{
			
		}
		#endregion
	}
	#endregion

	#region 生成回访列表
	/// <summary>
	/// 生成回访列表
	/// </summary>
	[WebPageAttribute("CreateRecallList", Description="生成回访记录页面", Author="zhangsan", CreateDate="2004-05-18")]
	public class CreateRecallListPage : WebBaseXmlPage
	{
		public const string ALIAS_NAME = "CreateRecallList";

		#region 构造函数
		//构造函数
		public CreateRecallListPage(System.Web.UI.Page webPage):base(webPage)
		{
			//这是一个特殊的技巧，在构造函数中设置属性值来控制总页面功能；
			SupportLogin = true;
		}
		#endregion

		#region 数据处理函数
		protected override void InitializeData()
		{
			base.InitializeData ();
			Source = new CreateRecallListDataSet();
		}
		protected override void ProcessPage()
		{
			
			ErrorPageException errorPage;
			string type = Request.QueryString["Type"];
			
			if(type == null || type == "")
			{
				errorPage = new ErrorPageException();
				errorPage.ErrorTitle = "参数错误";
				errorPage.ErrorBody = "参数错误";
				throw errorPage;
			}

			((CreateRecallListDataSet)Source).CreateRecallList(type);
			
			// The rebuild has already run for any non-empty Type, so Type 4 still rebuilds with
			// type 4 and then falls through with no redirect.
			if (type == "1")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=AppealRecallList"));
			if (type == "2")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=WXRecallList"));
			if (type == "3")
				Response.Redirect(string.Format("../Library/WebListPage.aspx?Source=AZRecallList"));
		}
		protected override void SetData()
		{
			
		}
		#endregion
	}
	#endregion
}
