/*
 * Links a recall record to the business form it follows up. The constructor fixes the form table,
 * history table, key column and XSLT file. FillOtherTableInfo uses these to load the form row,
 * plus the customer and customer product rows named by the recall row, into the shared XmlDataSet.
 * SaveOtherTableInfo reads the posted save type and result. For repair forms it rewrites the
 * repair row and queues history and update work in xds.OtherInfos; for the no-answer save type it
 * resets the call list that the recall belongs to.
 */
using System;
using System.Data;
using Elderel.Library2.Data;
using Elderel.Library2.Utility;
using Elderel.Recall;
namespace Elderel.AlviZo.Data
{
	/// <summary>
	/// 回访实现类
	/// </summary>
	public class Recall :IRecall
	{
		private string fFormTableName;
		private string fFormHisTableName;
		private string fFormKeyFieldName;
		private string fXsltFileName;
        /// <summary>
        /// fSaveType and fRecFact are set at the start of each SaveOtherTableInfo call and are read
        /// only within that call.
        /// </summary>
        private string fSaveType;
        private string fRecFact;

		public Recall(string formtable, string formhistable, string formkeyfield, string xsltfile)
		{
			fFormTableName = formtable;
			fFormHisTableName = formhistable;
			fFormKeyFieldName = formkeyfield;
			fXsltFileName = xsltfile;
		}
		/// <summary>
		/// 单据表名
		/// </summary>
		public string FormTableName{get{return fFormTableName;}}
		/// <summary>
		///  单据历史表名
		/// </summary>
		public string FormHisTableName{get{return fFormHisTableName;}}
		/// <summary>
		///  单据主关键字段名
		/// </summary>
		public string FormKeyFieldName{get{return fFormKeyFieldName;}}
		/// <summary>
		/// Xslt表示文件名
		/// </summary>
		public string XsltFileName{get{return fXsltFileName;}}

		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

        /// <summary>
        /// 必须处理，将相关信息填充到数据集中
        /// </summary>
		public void FillOtherTableInfo(DataRow row,XmlDataSet xds)
		{	
			//单据表中的记录
			string fSql = string.Format("SELECT * FROM {1} WHERE {2} = '{0}'"
				,SqlText(row["REC_FORM_ID"]),FormTableName,FormKeyFieldName);	
			// The form row is found by matching FormKeyFieldName against the recall's REC_FORM_ID;
			// for an appeal recall this loads the EB_APPEAL row whose AP_ID equals it, the table
			// AppealRecallDataSet reads AP_CENTER_ID from.
			SQLTableInfo fForminfo = new SQLTableInfo();
			fForminfo.ChangeSql(fSql,FormTableName,xds.DbConnection,xds);

			//客户信息
			fSql = string.Format("SELECT * FROM EB_CUSTOMER WHERE CUS_ID = '{0}'",SqlText(row["REC_CUS_ID"]));
			SQLTableInfo fCustomer = new SQLTableInfo();
			fCustomer.ChangeSql(fSql,"EB_CUSTOMER",xds.DbConnection,xds);

			fSql = string.Format("SELECT * FROM EB_CUSTOMER_PRODUCT WHERE CP_ID = '{0}'",SqlText(row["REC_CUSPROD_ID"]));
			SQLTableInfo fCustomerProd = new SQLTableInfo();
			fCustomerProd.ChangeSql(fSql,"EB_CUSTOMER_PRODUCT",xds.DbConnection,xds);
		}


