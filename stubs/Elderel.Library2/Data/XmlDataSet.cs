// Stand-in for Elderel.Library2.Data.XmlDataSet, the framework's data set: an ADO.NET DataSet over the
// database that fills a list (view, search, order, page) or a form (update table by key) with its
// code tables, saves posted rows, and is shown as XML through the data set's XSLT file.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using System.Xml;
using System.Xml.Xsl;

namespace Elderel.Library2.Data
{
	public class XmlDataSet : DataSet
	{
		private SQLTableInfo fTableInfo = new SQLTableInfo("*", "", "");
		private SQLTableInfo fViewInfo;
		private SQLTableInfo fBrowseInfo = new SQLTableInfo();
		private SQLTableInfoCollection fOtherInfos = new SQLTableInfoCollection();
		private MidSearchFieldCollection fMidSearchFields = new MidSearchFieldCollection();
		private MidSearchCollection fMidSearches = new MidSearchCollection();
		private UserInfo fInfo = new UserInfo();
		private DisableFunction fDisablePage;
		private NameValueCollection fQueryString;
		private IDbConnection fConnection;

		public XmlDataSet()
		{
		}

		#region 表与字段
		public string TableName { set { fTableInfo.TableName = value; } }
		public string KeyFields { set { fTableInfo.KeyFields = value; } }
		public string Fields { set { fTableInfo.Fields = value; } }
		public SQLTableInfo TableInfo { get { return fTableInfo; } }
		public SQLTableInfo ViewInfo { get { return fViewInfo; } set { fViewInfo = value; } }
		/// <summary>Runs lookups (ChangeSql) into named tables.</summary>
		public SQLTableInfo BrowseInfo { get { return fBrowseInfo; } }
		/// <summary>Further tables saved with the update table.</summary>
		public SQLTableInfoCollection OtherInfos { get { return fOtherInfos; } }
		public MidSearchFieldCollection MidSearchFields { get { return fMidSearchFields; } }
		public MidSearchCollection MidSearches { get { return fMidSearches; } }
		public DisableFunction DisablePage { set { fDisablePage = value; } }
		public string ResourceFile { get; set; }
		public string ResourceName { get; set; }
		#endregion

		#region 环境
		public UserInfo Info { get { return fInfo; } }

		public DataSetAttribute CustomAttribute
		{
			get { return (DataSetAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DataSetAttribute)); }
		}

		/// <summary>The request's query string, or the one the caller gives.</summary>
		public NameValueCollection QueryString
		{
			get
			{
				if (fQueryString == null)
					fQueryString = HttpContext.Current != null ? HttpContext.Current.Request.QueryString : new NameValueCollection();
				return fQueryString;
			}
			set { fQueryString = value; }
		}

		public string ConnectionStr { get { return DataObjects.ConnectionString; } }

