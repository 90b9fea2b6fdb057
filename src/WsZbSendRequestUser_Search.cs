using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsZbSendRequestUser_Search
    {
        private string _dataSp = Sessions.Module_Search;
        #if REPEAT // built in WsZbSendRequestUser_Search.Criteria.cs
        public string SysDataSP { private get { return _dataSp; } set { _dataSp = value; } }
        #endif

        public string Search()
        {
            return $"EXEC {this.SysDataSP}"
            + $" @pFormIndex={Utils.GetSessionValue(Sessions.UserEntryID, "0")}"
            + $", @pSysSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}"
            + $"{(this.EntryID_1 == null ? "" : ", @pkEntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))}"
            + $"{(this.EntryID_2 == null ? "" : ", @pkEntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))}"
            + $"{(this.WsZbApiFK_1 == null ? "" : ", @pkWsZbApiFK_1=" + Utils.valNull(this.WsZbApiFK_1.ToString(), true))}"
            + $"{(this.WsZbApiFK_2 == null ? "" : ", @pkWsZbApiFK_2=" + Utils.valNull(this.WsZbApiFK_2.ToString(), true))}"
            + $"{(this.TransactionId_1 == null ? "" : ", @pkTransactionId_1=" + Utils.valNull(this.TransactionId_1, false))}"
            + $"{(this.IsAsynch_1 == null ? "" : ", @pkIsAsynch_1=" + Utils.valNull(this.IsAsynch_1.ToString(), true))}"
            + $"{(this.CompanyCode_1 == null ? "" : ", @pkCompanyCode_1=" + Utils.valNull(this.CompanyCode_1, false))}"
            + $"{(this.UserID_1 == null ? "" : ", @pkUserID_1=" + Utils.valNull(this.UserID_1, false))}"
            + $"{(this.Password_1 == null ? "" : ", @pkPassword_1=" + Utils.valNull(this.Password_1, false))}"
            + $"{(this.BulkDebitReference_1 == null ? "" : ", @pkBulkDebitReference_1=" + Utils.valNull(this.BulkDebitReference_1, false))}"
            + $"{(this.IsUseSingleDebitMultiplecredit_1 == null ? "" : ", @pkIsUseSingleDebitMultiplecredit_1=" + Utils.valNull(this.IsUseSingleDebitMultiplecredit_1.ToString(), true))}"
            + $"{(this.HashValue_1 == null ? "" : ", @pkHashValue_1=" + Utils.valNull(this.HashValue_1, false))}"
            + $"{(this.ResponseDescription_1 == null ? "" : ", @pkResponseDescription_1=" + Utils.valNull(this.ResponseDescription_1, false))}"
            + $"{(this.ResponseCode_1 == null ? "" : ", @pkResponseCode_1=" + Utils.valNull(this.ResponseCode_1, false))}"
            + $"{(this.TotalFailed_1 == null ? "" : ", @pkTotalFailed_1=" + Utils.valNull(this.TotalFailed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.TotalFailed_2 == null ? "" : ", @pkTotalFailed_2=" + Utils.valNull(this.TotalFailed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.TotalProcessed_1 == null ? "" : ", @pkTotalProcessed_1=" + Utils.valNull(this.TotalProcessed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.TotalProcessed_2 == null ? "" : ", @pkTotalProcessed_2=" + Utils.valNull(this.TotalProcessed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.TotalRecordReceived_1 == null ? "" : ", @pkTotalRecordReceived_1=" + Utils.valNull(this.TotalRecordReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.TotalRecordReceived_2 == null ? "" : ", @pkTotalRecordReceived_2=" + Utils.valNull(this.TotalRecordReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))}"
            + $"{(this.SenderFK_1 == null ? "" : ", @pkSenderFK_1=" + Utils.valNull(this.SenderFK_1.ToString(), true))}"
            + $"{(this.SenderFK_2 == null ? "" : ", @pkSenderFK_2=" + Utils.valNull(this.SenderFK_2.ToString(), true))}"
            + $"{(this.IcePaymentFK_1 == null ? "" : ", @pkIcePaymentFK_1=" + Utils.valNull(this.IcePaymentFK_1.ToString(), true))}"
            + $"{(this.IcePaymentFK_2 == null ? "" : ", @pkIcePaymentFK_2=" + Utils.valNull(this.IcePaymentFK_2.ToString(), true))}"
            + $"{(this.DateConfirmed_1 == null ? "" : ", @pkDateConfirmed_1=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_1)))}"
            + $"{(this.DateConfirmed_2 == null ? "" : ", @pkDateConfirmed_2=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_2)))}"
            + $"{(this.CustomerMandateFK_1 == null ? "" : ", @pkCustomerMandateFK_1=" + Utils.valNull(this.CustomerMandateFK_1.ToString(), true))}"
            + $"{(this.CustomerMandateFK_2 == null ? "" : ", @pkCustomerMandateFK_2=" + Utils.valNull(this.CustomerMandateFK_2.ToString(), true))}"
            + $"{(this.IppFundingAccountFK_1 == null ? "" : ", @pkIppFundingAccountFK_1=" + Utils.valNull(this.IppFundingAccountFK_1.ToString(), true))}"
            + $"{(this.IppFundingAccountFK_2 == null ? "" : ", @pkIppFundingAccountFK_2=" + Utils.valNull(this.IppFundingAccountFK_2.ToString(), true))}";
        }
    }
}