        public void SaveOtherTableInfo(object formId, DataSet postDataSet, out object[] customDatas, XmlDataSet xds)
        {
            // An out parameter must be assigned before any return, so the array is created even
            // when the method exits early on a null formId or xds.
            customDatas = new object[1];
           
            #region 回访对单据进行处理
            if (formId == null || xds == null)	return;

            // The save type is trimmed and upper-cased, so a posted " save " matches SAVE; the
            // OtherInfo and EB_RECALL tables must each hold a first row.
            fSaveType = postDataSet.Tables["OtherInfo"].Rows[0]["Save"].ToString().Trim().ToUpper();
            fRecFact = postDataSet.Tables["EB_RECALL"].Rows[0]["REC_FACT"].ToString();

            //处理维修
			if (this.fFormTableName == "EB_REPAIR")
			{
				// Only repair forms are rewritten here, so an appeal recall built on EB_APPEAL
				// skips this block; the repair row is loaded by formId with update and delete
				// commands for the changes made below.
				SQLTableInfo formInfo = new SQLTableInfo(
					"*","RP_ID","EB_REPAIR",xds);
				formInfo.FillData(xds,xds.DbConnection,string.Format(
					"WHERE RP_ID = '{0}'",SqlText(formId.ToString())));
				formInfo.SetCommands(AdapterCommand.Update | AdapterCommand.Delete,xds.DbConnection);

                	if (this.fSaveType == "SAVE")
					{
						// REC_FACT picks the new bill type and status; each listed code also
						// stamps RP_REVERSE_MAN and RP_REVERSE_DATE with the current user and time
						// before archiving the row, while any other code leaves the row untouched
						// but still queues formInfo.
						switch (this.fRecFact)
						{
							case "01":     //通过
							     xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_TYPE"] = "01";
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_MAN"] = xds.Info.UserID;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_DATE"] = System.DateTime.Now;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_STATUS"] = "05";
								 this.SaveRepairHistory(xds.Tables["EB_REPAIR"].Rows[0],xds);
								break;
							case "02":     //事实不清
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_TYPE"] = "06";
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_MAN"] = xds.Info.UserID;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_DATE"] = System.DateTime.Now;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_STATUS"] = "11";
								 this.SaveRepairHistory(xds.Tables["EB_REPAIR"].Rows[0],xds);
								break;
							case "03":     //未通过
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_TYPE"] = "05";
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_MAN"] = xds.Info.UserID;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_DATE"] = System.DateTime.Now;
								 xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_STATUS"] = "11";
                                 this.SaveRepairHistory(xds.Tables["EB_REPAIR"].Rows[0],xds);
								break;
							default:
								break;
						 }						
						xds.OtherInfos.Add(formInfo);
					}
                    // EMPTYPHONENUM sets the same bill type 06 and status 11 as REC_FACT 02,
                    // without looking at REC_FACT.
                    if (this.fSaveType == "EMPTYPHONENUM")
                    {
                        xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_TYPE"] = "06";
                        xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_MAN"] = xds.Info.UserID;
                        xds.Tables["EB_REPAIR"].Rows[0]["RP_REVERSE_DATE"] = System.DateTime.Now;
                        xds.Tables["EB_REPAIR"].Rows[0]["RP_BILL_STATUS"] = "11";
                        this.SaveRepairHistory(xds.Tables["EB_REPAIR"].Rows[0],xds);
                        xds.OtherInfos.Add(formInfo);
                    }
			}

            // This check sits outside the repair block, so a no-answer save resets the call list
            // for any form type.
            if (this.fSaveType == "NOANSWER")	//无人接听
            {
                SQLTableInfo info = new SQLTableInfo("RL_ID, RL_FLAG, RL_COM_ID, RL_USER_ID, RL_DATE, RL_ORDER, RL_UNUSED1, RL_UNUSED2","RL_ID","EB_RECALL_LIST",xds);
				string fRecallID = postDataSet.Tables["EB_RECALL"].Rows[0]["REC_ID"].ToString(); 
                string listIdSql = string.Format("SELECT RLD_RL_ID FROM EB_RECALL_LIST_DETAIL WHERE RLD_REC_ID = '{0}'",SqlText(fRecallID));
                // The list ID comes from the detail row that links this recall to its list, and
                // that list row is then loaded by RL_ID.
                DataRow dr = info.GetFilledData(xds,xds.DbConnection,string.Format("WHERE RL_ID = '{0}'",SqlText(DataSetUtil.ExecuteScalar(listIdSql,xds.DbConnection).ToString())));
                 
                info.SetCommands(AdapterCommand.Update | AdapterCommand.Delete,xds.DbConnection);
				// The flag, company, user and date columns are cleared and RL_ORDER becomes 1,
				// unlike the 0 that ReCallQueue gives a new list.
				dr.BeginEdit();
				dr["RL_FLAG"] = 0;
				dr["RL_COM_ID"] = "";
				dr["RL_USER_ID"] = "";
				dr["RL_DATE"] = System.DBNull.Value;
				dr["RL_ORDER"] = 1;
                dr.EndEdit();	
                xds.OtherInfos.Add(info);							
            }
			#endregion			
        }

        public bool SaveTableInfo(DataRow row, string saveType, DataSet postDataSet, SQLTableInfoCollection infos, XmlDataSet xds)
        {
            return true;
        }

        #region IDataSetPlugin 成员

        public void ApplyDatas(object formId, IDbTransaction transaction, object[] customDatas, XmlDataSet xds)
        {

        }

        #endregion

        private void SaveRepairHistory(DataRow repairRow,XmlDataSet xds)
        {
            if (xds == null || repairRow == null) return;

            SQLTableInfo info = new SQLTableInfo("*",
				"RP_ID","EB_REPAIR_HISTORY",xds);
			// WHERE 1=0 returns no rows, so the fill brings only the schema and the table holds
			// just the copied row for the insert command.
			info.FillData(xds,xds.DbConnection,"WHERE 1=0");
			info.SetCommands(AdapterCommand.Insert,xds.DbConnection);

			DataRow row = xds.Tables[info.TableName].NewRow();
			// The repair row is copied before Delete, so the history row keeps the bill type,
			// status and RP_REVERSE values set just before; Delete then marks the EB_REPAIR row as
			// deleted in the data set.
			DataSetUtil.CopyRow(repairRow,row);
			xds.Tables[info.TableName].Rows.Add(row);
            xds.OtherInfos.Add(info);
            xds.Tables["EB_REPAIR"].Rows[0].Delete();
        }

	}
}
