/*
 * Defines the recall data sets: three detail sets that load a customer, its product and a repair
 * or appeal record together with their look-up tables, and list sets that page recall records from
 * views. The detail sets override AddCodeTable to read the first row of tables that are already
 * filled and build look-up queries for that one record. Each detail set passes values through its
 * own SqlText helper. RecallListDataSet holds the shared list setup, and its three subclasses
 * differ only in the REC_TYPE value (1, 2 or 3) they add to the list filter before calling the
 * base fill. GetXslFile and GetOrderFieldName map a page style and a sort index onto fixed arrays.
 */
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Elderel.Library2.Data;
using Elderel.Library2.Web;
using Elderel.Library2.Exceptions;
using Elderel.Library2.Utility;
using Elderel.Recall;

namespace Elderel.AlviZo.Data
{
	#region 维修回访数据集
	/// <summary>
	/// 维修回访数据集
	/// </summary>
	[DataSetAttribute("RepairRecall", Description="维修回访", Author="zhangsan", CreateDate="2004-5-20")]
	public class RepairRecallDataSet : RecallBaseDataSet
	{
		public const string CLASS_ALIAS_NAME = "RepairRecall";

		/// <summary>
		/// The Recall object names EB_REPAIR as its source, and AddCodeTable below reads
		/// Tables["EB_REPAIR"] directly, so the table name here and the one read there must change
		/// together.
		/// </summary>
		public RepairRecallDataSet():base(Eng_Recall.RecallRepair,
			"EB_RECALL",int.MaxValue,new Recall("EB_REPAIR","EB_REPAIR","RP_ID","Recall/RepairForm.xslt"),0,"")
		{
			//meidan查询条件
			MidSearchFields.Add("EB_REPAIR","RP_CREATE_ID","创建人","UR");
			MidSearchFields.Add("EB_REPAIR","RP_UPDATE_ID","修改人","UR");
			MidSearchFields.Add("EB_REPAIR","RP_CENTER_ID","","CENTER");
			MidSearchFields.Add("EB_REPAIR","RP_SHOP_ID","","WD");
		}

		/// <summary>
		/// Runs the base step, then reads row 0 of EB_CUSTOMER, EB_CUSTOMER_PRODUCT and EB_REPAIR,
		/// so those tables must already hold a row; if one is empty, Rows[0] throws
		/// IndexOutOfRangeException. Code tables that need no filter are only named in codeTables,
		/// while those limited to the current record's ids get their own query through
		/// BrowseInfo.ChangeSql.
		/// </summary>
		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable (codeTables);

			//customer
			DataRow rowCustomer = this.Tables["EB_CUSTOMER"].Rows[0];

			// The four placeholders take the customer's place ids. A DBNull column comes back from
			// SqlText as an empty string, so a customer with province P1, city C1, county X1 and
			// no village gives IN ('P1','C1','X1','').
			string sqlCustomer = @"SELECT CODE_VALUE=PCR_ID,CODE_NAME=PCR_NAME FROM SYS_PCR WHERE PCR_ID IN ('{0}','{1}','{2}','{3}')";

