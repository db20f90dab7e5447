/*
 * Lists the recall records of one recall list from the V_RECALLL view, ordered by REC_ID by
 * default. The constructor binds the base EB_RECALL table info to this data set and sets up the
 * view. FillListTables narrows any incoming filter to the list ID taken from the RL query string.
 * AddCodeTable adds a one-row EB_CONFIG table carrying the alias.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Elderel.Library2.Data;
using Elderel.Library2.Utility;
using Elderel.QnaireTemplate;


namespace Elderel.AlviZo.Data
{
	public class RecallStartDataSet : ReCallListBaseDataSet
	{
		// 维修回访页面XSLT文件数组(列表风格 = 0 || 表格风格 = 1 || 卡片风格 = 2 || 精简卡片模式 = 3 || 层叠菜单模式 = 4 || QUERY = 5) 
		private string[] IeXslFiles = new string[]{"", "", "", "", "", "Recall/RecallStartList.xslt"};
		private const string CHAR_ORDER_FIELD_NAME = "REC_ID";
		// 服务请求ID，排序标题,回访记录,子记录
		private string[] fFieldNames = new string[]{"REC_ID", "REC_ID", "REC_RL_ID", "REC_TYPE", "REC_FORM", "REC_CUS"};
		
		#region 构造函数
		//构造函数
		public RecallStartDataSet() : base("EB_RECALL")
		{
			TableInfo.ResolveDataSet = this;

			// 设置表的静态资源
			ResourceFile = "";
			ResourceName = "";
			
			ViewInfo = new SQLTableInfo("REC_ID,REC_RL_ID,REC_TYPE,REC_FORM,REC_CUS",  CHAR_ORDER_FIELD_NAME, "V_RECALLL", this); 
		}
		#endregion
		
		#region 受保护的方法
		/// <summary>
		/// 添加基础小表
		/// </summary>
		/// <param name="codeTables"></param>
		protected override void AddCodeTable(StringCollection codeTables) 
		{
			base.AddCodeTable(codeTables);

			DataTable table = DataSetUtil.CreateDataTable("EB_CONFIG", new string[]{"ST_SOURCE"});
			table.Rows.Add(new object[]{CustomAttribute.AliasName});
			Tables.Add(table);
		}

		/// <summary>
		/// 填充表的结构和数据
		/// </summary>
		/// <param name="viewInfo"></param>
		/// <param name="sqlCon"></param>
		/// <param name="order"></param>
		/// <param name="pageNumber"></param>
		/// <param name="pageSize"></param>
		/// <param name="isPost"></param>
		protected override void FillListTables(SQLTableInfo viewInfo, string sqlCon, string order, int pageNumber, int pageSize, bool isPost)
		{
			// Parsing to long before concatenating means only a number reaches the SQL condition.
			long recallListId = Convert.ToInt64(QueryString["RL"].ToString());
			if (sqlCon == "")      
				sqlCon = " WHERE REC_RL_ID = " + recallListId.ToString();
			else             
				sqlCon += " AND REC_RL_ID = " + recallListId.ToString();
			
			base.FillListTables(viewInfo, sqlCon, order, pageNumber, pageSize, isPost);
		}
		#endregion

		#region 重写基类的方法
		// 获得Xsl文件 
		public override string GetXslFile(PageStyle style, bool isIe) 
		{
			// The style indexes the file array directly, so only style 5 has a stylesheet; styles
			// 0 to 4 return an empty path.
			return IeXslFiles[(int)style];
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
			// Index 0 and out-of-range indexes fall back to REC_ID; for example, index 2 gives
			// REC_RL_ID and index 6 gives REC_ID.
			if (index < 1 || index > fFieldNames.Length - 1)
				return fFieldNames[0];
			
			return fFieldNames[index];
		}
		#endregion
	}
}