		public IDbConnection DbConnection
		{
			get
			{
				if (fConnection == null)
					fConnection = DataObjects.Open(ConnectionStr);
				return fConnection;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && fConnection != null)
			{
				fConnection.Dispose();
				fConnection = null;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 可重写
		/// <summary>Names of the code tables (CODE_VALUE, CODE_NAME) to load; the framework loads them after.</summary>
		protected virtual void AddCodeTable(StringCollection codeTables)
		{
		}

		/// <summary>Fills the view's rows matching sqlCon ("" or a WHERE clause), in order, one page.</summary>
		protected virtual void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order, int pageNumber, int pageSize, bool isPost)
		{
			string sql = "SELECT " + viewInfo.Fields + " FROM " + viewInfo.TableName + " " + sqlCon
				+ (string.IsNullOrEmpty(order) ? "" : " ORDER BY " + order);
			viewInfo.Fill(this, DbConnection, sql, fSearchValues, (pageNumber - 1) * pageSize, pageSize);
		}

		/// <summary>Fills the update table's row of this key.</summary>
		protected virtual void FillUpdateTables(object key, PageStyle style)
		{
			ArrayList values = new ArrayList();
			values.Add(key);
			fTableInfo.Fill(this, DbConnection, "SELECT " + fTableInfo.Fields + " FROM " + fTableInfo.TableName
				+ " WHERE " + fTableInfo.KeyFields.Split(',')[0].Trim() + " = @S0", values, 0, 0);
		}

		/// <summary>Puts the posted rows of the update table over the stored ones and saves them with OtherInfos.</summary>
		protected virtual void FillUpdateTables(DataSet postDataSet)
		{
			string key = fTableInfo.KeyFields.Split(',')[0].Trim();
			fTableInfo.SetCommands(AdapterCommand.Update, DbConnection);
			foreach (DataRow posted in postDataSet.Tables[fTableInfo.TableName].Rows)
			{
				FillUpdateTables(posted[key], PageStyle.Query);
				DataTable table = Tables[fTableInfo.TableName];
				DataRow row = table.Rows[table.Rows.Count - 1];
				foreach (DataColumn column in posted.Table.Columns)
					if (table.Columns.Contains(column.ColumnName) && column.ColumnName != key)
						row[column.ColumnName] = posted[column] is string && (string)posted[column] == "" ? DBNull.Value : posted[column];
			}
			SQLTableInfoCollection infos = new SQLTableInfoCollection();
			infos.Add(fTableInfo);
			foreach (SQLTableInfo info in fOtherInfos) infos.Add(info);
			UpdateTableInfos(infos);
		}

		public virtual string GetXslFile(PageStyle style, bool isIe)
		{
			return "";
		}

		public virtual string CharOrderFieldName { get { return ""; } }

		public virtual string GetOrderFieldName(int index)
		{
			return CharOrderFieldName;
		}
		#endregion

		#region 保存
		/// <summary>Saves every table of the collection in one transaction.</summary>
		public void UpdateTableInfos(SQLTableInfoCollection infos)
		{
			using (IDbTransaction transaction = DbConnection.BeginTransaction())
			{
				UpdateTableInfos(infos, transaction);
				transaction.Commit();
			}
		}

		/// <summary>Saves every table of the collection in the caller's transaction.</summary>
		public void UpdateTableInfos(SQLTableInfoCollection infos, IDbTransaction transaction)
		{
			foreach (SQLTableInfo info in infos)
				info.Update(this, transaction);
		}
		#endregion

		#region 框架页面调用
		private ArrayList fSearchValues = new ArrayList();

		/// <summary>List page: search by MidSearchFields and MidSearches from the query string, order by
		/// the query's Order index, page by its Page number (20 rows unless page size is disabled).</summary>
		public void FillList()
		{
			string sqlCon = "";
			fSearchValues.Clear();
			foreach (string field in fMidSearchFields.Fields)
				sqlCon = Search(sqlCon, field + " = ", QueryString[field]);
			foreach (string field in fMidSearches.DateSpans)
			{
				string from = QueryString[field + "_FROM"], to = QueryString[field + "_TO"];
				if (!string.IsNullOrEmpty(from))
					sqlCon = Search(sqlCon, field + " >= ", DateTime.Parse(from, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd"));
				if (!string.IsNullOrEmpty(to))
					sqlCon = Search(sqlCon, field + " < ", DateTime.Parse(to, CultureInfo.InvariantCulture).AddDays(1).ToString("yyyy-MM-dd"));
			}
			string order = (fDisablePage & DisableFunction.DisableSort) != 0 ? CharOrderFieldName
				: GetOrderFieldName(Convert.ToInt32(QueryString["Order"] ?? "0"));
			int pageSize = (fDisablePage & DisableFunction.DisablePageSize) != 0 ? 0 : 20;
			FillListTables(fViewInfo, sqlCon, order, Convert.ToInt32(QueryString["Page"] ?? "1"), pageSize, false);
			FillCodeTables();
		}

		private string Search(string sqlCon, string condition, string value)
		{
			if (string.IsNullOrEmpty(value)) return sqlCon;
			fSearchValues.Add(value);
			return Utility.StringUtil.GetSqlCon(sqlCon, condition + "@S" + (fSearchValues.Count - 1));
		}

		/// <summary>Form page: the update table's row of this key, then the code tables.</summary>
		public void FillForm(object key)
		{
			FillUpdateTables(key, PageStyle.Query);
			FillCodeTables();
		}

		/// <summary>Form page posted: saves the posted tables.</summary>
		public void Save(DataSet postDataSet)
		{
			FillUpdateTables(postDataSet);
		}

		private void FillCodeTables()
		{
			StringCollection codeTables = new StringCollection();
			AddCodeTable(codeTables);
			foreach (string name in codeTables)
				new SQLTableInfo("CODE_VALUE, CODE_NAME", "CODE_VALUE", name).FillData(this, DbConnection, "");
		}

		/// <summary>The data set's XML through its XSLT file (the file's path is relative to the assemblies' folder).</summary>
		public string Transform(PageStyle style)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(DataObjects.Folder(GetXslFile(style, true)));
			StringWriter output = new StringWriter();
			using (XmlReader xml = XmlReader.Create(new StringReader(GetXml())))
				xslt.Transform(xml, null, output);
			return output.ToString();
		}
		#endregion
	}
}
