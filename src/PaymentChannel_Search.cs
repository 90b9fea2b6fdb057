using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services;
using Newtonsoft.Json;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
	public partial class PaymentChannel_Search
	{
        #if REPEAT // built in PaymentChannel.Mapped.cs
        public string Search()
        {
            return "exec " + SysDataSP +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
              (EntryID_1 == null?"": " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + 
              (EntryID_2 == null?"": " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
              (PaymentChannelName_1 == null?"": " ,@PaymentChannelName_1 = " + Utils.valNull(PaymentChannelName_1, false));
        }
        #endif

        private string sysDataSP = "ksp_Accounting_Banking_PaymentChannel_Search";

        #if REPEAT // built in PaymentChannel.Mapped.cs
        string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        
        #if REPEAT // built in PaymentChannel.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string PaymentChannelName_1 { get; set; }
        public string PaymentChannelName_2 { get; set; }
        #endif
	}
}
