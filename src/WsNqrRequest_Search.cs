using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class WsNqrRequest_Search
    {
        #if REPEAT // built in WsNqrRequest_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsNqrAPIFK_1 { get; set; }
        public string RequestGuid_1 { get; set; }
        public string account_name_1 { get; set; }
        public string account_number_1 { get; set; }
        public string address_1 { get; set; }
        public decimal? amount_1 { get; set; }
        public string bank_no_1 { get; set; }
        public string bank_number_1 { get; set; }
        public byte? channel_1 { get; set; }
        public byte? code_type_1 { get; set; }
        public string contact_1 { get; set; }
        public string email_1 { get; set; }
        public DateTime? end_time_1 { get; set; }
        public decimal? fee_1 { get; set; }
        public string institution_number_1 { get; set; }
        public string mch_no_1 { get; set; }
        public string name_1 { get; set; }
        public string order_no_1 { get; set; }
        public string order_sn_1 { get; set; }
        public byte? order_type_1 { get; set; }
        public int? page_1 { get; set; }
        public string payee_account_name_1 { get; set; }
        public string payee_account_number_1 { get; set; }
        public string payee_bank_no_1 { get; set; }
        public string payee_bank_verification_number_1 { get; set; }
        public byte? payee_kyc_level_1 { get; set; }
        public string payer_account_name_1 { get; set; }
        public string payer_account_number_1 { get; set; }
        public string payer_bank_no_1 { get; set; }
        public string payer_bank_verification_number_1 { get; set; }
        public byte? payer_kyc_level_1 { get; set; }
        public decimal? phone_1 { get; set; }
        public decimal? phone_number_1 { get; set; }
        public byte? qr_cate_1 { get; set; }
        public string sign_1 { get; set; }
        public DateTime? start_time_1 { get; set; }
        public decimal? sub_amount_1 { get; set; }
        public byte? sub_fixed_1 { get; set; }
        public string sub_mch_no_1 { get; set; }
        public string sub_no_1 { get; set; }
        public string timestamp_1 { get; set; }
        public string tin_1 { get; set; }
        public string user_account_name_1 { get; set; }
        public string user_account_number_1 { get; set; }
        public string user_bank_no_1 { get; set; }
        public string user_bank_verification_number_1 { get; set; }
        public string user_gps_1 { get; set; }
        public byte? user_kyc_level_1 { get; set; }
        public int? PayerFK_1 { get; set; }
        public int? PayeeFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public string EdReference_1 { get; set; }
        public string ClientName_1 { get; set; }
        #endif

        #if REPEAT // built in WsNqrRequest_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? WsNqrAPIFK_2 { get; set; }
        public string RequestGuid_2 { get; set; }
        public string account_name_2 { get; set; }
        public string account_number_2 { get; set; }
        public string address_2 { get; set; }
        public decimal? amount_2 { get; set; }
        public string bank_no_2 { get; set; }
        public string bank_number_2 { get; set; }
        public byte? channel_2 { get; set; }
        public byte? code_type_2 { get; set; }
        public string contact_2 { get; set; }
        public string email_2 { get; set; }
        public DateTime? end_time_2 { get; set; }
        public decimal? fee_2 { get; set; }
        public string institution_number_2 { get; set; }
        public string mch_no_2 { get; set; }
        public string name_2 { get; set; }
        public string order_no_2 { get; set; }
        public string order_sn_2 { get; set; }
        public byte? order_type_2 { get; set; }
        public int? page_2 { get; set; }
        public string payee_account_name_2 { get; set; }
        public string payee_account_number_2 { get; set; }
        public string payee_bank_no_2 { get; set; }
        public string payee_bank_verification_number_2 { get; set; }
        public byte? payee_kyc_level_2 { get; set; }
        public string payer_account_name_2 { get; set; }
        public string payer_account_number_2 { get; set; }
        public string payer_bank_no_2 { get; set; }
        public string payer_bank_verification_number_2 { get; set; }
        public byte? payer_kyc_level_2 { get; set; }
        public decimal? phone_2 { get; set; }
        public decimal? phone_number_2 { get; set; }
        public byte? qr_cate_2 { get; set; }
        public string sign_2 { get; set; }
        public DateTime? start_time_2 { get; set; }
        public decimal? sub_amount_2 { get; set; }
        public byte? sub_fixed_2 { get; set; }
        public string sub_mch_no_2 { get; set; }
        public string sub_no_2 { get; set; }
        public string timestamp_2 { get; set; }
        public string tin_2 { get; set; }
        public string user_account_name_2 { get; set; }
        public string user_account_number_2 { get; set; }
        public string user_bank_no_2 { get; set; }
        public string user_bank_verification_number_2 { get; set; }
        public string user_gps_2 { get; set; }
        public byte? user_kyc_level_2 { get; set; }
        public int? PayerFK_2 { get; set; }
        public int? PayeeFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public string EdReference_2 { get; set; }
        public string ClientName_2 { get; set; }
        #endif

        private string sysDataSP = global::A.OTWB.B(1355378);

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in WsNqrRequest_Search.Criteria.cs
        public string Search()
        {
            // построение по запроса по выборке данных
            return "exec " + SysDataSP +
                     " @USER_ENTRY_ID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                   + ",@SESSION_ID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                   + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                   + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                   + (WsNqrAPIFK_1 == null ? "" : ",@WsNqrAPIFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsNqrAPIFK_1.ToString(), true))
                   + (WsNqrAPIFK_2 == null ? "" : ",@WsNqrAPIFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsNqrAPIFK_2.ToString(), true))
                   + (RequestGuid_1 == null ? "" : ",@RequestGuid_1=" + ErpWeb.Services.MyCode.Utils.valNull(RequestGuid_1, false))
            + (account_name_1 == null ? "" : ",@account_name_1=" + ErpWeb.Services.MyCode.Utils.valNull(account_name_1, false))
            + (account_number_1 == null ? "" : ",@account_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(account_number_1, false))
            + (address_1 == null ? "" : ",@address_1=" + ErpWeb.Services.MyCode.Utils.valNull(address_1, false))
            + (amount_1 == null ? "" : ",@amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (amount_2 == null ? "" : ",@amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (bank_no_1 == null ? "" : ",@bank_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(bank_no_1, false))
            + (bank_number_1 == null ? "" : ",@bank_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(bank_number_1, false))
            + (channel_1 == null ? "" : ",@channel_1=" + ErpWeb.Services.MyCode.Utils.valNull(channel_1.ToString(), true))
            + (channel_2 == null ? "" : ",@channel_2=" + ErpWeb.Services.MyCode.Utils.valNull(channel_2.ToString(), true))
            + (code_type_1 == null ? "" : ",@code_type_1=" + ErpWeb.Services.MyCode.Utils.valNull(code_type_1.ToString(), true))
            + (code_type_2 == null ? "" : ",@code_type_2=" + ErpWeb.Services.MyCode.Utils.valNull(code_type_2.ToString(), true))
            + (contact_1 == null ? "" : ",@contact_1=" + ErpWeb.Services.MyCode.Utils.valNull(contact_1, false))
            + (email_1 == null ? "" : ",@email_1=" + ErpWeb.Services.MyCode.Utils.valNull(email_1, false))
            + (end_time_1 == null ? "" : ",@end_time_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(end_time_1)))
            + (end_time_2 == null ? "" : ",@end_time_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(end_time_2)))
            + (fee_1 == null ? "" : ",@fee_1=" + ErpWeb.Services.MyCode.Utils.valNull(fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (fee_2 == null ? "" : ",@fee_2=" + ErpWeb.Services.MyCode.Utils.valNull(fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (institution_number_1 == null ? "" : ",@institution_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(institution_number_1, false))
            + (mch_no_1 == null ? "" : ",@mch_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(mch_no_1, false))
            + (name_1 == null ? "" : ",@name_1=" + ErpWeb.Services.MyCode.Utils.valNull(name_1, false))
            + (order_no_1 == null ? "" : ",@order_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(order_no_1, false))
            + (order_sn_1 == null ? "" : ",@order_sn_1=" + ErpWeb.Services.MyCode.Utils.valNull(order_sn_1, false))
            + (order_type_1 == null ? "" : ",@order_type_1=" + ErpWeb.Services.MyCode.Utils.valNull(order_type_1.ToString(), true))
            + (order_type_2 == null ? "" : ",@order_type_2=" + ErpWeb.Services.MyCode.Utils.valNull(order_type_2.ToString(), true))
            + (page_1 == null ? "" : ",@page_1=" + ErpWeb.Services.MyCode.Utils.valNull(page_1.ToString(), true))
            + (page_2 == null ? "" : ",@page_2=" + ErpWeb.Services.MyCode.Utils.valNull(page_2.ToString(), true))
            + (payee_account_name_1 == null ? "" : ",@payee_account_name_1=" + ErpWeb.Services.MyCode.Utils.valNull(payee_account_name_1, false))
            + (payee_account_number_1 == null ? "" : ",@payee_account_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(payee_account_number_1, false))
            + (payee_bank_no_1 == null ? "" : ",@payee_bank_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(payee_bank_no_1, false))
            + (payee_bank_verification_number_1 == null ? "" : ",@payee_bank_verification_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(payee_bank_verification_number_1, false))
            + (payee_kyc_level_1 == null ? "" : ",@payee_kyc_level_1=" + ErpWeb.Services.MyCode.Utils.valNull(payee_kyc_level_1.ToString(), true))
            + (payee_kyc_level_2 == null ? "" : ",@payee_kyc_level_2=" + ErpWeb.Services.MyCode.Utils.valNull(payee_kyc_level_2.ToString(), true))
            + (payer_account_name_1 == null ? "" : ",@payer_account_name_1=" + ErpWeb.Services.MyCode.Utils.valNull(payer_account_name_1, false))
            + (payer_account_number_1 == null ? "" : ",@payer_account_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(payer_account_number_1, false))
            + (payer_bank_no_1 == null ? "" : ",@payer_bank_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(payer_bank_no_1, false))
            + (payer_bank_verification_number_1 == null ? "" : ",@payer_bank_verification_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(payer_bank_verification_number_1, false))
            + (payer_kyc_level_1 == null ? "" : ",@payer_kyc_level_1=" + ErpWeb.Services.MyCode.Utils.valNull(payer_kyc_level_1.ToString(), true))
            + (payer_kyc_level_2 == null ? "" : ",@payer_kyc_level_2=" + ErpWeb.Services.MyCode.Utils.valNull(payer_kyc_level_2.ToString(), true))
            + (phone_1 == null ? "" : ",@phone_1=" + ErpWeb.Services.MyCode.Utils.valNull(phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (phone_2 == null ? "" : ",@phone_2=" + ErpWeb.Services.MyCode.Utils.valNull(phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (phone_number_1 == null ? "" : ",@phone_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(phone_number_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (phone_number_2 == null ? "" : ",@phone_number_2=" + ErpWeb.Services.MyCode.Utils.valNull(phone_number_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (qr_cate_1 == null ? "" : ",@qr_cate_1=" + ErpWeb.Services.MyCode.Utils.valNull(qr_cate_1.ToString(), true))
            + (qr_cate_2 == null ? "" : ",@qr_cate_2=" + ErpWeb.Services.MyCode.Utils.valNull(qr_cate_2.ToString(), true))
            + (sign_1 == null ? "" : ",@sign_1=" + ErpWeb.Services.MyCode.Utils.valNull(sign_1, false))
            + (start_time_1 == null ? "" : ",@start_time_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(start_time_1)))
            + (start_time_2 == null ? "" : ",@start_time_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(start_time_2)))
            + (sub_amount_1 == null ? "" : ",@sub_amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(sub_amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (sub_amount_2 == null ? "" : ",@sub_amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(sub_amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (sub_fixed_1 == null ? "" : ",@sub_fixed_1=" + ErpWeb.Services.MyCode.Utils.valNull(sub_fixed_1.ToString(), true))
            + (sub_fixed_2 == null ? "" : ",@sub_fixed_2=" + ErpWeb.Services.MyCode.Utils.valNull(sub_fixed_2.ToString(), true))
            + (sub_mch_no_1 == null ? "" : ",@sub_mch_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(sub_mch_no_1, false))
            + (sub_no_1 == null ? "" : ",@sub_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(sub_no_1, false))
            + (timestamp_1 == null ? "" : ",@timestamp_1=" + ErpWeb.Services.MyCode.Utils.valNull(timestamp_1, false))
            + (tin_1 == null ? "" : ",@tin_1=" + ErpWeb.Services.MyCode.Utils.valNull(tin_1, false))
            + (user_account_name_1 == null ? "" : ",@user_account_name_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_account_name_1, false))
            + (user_account_number_1 == null ? "" : ",@user_account_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_account_number_1, false))
            + (user_bank_no_1 == null ? "" : ",@user_bank_no_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_bank_no_1, false))
            + (user_bank_verification_number_1 == null ? "" : ",@user_bank_verification_number_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_bank_verification_number_1, false))
            + (user_gps_1 == null ? "" : ",@user_gps_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_gps_1, false))
            + (user_kyc_level_1 == null ? "" : ",@user_kyc_level_1=" + ErpWeb.Services.MyCode.Utils.valNull(user_kyc_level_1.ToString(), true))
            + (user_kyc_level_2 == null ? "" : ",@user_kyc_level_2=" + ErpWeb.Services.MyCode.Utils.valNull(user_kyc_level_2.ToString(), true))
            + (PayerFK_1 == null ? "" : ",@PayerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_1.ToString(), true))
            + (PayerFK_2 == null ? "" : ",@PayerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayerFK_2.ToString(), true))
            + (PayeeFK_1 == null ? "" : ",@PayeeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayeeFK_1.ToString(), true))
            + (PayeeFK_2 == null ? "" : ",@PayeeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayeeFK_2.ToString(), true))
            + (DateConfirmed_1 == null ? "" : ",@DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)))
            + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)))
            + (EdReference_1 == null ? "" : ",@EdReference_1=" + ErpWeb.Services.MyCode.Utils.valNull(EdReference_1, false))
            + (ClientName_1 == null ? "" : ",@ClientName_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClientName_1, false))
            ;
        }
        #endif
    }

}
