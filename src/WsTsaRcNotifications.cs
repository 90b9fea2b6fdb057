using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The record maps to dbo.tbWsTsaRcNotifications. Linked records load on demand through the DTO
    /// lookups below.
    /// </summary>
    #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
    [Table("tbWsTsaRcNotifications", Schema = "dbo")]
    #endif
    public partial class WsTsaRcNotifications
    {
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public int EntryID { get; set; }
        public int WsTsaRcRequestFK { get; set; }
        public decimal Amount { get; set; }
        public string BankBranchCode { get; set; }
        public string BankCode { get; set; }
        public string BatchId { get; set; }
        public DateTime CollectionDate { get; set; }
        public string FeedType { get; set; }
        public string MdaCode { get; set; }
        public int PayerFK { get; set; }
        public string PayerEmailAddress { get; set; }
        public string PayerFullName { get; set; }
        public string PayerPhoneNumber { get; set; }
        public string PaymentChannelCode { get; set; }
        public string PaymentCurrency { get; set; }
        public string RequestId { get; set; }
        public string CollectionCode { get; set; }
        public string GifmisGrrCode { get; set; }
        public string Narration { get; set; }
        public string Tin { get; set; }
        public Nullable<int> Bvn { get; set; }
        public string PsspCode { get; set; }
        public string SessionId { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDesp { get; set; }
        public int BeneficiaryFK { get; set; }
        #endif
        public Nullable<decimal> WalletBalance { get; set; }
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public string MdaBillRef { get; set; }
        public string BeneficiaryEmailAddress { get; set; }
        public string BeneficiaryFullName { get; set; }
        public string BeneficiaryPhoneNumber { get; set; }
        public int MdaRecipientFK { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        #endif
        /// <summary>
        /// SysRowVersion is a long and is always rendered, even when it is zero.
        /// </summary>
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        /// <summary>
        /// Each cache field holds the linked record once its getter has loaded it. It stays set for
        /// the life of this instance, so later changes to the matching key do not reload it.
        /// </summary>
        private WsTsaRcRequest _wsTsaRcRequestFK;
        private Customer _payerFK;
        private Customer _beneficiaryFK;
        private WsTsaRcMdaList _mdaRecipientFK;

        public WsTsaRcNotifications()
        {
        }

        /// <summary>
        /// These names identify the model and table for callers. _SelectSQL reads every row, with
        /// no filter for IsDeleted.
        /// </summary>
        public string _ModelName
        {
            get { return "WsTsaRc"; }
        }
        public string _TableName
        {
            get { return "tbWsTsaRcNotifications"; }
        }
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public string _SelectSQL
        {
            get { return "SELECT * FROM dbo.tbWsTsaRcNotifications"; }
        }
        #endif

        public override string ToString()
        {
            // This renders without parents. It doubles the opening braces and escapes ampersands,
            // and it drops single quotes from every value, so "O'Neil" becomes "ONeil".
            return ToStringUrlParameters(false)
                .Replace("{", "{{")
                .Replace("&", "&amp;")
                .Replace("'", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Double quotes become \" and square brackets become parentheses. The withParents
            // default here is true, unlike ToStringUrlParameters, so parents are loaded.
            return ToStringUrlParameters(withParents)
                .Replace("{", "{{")
                .Replace("&", "&amp;")
                .Replace("\"", "\\\"")
                .Replace("[", "(")
                .Replace("]", ")");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present field is written as "key":value followed by a comma. The result opens
            // with "{{" and closes with "}}". Example: EntryID 5 and BankCode "058" with nothing
            // else set give
            // {{"RowID":5,"BankCode":"058","CollectionDate":"...","IsDeleted":False,"SysRowVersion":0,}}.
            string strOut = @"{{" +
                (EntryID < 1 ? "" : @"""RowID"":" + EntryID.ToString() + @",") +
                (WsTsaRcRequestFK < 1 ? "" : (withParents ? @"""WsTsaRcRequestFK"":" + WsTsaRcRequestWsTsaRcRequestFK.ToStringUrlParameters(withParents) + @"," : @"""WsTsaRcRequestFK"":" + WsTsaRcRequestFK.ToString() + @",")) +
                (Amount == 0 ? "" : @"""Amount"":" + Amount.ToString() + @",") +
                (string.IsNullOrEmpty(BankBranchCode) ? "" : @"""BankBranchCode"":""" + BankBranchCode + @""",") +
                (string.IsNullOrEmpty(BankCode) ? "" : @"""BankCode"":""" + BankCode + @""",") +
                (string.IsNullOrEmpty(BatchId) ? "" : @"""BatchId"":""" + BatchId + @""",") +
                (@"""CollectionDate"":""" + CollectionDate.ToString() + @""",") +
                (string.IsNullOrEmpty(FeedType) ? "" : @"""FeedType"":""" + FeedType + @""",") +
                (string.IsNullOrEmpty(MdaCode) ? "" : @"""MdaCode"":""" + MdaCode + @""",") +
                (PayerFK < 1 ? "" : (withParents ? @"""PayerFK"":" + CustomerPayerFK.ToStringUrlParameters(withParents) + @"," : @"""PayerFK"":" + PayerFK.ToString() + @",")) +
                (string.IsNullOrEmpty(PayerEmailAddress) ? "" : @"""PayerEmailAddress"":""" + PayerEmailAddress + @""",") +
                (string.IsNullOrEmpty(PayerFullName) ? "" : @"""PayerFullName"":""" + PayerFullName + @""",") +
                (string.IsNullOrEmpty(PayerPhoneNumber) ? "" : @"""PayerPhoneNumber"":""" + PayerPhoneNumber + @""",") +
                (string.IsNullOrEmpty(PaymentChannelCode) ? "" : @"""PaymentChannelCode"":""" + PaymentChannelCode + @""",") +
                (string.IsNullOrEmpty(PaymentCurrency) ? "" : @"""PaymentCurrency"":""" + PaymentCurrency + @""",") +
                (string.IsNullOrEmpty(RequestId) ? "" : @"""RequestId"":""" + RequestId + @""",") +
                (string.IsNullOrEmpty(CollectionCode) ? "" : @"""CollectionCode"":""" + CollectionCode + @""",") +
                (string.IsNullOrEmpty(GifmisGrrCode) ? "" : @"""GifmisGrrCode"":""" + GifmisGrrCode + @""",") +
                (string.IsNullOrEmpty(Narration) ? "" : @"""Narration"":""" + Narration + @""",") +
                (string.IsNullOrEmpty(Tin) ? "" : @"""Tin"":""" + Tin + @""",") +
                (Bvn == null ? "" : @"""Bvn"":""" + Bvn.ToString() + @""",") +
                (string.IsNullOrEmpty(PsspCode) ? "" : @"""PsspCode"":""" + PsspCode + @""",") +
                (string.IsNullOrEmpty(SessionId) ? "" : @"""SessionId"":""" + SessionId + @""",") +
                (string.IsNullOrEmpty(ResponseCode) ? "" : @"""ResponseCode"":""" + ResponseCode + @""",") +
                (string.IsNullOrEmpty(ResponseDesp) ? "" : @"""ResponseDesp"":""" + ResponseDesp + @""",") +
                (BeneficiaryFK < 1 ? "" : (withParents ? @"""BeneficiaryFK"":" + CustomerBeneficiaryFK.ToStringUrlParameters(withParents) + @"," : @"""BeneficiaryFK"":" + BeneficiaryFK.ToString() + @",")) +
                (string.IsNullOrEmpty(MdaBillRef) ? "" : @"""MdaBillRef"":""" + MdaBillRef + @""",") +
                (string.IsNullOrEmpty(BeneficiaryEmailAddress) ? "" : @"""BeneficiaryEmailAddress"":""" + BeneficiaryEmailAddress + @""",") +
                (string.IsNullOrEmpty(BeneficiaryFullName) ? "" : @"""BeneficiaryFullName"":""" + BeneficiaryFullName + @""",") +
                (string.IsNullOrEmpty(BeneficiaryPhoneNumber) ? "" : @"""BeneficiaryPhoneNumber"":""" + BeneficiaryPhoneNumber + @""",") +
                (MdaRecipientFK < 1 ? "" : (withParents ? @"""MdaRecipientFK"":" + WsTsaRcMdaListMdaRecipientFK.ToStringUrlParameters(withParents) + @"," : @"""MdaRecipientFK"":" + MdaRecipientFK.ToString() + @",")) +
                (CreatedBy == null ? "" : @"""CreatedBy"":" + CreatedBy.ToString() + @",") +
                (CreatedOn == null ? "" : @"""CreatedOn"":""" + CreatedOn.ToString() + @""",") +
                (UpdatedBy == null ? "" : @"""UpdatedBy"":" + UpdatedBy.ToString() + @",") +
                (UpdatedOn == null ? "" : @"""UpdatedOn"":""" + UpdatedOn.ToString() + @""",") +
                @"""IsDeleted"":" + IsDeleted.ToString().ToLower() + @"," +
                @"""SysRowVersion"":" + SysRowVersion.ToString() + @"," +
                (string.IsNullOrEmpty(SysRef) ? "" : @"""SysRef"":""" + SysRef + @""",") +
                @"}}";
            return strOut;
        }

        public string ToStringUrl()
        {
            // Every brace and comma is removed, including commas inside values. Example:
            // {{"RowID":5,"Amount":10,}} becomes "RowID":5"Amount":10.
            return ToStringUrlParameters(false).Replace(@"{", "").Replace(@"}", "").Replace(@",", "");
        }
        // ASSOCIATIONS
        [ForeignKey("WsTsaRcRequestFK")]
        [InverseProperty("WsTsaRcNotificationsWsTsaRcRequestFKs")]
        public virtual WsTsaRcRequest WsTsaRcRequestWsTsaRcRequestFK
        {
            get
            {
                WsTsaRcRequest m;
                // A key below 1 means no linked record. The getter then returns null without
                // querying, and the cache is left alone.
                if (WsTsaRcRequestFK >= 1)
                {
                    m = _wsTsaRcRequestFK;
                    if (m == null)
                    {
                        // Only the first row the query returns is kept. Reads after that come from
                        // the cache without another query.
                        m = _wsTsaRcRequestFK = DTO.WsTsaRcRequest_X("SELECT * FROM tbWsTsaRcRequest WHERE EntryID = " + WsTsaRcRequestFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                        m = null;
                }
                return m;
            }
        }
        [ForeignKey("PayerFK")]
        [InverseProperty("WsTsaRcNotificationsPayerFKs")]
        public virtual Customer CustomerPayerFK
        {
            get
            {
                Customer m;
                if (PayerFK >= 1)
                {
                    m = _payerFK;
                    if (m == null)
                    {
                        m = _payerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + PayerFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                        m = null;
                }
                return m;
            }
        }
        [ForeignKey("BeneficiaryFK")]
        [InverseProperty("WsTsaRcNotificationsBeneficiaryFKs")]
        public virtual Customer CustomerBeneficiaryFK
        {
            get
            {
                Customer m;
                if (BeneficiaryFK >= 1)
                {
                    m = _beneficiaryFK;
                    if (m == null)
                    {
                        m = _beneficiaryFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BeneficiaryFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                        m = null;
                }
                return m;
            }
        }
        [ForeignKey("MdaRecipientFK")]
        [InverseProperty("WsTsaRcNotificationsMdaRecipientFKs")]
        public virtual WsTsaRcMdaList WsTsaRcMdaListMdaRecipientFK
        {
            get
            {
                WsTsaRcMdaList m;
                if (MdaRecipientFK >= 1)
                {
                    m = _mdaRecipientFK;
                    if (m == null)
                    {
                        m = _mdaRecipientFK = DTO.WsTsaRcMdaList_X("SELECT * FROM tbWsTsaRcMdaList WHERE EntryID = " + MdaRecipientFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                        m = null;
                }
                return m;
            }
        }

        /// <summary>
        /// This is static, so one procedure name is shared by every instance and every request in
        /// the process. Setting SysDataSP changes all later query text.
        /// </summary>
        private static string RB = "SVR_SYS_DATA_QUERY";
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public static string SysDataSP
        {
            set { RB = value; }
            // The getter is private, so only this class can read the name that callers set.
            private get { return RB; }
        }
        #endif

        /// <summary>
        /// Single quotes are doubled so the text can sit inside a SQL string literal. Example:
        /// O'Brien becomes O''Brien. A null value gives an empty string.
        /// </summary>
        private static string SqlLiteralText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// The user and session values are taken from the session, with "0" used when they are
        /// absent. Page numbers use the invariant culture so the digits never carry
        /// culture-specific formatting. The defaults are page 1 with 25 rows.
        /// </summary>
        #if REPEAT // built in WsTsaRcNotifications.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 'WsTsaRc',@Email='', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @SearchString='" + SqlLiteralText(search) + "', @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 'WsTsaRc',@Email='', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @SearchString='" + SqlLiteralText(search) + "' ,  @RowMove = 'first', @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 'WsTsaRc',@Email='', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @SearchString='" + SqlLiteralText(search) + "' ,  @RowMove = 'last', @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 'WsTsaRc',@Email='', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @SearchString='" + SqlLiteralText(search) + "' ,  @RowMove = 'previous', @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 'WsTsaRc',@Email='', @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @SearchString='" + SqlLiteralText(search) + "' ,  @RowMove = 'next', @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }
}