			sqlCustomer = string.Format(sqlCustomer,SqlText(rowCustomer["CUS_PROV"]),SqlText(rowCustomer["CUS_CITY"]),SqlText(rowCustomer["CUS_COUNT"]),SqlText(rowCustomer["CUS_VILLAGE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_SX",DbConnection,this);//省市县村
			codeTables.Add("CD_SEX");
			codeTables.Add("CD_CUSTOMER_CATEGORY");
			codeTables.Add("CD_VIP_CATEGORY");
			// Fetches only the two user ids stored on the customer row, its creator and last
			// updater, rather than the whole user table.
			sqlCustomer = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",SqlText(rowCustomer["CUS_CREATE_ID"]),SqlText(rowCustomer["CUS_UPDATE_ID"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_CUS_USER",DbConnection,this);

			//customerproduct
			DataRow rowProduct = this.Tables["EB_CUSTOMER_PRODUCT"].Rows[0];
			codeTables.Add("CD_COLD_CATE");
			codeTables.Add("CD_PRODUCT_LEVEL");
			// Both the category column and the code column of the product are looked up in the
			// same category table, so one IN query covers both ids.
			sqlCustomer = string.Format("SELECT CODE_VALUE=PC_ID,CODE_NAME=PC_NAME FROM SYS_PRODUCT_CATEGORY WHERE PC_ID IN ('{0}','{1}')",SqlText(rowProduct["CP_CATEGORY"]),SqlText(rowProduct["CP_CODE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_PROD_CODE",DbConnection,this);//所属分类，庄位号

			//repair
			DataRow rowRepair = this.Tables["EB_REPAIR"].Rows[0];
			// Eleven repair code tables are requested here; the repair history set asks for only
			// the first four.
			codeTables.Add("CD_REPAIR_SOURCE");
			codeTables.Add("CD_REPAIR_CATEGORY");
			codeTables.Add("CD_REPAIR_PRIORITY");
			codeTables.Add("CD_PERSONAL_SERVICE");
			codeTables.Add("CD_PROMISE_TIMESPAN");
			codeTables.Add("CD_REPAIR_BILL_STATUS");
			codeTables.Add("CD_REPAIR_GUARANTEE_TYPE");
			codeTables.Add("CD_SERVICE_TYPE");
			codeTables.Add("CD_GO_HOME");
			codeTables.Add("CD_FITTINGS_COLOR");
			codeTables.Add("CD_REPAIR_LEVEL");
			// The centre look-up matches a single id with '=' and reads row 0 of EB_REPAIR again
			// rather than rowRepair; both refer to the same row.
			BrowseInfo.ChangeSql(string.Format("SELECT ORG_ID AS CODE_VALUE, ORG_NAME  AS CODE_NAME FROM SYS_ORGANIZATION WHERE ORG_ID = '{0}'",SqlText(this.Tables["EB_REPAIR"].Rows[0]["RP_CENTER_ID"])),"CD_CENTER",DbConnection,this);
			sqlCustomer = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",SqlText(rowRepair["RP_CREATE_ID"]),SqlText(rowRepair["RP_UPDATE_ID"]));
			// Passes the name CD_CUS_USER a second time, now with the repair row's creator and
			// updater ids instead of the customer's.
			BrowseInfo.ChangeSql(sqlCustomer,"CD_CUS_USER",DbConnection,this);

			// Loads every process row whose RPP_RP_ID equals this repair's RP_ID.
			string sqlRepair = string.Format("SELECT * FROM EB_REPAIR_PROCESS WHERE RPP_RP_ID = '{0}'",SqlText(rowRepair["RP_ID"]));
			BrowseInfo.ChangeSql(sqlRepair,"EB_REPAIR_PROCESS", DbConnection,this);

			// The join is LEFT OUTER, so a spare part whose RPS_FT_ID has no matching SYS_FITTINGS
			// row still appears, with null fitting columns.
			sqlRepair = string.Format("SELECT * FROM EB_REPAIR_SPAIRS LEFT OUTER JOIN SYS_FITTINGS ON FT_ID = RPS_FT_ID WHERE RPS_RP_ID = '{0}'",SqlText(rowRepair["RP_ID"]));
			BrowseInfo.ChangeSql(sqlRepair,"EB_REPAIR_SPAIRS", DbConnection,this);

			// Lists the repairs in EB_REPAIR_HISTORY that share this record's RP_CP_ID, returning
			// only id, code and repair date.
			sqlRepair = string.Format("SELECT RP_ID,RP_CODE,RP_REPAIR_DATE FROM EB_REPAIR_HISTORY WHERE RP_CP_ID = '{0}'",SqlText(rowRepair["RP_CP_ID"]));
			BrowseInfo.ChangeSql(sqlRepair,"EB_REPAIR_OTHER_HISTORY", DbConnection,this);
		}

		/// <summary>
		/// Returns an empty string for null, and otherwise the value's text with each single quote
		/// doubled so it fits between the quotes of the SQL literals above. For example, O'Neil
		/// becomes O''Neil, and DBNull becomes an empty string because its ToString is empty.
		/// </summary>
		private static string SqlText(object value)
		{
			return value == null ? string.Empty : value.ToString().Replace("'", "''");
		}
	}
	#endregion

	#region 投诉回访数据集
	/// <summary>
	/// 回访记录数据集
	/// </summary>
	[DataSetAttribute("AppealRecallHistory", Description="投诉回访", Author="lisi", CreateDate="2003-5-12")]
	public class AppealRecallHistoryDataSet : RecallBaseDataSet
	{
		public const string CLASS_ALIAS_NAME = "AppealRecallHistory";

		/// <summary>
		/// Uses the EB_APPEAL record and the EB_RECALL_HISTORY table. Unlike the repair recall set,
		/// it adds no middle search fields.
		/// </summary>
		public AppealRecallHistoryDataSet():base(Eng_Recall.RecallAppeal,
			"EB_RECALL_HISTORY",int.MaxValue,new Recall("EB_APPEAL","EB_APPEAL","AP_ID","Recall/AppealFormHistory.xslt"),0,"")
		{

		}

		/// <summary>
		/// Repeats the customer and product steps of the repair recall set except for the VIP
		/// category. The appeal step adds two appeal code tables and the centre name from row 0 of
		/// EB_APPEAL, which must exist.
		/// </summary>
		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable (codeTables);

			//customer
			DataRow rowCustomer = this.Tables["EB_CUSTOMER"].Rows[0];

			string sqlCustomer = @"SELECT CODE_VALUE=PCR_ID,CODE_NAME=PCR_NAME FROM SYS_PCR WHERE PCR_ID IN ('{0}','{1}','{2}','{3}')";

			sqlCustomer = string.Format(sqlCustomer,SqlText(rowCustomer["CUS_PROV"]),SqlText(rowCustomer["CUS_CITY"]),SqlText(rowCustomer["CUS_COUNT"]),SqlText(rowCustomer["CUS_VILLAGE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_SX",DbConnection,this);//省市县村
			codeTables.Add("CD_SEX");
			codeTables.Add("CD_CUSTOMER_CATEGORY");
			sqlCustomer = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",SqlText(rowCustomer["CUS_CREATE_ID"]),SqlText(rowCustomer["CUS_UPDATE_ID"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_CUS_USER",DbConnection,this);

			//customerproduct
			DataRow rowProduct = this.Tables["EB_CUSTOMER_PRODUCT"].Rows[0];
			codeTables.Add("CD_COLD_CATE");
			codeTables.Add("CD_PRODUCT_LEVEL");
			sqlCustomer = string.Format("SELECT CODE_VALUE=PC_ID,CODE_NAME=PC_NAME FROM SYS_PRODUCT_CATEGORY WHERE PC_ID IN ('{0}','{1}')",SqlText(rowProduct["CP_CATEGORY"]),SqlText(rowProduct["CP_CODE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_PROD_CODE",DbConnection,this);//所属分类，庄位号

			//appeal

			codeTables.Add("CD_APPEAL_SOURCE");
			codeTables.Add("CD_APPEAL_TYPE");
			BrowseInfo.ChangeSql(string.Format("SELECT ORG_ID AS CODE_VALUE, ORG_NAME  AS CODE_NAME FROM SYS_ORGANIZATION WHERE ORG_ID = '{0}'",SqlText(this.Tables["EB_APPEAL"].Rows[0]["AP_CENTER_ID"])),"CD_CENTER",DbConnection,this);
		}

		/// <summary>
		/// The same quote-doubling helper as in the other detail sets; each class keeps its own
		/// private copy, so the three stay alike only if they are edited together.
		/// </summary>
		private static string SqlText(object value)
		{
			return value == null ? string.Empty : value.ToString().Replace("'", "''");
		}
	}
	#endregion

	#region 维修回访历史数据集
	/// <summary>
	/// 维修回访历史数据集
	/// </summary>
	[DataSetAttribute("RepairRecallHistory", Description="维修回访历史", Author="zhangsan", CreateDate="2003-5-26")]
	public class RepairRecallHistoryDataSet : RecallBaseDataSet
	{
		public const string CLASS_ALIAS_NAME = "RepairRecallHistory";

		/// <summary>
		/// Uses EB_REPAIR_HISTORY and its own form template; AddCodeTable below reads row 0 of that
		/// same table name.
		/// </summary>
		public RepairRecallHistoryDataSet():base(Eng_Recall.RecallRepair,
			"EB_RECALL_HISTORY",int.MaxValue,new Recall("EB_REPAIR_HISTORY","EB_REPAIR_HISTORY","RP_ID","Recall/RepairFormHistory.xslt"),0,"")
		{
		}

		/// <summary>
		/// Unlike RepairRecallDataSet, this requests no VIP category and only four repair code
		/// tables, and it loads spare parts but no process rows or other-repair history.
		/// </summary>
		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable (codeTables);

			//customer
			DataRow rowCustomer = this.Tables["EB_CUSTOMER"].Rows[0];

			string sqlCustomer = @"SELECT CODE_VALUE=PCR_ID,CODE_NAME=PCR_NAME FROM SYS_PCR WHERE PCR_ID IN ('{0}','{1}','{2}','{3}')";

			sqlCustomer = string.Format(sqlCustomer,SqlText(rowCustomer["CUS_PROV"]),SqlText(rowCustomer["CUS_CITY"]),SqlText(rowCustomer["CUS_COUNT"]),SqlText(rowCustomer["CUS_VILLAGE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_SX",DbConnection,this);//省市县村
			codeTables.Add("CD_SEX");
			codeTables.Add("CD_CUSTOMER_CATEGORY");
			sqlCustomer = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",SqlText(rowCustomer["CUS_CREATE_ID"]),SqlText(rowCustomer["CUS_UPDATE_ID"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_CUS_USER",DbConnection,this);

			//customerproduct
			DataRow rowProduct = this.Tables["EB_CUSTOMER_PRODUCT"].Rows[0];
			codeTables.Add("CD_COLD_CATE");
			codeTables.Add("CD_PRODUCT_LEVEL");
			sqlCustomer = string.Format("SELECT CODE_VALUE=PC_ID,CODE_NAME=PC_NAME FROM SYS_PRODUCT_CATEGORY WHERE PC_ID IN ('{0}','{1}')",SqlText(rowProduct["CP_CATEGORY"]),SqlText(rowProduct["CP_CODE"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_PROD_CODE",DbConnection,this);//所属分类，庄位号

			//repair
			DataRow rowRepair = this.Tables["EB_REPAIR_HISTORY"].Rows[0];
			codeTables.Add("CD_REPAIR_SOURCE");
			codeTables.Add("CD_REPAIR_CATEGORY");
			codeTables.Add("CD_REPAIR_PRIORITY");
			codeTables.Add("CD_PERSONAL_SERVICE");

			// Reads row 0 of EB_REPAIR_HISTORY, the same row held in rowRepair, for the single
			// centre id.
			BrowseInfo.ChangeSql(string.Format("SELECT ORG_ID AS CODE_VALUE, ORG_NAME  AS CODE_NAME FROM SYS_ORGANIZATION WHERE ORG_ID = '{0}'",SqlText(this.Tables["EB_REPAIR_HISTORY"].Rows[0]["RP_CENTER_ID"])),"CD_CENTER",DbConnection,this);
			sqlCustomer = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",SqlText(rowRepair["RP_CREATE_ID"]),SqlText(rowRepair["RP_UPDATE_ID"]));
			BrowseInfo.ChangeSql(sqlCustomer,"CD_CUS_USER",DbConnection,this);

			// Spare parts are matched on the history row's RP_ID, with the same left outer join to
			// SYS_FITTINGS as the live repair set.
			string sqlRepair = string.Format("SELECT * FROM EB_REPAIR_SPAIRS LEFT OUTER JOIN SYS_FITTINGS ON FT_ID = RPS_FT_ID WHERE RPS_RP_ID = '{0}'",SqlText(rowRepair["RP_ID"]));
			BrowseInfo.ChangeSql(sqlRepair,"EB_REPAIR_SPAIRS", DbConnection,this);
		}

		private static string SqlText(object value)
		{
			return value == null ? string.Empty : value.ToString().Replace("'", "''");
		}
	}
	#endregion

	#region 回访历史列表
	/// <summary>
	/// 回访历史列表
	/// </summary>
	[DataSetAttribute("RecallHistoryList", Description="回访历史列表", Author="zhangsan", CreateDate="2004-05-28")]
	public class RecallHistoryListDataSet : XmlDataSet
	{
		#region 变量
		public const string CLASS_ALIAS_NAME = "RecallHistoryList";
		private const string CHAR_ORDER_FIELD_NAME = "REC_ID";
		/// <summary>
		/// GetXslFile indexes this array by the PageStyle value; only position 5 names a template,
		/// and every other position gives an empty string.
		/// </summary>
		private string[] IeXslFiles = new string[] {"","","","","","Recall/RecallHistoryListList.xslt"
											   };
		/// <summary>
		/// Sort columns for GetOrderFieldName. Positions 0 and 1 both hold REC_TYPE, so an
		/// out-of-range index and index 1 give the same column.
		/// </summary>
		private string[] fFieldNames = new string[] 
			//排序字段combox显示的字段，这个字段很纠结，看你是想看到什么字段就选什么字段。
			{"REC_TYPE","REC_TYPE","REC_FORM","REC_CUS","REC_FACT","REC_DATE","REC_USER_ID","REC_STATE","CENTER_ID"};
		#endregion

		#region 构造函数
		//Constructor构造函数
		public RecallHistoryListDataSet()
		{
			//系统特有表对应属性
			this.DisablePage = DisableFunction.DisableAll | DisableFunction.DisableGoto | DisableFunction.DisableSort | DisableFunction.DisablePageSize;
			// Saves go to EB_RECALL_HISTORY keyed on REC_ID, while the list is read from the
			// V_RECALLL_LIST_HISTORY view that ViewInfo sets up with eleven columns.
			this.TableName = "EB_RECALL_HISTORY";
			this.KeyFields = CHAR_ORDER_FIELD_NAME;
			// this.Fields表示更新表中的字段已经处理过
			this.Fields = "REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE, REC_NOANSWER_COUNT, REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, REC_UNUSED1, REC_UNUSED2";
			this.TableInfo.ResolveDataSet = this;
			// 为了向X union 表,设置附属表
			this.ViewInfo = new SQLTableInfo("REC_ID,REC_TYPE,REC_FORM,REC_CUS,REC_NOANSWER_COUNT,REC_TOTAL,REC_FACT,REC_DATE,REC_STATE,REC_USER_ID,CENTER_ID",CHAR_ORDER_FIELD_NAME,"V_RECALLL_LIST_HISTORY",this);
			// The search fields point at the view's columns because the list query runs against
			// the view, and REC_DATE gets a date span search.
			this.MidSearchFields.Add("V_RECALLL_LIST_HISTORY","REC_USER_ID","","UR");
			this.MidSearchFields.Add("V_RECALLL_LIST_HISTORY","CENTER_ID","","CENTER");
			DateSpanSearch.Add(this.MidSearches, "REC_DATE");
			this.ResourceFile = "";
			this.ResourceName = "";
		}
		#endregion

		#region 数据处理函数
		/// <summary>
		/// This override and the two FillUpdateTables overrides below only forward their arguments
		/// to XmlDataSet unchanged.
		/// </summary>
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order,int pageNumber,int pageSize,bool isPost)
		{
			base.FillListTables (viewInfo,sqlCon,order,pageNumber,pageSize,isPost);
		}

		protected override void FillUpdateTables(object key, PageStyle style)
		{
			base.FillUpdateTables(key,style);
		}

		protected override void FillUpdateTables(DataSet postDataSet)
		{
			base.FillUpdateTables (postDataSet);
		}

		/// <summary>
		/// Adds the recall state and recall fact code tables and loads the whole SYS_RECALL_SETUP
		/// table, unfiltered, as CD_RECALL_SETUP.
		/// </summary>
		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable (codeTables);
			codeTables.Add("CD_RECALL_STATE");
			codeTables.Add("CD_RECALL_FACT");
			BrowseInfo.ChangeSql("SELECT SRS_ID CODE_VALUE,SRS_NAME CODE_NAME FROM SYS_RECALL_SETUP","CD_RECALL_SETUP",DbConnection,this);
		}
		#endregion

		#region 属性
		/// <summary>
		/// The isIe flag is not used. The style value cast to int indexes IeXslFiles, so a value
		/// above 5 throws IndexOutOfRangeException.
		/// </summary>
		public override string GetXslFile(PageStyle style,bool isIe)
		{
			return this.IeXslFiles[(int)style];
		}
		public override string CharOrderFieldName
		{
			get
			{
				return CHAR_ORDER_FIELD_NAME;
			}
		}
		/// <summary>
		/// Falls back to position 0 for any index below 1 or past the end. With nine names, index 5
		/// gives REC_DATE, while index 9 or -1 gives REC_TYPE.
		/// </summary>
		public override string GetOrderFieldName(int index)
		{
			if (index < 1 || index >= this.fFieldNames.Length)
				return this.fFieldNames[0];
			return this.fFieldNames[index];
		}
		#endregion
	}
	#endregion

	#region 回访列表
	/// <summary>
	/// 回访列表
	/// </summary>
	public class RecallListDataSet : XmlDataSet
	{
		#region 变量
		private const string CHAR_ORDER_FIELD_NAME = "REC_ID";
		private string[] IeXslFiles = new string[] {"","","","","","Recall/RecallListList.xslt"
											   };
		/// <summary>
		/// Positions 0 and 1 both hold REC_FORM, so GetOrderFieldName returns REC_STATE for index 3
		/// and REC_FORM for 0, 4 or any negative index.
		/// </summary>
		private string[] fFieldNames = new string[] 
			//排序字段combox显示的字段，这个字段很纠结，看你是想看到什么字段就选什么字段。
			{"REC_FORM","REC_FORM","REC_CUS","REC_STATE"};
		#endregion

		#region 构造函数

		/// <summary>
		/// This is the base of the appeal, WX and AZ recall lists; it carries no DataSetAttribute
		/// or alias of its own. Saves go to EB_RECALL by REC_ID, and the list reads five columns
		/// from V_RECALLL_LIST without a REC_TYPE filter unless a subclass adds one.
		/// </summary>
		public RecallListDataSet()
		{
			//系统特有表对应属性
			this.DisablePage = DisableFunction.DisableAll | DisableFunction.DisableGoto | DisableFunction.DisableSort | DisableFunction.DisablePageSize;
			this.TableName = "EB_RECALL";
			this.KeyFields = CHAR_ORDER_FIELD_NAME;
			// this.Fields表示更新表中的字段已经处理过
			this.Fields = "REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE, REC_NOANSWER_COUNT, REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, REC_UNUSED1, REC_UNUSED2";
			this.TableInfo.ResolveDataSet = this;
			// 为了向X union 表,设置附属表
			this.ViewInfo = new SQLTableInfo("REC_ID,REC_TYPE,REC_FORM,REC_CUS,REC_STATE",CHAR_ORDER_FIELD_NAME,"V_RECALLL_LIST",this);
			this.ResourceFile = "";
			this.ResourceName = "";
		}
		#endregion

		#region 数据处理函数
		/// <summary>
		/// Forwards unchanged; the subclasses narrow sqlCon by REC_TYPE before they call this.
		/// </summary>
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order,int pageNumber,int pageSize,bool isPost)
		{
			base.FillListTables (viewInfo,sqlCon,order,pageNumber,pageSize,isPost);
		}

		protected override void FillUpdateTables(object key, PageStyle style)
		{
			base.FillUpdateTables(key,style);
		}

		protected override void FillUpdateTables(DataSet postDataSet)
		{
			base.FillUpdateTables (postDataSet);
		}

		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable (codeTables);
			codeTables.Add("CD_RECALL_STATE");
			BrowseInfo.ChangeSql("SELECT SRS_ID CODE_VALUE,SRS_NAME CODE_NAME FROM SYS_RECALL_SETUP","CD_RECALL_SETUP",DbConnection,this);

			#region 构建投诉来源下拉框用的表
			// Builds a one-row table EB_CONFIG whose single ST_SOURCE cell holds
			// CustomAttribute.AliasName, and adds it to the data set next to the code tables.
			DataTable table = DataSetUtil.CreateDataTable("EB_CONFIG",new string[]{"ST_SOURCE"});
			table.Rows.Add(new object[]{this.CustomAttribute.AliasName});
			this.Tables.Add(table);
			#endregion
		}
		#endregion

		#region 属性
		/// <summary>
		/// Same lookup as in the history list: only a style value of 5 names a template, and isIe
		/// is ignored.
		/// </summary>
		public override string GetXslFile(PageStyle style,bool isIe)
		{
			return this.IeXslFiles[(int)style];
		}
		public override string CharOrderFieldName
		{
			get
			{
				return CHAR_ORDER_FIELD_NAME;
			}
		}
		public override string GetOrderFieldName(int index)
		{
			if (index < 1 || index >= this.fFieldNames.Length)
				return this.fFieldNames[0];
			return this.fFieldNames[index];
		}
		#endregion
	}
	#endregion

	#region 投诉回访列表
	/// <summary>
	/// 投诉回访列表
	/// </summary>
	[DataSetAttribute("AppealRecallList", Description="回访列表", Author="zhangsan", CreateDate="2004-05-17")]
	public class AppealRecallListDataSet:RecallListDataSet
	{
		#region 构造函数
		public const string CLASS_ALIAS_NAME = "AppealRecallList";

		public AppealRecallListDataSet():base(){}
		#endregion

		#region 数据处理函数
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order,int pageNumber,int pageSize,bool isPost)
		{
			// StringUtil.GetSqlCon joins REC_TYPE=1 onto the incoming condition, so this list
			// holds only type 1 records; CreateRecallListPage sends Type 1 to this
			// AppealRecallList source.
			sqlCon = StringUtil.GetSqlCon(sqlCon," REC_TYPE=1");
			base.FillListTables (viewInfo,sqlCon,order,pageNumber,pageSize,isPost);
		}
		#endregion
	}
	#endregion

	#region 维修回访列表
	/// <summary>
	/// 维修回访列表
	/// </summary>
	[DataSetAttribute("WXRecallList", Description="维修回访列表", Author="zhangsan", CreateDate="2004-05-17")]
	public class WXRecallListDataSet : RecallListDataSet
	{
		#region 构造函数
		public const string CLASS_ALIAS_NAME = "WXRecallList";

		public WXRecallListDataSet():base(){}
		#endregion

		#region 数据处理函数
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order,int pageNumber,int pageSize,bool isPost)
		{
			// Filters on type 2, matching the redirect that CreateRecallListPage sends to
			// WXRecallList for Type 2.
			sqlCon = StringUtil.GetSqlCon(sqlCon," REC_TYPE=2");
			base.FillListTables (viewInfo,sqlCon,order,pageNumber,pageSize,isPost);
		}
		#endregion
	}
	#endregion

	#region 安装回访列表
	/// <summary>
	/// 安装回访列表
	/// </summary>
	[DataSetAttribute("AZRecallList", Description="安装回访列表", Author="zhangsan", CreateDate="2004-05-17")]
	public class AZRecallListDataSet : RecallListDataSet
	{
		#region 构造函数
		public const string CLASS_ALIAS_NAME = "AZRecallList";

		public AZRecallListDataSet():base(){}
		#endregion

		#region 数据处理函数
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order,int pageNumber,int pageSize,bool isPost)
		{
			// Filters on type 3, matching the redirect that CreateRecallListPage sends to
			// AZRecallList for Type 3.
			sqlCon = StringUtil.GetSqlCon(sqlCon," REC_TYPE=3");
			base.FillListTables (viewInfo,sqlCon,order,pageNumber,pageSize,isPost);
		}
		#endregion
	}
	#endregion
}
