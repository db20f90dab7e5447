// Stand-in for the framework's .aspx pages (mapped to *.aspx in web.config): <alias>.aspx runs the page
// class of that WebPageAttribute alias; WebListPage.aspx?Source=<alias> shows the list of the data set
// of that DataSetAttribute alias, and WebFormPage.aspx?Source=<alias>&Key=<key> its form, through the
// data set's XSLT; a POST to the form page saves the posted "TABLE.COLUMN" fields.
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using Elderel.Library2.Data;
using Elderel.Library2.Exceptions;

namespace Elderel.Library2.Web
{
	public class WebXmlPage : Page
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			string alias = Path.GetFileNameWithoutExtension(Request.FilePath);
			if (alias != "WebListPage" && alias != "WebFormPage")
			{
				WebBaseXmlPage page = (WebBaseXmlPage)Activator.CreateInstance(FindType(typeof(WebPageAttribute), alias), this);
				page.Run();
				return;
			}
			XmlDataSet source = (XmlDataSet)Activator.CreateInstance(FindType(typeof(DataSetAttribute), Request.QueryString["Source"]));
			try
			{
				WebBaseXmlPage.Login(this, source);
				if (alias == "WebListPage")
					source.FillList();
				else if (Request.HttpMethod == "POST")
				{
					source.Save(PostDataSet());
					Response.Write("<html><body>OK</body></html>");
					return;
				}
				else
					source.FillForm(Request.QueryString["Key"]);
				Response.Write(source.Transform(PageStyle.Query));
			}
			catch (ErrorPageException error)
			{
				WebBaseXmlPage.ShowError(this, error);
			}
			finally
			{
				source.Dispose();
			}
		}

		/// <summary>Posted fields named TABLE.COLUMN, one row a table.</summary>
		private DataSet PostDataSet()
		{
			DataSet post = new DataSet();
			foreach (string name in Request.Form.AllKeys)
			{
				string[] parts = name.Split('.');
				if (parts.Length != 2) continue;
				if (!post.Tables.Contains(parts[0])) post.Tables.Add(parts[0]).Rows.Add();
				post.Tables[parts[0]].Columns.Add(parts[1]);
				post.Tables[parts[0]].Rows[0][parts[1]] = Request.Form[name];
			}
			return post;
		}

		private static Type FindType(Type attributeType, string alias)
		{
			foreach (string file in Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll"))
			{
				Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(file));
				foreach (Type type in assembly.GetTypes())
				{
					object attribute = Attribute.GetCustomAttribute(type, attributeType);
					if (attribute is DataSetAttribute && ((DataSetAttribute)attribute).AliasName == alias
						|| attribute is WebPageAttribute && ((WebPageAttribute)attribute).AliasName == alias)
						return type;
				}
			}
			throw new HttpException(404, "No page or data set " + alias);
		}
	}
}
