using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This file defines the class code for the Search procedure.  
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsNqrResponse_Search
    {
        private string sysDataSP = "__genericgetdata";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }


        /// <summary>
        /// This function builds the stored procedure call that performs the search.  
        /// The current user and session plus the user filters are passed to the procedure.
        /// </summary>
        /// <returns>A SQL string to execute with the page filters..</returns>
        public string Search()
        {
            string sql = "EXEC " + QuoteProcedureName(SysDataSP) +
                " @UserGuid='" + EscapeSql(Utils.GetSessionValue(Sessions.UserEntryID)) + "'" +
                ",@SessionID='" + EscapeSql(Utils.GetSessionValue(Sessions.SessionID)) + "'" +
                (!(EntryID_1 == null) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
    (!(EntryID_2 == null) ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
    (!(WsNqrRequestFK_1 == null) ? ",@WsNqrRequestFK_1=" + Utils.valNull(WsNqrRequestFK_1.ToString(), true) : "") +
    (!(WsNqrRequestFK_2 == null) ? ",@WsNqrRequestFK_2=" + Utils.valNull(WsNqrRequestFK_2.ToString(), true) : "") +
    (!(ResponseGuid_1 == null) ? ",@ResponseGuid_1=" + Utils.valNull(ResponseGuid_1, false) : "") +
    (!(AccountName_1 == null) ? ",@AccountName_1=" + Utils.valNull(AccountName_1, false) : "") +
    (!(AccountNumber_1 == null) ? ",@AccountNumber_1=" + Utils.valNull(AccountNumber_1, false) : "") +
    (!(Amount_1 == null) ? ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(Amount_2 == null) ? ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(BankVerificationNumber_1 == null) ? ",@BankVerificationNumber_1=" + Utils.valNull(BankVerificationNumber_1, false) : "") +
    (!(BeneficiaryAccountName_1 == null) ? ",@BeneficiaryAccountName_1=" + Utils.valNull(BeneficiaryAccountName_1, false) : "") +
    (!(BeneficiaryAccountNumber_1 == null) ? ",@BeneficiaryAccountNumber_1=" + Utils.valNull(BeneficiaryAccountNumber_1, false) : "") +
    (!(BeneficiaryBankVerificationNumber_1 == null) ? ",@BeneficiaryBankVerificationNumber_1=" + Utils.valNull(BeneficiaryBankVerificationNumber_1, false) : "") +
    (!(BeneficiaryKYCLevel_1 == null) ? ",@BeneficiaryKYCLevel_1=" + Utils.valNull(BeneficiaryKYCLevel_1, false) : "") +
    (!(ChannelCode_1 == null) ? ",@ChannelCode_1=" + Utils.valNull(ChannelCode_1.ToString(), true) : "") +
    (!(ChannelCode_2 == null) ? ",@ChannelCode_2=" + Utils.valNull(ChannelCode_2.ToString(), true) : "") +
    (!(CodeUrl_1 == null) ? ",@CodeUrl_1=" + Utils.valNull(CodeUrl_1, false) : "") +
    (!(DestinationInstitutionCode_1 == null) ? ",@DestinationInstitutionCode_1=" + Utils.valNull(DestinationInstitutionCode_1, false) : "") +
    (!(Emvco_code_1 == null) ? ",@Emvco_code_1=" + Utils.valNull(Emvco_code_1, false) : "") +
    (!(InstitutionNumber_1 == null) ? ",@InstitutionNumber_1=" + Utils.valNull(InstitutionNumber_1, false) : "") +
    (!(KYCLevel_1 == null) ? ",@KYCLevel_1=" + Utils.valNull(KYCLevel_1.ToString(), true) : "") +
    (!(KYCLevel_2 == null) ? ",@KYCLevel_2=" + Utils.valNull(KYCLevel_2.ToString(), true) : "") +
    (!(Mch_no_1 == null) ? ",@Mch_no_1=" + Utils.valNull(Mch_no_1, false) : "") +
    (!(MerchantAddTime_1 == null) ? ",@MerchantAddTime_1=" + Utils.valNull(Utils.ToDateString(MerchantAddTime_1)) : "") +
    (!(MerchantAddTime_2 == null) ? ",@MerchantAddTime_2=" + Utils.valNull(Utils.ToDateString(MerchantAddTime_2)) : "") +
    (!(MerchantAddress_1 == null) ? ",@MerchantAddress_1=" + Utils.valNull(MerchantAddress_1, false) : "") +
    (!(MerchantContactName_1 == null) ? ",@MerchantContactName_1=" + Utils.valNull(MerchantContactName_1, false) : "") +
    (!(MerchantEmail_1 == null) ? ",@MerchantEmail_1=" + Utils.valNull(MerchantEmail_1, false) : "") +
    (!(MerchantName_1 == null) ? ",@MerchantName_1=" + Utils.valNull(MerchantName_1, false) : "") +
    (!(MerchantPhoneNumber_1 == null) ? ",@MerchantPhoneNumber_1=" + Utils.valNull(MerchantPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(MerchantPhoneNumber_2 == null) ? ",@MerchantPhoneNumber_2=" + Utils.valNull(MerchantPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(MerchantTIN_1 == null) ? ",@MerchantTIN_1=" + Utils.valNull(MerchantTIN_1, false) : "") +
    (!(NameEnquiryRef_1 == null) ? ",@NameEnquiryRef_1=" + Utils.valNull(NameEnquiryRef_1, false) : "") +
    (!(Narration_1 == null) ? ",@Narration_1=" + Utils.valNull(Narration_1, false) : "") +
    (!(OrderSn_1 == null) ? ",@OrderSn_1=" + Utils.valNull(OrderSn_1, false) : "") +
    (!(OriginatorAccountName_1 == null) ? ",@OriginatorAccountName_1=" + Utils.valNull(OriginatorAccountName_1, false) : "") +
    (!(OriginatorAccountNumber_1 == null) ? ",@OriginatorAccountNumber_1=" + Utils.valNull(OriginatorAccountNumber_1, false) : "") +
    (!(OriginatorBankVerificationNumber_1 == null) ? ",@OriginatorBankVerificationNumber_1=" + Utils.valNull(OriginatorBankVerificationNumber_1, false) : "") +
    (!(OriginatorKYCLevel_1 == null) ? ",@OriginatorKYCLevel_1=" + Utils.valNull(OriginatorKYCLevel_1.ToString(), true) : "") +
    (!(OriginatorKYCLevel_2 == null) ? ",@OriginatorKYCLevel_2=" + Utils.valNull(OriginatorKYCLevel_2.ToString(), true) : "") +
    (!(Page_1 == null) ? ",@Page_1=" + Utils.valNull(Page_1.ToString(), true) : "") +
    (!(Page_2 == null) ? ",@Page_2=" + Utils.valNull(Page_2.ToString(), true) : "") +
    (!(PaymentReference_1 == null) ? ",@PaymentReference_1=" + Utils.valNull(PaymentReference_1, false) : "") +
    (!(QrType_1 == null) ? ",@QrType_1=" + Utils.valNull(QrType_1.ToString(), true) : "") +
    (!(QrType_2 == null) ? ",@QrType_2=" + Utils.valNull(QrType_2.ToString(), true) : "") +
    (!(ReturnCode_1 == null) ? ",@ReturnCode_1=" + Utils.valNull(ReturnCode_1, false) : "") +
    (!(ReturnMsg_1 == null) ? ",@ReturnMsg_1=" + Utils.valNull(ReturnMsg_1, false) : "") +
    (!(SessionID_1 == null) ? ",@SessionID_1=" + Utils.valNull(SessionID_1, false) : "") +
    (!(SubMerchantName_1 == null) ? ",@SubMerchantName_1=" + Utils.valNull(SubMerchantName_1, false) : "") +
    (!(Sub_mch_no_1 == null) ? ",@Sub_mch_no_1=" + Utils.valNull(Sub_mch_no_1, false) : "") +
    (!(Sub_name_1 == null) ? ",@Sub_name_1=" + Utils.valNull(Sub_name_1, false) : "") +
    (!(TotalPages_1 == null) ? ",@TotalPages_1=" + Utils.valNull(TotalPages_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(TotalPages_2 == null) ? ",@TotalPages_2=" + Utils.valNull(TotalPages_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(TotalRows_1 == null) ? ",@TotalRows_1=" + Utils.valNull(TotalRows_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(TotalRows_2 == null) ? ",@TotalRows_2=" + Utils.valNull(TotalRows_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
    (!(TransactionLocation_1 == null) ? ",@TransactionLocation_1=" + Utils.valNull(TransactionLocation_1, false) : "") +
    (!(order_no_1 == null) ? ",@order_no_1=" + Utils.valNull(order_no_1, false) : "") +
    (!(order_sn_1 == null) ? ",@order_sn_1=" + Utils.valNull(order_sn_1, false) : "");
            return sql;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private static string QuoteProcedureName(string name)
        {
            if (name == null) return name;
            return string.Join(".", name.Split('.')
                .Select(part => "[" + part.Trim().Trim('[', ']').Replace("]", "]]") + "]"));
        }


        /// <summary>
        /// First bound of each search filter.
        /// </summary>
        #if REPEAT // built in WsNqrResponse_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsNqrRequestFK_1 { get; set; }
        public string ResponseGuid_1 { get; set; }
        public string AccountName_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public string BankVerificationNumber_1 { get; set; }
        public string BeneficiaryAccountName_1 { get; set; }
        public string BeneficiaryAccountNumber_1 { get; set; }
        public string BeneficiaryBankVerificationNumber_1 { get; set; }
        public string BeneficiaryKYCLevel_1 { get; set; }
        public byte? ChannelCode_1 { get; set; }
        public string CodeUrl_1 { get; set; }
        public string DestinationInstitutionCode_1 { get; set; }
        public string Emvco_code_1 { get; set; }
        public string InstitutionNumber_1 { get; set; }
        public byte? KYCLevel_1 { get; set; }
        public string Mch_no_1 { get; set; }
        public DateTime? MerchantAddTime_1 { get; set; }
        public string MerchantAddress_1 { get; set; }
        public string MerchantContactName_1 { get; set; }
        public string MerchantEmail_1 { get; set; }
        public string MerchantName_1 { get; set; }
        public decimal? MerchantPhoneNumber_1 { get; set; }
        public string MerchantTIN_1 { get; set; }
        public string NameEnquiryRef_1 { get; set; }
        public string Narration_1 { get; set; }
        public string OrderSn_1 { get; set; }
        public string OriginatorAccountName_1 { get; set; }
        public string OriginatorAccountNumber_1 { get; set; }
        public string OriginatorBankVerificationNumber_1 { get; set; }
        public byte? OriginatorKYCLevel_1 { get; set; }
        public int? Page_1 { get; set; }
        public string PaymentReference_1 { get; set; }
        public byte? QrType_1 { get; set; }
        public string ReturnCode_1 { get; set; }
        public string ReturnMsg_1 { get; set; }
        public string SessionID_1 { get; set; }
        public string SubMerchantName_1 { get; set; }
        public string Sub_mch_no_1 { get; set; }
        public string Sub_name_1 { get; set; }
        public decimal? TotalPages_1 { get; set; }
        public decimal? TotalRows_1 { get; set; }
        public string TransactionLocation_1 { get; set; }
        public string order_no_1 { get; set; }
        public string order_sn_1 { get; set; }
        #endif

        /// <summary>
        /// Second bound of each search filter.
        /// </summary>
        #if REPEAT // built in WsNqrResponse_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? WsNqrRequestFK_2 { get; set; }
        public string ResponseGuid_2 { get; set; }
        public string AccountName_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string BankVerificationNumber_2 { get; set; }
        public string BeneficiaryAccountName_2 { get; set; }
        public string BeneficiaryAccountNumber_2 { get; set; }
        public string BeneficiaryBankVerificationNumber_2 { get; set; }
        public string BeneficiaryKYCLevel_2 { get; set; }
        public byte? ChannelCode_2 { get; set; }
        public string CodeUrl_2 { get; set; }
        public string DestinationInstitutionCode_2 { get; set; }
        public string Emvco_code_2 { get; set; }
        public string InstitutionNumber_2 { get; set; }
        public byte? KYCLevel_2 { get; set; }
        public string Mch_no_2 { get; set; }
        public DateTime? MerchantAddTime_2 { get; set; }
        public string MerchantAddress_2 { get; set; }
        public string MerchantContactName_2 { get; set; }
        public string MerchantEmail_2 { get; set; }
        public string MerchantName_2 { get; set; }
        public decimal? MerchantPhoneNumber_2 { get; set; }
        public string MerchantTIN_2 { get; set; }
        public string NameEnquiryRef_2 { get; set; }
        public string Narration_2 { get; set; }
        public string OrderSn_2 { get; set; }
        public string OriginatorAccountName_2 { get; set; }
        public string OriginatorAccountNumber_2 { get; set; }
        public string OriginatorBankVerificationNumber_2 { get; set; }
        public byte? OriginatorKYCLevel_2 { get; set; }
        public int? Page_2 { get; set; }
        public string PaymentReference_2 { get; set; }
        public byte? QrType_2 { get; set; }
        public string ReturnCode_2 { get; set; }
        public string ReturnMsg_2 { get; set; }
        public string SessionID_2 { get; set; }
        public string SubMerchantName_2 { get; set; }
        public string Sub_mch_no_2 { get; set; }
        public string Sub_name_2 { get; set; }
        public decimal? TotalPages_2 { get; set; }
        public decimal? TotalRows_2 { get; set; }
        public string TransactionLocation_2 { get; set; }
        public string order_no_2 { get; set; }
        public string order_sn_2 { get; set; }
        #endif
    }
}
