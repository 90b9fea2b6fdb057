using System;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsNqrRequest
    {
        #if REPEAT // built in WsNqrRequest.cs
        public string _ModelName { get { return "WsNqrRequest"; } }
        public string _TableName => "tbWsNqrRequest";
        public string _SelectSQL => "SELECT * FROM dbo.vwWsNqrRequests2";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters()
             .Replace("?", "")
             .Replace("&", "\r\n")
                .Replace("+", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
             .Replace("?", "")
             .Replace("&", "\r\n")
                .Replace("\"", "\\\"")
                .Replace("\t", "    ")
                .Replace("\r\n", "\\r\\n");
        }


        #if REPEAT // built in WsNqrRequest.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?debug=1"
                + $"&EntryID={(EntryID < 1 ? "" : EntryID.ToString() + "+")}"
                + (WsNqrAPIFK < 1 ? "" : withParents ? $"&WsNqrAPIFK={WsNqrAPIWsNqrAPIFK.ToStringUrlParameters(withParents)}" : $"&WsNqrAPIFK={WsNqrAPIFK.ToString()}+")
                + $"&RequestGuid={(string.IsNullOrEmpty(RequestGuid) ? "" : RequestGuid + "+")}"
                + $"&account_name={(string.IsNullOrEmpty(account_name) ? "" : account_name + "+")}"
                + $"&account_number={(string.IsNullOrEmpty(account_number) ? "" : account_number + "+")}"
                + $"&address={(string.IsNullOrEmpty(address) ? "" : address + "+")}"
                + $"&amount={(!amount.HasValue ? "" : amount.ToString() + "+")}"
                + $"&bank_no={(string.IsNullOrEmpty(bank_no) ? "" : bank_no + "+")}"
                + $"&bank_number={(string.IsNullOrEmpty(bank_number) ? "" : bank_number + "+")}"
                + $"&channel={(!channel.HasValue ? "" : channel.ToString() + "+")}"
                + $"&code_type={(!code_type.HasValue ? "" : code_type.ToString() + "+")}"
                + $"&contact={(string.IsNullOrEmpty(contact) ? "" : contact + "+")}"
                + $"&email={(string.IsNullOrEmpty(email) ? "" : email + "+")}"
                + $"&end_time={(!end_time.HasValue ? "" : end_time.ToString() + "+")}"
                + $"&fee={(!fee.HasValue ? "" : fee.ToString() + "+")}"
                + $"&institution_number={(string.IsNullOrEmpty(institution_number) ? "" : institution_number + "+")}"
                + $"&mch_no={(string.IsNullOrEmpty(mch_no) ? "" : mch_no + "+")}"
                + $"&name={(string.IsNullOrEmpty(name) ? "" : name + "+")}"
                + $"&order_no={(string.IsNullOrEmpty(order_no) ? "" : order_no + "+")}"
                + $"&order_sn={(string.IsNullOrEmpty(order_sn) ? "" : order_sn + "+")}"
                + $"&order_type={(!order_type.HasValue ? "" : order_type.ToString() + "+")}"
                + $"&page={(!page.HasValue ? "" : page.ToString() + "+")}"
                + $"&payee_account_name={(string.IsNullOrEmpty(payee_account_name) ? "" : payee_account_name + "+")}"
                + $"&payee_account_number={(string.IsNullOrEmpty(payee_account_number) ? "" : payee_account_number + "+")}"
                + $"&payee_bank_no={(string.IsNullOrEmpty(payee_bank_no) ? "" : payee_bank_no + "+")}"
                + $"&payee_bank_verification_number={(string.IsNullOrEmpty(payee_bank_verification_number) ? "" : payee_bank_verification_number + "+")}"
                + $"&payee_kyc_level={(!payee_kyc_level.HasValue ? "" : payee_kyc_level.ToString() + "+")}"
                + $"&payer_account_name={(string.IsNullOrEmpty(payer_account_name) ? "" : payer_account_name + "+")}"
                + $"&payer_account_number={(string.IsNullOrEmpty(payer_account_number) ? "" : payer_account_number + "+")}"
                + $"&payer_bank_no={(string.IsNullOrEmpty(payer_bank_no) ? "" : payer_bank_no + "+")}"
                + $"&payer_bank_verification_number={(string.IsNullOrEmpty(payer_bank_verification_number) ? "" : payer_bank_verification_number + "+")}"
                + $"&payer_kyc_level={(!payer_kyc_level.HasValue ? "" : payer_kyc_level.ToString() + "+")}"
                + $"&phone={(!phone.HasValue ? "" : phone.ToString() + "+")}"
                + $"&phone_number={(!phone_number.HasValue ? "" : phone_number.ToString() + "+")}"
                + $"&qr_cate={(!qr_cate.HasValue ? "" : qr_cate.ToString() + "+")}"
                + $"&sign={(string.IsNullOrEmpty(sign) ? "" : sign + "+")}"
                + $"&start_time={(!start_time.HasValue ? "" : start_time.ToString() + "+")}"
                + $"&sub_amount={(!sub_amount.HasValue ? "" : sub_amount.ToString() + "+")}"
                + $"&sub_fixed={(!sub_fixed.HasValue ? "" : sub_fixed.ToString() + "+")}"
                + $"&sub_mch_no={(string.IsNullOrEmpty(sub_mch_no) ? "" : sub_mch_no + "+")}"
                + $"&sub_no={(string.IsNullOrEmpty(sub_no) ? "" : sub_no + "+")}"
                + $"&timestamp={(string.IsNullOrEmpty(timestamp) ? "" : timestamp + "+")}"
                + $"&tin={(string.IsNullOrEmpty(tin) ? "" : tin + "+")}"
                + $"&user_account_name={(string.IsNullOrEmpty(user_account_name) ? "" : user_account_name + "+")}"
                + $"&user_account_number={(string.IsNullOrEmpty(user_account_number) ? "" : user_account_number + "+")}"
                + $"&user_bank_no={(string.IsNullOrEmpty(user_bank_no) ? "" : user_bank_no + "+")}"
                + $"&user_bank_verification_number={(string.IsNullOrEmpty(user_bank_verification_number) ? "" : user_bank_verification_number + "+")}"
                + $"&user_gps={(string.IsNullOrEmpty(user_gps) ? "" : user_gps + "+")}"
                + $"&user_kyc_level={(!user_kyc_level.HasValue ? "" : user_kyc_level.ToString() + "+")}"
                + (!PayerFK.HasValue ? "" : withParents ? $"&PayerFK={CustomerBankAccountPayerFK.ToStringUrlParameters(withParents)}" : $"&PayerFK={PayerFK.ToString()}+")
                + (!PayeeFK.HasValue ? "" : withParents ? $"&PayeeFK={CustomerBankAccountPayeeFK.ToStringUrlParameters(withParents)}" : $"&PayeeFK={PayeeFK.ToString()}+")
                + $"&CreatedBy={(!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "+")}"
                + $"&CreatedOn={(!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "+")}"
                + $"&UpdatedBy={(!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "+")}"
                + $"&UpdatedOn={(!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "+")}"
                + $"&IsDeleted={IsDeleted}+"
                + $"&SysRowVersion={SysRowVersion}+"
                + $"&SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef + "+")}"
                + $"&DateConfirmed={(!DateConfirmed.HasValue ? "" : DateConfirmed.ToString() + "+")}"
                + $"&EdReference={(string.IsNullOrEmpty(EdReference) ? "" : EdReference + "+")}"
                + $"&ClientName={(string.IsNullOrEmpty(ClientName) ? "" : ClientName + "+")}"
                + "";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
            .Replace("?", "")
            .Replace("&", "")
            .Replace("+", "");
        }
    }

    public partial class WsNqrRequest
    {
        #region Sql


        private static string _SysDataSP = "vwWsNqrRequests2";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string QuoteSearch(string search)
        {
            return search?.Replace("'", "''");
        }

        #if REPEAT // built in WsNqrRequest.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @WsNqrRequestFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")},@SessionRef='{Utils.GetSessionValue(Sessions.SessionID, "1")}',@SearchText={Utils.valNull(QuoteSearch(search))},@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrRequest.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @WsNqrRequestFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")},@SessionRef='{Utils.GetSessionValue(Sessions.SessionID, "1")}',@SearchText={Utils.valNull(QuoteSearch(search))},@BookMark={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrRequest.cs
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @WsNqrRequestFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")},@SessionRef='{Utils.GetSessionValue(Sessions.SessionID, "1")}',@SearchText={Utils.valNull(QuoteSearch(search))},@RowIndexTag=-9999999,@BookMark={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrRequest.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @WsNqrRequestFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")},@SessionRef='{Utils.GetSessionValue(Sessions.SessionID, "1")}',@SearchText={Utils.valNull(QuoteSearch(search))},@RowIndexTag=-1,@BookMark={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in WsNqrRequest.cs
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @WsNqrRequestFK={Utils.GetSessionValue(Sessions.UserEntryID, "1")},@SessionRef='{Utils.GetSessionValue(Sessions.SessionID, "1")}',@SearchText={Utils.valNull(QuoteSearch(search))},@RowIndexTag=+1,@BookMark={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #endregion
    }
}
