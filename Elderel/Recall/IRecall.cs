namespace Elderel.Recall
{
	using System.Data;
	using Elderel.Library2.Data;

	/// <summary>
	/// 回访插件: what a follow-up form (RecallBaseDataSet) asks of the bill it follows up.
	/// </summary>
	public interface IRecall
	{
		/// <summary>单据表名</summary>
		string FormTableName{get;}
		/// <summary>单据历史表名</summary>
		string FormHisTableName{get;}
		/// <summary>单据主关键字段名</summary>
		string FormKeyFieldName{get;}
		/// <summary>Xslt表示文件名</summary>
		string XsltFileName{get;}

		/// <summary>Loads the bill, customer and product rows of the call row.</summary>
		void FillOtherTableInfo(DataRow row,XmlDataSet xds);

		/// <summary>Adds the bill's own changes for the posted save to xds.OtherInfos.</summary>
		void SaveOtherTableInfo(object formId, DataSet postDataSet, out object[] customDatas, XmlDataSet xds);

		/// <summary>False stops the save.</summary>
		bool SaveTableInfo(DataRow row, string saveType, DataSet postDataSet, SQLTableInfoCollection infos, XmlDataSet xds);

		/// <summary>Runs inside the save's transaction, after the tables are written.</summary>
		void ApplyDatas(object formId, IDbTransaction transaction, object[] customDatas, XmlDataSet xds);
	}
}
