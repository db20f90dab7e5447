/*
 * Registers the recall-start data set under the alias AZRecallStart, adding only a name constant
 * to RecallStartDataSet.
 */
using Elderel.Library2.Data;


namespace Elderel.AlviZo.Data
{
	[DataSetAttribute("AZRecallStart", Description="安装回访－选择回访记录进行回访", Author="devuser", CreateDate="2004-05-18")]
	public class AZRecallStartDataSet : RecallStartDataSet
	{
		public const string CLASS_ALIAS_NAME = "AZRecallStart";
	}
}
