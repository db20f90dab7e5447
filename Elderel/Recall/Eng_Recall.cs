namespace Elderel.Recall
{
	/// <summary>
	/// 回访类型: the REC_TYPE of a call (the lists filter REC_TYPE=1 complaint, 2 repair).
	/// </summary>
	public sealed class Eng_Recall
	{
		private Eng_Recall() {}

		/// <summary>投诉回访</summary>
		public const int RecallAppeal = 1;
		/// <summary>维修回访</summary>
		public const int RecallRepair = 2;
	}
}
