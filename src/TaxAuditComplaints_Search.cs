using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class TaxAuditComplaints_Search
    {
        #if REPEAT // built in TaxAuditComplaints_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? TaxAuditFK_1 { get; set; }
        public int? TaxAuditComplaintTypeFK_1 { get; set; }
        public DateTime? ComplaintDate_1 { get; set; }
        public string ComplaintTitle_1 { get; set; }
        public string ComplaintDetails_1 { get; set; }
        public DateTime? ResolvedDate_1 { get; set; }
        public int? AssignedToStaffFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxAuditFK_2 { get; set; }
        public int? TaxAuditComplaintTypeFK_2 { get; set; }
        public DateTime? ComplaintDate_2 { get; set; }
        public string ComplaintTitle_2 { get; set; }
        public string ComplaintDetails_2 { get; set; }
        public DateTime? ResolvedDate_2 { get; set; }
        public int? AssignedToStaffFK_2 { get; set; }
        #endif

		private string searchVersion = "SearchExtV1";
		
		#if REPEAT // built in TaxAuditComplaints_Search.Criteria.cs
		public TaxAuditComplaints_Search()
        {
        }
		#endif

        public string Search()
        {
            return
        @"exec " + SysDataSP + @" '{""IsValidSession"":""1"", ""UserEntr"": " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "00") + @", ""Sess"": " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "00")
                    + (EntryID_1 == null ? "" : @", ""EntryID1"":""" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + @"""")
                    + (EntryID_2 == null ? "" : @", ""EntryID2"":""" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + @"""")
                    + (TaxAuditFK_1 == null ? "" : @", ""TaxAuditFK1"":""" + MyCode.Utils.valNull(TaxAuditFK_1.ToString(), true) + @"""")
                    + (TaxAuditFK_2 == null ? "" : @", ""TaxAuditFK2"":""" + MyCode.Utils.valNull(TaxAuditFK_2.ToString(), true) + @"""")
                    + (TaxAuditComplaintTypeFK_1 == null ? "" : @", ""TaxAuditComplaintTypeFK1"":""" + MyCode.Utils.valNull(TaxAuditComplaintTypeFK_1.ToString(), true) + @"""")
                    + (TaxAuditComplaintTypeFK_2 == null ? "" : @", ""TaxAuditComplaintTypeFK2"":""" + MyCode.Utils.valNull(TaxAuditComplaintTypeFK_2.ToString(), true) + @"""")
                    + (ComplaintDate_1 == null ? "" : @", ""ComplaintDate1"":""" + MyCode.Utils.ReplaceQuote(MyCode.Utils.ToDateString(ComplaintDate_1)) + @"""")
                    + (ComplaintDate_2 == null ? "" : @", ""ComplaintDate2"":""" + MyCode.Utils.ReplaceQuote(MyCode.Utils.ToDateString(ComplaintDate_2)) + @"""")
                    + (ComplaintTitle_1 == null ? "" : @", ""ComplaintTitle1"":""" + MyCode.Utils.ReplaceQuote(ComplaintTitle_1) + @"""")
                    + (ComplaintDetails_1 == null ? "" : @", ""ComplaintDetails1"":""" + MyCode.Utils.ReplaceQuote(ComplaintDetails_1) + @"""")
                    + (ResolvedDate_1 == null ? "" : @", ""ResolvedDate1"":""" + MyCode.Utils.ReplaceQuote(MyCode.Utils.ToDateString(ResolvedDate_1)) + @"""")
                    + (ResolvedDate_2 == null ? "" : @", ""ResolvedDate2"":""" + MyCode.Utils.ReplaceQuote(MyCode.Utils.ToDateString(ResolvedDate_2)) + @"""")
                    + (AssignedToStaffFK_1 == null ? "" : @", ""AssignedToStaffFK1"":""" + MyCode.Utils.valNull(AssignedToStaffFK_1.ToString(), true) + @"""")
                    + (AssignedToStaffFK_2 == null ? "" : @", ""AssignedToStaffFK2"":""" + MyCode.Utils.valNull(AssignedToStaffFK_2.ToString(), true) + @"""")
                    + @"}'"
                    ;
        }
    }
}
