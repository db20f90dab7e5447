/*
 * Configures the data set for appeal recall forms and adds lookup sources for the values shown on
 * the form. The constructor gives the base class the recall kind, the EB_RECALL main table, an
 * Int32.MaxValue row limit and a Recall plugin bound to EB_APPEAL keyed by AP_ID. AddCodeTable
 * reads the first row of EB_CUSTOMER, EB_CUSTOMER_PRODUCT and EB_APPEAL, which are the table names
 * Recall.FillOtherTableInfo loads. It then either registers shared code tables by name or loads
 * narrow lookup tables with SQL built from that row's IDs.
 */
namespace Elderel.AlviZo.Data
{
	using System;
	using System.Collections.Specialized;
	using System.Data;

	using Elderel.Library2.Data;
	using Elderel.Recall;

	/// <summary>
	/// 投诉回访单据数据层实现类
	/// </summary>
	[DataSetAttribute("AppealRecall",Description="投诉回访",Author="developer",CreateDate="2004-5-20")]
	public class AppealRecallDataSet: RecallBaseDataSet
	{
		public const string CLASS_ALIAS_NAME = "AppealRecall";		

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public AppealRecallDataSet():base(Eng_Recall.RecallAppeal,
										  "EB_RECALL",				//基类表名，客户表或产品信息表
										  Int32.MaxValue,			//操作记录集记录数量最大限制
                                          new Recall("EB_APPEAL", "EB_APPEAL", "AP_ID", "Recall/AppealForm.xslt"),
										  0,"")
		{
			
		}

		/// <summary>
		/// Escapes a value for a single-quoted SQL literal by doubling each quote, so O'Neil
		/// becomes O''Neil; a null value becomes an empty string through Convert.ToString.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// AddCodeTable
		/// </summary>
		/// <param name="codeTables"></param>
		protected override void AddCodeTable(StringCollection codeTables)
		{
			base.AddCodeTable(codeTables);

			#region 客户信息
			// Only the first customer row is read, so the table must hold at least one row; its
			// four region IDs form the IN list.
			DataRow drCustomer = this.Tables["EB_CUSTOMER"].Rows[0];
			string fSql = "SELECT CODE_VALUE=PCR_ID,CODE_NAME=PCR_NAME FROM SYS_PCR WHERE PCR_ID IN ('{0}','{1}','{2}','{3}')" ;

			fSql = string.Format(fSql,SqlText(drCustomer["CUS_PROV"]),SqlText(drCustomer["CUS_CITY"]),SqlText(drCustomer["CUS_COUNT"]),SqlText(drCustomer["CUS_VILLAGE"]));
			base.BrowseInfo.ChangeSql(fSql,"CD_SX",base.DbConnection,this);

			//添加codeTable
			codeTables.Add("CD_SEX");
			codeTables.Add("CD_CUSTOMER_CATEGORY");
			codeTables.Add("CD_VIP_CATEGORY");

			fSql = string.Format("SELECT USER_ID CODE_VALUE, USER_NAME CODE_NAME " + 
				                 "FROM UR_USERS WHERE USER_ID IN ('{0}','{1}')",						
								  SqlText(drCustomer["CUS_CREATE_ID"]),SqlText(drCustomer["CUS_UPDATE_ID"]));
			base.BrowseInfo.ChangeSql(fSql,"CD_CUS_USER",base.DbConnection,this);

			#endregion

			#region 客户产品信息

			DataRow dr = this.Tables["EB_CUSTOMER_PRODUCT"].Rows[0];

			//添加codeTable
			codeTables.Add("CD_COLD_CATE");
			codeTables.Add("CD_PRODUCT_LEVEL");	//级别		

			fSql = "SELECT CODE_VALUE=PC_ID,CODE_NAME=PC_NAME FROM SYS_PRODUCT_CATEGORY WHERE PC_ID IN ('{0}','{1}')" ;
			fSql = string.Format(fSql,SqlText(dr["CP_CATEGORY"]),SqlText(dr["CP_CODE"]));
			base.BrowseInfo.ChangeSql(fSql,"CD_PROD_CODE",base.DbConnection,this);
			#endregion

			#region 投诉
			//当前来源
			codeTables.Add("CD_APPEAL_SOURCE");

			//投诉类型
			codeTables.Add("CD_APPEAL_TYPE");

			//营业场点
			fSql = string.Format("SELECT ORG_ID AS CODE_VALUE, ORG_NAME  AS CODE_NAME " +
							 "FROM SYS_ORGANIZATION WHERE ORG_ID = '{0}'",								
				 SqlText(Tables["EB_APPEAL"].Rows[0]["AP_CENTER_ID"].ToString()));	
			base.BrowseInfo.ChangeSql(fSql,"CD_CENTER",base.DbConnection,this);
			#endregion
		}		
	}
}
