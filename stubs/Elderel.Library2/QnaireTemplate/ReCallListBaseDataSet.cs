// Stand-in for Elderel.QnaireTemplate.ReCallListBaseDataSet: a list data set on an update table.
using Elderel.Library2.Data;

namespace Elderel.QnaireTemplate
{
	public class ReCallListBaseDataSet : XmlDataSet
	{
		public ReCallListBaseDataSet(string tableName)
		{
			TableName = tableName;
		}
	}
}
