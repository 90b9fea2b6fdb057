namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web;
    using ErpWeb.Services.Models;

    public partial class BroadcastMessages_Search
    {
        #if REPEAT // built in BroadcastMessages_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NoncorporateGroupFK_1 { get; set; }
        public int? NoncorporateGroupFK_2 { get; set; }
        public int? CorporateGroupFK_1 { get; set; }
        public int? CorporateGroupFK_2 { get; set; }
        public int? CustomerGroupFK_1 { get; set; }
        public int? CustomerGroupFK_2 { get; set; }
        public int? EmployeeGroupFK_1 { get; set; }
        public int? EmployeeGroupFK_2 { get; set; }
        public string MessageName_1 { get; set; }
        public string EmailTemplateFile_1 { get; set; }
        public string SmsTemplateFile_1 { get; set; }
        public string AttachmentFormat_1 { get; set; }
        #endif
        public string Format_1 { get; set; }
        public string Format_2 { get; set; }
        #if REPEAT // built in BroadcastMessages_Search.Criteria.cs
        public int? FrequencyFK_1 { get; set; }
        public int? FrequencyFK_2 { get; set; }
        public DateTime? LastSentDate_1 { get; set; }
        public DateTime? LastSentDate_2 { get; set; }
        public bool? IsColumnarFormat_1 { get; set; }
        public bool? IsEnabled_1 { get; set; }
        #endif

        #if REPEAT // built in BroadcastMessages_Search.Criteria.cs
        public string Notes_1 { get; set; }
        public int? UserGroupFK_1 { get; set; }
        public int? UserGroupFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? StopDate_1 { get; set; }
        public DateTime? StopDate_2 { get; set; }
        #endif

        #if REPEAT // built in BroadcastMessages_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "Gen.sp__Ref_School_Data";
        #endif

        public string Search()
        {
            return ""
             + "exec " + SysDataSP + " @json='{tb:\"sysNocorporate\",Sys_Dept:\""
             + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
             + "\",Sys_Centre:\""
             + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")

             + (!EntryID_1.HasValue ? "" : "\",EntryID_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : "\",EntryID_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))

             + (!NoncorporateGroupFK_1.HasValue ? "" : "\",NoncorporateGroupFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupFK_1.ToString(), true))
             + (!NoncorporateGroupFK_2.HasValue ? "" : "\",NoncorporateGroupFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateGroupFK_2.ToString(), true))

             + (!CorporateGroupFK_1.HasValue ? "" : "\",CorporateGroupFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(CorporateGroupFK_1.ToString(), true))
             + (!CorporateGroupFK_2.HasValue ? "" : "\",CorporateGroupFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(CorporateGroupFK_2.ToString(), true))

             + (!CustomerGroupFK_1.HasValue ? "" : "\",CustomerGroupFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(CustomerGroupFK_1.ToString(), true))
             + (!CustomerGroupFK_2.HasValue ? "" : "\",CustomerGroupFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(CustomerGroupFK_2.ToString(), true))

             + (!EmployeeGroupFK_1.HasValue ? "" : "\",EmployeeGroupFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGroupFK_1.ToString(), true))
             + (!EmployeeGroupFK_2.HasValue ? "" : "\",EmployeeGroupFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGroupFK_2.ToString(), true))

             + (this.MessageName_1 == null ? "" : "\",MessageName_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(this.MessageName_1))
             + (this.EmailTemplateFile_1 == null ? "" : "\",EmailTemplateFile_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(this.EmailTemplateFile_1))
             + (this.SmsTemplateFile_1 == null ? "" : "\",SmsTemplateFile_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(this.SmsTemplateFile_1))
             + (this.AttachmentFormat_1 == null ? "" : "\",AttachmentFormat_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(this.AttachmentFormat_1))

             + (!FrequencyFK_1.HasValue ? "" : "\",FrequencyFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true))
             + (!FrequencyFK_2.HasValue ? "" : "\",FrequencyFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true))

             + (!LastSentDate_1.HasValue ? "" : "\",LastSentDate_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(LastSentDate_1)))
             + (!LastSentDate_2.HasValue ? "" : "\",LastSentDate_2:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(LastSentDate_2)))

             + (!IsColumnarFormat_1.HasValue ? "" : "\",IsColumnarFormat_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(IsColumnarFormat_1.ToString(), true))
             + (!IsEnabled_1.HasValue ? "" : "\",IsEnabled_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(IsEnabled_1.ToString(), true))

             + (this.Notes_1 == null ? "" : "\",Notes_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(this.Notes_1))
             + (!UserGroupFK_1.HasValue ? "" : "\",UserGroupFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(UserGroupFK_1.ToString(), true))
             + (!UserGroupFK_2.HasValue ? "" : "\",UserGroupFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(UserGroupFK_2.ToString(), true))
             + (!CustomerFK_1.HasValue ? "" : "\",CustomerFK_1:\"" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
             + (!CustomerFK_2.HasValue ? "" : "\",CustomerFK_2:\"" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))

             + (!StartDate_1.HasValue ? "" : "\",StartDate_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))
             + (!StartDate_2.HasValue ? "" : "\",StartDate_2:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))

             + (!StopDate_1.HasValue ? "" : "\",StopDate_1:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_1)))
             + (!StopDate_2.HasValue ? "" : "\",StopDate_2:\"" + ErpWeb.Services.MyCode.Utils.ReplaceQuote(ErpWeb.Services.MyCode.Utils.ToDateString(StopDate_2)))
             + "\"}'";
        }
    }
}
