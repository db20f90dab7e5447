/*
 * Builds the rows that schedule follow-up calls and returns them as prepared table infos in an
 * SQLTableInfoCollection. GetReCallForm creates one state 01 EB_RECALL record for a form unless
 * one of that type already exists. GetItemInfo then adds that record's EB_RECALL_QUESTION rows
 * from the fixed and variable questionnaires. ReCallQueue groups a customer's state 01 recalls
 * into a new EB_RECALL_LIST with one detail row each, totals their repair fees and moves those
 * recalls to state 02. Both public methods prepare each table through SetTableInfo before adding
 * rows.
 */
namespace Elderel.Recall
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Elderel.Library2.Data;
	using Elderel.Library2.Utility;
	
	/// <summary>
	/// 回访单据生成类 
	/// </summary>
	public sealed class RecallCreateUtil
	{
		/// <summary>
		/// All members are static, and the private constructor stops instances.
		/// </summary>
		private RecallCreateUtil() {}

		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		#region 按客户生成回访列表
		/// <summary>
		/// 根据回访单生成回访单明细表
		/// </summary>
		/// <param name="reverseType">回访类型</param>
		/// <param name="formID">单据ID</param>
		/// <param name="cusID">客户ID</param>
		/// <param name="prodID">产品ID</param>
		/// <param name="fDataSet">XmlDataSet对象</param>
		/// <param name="fTransaction">IDbTransaction 对象</param>
		/// <returns>回访单据明细记录集</returns>
		public static SQLTableInfoCollection GetReCallForm(string reverseType , string formID , string cusID , string prodID, XmlDataSet fDataSet,IDbTransaction fTransaction)
		{
         			SQLTableInfoCollection result = new SQLTableInfoCollection();

				// An empty type, form or customer ID returns an empty collection, as does an
				// existing recall with the same REC_TYPE and REC_FORM_ID, so a second call for one
				// form creates nothing.
				if (reverseType==string.Empty || formID==string.Empty || cusID==string.Empty) return result;		

				string existingCount = DataSetUtil.ExecuteScalar(string.Format("SELECT COUNT(*) FROM EB_RECALL WHERE REC_TYPE = '{0}' AND REC_FORM_ID = '{1}'", SqlText(reverseType),SqlText(formID)),fDataSet.DbConnection,fTransaction).ToString();
				if (int.Parse(existingCount)>0) return result;		

				// The setup row must match the product's VIP category, and a missing category on
				// either side counts as "04". Both the fixed and the variable questionnaire IDs
				// fall back to 0 when the setup value is null or no setup row matches (as for an
				// empty product ID).
				string sql = string.Format("SELECT ISNULL(SRS_QT_FIXED_ID,0) FROM SYS_RECALL_SETUP WHERE SRS_ID = '{0}'  and isnull(SRS_CUS_TYPE,'04') =(select isnull(CP_VIP_CATEGORY,'04') from  EB_CUSTOMER_PRODUCT where CP_ID = '{1}')  ",SqlText(reverseType),SqlText(prodID));
				string fFixedQTID = (DataSetUtil.ExecuteScalar(sql,fDataSet.DbConnection,fTransaction) ?? 0).ToString();	

				sql = string.Format("SELECT ISNULL(SRS_QT_ID,0) FROM SYS_RECALL_SETUP WHERE SRS_ID = '{0}'  and isnull(SRS_CUS_TYPE,'04') =(select isnull(CP_VIP_CATEGORY,'04') from  EB_CUSTOMER_PRODUCT where CP_ID = '{1}')  ",SqlText(reverseType),SqlText(prodID));
				string fQTID = (DataSetUtil.ExecuteScalar(sql,fDataSet.DbConnection,fTransaction) ?? 0).ToString();			

				// This column list includes REC_NOANSWER_COUNT, which the ReCallQueue list omits,
				// so the counter can be set to 0 on creation.
				SQLTableInfo info = new SQLTableInfo(
					                    "REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE,"
					                    +"REC_NOANSWER_COUNT, REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, "
					                    +"REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, "
					                    +"REC_UNUSED1, REC_UNUSED2",
					                    "REC_ID",
					                    "EB_RECALL");
				SetTableInfo(info,result,fDataSet,fTransaction);
				

				// REC_ID must be set before GetItemInfo runs, because each question row copies it
				// as RQ_REC_ID; a non-numeric formID throws at Convert.ToInt32 after the new row
				// was created.
				DataRow dr = info.InsertData(fDataSet,fDataSet.DbConnection);
				dr.BeginEdit();
				try
				{
					dr["REC_ID"] = UniIdProc.Execute(fDataSet.ConnectionStr,fTransaction,"EB_RECALL").ToString();
					dr["REC_TYPE"] = reverseType;
					dr["REC_FORM_ID"] = Convert.ToInt32(formID);
					dr["REC_CUS_ID"] = cusID;
					dr["REC_CUSPROD_ID"] = prodID;
					dr["REC_QT_FIXED_ID"] = fFixedQTID;
					dr["REC_QT_ID"] = fQTID;

					dr["REC_STATE"] = "01";
					dr["REC_NOANSWER_COUNT"] = 0;
					dr["REC_IS_REFUSE"] = 0;
					dr["REC_IS_SATISFY"] = 1;
					dr["REC_CREATE_ID"] = fDataSet.Info.UserID;
					dr["REC_CREATE_DATE"] = DateTime.Now;
					dr["REC_IS_APPLY_WF"]  = 0;
					dr["REC_WF_IS_END"]  = 0;	

					// Question rows are added while the recall row is still in edit, and EndEdit
					// in the finally block runs even if the lookup throws.
					GetItemInfo(dr["REC_ID"].ToString(),reverseType,fFixedQTID,fQTID,result,fDataSet,fTransaction);
				}
				finally
				{
					dr.EndEdit();
				}

				return result;
		}

		/// <summary>
		/// Prepares a table for new rows: WHERE 1=0 returns no data, so the fill brings only the
		/// column schema, and the info is added to the collection in call order. This overload also
		/// binds the transaction, unlike the one below.
		/// </summary>
		private static void SetTableInfo(SQLTableInfo info,SQLTableInfoCollection infos,XmlDataSet fDataSet,IDbTransaction fTransaction)
		{
         			info.SetCommands(AdapterCommand.Insert | AdapterCommand.Update | AdapterCommand.Select,fDataSet.DbConnection);
				    info.SetTransaction(fTransaction);
				    info.FillData(fDataSet,fDataSet.DbConnection,"WHERE 1=0");
				    infos.Add(info);
		}

		/// <summary>
		/// Does the same preparation without a transaction; ReCallQueue uses it.
		/// </summary>
		private static void SetTableInfo(SQLTableInfo info,SQLTableInfoCollection infos,XmlDataSet fDataSet)
		{
         			info.SetCommands(AdapterCommand.Insert | AdapterCommand.Update | AdapterCommand.Select,fDataSet.DbConnection);
                    info.FillData(fDataSet,fDataSet.DbConnection,"WHERE 1=0");
					infos.Add(info);
		}

		private static SQLTableInfo GetItemInfo(string revID,string reverseType,string fFixedQTID,string fQTID,SQLTableInfoCollection result,XmlDataSet fDataSet,IDbTransaction fTransaction)
		{
               // Question rows are keyed by the pair of recall ID and question ID.
               SQLTableInfo info = new SQLTableInfo("RQ_REC_ID, RQ_QQ_ID, RQ_IS_FIXED, RQ_UNUSED1, RQ_UNUSED2","RQ_REC_ID,RQ_QQ_ID","EB_RECALL_QUESTION");
               SetTableInfo(info,result,fDataSet,fTransaction);			   

			   DataRow dr;

			   // A questionnaire ID of "0" means none was set up, matching the ISNULL and ?? 0
			   // fallbacks in GetReCallForm. For example, fixed ID 7 with three questions and
			   // variable ID 0 gives three rows, each with RQ_IS_FIXED "1".
			   if (fFixedQTID != "0")
			   {

				  SQLTableInfo infomodel = new SQLTableInfo("QQ_ID, QQ_QT_ID, QQ_NAME, QQ_TYPE, QQ_ORDER, QQ_UNUSED","QQ_ID","EB_QNAIRE_QUESTION");
                 
				  infomodel.SetCommands(AdapterCommand.Select,fTransaction.Connection);
				  // The select command joins the open transaction before it runs on that
				  // transaction's connection.
				  infomodel.DataAdapter.SelectCommand.Transaction = fTransaction;				  

                  infomodel.FillData(fDataSet,fTransaction.Connection,string.Format("WHERE QQ_QT_ID = '{0}'",SqlText(fFixedQTID)));
                  foreach (DataRow drmodel in fDataSet.Tables[infomodel.TableName].Rows)
                                 {
                                         dr = info.InsertData(fDataSet,fTransaction.Connection);
                                         dr.BeginEdit();
                                         try
                                         {
                                                 dr["RQ_REC_ID"] = revID;
                                                 dr["RQ_QQ_ID"] = drmodel["QQ_ID"];
                                                 dr["RQ_IS_FIXED"] = "1";
                                         }
                                         finally
                                         {
                                                 dr.EndEdit();
                                         }
                                 }
                    // Both branches fill the same EB_QNAIRE_QUESTION table, so clearing it here
                    // keeps the variable pass from walking the fixed questions again.
                    fDataSet.Tables[infomodel.TableName].Clear();
			   }

			   if (fQTID != "0")
			   {

					SQLTableInfo infomodel = new SQLTableInfo("QQ_ID, QQ_QT_ID, QQ_NAME, QQ_TYPE, QQ_ORDER, QQ_UNUSED","QQ_ID","EB_QNAIRE_QUESTION");

					infomodel.SetCommands(AdapterCommand.Select,fTransaction.Connection);
					infomodel.DataAdapter.SelectCommand.Transaction = fTransaction;

                    infomodel.FillData(fDataSet,fTransaction.Connection,string.Format("WHERE QQ_QT_ID = '{0}'",SqlText(fQTID)));
                    foreach (DataRow drmodel in fDataSet.Tables[infomodel.TableName].Rows)
                                 {
                                     dr = info.InsertData(fDataSet,fDataSet.DbConnection);
                                     dr.BeginEdit();
                                     try
                                     {
                                         dr["RQ_REC_ID"] = revID;
                                         dr["RQ_QQ_ID"] = drmodel["QQ_ID"];
                                         dr["RQ_IS_FIXED"] = "0";
                                     }
                                     finally
                                     {
                                             dr.EndEdit();
                                     }
                                 }
			   }
               return info;			   
		}
		#endregion
		
		#region 投诉回访上线处理
		/// <summary>
		/// 投诉回访上线处理
		/// </summary>
		/// <param name="cusID">客户ID</param>
		/// <param name="type">类型 01:投诉 02:维修</param>
		/// <param name="fDataSet">XmlDataSet对象</param>
		public static SQLTableInfoCollection ReCallQueue(string cusID, string vipCategory, XmlDataSet fDataSet,string type)
		{			
			// Counts list detail rows tied to this customer's state 01 recalls; if any exist, an
			// empty collection is returned and nothing is prepared.
			string fSql = string.Format("SELECT COUNT(*) FROM EB_RECALL_LIST_DETAIL " +
				                        "WHERE EXISTS (SELECT * FROM EB_RECALL WHERE RLD_REC_ID = REC_ID AND REC_STATE = '01' AND REC_CUS_ID = '{0}')",SqlText(cusID));
		    int openCallsListed = Convert.ToInt32(DataSetUtil.ExecuteScalar(fSql, fDataSet.DbConnection).ToString());
			SQLTableInfoCollection result = new SQLTableInfoCollection();
			if(openCallsListed!=0) return result;

			#region 初始化表结构
			SQLTableInfo fRecallInfo = new SQLTableInfo(
				                        "REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE, "
				                        +"REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, "
				                        +"REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, "
				                        +"REC_UNUSED1, REC_UNUSED2",
				                        "REC_ID",
				                        "EB_RECALL");
			SetTableInfo(fRecallInfo,result,fDataSet);
            // The same state 01 recalls are loaded twice under different names. The first copy
            // feeds the list and fee query and is cleared afterwards, and the second copy is the
            // one whose REC_STATE is changed.
            fRecallInfo.ChangeSql(string.Format("SELECT * FROM EB_RECALL WHERE REC_CUS_ID = '{0}' AND REC_STATE = '01'",SqlText(cusID)),"EB_RECALL_BASE_INFO",fDataSet.DbConnection,fDataSet);

			SQLTableInfo fRecallInfoUpdate = new SQLTableInfo(
											"REC_ID, REC_TYPE, REC_FORM_ID, REC_CUS_ID, REC_CUSPROD_ID, REC_QT_FIXED_ID, REC_QT_ID, REC_STATE, "
											+"REC_IS_REFUSE, REC_IS_SATISFY, REC_FACT, REC_TOTAL, REC_USER_ID, REC_COM_ID, REC_DATE, "
											+"REC_NOTE, REC_CREATE_ID, REC_CREATE_DATE, REC_IS_APPLY_WF, REC_WF_ID, REC_STEP_ID, REC_WF_STATUS, REC_WF_IS_END, "
											+"REC_UNUSED1, REC_UNUSED2",
											"REC_ID",
											"EB_RECALL");
			SetTableInfo(fRecallInfoUpdate,result,fDataSet);
			fRecallInfoUpdate.ChangeSql(string.Format("SELECT * FROM EB_RECALL WHERE REC_CUS_ID = '{0}' AND REC_STATE = '01'",SqlText(cusID)),"EB_RECALL_UPDATE_INFO",fDataSet.DbConnection,fDataSet);


			SQLTableInfo fRecallListInfo = new SQLTableInfo("RL_ID, RL_FLAG, RL_COM_ID, RL_USER_ID, RL_DATE, RL_ORDER, RL_UNUSED1, RL_UNUSED2,RL_CATEGORY,RL_RP_FEE","RL_ID","EB_RECALL_LIST");
			SetTableInfo(fRecallListInfo,result,fDataSet);			

			SQLTableInfo fRecallListDetailInfo = new SQLTableInfo("RLD_RL_ID, RLD_REC_ID,RLD_IS_DEAL,RLD_UNUSED1, RLD_UNUSED2","RLD_RL_ID,RLD_REC_ID","EB_RECALL_LIST_DETAIL");
			SetTableInfo(fRecallListDetailInfo,result,fDataSet);
			#endregion			

			DataRow dr;
			int fRLID;				
			DataRow drRecallList = null;
			// With no state 01 recalls nothing is inserted, but the collection still holds the
			// four prepared infos.
			if (fDataSet.Tables[fRecallInfo.TableName].Rows.Count>0)
			{
				drRecallList = dr = fRecallListInfo.InsertData(fDataSet,fDataSet.DbConnection);
				dr.BeginEdit();
				try
				{
					// RL_ID comes from UniIdProc for EB_RECALL_LIST and is reused as RLD_RL_ID for
					// every detail row below.
					fRLID = Convert.ToInt32(UniIdProc.Execute(fDataSet.DbConnection, "EB_RECALL_LIST").ToString());
					dr["RL_ID"] = fRLID;
					dr["RL_FLAG"] = 0;
					dr["RL_ORDER"] = 0;
					dr["RL_UNUSED1"] = type;
					dr["RL_CATEGORY"] = vipCategory;
					// The list date is the first loaded recall's creation date, written as
					// yyyy/MM/dd with the invariant culture so the separators do not depend on the
					// current culture.
					dr["RL_UNUSED2"] = DateTime.Parse(fDataSet.Tables[fRecallInfo.TableName].Rows[0]["REC_CREATE_DATE"].ToString()).ToString("yyyy/MM/dd",System.Globalization.CultureInfo.InvariantCulture);
				}
				finally
				{
					dr.EndEdit();
				}				

				string quotedFormIds="";
				foreach (DataRow drRecall in fDataSet.Tables[fRecallInfo.TableName].Rows)
				{
				    // Each form ID is escaped, quoted and followed by a comma; for IDs 12 and 15
				    // the string becomes '12','15', and the trailing comma is cut below.
				    quotedFormIds = quotedFormIds+"'"+SqlText(drRecall["REC_FORM_ID"])+"',";

					dr = fRecallListDetailInfo.InsertData(fDataSet,fDataSet.DbConnection);
					dr.BeginEdit();
					try
					{
						dr["RLD_RL_ID"] = fRLID;
						dr["RLD_REC_ID"] = drRecall["REC_ID"];
						dr["RLD_IS_DEAL"] = 0;
					}
					finally
					{
						dr.EndEdit();
					}
				}

				if (quotedFormIds.Length>0)
					quotedFormIds = quotedFormIds.Substring(0,quotedFormIds.Length-1);
				else
					quotedFormIds = "'0'";
				// The fee is the sum of RP_CENTER_FEE over repairs whose RP_ID is one of the
				// recalls' form IDs; SQL SUM yields NULL when no row matches.
				fSql = string.Format("SELECT SUM(RP_CENTER_FEE) FROM EB_REPAIR WHERE RP_ID IN ({0})",quotedFormIds);
				drRecallList["RL_RP_FEE"] = DataSetUtil.ExecuteScalar(fSql,fDataSet.DbConnection);

                fDataSet.Tables[fRecallInfo.TableName].Clear();

				foreach (DataRow drRecall in fDataSet.Tables[fRecallInfoUpdate.TableName].Rows)
				{
                    drRecall.BeginEdit();
					try
					{
						// State 02 takes these recalls out of the state 01 set that this method
						// loads, so a later call does not group them again.
						drRecall["REC_STATE"] = "02";
					}
					finally
					{
						drRecall.EndEdit();
					}	
				}
			}
			return result;
		}
		#endregion
	}
}
