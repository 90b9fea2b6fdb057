/*
 * Builds the text of a call to the BankTransApprovalSelect stored procedure for searching bank
 * transaction approvals. The current user's entry ID and session ID always come first as quoted
 * positional arguments. Each filter property that holds a value then adds one named parameter.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankTransApproval_Search
    {
        private string defaultText = "";

        public BankTransApproval_Search()
        {
        }

        public string Search()
        {
            // Missing session values fall back to "0". Filters are appended in a fixed order, and
            // only when set. For example, with only EntryID_1 = 5, the text ends with
            // ",@EntryID_1=" followed by valNull's result for "5". Int filters test HasValue and
            // string filters test for null, so an empty OTP string still adds its parameter.
            return SysDataSP + "BankTransApprovalSelect " + @"'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'"
            + "" + (EntryID_1.HasValue ? @",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + "" + (EntryID_2.HasValue ? @",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + "" + (BankTransactionFK_1.HasValue ? @",@BankTransactionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionFK_1.ToString(), true) : "")
            + "" + (BankTransactionFK_2.HasValue ? @",@BankTransactionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionFK_2.ToString(), true) : "")
            + "" + (BankAccountSignatoryFK_1.HasValue ? @",@BankAccountSignatoryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountSignatoryFK_1.ToString(), true) : "")
            + "" + (BankAccountSignatoryFK_2.HasValue ? @",@BankAccountSignatoryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BankAccountSignatoryFK_2.ToString(), true) : "")
            + "" + (Otp_1 != null ? @",@Otp_1=" + ErpWeb.Services.MyCode.Utils.valNull(Otp_1, false) : "")
            + "" + (OtpVerify_1 != null ? @",@OtpVerify_1=" + ErpWeb.Services.MyCode.Utils.valNull(OtpVerify_1, false) : "");
        }
        public int? BankAccountSignatoryFK_1 { get; set; }
        public int? BankAccountSignatoryFK_2 { get; set; }
        public int? BankTransactionFK_1 { get; set; }
        public int? BankTransactionFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string OtpVerify_1 { get; set; }
        public string Otp_1 { get; set; }
        /// <summary>
        /// Prepended to the procedure name. MVC model binding excludes it from request data, so its
        /// value comes only from code.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
