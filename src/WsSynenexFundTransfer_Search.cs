using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexFundTransfer_Search
    {
        #region Properties
        #if REPEAT // built in WsSynenexFundTransfer_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsNibssppApiFK_1 { get; set; }
        public string RequestID_1 { get; set; }
        public string Username_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public string HashedPassword_1 { get; set; }
        public int? WsSynenexChannelCodeFK_1 { get; set; }
        public int? DebitAccountFK_1 { get; set; }
        public string DebitInstitutionCode_1 { get; set; }
        public string DebitAccountName_1 { get; set; }
        public string DebitAccountNumber_1 { get; set; }
        public string DebitBankVerificationNumber_1 { get; set; }
        public string DebitKYCLevel_1 { get; set; }
        public int? CreditAccountFK_1 { get; set; }
        public string CreditInstitutionCode_1 { get; set; }
        public string CreditAccountName_1 { get; set; }
        public string CreditAccountNumber_1 { get; set; }
        public string CreditBankVerificationNumber_1 { get; set; }
        public string CreditKYCLevel_1 { get; set; }
        public decimal? TransactionLocationLat_1 { get; set; }
        public decimal? TransactionLocationLng_1 { get; set; }
        public string Narration_1 { get; set; }
        public string PaymentReference_1 { get; set; }
        public decimal? TransactionFee_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public string ResponseCode_1 { get; set; }
        public DateTime? ResponseDate_1 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        public int? IppFundingAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsSynenexFundTransfer_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? WsNibssppApiFK_2 { get; set; }
        public string RequestID_2 { get; set; }
        public string Username_2 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public string HashedPassword_2 { get; set; }
        public int? WsSynenexChannelCodeFK_2 { get; set; }
        public int? DebitAccountFK_2 { get; set; }
        public string DebitInstitutionCode_2 { get; set; }
        public string DebitAccountName_2 { get; set; }
        public string DebitAccountNumber_2 { get; set; }
        public string DebitBankVerificationNumber_2 { get; set; }
        public string DebitKYCLevel_2 { get; set; }
        public int? CreditAccountFK_2 { get; set; }
        public string CreditInstitutionCode_2 { get; set; }
        public string CreditAccountName_2 { get; set; }
        public string CreditAccountNumber_2 { get; set; }
        public string CreditBankVerificationNumber_2 { get; set; }
        public string CreditKYCLevel_2 { get; set; }
        public decimal? TransactionLocationLat_2 { get; set; }
        public decimal? TransactionLocationLng_2 { get; set; }
        public string Narration_2 { get; set; }
        public string PaymentReference_2 { get; set; }
        public decimal? TransactionFee_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string ResponseCode_2 { get; set; }
        public DateTime? ResponseDate_2 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        public int? IppFundingAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsSynenexFundTransfer_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "24965421000000";
        #endif
        #endregion

        #region Helper Method

        public string Search()
        {
            return "Exec SP_WsSynenexFundTransfer '" + (SysDataSP ?? "").Replace("'", "''") + "'"
                + ",@LogonUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ",@LogonSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + ((WsNibssppApiFK_1 == null) ? "" : ",@WsNibssppApiFK_1=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true))
                + ((WsNibssppApiFK_2 == null) ? "" : ",@WsNibssppApiFK_2=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true))
                + ((RequestID_1 == null) ? "" : ",@RequestID_1=" + Utils.valNull(RequestID_1, false))
                + ((Username_1 == null) ? "" : ",@Username_1=" + Utils.valNull(Username_1, false))
                + ((RequestDate_1 == null) ? "" : ",@RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1)))
                + ((RequestDate_2 == null) ? "" : ",@RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2)))
                + ((HashedPassword_1 == null) ? "" : ",@HashedPassword_1=" + Utils.valNull(HashedPassword_1, false))
                + ((WsSynenexChannelCodeFK_1 == null) ? "" : ",@WsSynenexChannelCodeFK_1=" + Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true))
                + ((WsSynenexChannelCodeFK_2 == null) ? "" : ",@WsSynenexChannelCodeFK_2=" + Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true))
                + ((DebitAccountFK_1 == null) ? "" : ",@DebitAccountFK_1=" + Utils.valNull(DebitAccountFK_1.ToString(), true))
                + ((DebitAccountFK_2 == null) ? "" : ",@DebitAccountFK_2=" + Utils.valNull(DebitAccountFK_2.ToString(), true))
                + ((DebitInstitutionCode_1 == null) ? "" : ",@DebitInstitutionCode_1=" + Utils.valNull(DebitInstitutionCode_1, false))
                + ((DebitAccountName_1 == null) ? "" : ",@DebitAccountName_1=" + Utils.valNull(DebitAccountName_1, false))
                + ((DebitAccountNumber_1 == null) ? "" : ",@DebitAccountNumber_1=" + Utils.valNull(DebitAccountNumber_1, false))
                + ((DebitBankVerificationNumber_1 == null) ? "" : ",@DebitBankVerificationNumber_1=" + Utils.valNull(DebitBankVerificationNumber_1, false))
                + ((DebitKYCLevel_1 == null) ? "" : ",@DebitKYCLevel_1=" + Utils.valNull(DebitKYCLevel_1, false))
                + ((CreditAccountFK_1 == null) ? "" : ",@CreditAccountFK_1=" + Utils.valNull(CreditAccountFK_1.ToString(), true))
                + ((CreditAccountFK_2 == null) ? "" : ",@CreditAccountFK_2=" + Utils.valNull(CreditAccountFK_2.ToString(), true))
                + ((CreditInstitutionCode_1 == null) ? "" : ",@CreditInstitutionCode_1=" + Utils.valNull(CreditInstitutionCode_1, false))
                + ((CreditAccountName_1 == null) ? "" : ",@CreditAccountName_1=" + Utils.valNull(CreditAccountName_1, false))
                + ((CreditAccountNumber_1 == null) ? "" : ",@CreditAccountNumber_1=" + Utils.valNull(CreditAccountNumber_1, false))
                + ((CreditBankVerificationNumber_1 == null) ? "" : ",@CreditBankVerificationNumber_1=" + Utils.valNull(CreditBankVerificationNumber_1, false))
                + ((CreditKYCLevel_1 == null) ? "" : ",@CreditKYCLevel_1=" + Utils.valNull(CreditKYCLevel_1, false))
                + ((TransactionLocationLat_1 == null) ? "" : ",@TransactionLocationLat_1=" + Utils.valNull(TransactionLocationLat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((TransactionLocationLat_2 == null) ? "" : ",@TransactionLocationLat_2=" + Utils.valNull(TransactionLocationLat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((TransactionLocationLng_1 == null) ? "" : ",@TransactionLocationLng_1=" + Utils.valNull(TransactionLocationLng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((TransactionLocationLng_2 == null) ? "" : ",@TransactionLocationLng_2=" + Utils.valNull(TransactionLocationLng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((Narration_1 == null) ? "" : ",@Narration_1=" + Utils.valNull(Narration_1, false))
                + ((PaymentReference_1 == null) ? "" : ",@PaymentReference_1=" + Utils.valNull(PaymentReference_1, false))
                + ((TransactionFee_1 == null) ? "" : ",@TransactionFee_1=" + Utils.valNull(TransactionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((TransactionFee_2 == null) ? "" : ",@TransactionFee_2=" + Utils.valNull(TransactionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((Amount_1 == null) ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((Amount_2 == null) ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((ResponseCode_1 == null) ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
                + ((ResponseDate_1 == null) ? "" : ",@ResponseDate_1=" + Utils.valNull(Utils.ToDateString(ResponseDate_1)))
                + ((ResponseDate_2 == null) ? "" : ",@ResponseDate_2=" + Utils.valNull(Utils.ToDateString(ResponseDate_2)))
                + ((IcePaymentFK_1 == null) ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
                + ((IcePaymentFK_2 == null) ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
                + ((DateConfirmed_1 == null) ? "" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))
                + ((DateConfirmed_2 == null) ? "" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))
                + ((CustomerMandateFK_1 == null) ? "" : ",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true))
                + ((CustomerMandateFK_2 == null) ? "" : ",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true))
                + ((IppFundingAccountFK_1 == null) ? "" : ",@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true))
                + ((IppFundingAccountFK_2 == null) ? "" : ",@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
                + "";
        }

        #endregion
    }
}
