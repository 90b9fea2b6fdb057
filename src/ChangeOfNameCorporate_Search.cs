using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class ChangeOfNameCorporate_Search
    {
        #if REPEAT // built in ChangeOfNameCorporate_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @ModelName=''ChangeOfNameCorporate'', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1 + "", true))
            + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2 + "", true))
            + (DateOfChange_1 == null ? "" : ", @DateOfChange_1=" + Utils.valNull(Utils.ToDateString(DateOfChange_1)))
            + (DateOfChange_2 == null ? "" : ", @DateOfChange_2=" + Utils.valNull(Utils.ToDateString(DateOfChange_2)))
            + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1 + ""))
            + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1 + "", true))
            + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2 + "", true))
            + (Applicant_1 == null ? "" : ", @Applicant_1=" + Utils.valNull(Applicant_1 + "", true))
            + (Applicant_2 == null ? "" : ", @Applicant_2=" + Utils.valNull(Applicant_2 + "", true))
            + (IsExpired_1 == null ? "" : ", @IsExpired_1=" + Utils.valNull(IsExpired_1 + "", true))
            + (NewCorporateFullName_1 == null ? "" : ", @NewCorporateFullName_1=" + Utils.valNull(NewCorporateFullName_1 + ""))
            + (OldCorporateFullName_1 == null ? "" : ", @OldCorporateFullName_1=" + Utils.valNull(OldCorporateFullName_1 + ""))
                ;
        }
        public int? EntryID_1 { get; set; }
        public DateTime? DateOfChange_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? Applicant_1 { get; set; }
        public bool? IsExpired_1 { get; set; }
        public string NewCorporateFullName_1 { get; set; }
        public string OldCorporateFullName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public DateTime? DateOfChange_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? Applicant_2 { get; set; }
        public bool? IsExpired_2 { get; set; }
        public string NewCorporateFullName_2 { get; set; }
        public string OldCorporateFullName_2 { get; set; }
        private string SysDataSP = "";
        #endif
    }
}
