namespace Elderel.Recall
{
	using System;
	using System.Data;
	using Elderel.Library2.Data;
	using Elderel.Library2.Exceptions;

	/// <summary>
	/// 回访单据基类: the follow-up form of one call, a row of EB_RECALL (or EB_RECALL_HISTORY) by REC_ID.
	/// The IRecall plugin loads the call's bill, customer and product rows before the code tables. A save
	/// puts the posted call fields over the stored row, lets the plugin add the bill's changes, and writes
	/// it all in one transaction: a call saved with an outcome moves to EB_RECALL_HISTORY, a NOANSWER call
	/// stays open with one more unanswered try.
	/// </summary>
	public class RecallBaseDataSet : XmlDataSet
	{
		private const string CHAR_KEY_FIELD_NAME = "REC_ID";
		private IRecall fRecall;

		/// <param name="recallType">回访类型 (Eng_Recall)</param>
		/// <param name="tableName">基类表名: EB_RECALL or EB_RECALL_HISTORY</param>
		/// <param name="maxRecordCount">操作记录集记录数量最大限制</param>
		/// <param name="recall">回访插件</param>
		/// <param name="disablePage">disabled list functions</param>
		/// <param name="resourceFile">static resource file</param>
		public RecallBaseDataSet(int recallType, string tableName, int maxRecordCount, IRecall recall, DisableFunction disablePage, string resourceFile)
		{
			TableName = tableName;
			KeyFields = CHAR_KEY_FIELD_NAME;
			fRecall = recall;
			DisablePage = disablePage;
			ResourceFile = resourceFile;
		}

		protected override void FillUpdateTables(object key, PageStyle style)
		{
			base.FillUpdateTables(key, style);
			DataRowCollection rows = Tables[TableInfo.TableName].Rows;
			if (rows.Count == 0)
			{
				ErrorPageException e = new ErrorPageException();
				e.ErrorTitle = "参数错误";
				e.ErrorBody = "回访记录不存在";
				throw e;
			}
			fRecall.FillOtherTableInfo(rows[0], this);
		}

		protected override void FillUpdateTables(DataSet postDataSet)
		{
			DataRow posted = postDataSet.Tables[TableInfo.TableName].Rows[0];
			base.FillUpdateTables(posted[CHAR_KEY_FIELD_NAME], PageStyle.Query);
			DataRow row = Tables[TableInfo.TableName].Rows[0];
			foreach (DataColumn column in posted.Table.Columns)
				if (column.ColumnName != CHAR_KEY_FIELD_NAME && row.Table.Columns.Contains(column.ColumnName))
					row[column.ColumnName] = posted[column].ToString() == "" ? DBNull.Value : posted[column];

			object formId = row["REC_FORM_ID"];
			object[] customDatas;
			fRecall.SaveOtherTableInfo(formId, postDataSet, out customDatas, this);
			string saveType = postDataSet.Tables["OtherInfo"].Rows[0]["Save"].ToString().Trim().ToUpper();
			if (!fRecall.SaveTableInfo(row, saveType, postDataSet, OtherInfos, this)) return;

			row["REC_USER_ID"] = Info.UserID;
			row["REC_DATE"] = DateTime.Now;
			SQLTableInfoCollection infos = new SQLTableInfoCollection();
			infos.Add(TableInfo);
			TableInfo.SetCommands(AdapterCommand.Update | AdapterCommand.Delete, DbConnection);
			if (saveType == "NOANSWER")
				row["REC_NOANSWER_COUNT"] = Convert.ToInt32(row["REC_NOANSWER_COUNT"] is DBNull ? 0 : row["REC_NOANSWER_COUNT"]) + 1;
			else if (TableInfo.TableName == "EB_RECALL")
			{
				// 回访完成: the call moves to history
				row["REC_STATE"] = "03";
				SQLTableInfo history = new SQLTableInfo("*", CHAR_KEY_FIELD_NAME, "EB_RECALL_HISTORY", this);
				history.FillData(this, DbConnection, "WHERE 1=0");
				history.SetCommands(AdapterCommand.Insert, DbConnection);
				DataRow historyRow = Tables[history.TableName].NewRow();
				DataSetUtil.CopyRow(row, historyRow);
				Tables[history.TableName].Rows.Add(historyRow);
				row.Delete();
				infos.Add(history);
			}
			foreach (SQLTableInfo info in OtherInfos)
				infos.Add(info);

			using (IDbTransaction transaction = DbConnection.BeginTransaction())
			{
				UpdateTableInfos(infos, transaction);
				fRecall.ApplyDatas(formId, transaction, customDatas, this);
				transaction.Commit();
			}
		}

		public override string GetXslFile(PageStyle style, bool isIe)
		{
			return fRecall.XsltFileName;
		}

		public override string CharOrderFieldName
		{
			get
			{
				return CHAR_KEY_FIELD_NAME;
			}
		}
	}
}
