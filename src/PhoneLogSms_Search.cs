using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class PhoneLogSms_Search
    {
        public PhoneLogSms_Search()
        {
            this.SysDataSP = "PhoneLogSms_SelectAll";
        }
        
        #if REPEAT // built in PhoneLogSms_Search.Criteria.cs
        public string SysDataSP { private get; set; }
        #endif
        
        #if REPEAT // built in PhoneLogSms_Search.Criteria.cs
        public string Search()
        {
            return ("\r\nexec " + (this.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ("" + (this.EntryID_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) : "") + (this.EntryID_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) : "") + 
                            (this.SendingPhone_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.SendingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.SendingPhone_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.SendingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + 
                            (this.ReceivingPhone_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.ReceivingPhone_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.ActionDate_1.HasValue ? ("," + 
                            ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionDate_1))) : "") + (this.ActionDate_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionDate_2))) : "") + 
                            (!(this.MessageContent_1 == null) ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.MessageContent_1, false)) : "") + (this.SendingCustomerFK_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.SendingCustomerFK_1.ToString(), true)) : "") + 
                            (this.SendingCustomerFK_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.SendingCustomerFK_2.ToString(), true)) : "") + (this.ReceivingCustomerFK_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingCustomerFK_1.ToString(), true)) : "") + 
                            (this.ReceivingCustomerFK_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingCustomerFK_2.ToString(), true)) : "") + (this.DateProcessed_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateProcessed_1))) : "") + 
                            (this.DateProcessed_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateProcessed_2))) : "") + (!(this.Notes_1 == null) ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) : "")))))))));
        }
        #endif
    }
}
