using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class PhoneLogCall_Search
    {
        public PhoneLogCall_Search()
        {
            this.SysDataSP = "PhoneLogCall_SelectAll";
        }
        
        #if REPEAT // built in PhoneLogCall_Search.Criteria.cs
        public string SysDataSP { private get; set; }
        #endif
        
        public string Search()
        {
            return ("\r\nexec " + (this.SysDataSP + (" @WhoID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + (" " + (",@WhoSession=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ("" + (this.EntryID_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) : "") + (this.EntryID_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) : "") + 
                            (this.CallingPhone_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.CallingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.CallingPhone_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.CallingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + 
                            (this.ReceivingPhone_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.ReceivingPhone_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") + (this.ActionDate_1.HasValue ? ("," + 
                            ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionDate_1))) : "") + (this.ActionDate_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionDate_2))) : "") + 
                            (!(this.MessageContent_1 == null) ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.MessageContent_1, false)) : "") + (this.CallingCustomerFK_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.CallingCustomerFK_1.ToString(), true)) : "") + 
                            (this.CallingCustomerFK_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.CallingCustomerFK_2.ToString(), true)) : "") + (this.ReceivingCustomerFK_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingCustomerFK_1.ToString(), true)) : "") + 
                            (this.ReceivingCustomerFK_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.ReceivingCustomerFK_2.ToString(), true)) : "") + (this.DateProcessed_1.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateProcessed_1))) : "") + 
                            (this.DateProcessed_2.HasValue ? ("," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateProcessed_2))) : "") + (!(this.Notes_1 == null) ? ("," + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) : "")))))))));
        }
    }
}
