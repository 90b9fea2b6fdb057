namespace ErpWeb.Services.Models
{
	public partial class FrequencyPerMinute_Search
	{
		/// <summary>
		/// The stored procedure for this class name. 
		/// </summary>
		private string _sysDataSP = "spFrequencyPerMinute";

		/// <summary>
		/// The stored procedure for this class name. 
		/// </summary>
		#if REPEAT // built in FrequencyPerMinute_Search.Criteria.cs
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif

		/// <summary>
		/// Search.
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in FrequencyPerMinute_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
					(EntryID_1 == null ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" +
					(EntryID_2 == null ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" +
					(FrequencyName_1 == null ? "" : ", @FrequencyName_1 = " + MyCode.Utils.valNull(FrequencyName_1, false)) + "" +
					(MinutesInterval_1 == null ? "" : ", @MinutesInterval_1 = " + MyCode.Utils.valNull(MinutesInterval_1.ToString(), true)) + "" +
					(MinutesInterval_2 == null ? "" : ", @MinutesInterval_2 = " + MyCode.Utils.valNull(MinutesInterval_2.ToString(), true)) + "" +
					(SecondOfMinute_1 == null ? "" : ", @SecondOfMinute_1 = " + MyCode.Utils.valNull(SecondOfMinute_1.ToString(), true)) + "" +
					(SecondOfMinute_2 == null ? "" : ", @SecondOfMinute_2 = " + MyCode.Utils.valNull(SecondOfMinute_2.ToString(), true))
					;
		}
		#endif
	}
}
