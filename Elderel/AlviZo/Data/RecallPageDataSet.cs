/*
 * Provides the two data actions behind the recall pages. RecallPageDataSet asks RecallProc for the
 * next work list id for the current user, role and type, and CreateRecallListDataSet rebuilds the
 * recall queue. The rebuild runs under a static lock: it first sets RL_ORDER to -1 on lists that
 * hold overdue unanswered records, then picks up to 300 customer and VIP category pairs, queues
 * each customer once, and saves every queued table in one update.
 */
using System;
using System.Web;
using System.Xml.Xsl;
using System.Data;
using System.Data.SqlClient;

using Elderel.Library2.Data;
using Elderel.Library2.Exceptions;
using Elderel.Library2.Utility;
using Elderel.Library2.Web;

namespace Elderel.AlviZo.Data
{
	public class RecallPageDataSet : XmlDataSet
	{
		public RecallPageDataSet()
		{
			this.TableName = "EB_RECALL_LIST";

			this.KeyFields = "RL_ID";

			this.Fields = "RL_ID, RL_FLAG, RL_COM_ID, RL_USER_ID, RL_DATE, RL_ORDER, RL_UNUSED1, RL_UNUSED2";
		}

		public string GetRecall(string type)
		{
			string workListId = string.Empty;

			try
			{
				// A failure is shown as the error page; an empty string means no list is free.
				workListId = RecallProc.Execute(this.DbConnection,Info.UserID.ToString(),Info.RoleID.ToString(),type).Trim();
			}
			catch
			{
				// Any exception from the routine replaces the result with this error page,
				// including a null result failing at Trim, so the original message is not passed
				// on.
				ErrorPageException errorPage = new ErrorPageException();
				errorPage.ErrorTitle = "取回访列表失败";
				errorPage.ErrorBody = "取回访列表失败";
				throw errorPage;
			}

			return workListId;
		}
	}

	public class CreateRecallListDataSet : XmlDataSet
	{
		public static  object oLock = new object();
		
		public CreateRecallListDataSet()
		{
			
		}

		/// <summary>
		/// 重算回访记录
		/// </summary>
		public void CreateRecallList(string type)
		{
			// oLock is static, so rebuilds started from any instance in the process run one at a
			// time.
			lock(oLock)
			{
				#region 初始清空
				DataSetUtil.ExecuteScalar(
					string.Format("UPDATE EB_RECALL_LIST SET RL_ORDER = -1 WHERE RL_ID IN ( SELECT RLD_RL_ID FROM EB_RECALL_LIST_DETAIL WHERE RLD_REC_ID IN(SELECT REC_ID FROM EB_RECALL WHERE REC_NOANSWER_COUNT>0 AND REC_DATE < '{0}'))" 
					,DateTime.Now.ToString("yyyy-MM-dd")),DbConnection);
				#endregion

				SQLTableInfo viewInfo = new SQLTableInfo(
					"REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE, REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, REC_UNUSED1, REC_UNUSED2",
					"REC_ID","EB_RECALL");
				viewInfo.SetCommands(AdapterCommand.SelectLockView,DbConnection);

				string sql = @"SELECT DISTINCT TOP 300 REC_CUS_ID,CP_VIP_CATEGORY FROM EB_RECALL join EB_CUSTOMER_PRODUCT on REC_CUSPROD_ID = CP_ID WHERE REC_STATE = '01' AND REC_TYPE = '{0}' and isnull(CP_VIP_CATEGORY,'04') in (select CODE_VALUE from UR_USERS_PART join CD_VIP_PART on UP_PART_ID = CODE_NAME  where UP_PART_ID in ('37010','37011','37012','37013') and UP_USER_ID = '{3}')  AND REC_CREATE_DATE < '{1}' AND (REC_DATE < '{2}' OR REC_DATE IS NULL)";

				string safeType = type == null ? null : type.Replace("'", "''");
				// {0} takes the type with quotes doubled, {1} the time one day ago in the s
				// format, {2} today's date and {3} the user id. Only records created more than a
				// day ago and dated before today, or with no date, are picked.
				sql = string.Format(sql,safeType,DateTime.Now.AddDays(-1).ToString("s"),DateTime.Now.ToString("yyyy-MM-dd"),Info.UserID.ToString().Replace("'", "''"));

				

				viewInfo.ChangeSql(sql,"EB_RECALL_DISTINCT_CUS",DbConnection,this);

				SQLTableInfoCollection collection = new SQLTableInfoCollection();
				int count = this.Tables[viewInfo.TableName].Rows.Count;
				System.Collections.Specialized.StringCollection queued = new System.Collections.Specialized.StringCollection();

				for (int i=0;i<count;i++)
				{
					DataRow row = this.Tables[viewInfo.TableName].Rows[i];
					// A customer with products in two categories comes in two pairs; it is queued once.
					if (queued.Contains(row["REC_CUS_ID"].ToString())) continue;
					queued.Add(row["REC_CUS_ID"].ToString());

					SQLTableInfoCollection collectiontable = Elderel.Recall.RecallCreateUtil.ReCallQueue(row["REC_CUS_ID"].ToString(),row["CP_VIP_CATEGORY"].ToString(),this,type);

					MergeSQLTableInfoCollection(collection,collectiontable);
				}

				// All the queues gathered in the loop are written in a single UpdateTableInfos
				// call after it ends.
				UpdateTableInfos(collection);
			}
		}

		private void MergeSQLTableInfoCollection(SQLTableInfoCollection des,SQLTableInfoCollection  src)
		{
			foreach(SQLTableInfo info in src)
				des.Add(info);
		}
	}

}
