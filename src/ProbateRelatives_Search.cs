namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.ProbateRelatives in the schema.
    /// </summary>
    public partial class ProbateRelatives_Search
    {
		#region valuables
		#endregion valuables
		#region datalist
        #if REPEAT // built in ProbateRelatives_Search.Criteria.cs
        public string SysDataSP { private get; set; } = @"S1_p";
        #endif
        #endregion datalist
        public string Search()
        {
            return @"Call " + this.SysDataSP + @"(
							" + Utils.GetSessionValue(Sessions.UserEntryID,"null") +  @",
							" + Utils.GetSessionValue(Sessions.SessionID,"null")
							+ (this.EntryID_1 == null ? "" : @",
							3,null, 
							" + Utils.valNull(this.EntryID_1.ToString(), true))
							+ (this.EntryID_2 == null ? "" : @",
							" + Utils.valNull(this.EntryID_2.ToString(), true))
							+ (this.ProbateFK_1 == null ? "" : @",
							" + Utils.valNull(this.ProbateFK_1.ToString(), true))
							+ (this.ProbateFK_2 == null ? "" : @",
							" + Utils.valNull(this.ProbateFK_2.ToString(), true))
							+ (this.NoncorporateFK_1 == null ? "" : @",
							" + Utils.valNull(this.NoncorporateFK_1.ToString(), true))
							+ (this.NoncorporateFK_2 == null ? "" : @",
							" + Utils.valNull(this.NoncorporateFK_2.ToString(), true))
							+ (this.RelationTypeFK_1 == null ? "" : @",
							" + Utils.valNull(this.RelationTypeFK_1.ToString(), true))
							+ (this.RelationTypeFK_2 == null ? "" : @",
							" + Utils.valNull(this.RelationTypeFK_2.ToString(), true))
							+ (this.Notes_1 == null ? "" : @",
							" + Utils.valNull(this.Notes_1, false)) + @")";
        }
	}
}
