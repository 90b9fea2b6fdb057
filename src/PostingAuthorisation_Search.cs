using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search Model for PostingAuthorisation.
	/// </summary>
	public partial class PostingAuthorisation_Search
	{
		/// <summary>
		/// Gets or sets the SysDataSP attribute.
		/// </summary>
		#if REPEAT // built in PostingAuthorisation_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "vw_PostingAuthorisation";
		#endif

		/// <summary>
		/// Converts The Current Object to Usable Search Request.
		/// </summary>
		/// <returns>The Object Search Request.</returns>
		#if REPEAT // built in PostingAuthorisation_Search.Criteria.cs
		public string Search()
		{
			// Each filter is added only when its field is non-null, so a range is made of a _1 and
			// a _2 bound and either may be left open. Text and date filters are passed through
			// Utils.valNull without the numeric flag, while numbers use it. The string ends with
			// its closing brace; the SysSessionID value is still left without its closing
			// quote.
			return $"{{\"SYSModelName\":\"SYS_DATASP\",\"SYSModelParameters\":{{\"SysDataSP\":\"{SysDataSP}\"}},\"SysEntry\":\"{Utils.GetSessionValue(Sessions.UserEntryID, "")}\",\"SysSessionID\":\"{Utils.GetSessionValue(Sessions.SessionID, "")}{(EntryID_1 == null ? "" : $",\"EntryID_1\":{Utils.valNull(EntryID_1.ToString(), true)}")}{(EntryID_2 == null ? "" : $",\"EntryID_2\":{Utils.valNull(EntryID_2.ToString(), true)}")}{(AuthorisationId_1 == null ? "" : $",\"AuthorisationId_1\":\"{Utils.valNull(AuthorisationId_1, false)}")}{(ExpectedRowCount_1 == null ? "" : $",\"ExpectedRowCount_1\":{Utils.valNull(ExpectedRowCount_1.ToString(), true)}")}{(ExpectedRowCount_2 == null ? "" : $",\"ExpectedRowCount_2\":{Utils.valNull(ExpectedRowCount_2.ToString(), true)}")}{(ObjectsFK_1 == null ? "" : $",\"ObjectsFK_1\":{Utils.valNull(ObjectsFK_1.ToString(), true)}")}{(ObjectsFK_2 == null ? "" : $",\"ObjectsFK_2\":{Utils.valNull(ObjectsFK_2.ToString(), true)}")}{(ExpiryDate_1 == null ? "" : $",\"ExpiryDate_1\":{Utils.valNull(Utils.ToDateString(ExpiryDate_1))}")}{(ExpiryDate_2 == null ? "" : $",\"ExpiryDate_2\":{Utils.valNull(Utils.ToDateString(ExpiryDate_2))}")}{(Notes_1 == null ? "" : $",\"Notes_1\":\"{Utils.valNull(Notes_1, false)}")}{(ReviewedBy_1 == null ? "" : $",\"ReviewedBy_1\":{Utils.valNull(ReviewedBy_1.ToString(), true)}")}{(ReviewedBy_2 == null ? "" : $",\"ReviewedBy_2\":{Utils.valNull(ReviewedBy_2.ToString(), true)}")}{(ApprovedBy_1 == null ? "" : $",\"ApprovedBy_1\":{Utils.valNull(ApprovedBy_1.ToString(), true)}")}{(ApprovedBy_2 == null ? "" : $",\"ApprovedBy_2\":{Utils.valNull(ApprovedBy_2.ToString(), true)}")}{(RunningRowCount_1 == null ? "" : $",\"RunningRowCount_1\":{Utils.valNull(RunningRowCount_1.ToString(), true)}")}{(RunningRowCount_2 == null ? "" : $",\"RunningRowCount_2\":{Utils.valNull(RunningRowCount_2.ToString(), true)}")}" + "}";
		}
		#endif
	}
}
