/*
 * Represents one row of dbo.tbWsZbSendRequestUser and turns it into text in two ways: a parameter
 * string and command strings for a stored procedure. ToStringUrlParameters is the only builder of
 * the parameter string, and ToString, ToStringJson and ToStringUrl only rewrite its output with
 * Replace calls. Related rows are fetched on demand through DTO and kept in private fields, so
 * serializing with parents can trigger database reads. The static SysDataSP name is shared by
 * every instance and feeds the paging and row-navigation methods, which also read the current user
 * and session through MyCode.Utils.GetSessionValue.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;





using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    [Table("tbWsZbSendRequestUser", Schema = "dbo")]
    public partial class WsZbSendRequestUser
    {

        /// <summary>
        /// Caches for the lazily loaded parent rows below. Each stays null until its navigation
        /// property is first read with a key set. It also stays null if that lookup finds no row,
        /// so the next read queries again.
        /// </summary>
        private WsZbApi _WsZbApiWsZbApiFK;
        private CustomerBankAccount _CustomerBankAccountSenderFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;
        
        public WsZbSendRequestUser()
        {
        }

        /// <summary>
        /// Each of these names is decoded through A.OTWB.B on every read; nothing is cached.
        /// </summary>
        public string _ModelName
        {
            get { return A.OTWB.B(1023356); }
        }

        public string _TableName
        {
            get { return A.OTWB.B(1023395); }
        }

        /// <summary>
        /// Default procedure name behind SysDataSP, set once when the type is initialized and
        /// shared by all instances.
        /// </summary>
        private static string _sysDataSP = A.OTWB.B(1024176);

        public string _SelectSQL
        {
            get { return A.OTWB.B(1023438); }
        }

        #region Parameters for URL/JSON serializing

        public override string ToString()
        {
            // Builds the string without parents, then applies three Replace calls in order, each
            // on the previous result. The last call deletes every 6461 fragment, which is the
            // separator the builder writes after each value.
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to nesting parent rows, which may query the database once for each parent.
            // The first two replacements match ToString. Here the 6461 separators are kept and
            // three further fragment pairs are rewritten instead.
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Concatenates every column in a fixed order, opening with the 8419 fragment and
            // closing with 16224. An empty or null value writes a fixed placeholder fragment,
            // while a set value writes a label fragment, the value and a 6461 separator. Bools and
            // SysRowVersion are always written. For a parent key, an unset key writes nothing.
            // With withParents, the parent's own string is built recursively with the same flag
            // and wrapped in two fragments; without it, only the key is written. If the parent
            // lookup finds no row, the recursive call is made on null and throws.
            return A.OTWB.B(8419) +
        ((EntryID < 1) ? (A.OTWB.B(15109)) : (A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))) +
            ((WsZbApiFK < 1) ? ("") : ((withParents) ? (A.OTWB.B(1023548) + WsZbApiWsZbApiFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(1023519) + WsZbApiFK.ToString() + A.OTWB.B(6461)))) +
            ((string.IsNullOrEmpty(TransactionId)) ? (A.OTWB.B(979952)) : (A.OTWB.B(979915) + TransactionId + A.OTWB.B(6461))) +
            A.OTWB.B(1023577) +
            IsAsynch.ToString() +
            A.OTWB.B(6461) +
            ((string.IsNullOrEmpty(CompanyCode)) ? (A.OTWB.B(1023637)) : (A.OTWB.B(1023604) + CompanyCode + A.OTWB.B(6461))) +
            ((string.IsNullOrEmpty(UserID)) ? (A.OTWB.B(1023695)) : (A.OTWB.B(1023672) + UserID + A.OTWB.B(6461))) +
            ((string.IsNullOrEmpty(Password)) ? (A.OTWB.B(189495)) : (A.OTWB.B(189468) + Password + A.OTWB.B(6461))) +
            ((string.IsNullOrEmpty(BulkDebitReference)) ? (A.OTWB.B(1023767)) : (A.OTWB.B(1023720) + BulkDebitReference + A.OTWB.B(6461))) +
            A.OTWB.B(1023816) +
            IsUseSingleDebitMultiplecredit.ToString() +
            A.OTWB.B(6461) +
            ((string.IsNullOrEmpty(HashValue)) ? (A.OTWB.B(1008702)) : (A.OTWB.B(1008673) + HashValue + A.OTWB.B(6461))) +
            ((string.IsNullOrEmpty(ResponseDescription)) ? (A.OTWB.B(939646)) : (A.OTWB.B(939597) + ResponseDescription + A.OTWB.B(6461))) +
            ((string.IsNullOrEmpty(ResponseCode)) ? (A.OTWB.B(939560)) : (A.OTWB.B(939525) + ResponseCode + A.OTWB.B(6461))) +
            ((!TotalFailed.HasValue) ? (A.OTWB.B(1023920)) : (A.OTWB.B(1023887) + TotalFailed.ToString() + A.OTWB.B(6461))) +
            ((!TotalProcessed.HasValue) ? (A.OTWB.B(1023994)) : (A.OTWB.B(1023955) + TotalProcessed.ToString() + A.OTWB.B(6461))) +
            ((!TotalRecordReceived.HasValue) ? (A.OTWB.B(1024084)) : (A.OTWB.B(1024035) + TotalRecordReceived.ToString() + A.OTWB.B(6461))) +
            ((SenderFK < 1) ? ("") : ((withParents) ? (A.OTWB.B(188979) + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(188952) + SenderFK.ToString() + A.OTWB.B(6461)))) +
            ((!CreatedBy.HasValue) ? (A.OTWB.B(15897)) : (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) +
            ((!CreatedOn.HasValue) ? (A.OTWB.B(15957)) : (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) +
            ((!UpdatedBy.HasValue) ? (A.OTWB.B(16017)) : (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) +
            ((!UpdatedOn.HasValue) ? (A.OTWB.B(16077)) : (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) +
            A.OTWB.B(16108) +
            IsDeleted.ToString() +
            A.OTWB.B(16137) +
            SysRowVersion.ToString() +
            A.OTWB.B(6461) +
            ((string.IsNullOrEmpty(SysRef)) ? (A.OTWB.B(16199)) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) +
            ((!IcePaymentFK.HasValue) ? ("") : ((withParents) ? (A.OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(212665) + IcePaymentFK.ToString() + A.OTWB.B(6461)))) +
            ((!DateConfirmed.HasValue) ? (A.OTWB.B(189864)) : (A.OTWB.B(189827) + DateConfirmed.ToString() + A.OTWB.B(6461))) +
            ((!CustomerMandateFK.HasValue) ? ("") : ((withParents) ? (A.OTWB.B(224482) + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(224437) + CustomerMandateFK.ToString() + A.OTWB.B(6461)))) +
            ((!IppFundingAccountFK.HasValue) ? ("") : ((withParents) ? (A.OTWB.B(227202) + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(227153) + IppFundingAccountFK.ToString() + A.OTWB.B(6461)))) +
            A.OTWB.B(16224);
        }

        /// <summary>
        /// Removes the opening 8419 fragment, the closing 16224 fragment and all 6461 separators
        /// from the string built without parents. Replace is global, so matching text inside a
        /// value is removed as well.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Loads child rows that point back at this one. The filter is fragment 944, then EntryID,
        /// then sqlFilter exactly as given with nothing inserted between. For example, EntryID 42
        /// with an empty filter gives the fragment plus "42". With no await, the DTO call runs
        /// before the method returns, so the task is already complete.
        /// </summary>
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsZbSendRequestUserFKs(string sqlFilter = "")
        {
            return DTO.CustomerMandateApproval_X(A.OTWB.B(944) + EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// Uses the same filter shape as the method above, applied to WsZbSendRequestTrans rows.
        /// </summary>
        public virtual async Task<ICollection<WsZbSendRequestTrans>> WsZbSendRequestTransWsZbSendRequestUserFKs(string sqlFilter = "")
        {
            return DTO.WsZbSendRequestTrans_X(A.OTWB.B(944) + EntryID.ToString() + sqlFilter);
        }

        [ForeignKey("WsZbApiFK")]
        [InverseProperty("WsZbSendRequestUserWsZbApiFKs")]
        public virtual WsZbApi WsZbApiWsZbApiFK
        {
            get
            {
                // A key below 1 means no parent: the getter returns null without touching the
                // cache or the database, for example when WsZbApiFK is 0.
                if (WsZbApiFK >= 1)
                {
                    if (_WsZbApiWsZbApiFK == null)
                    {
                        // FirstOrDefault keeps only the first match; an empty result leaves the
                        // cache null.
                        _WsZbApiWsZbApiFK = DTO.WsZbApi_X(A.OTWB.B(1024135) + WsZbApiFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                // Later reads return the cached entity without a query, even if WsZbApiFK has
                // changed since the entity was loaded.
                return _WsZbApiWsZbApiFK;
            }
        }

        [ForeignKey("SenderFK")]
        [InverseProperty("WsZbSendRequestUserSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // Same pattern as WsZbApiWsZbApiFK, keyed on SenderFK and using the 22075 filter
                // fragment.
                if (SenderFK >= 1)
                {
                    if (_CustomerBankAccountSenderFK == null)
                    {
                        _CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + SenderFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                return _CustomerBankAccountSenderFK;
            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("WsZbSendRequestUserIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // For this nullable key only null counts as unset, so a value of 0 still issues a
                // query, unlike the int keys above that must be at least 1.
                if (IcePaymentFK!=null)
                {
                    if (_IcePaymentIcePaymentFK == null)
                    {
                        _IcePaymentIcePaymentFK = DTO.IcePayment_X(A.OTWB.B(190235) + IcePaymentFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                return _IcePaymentIcePaymentFK;
            }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsZbSendRequestUserCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // Same null-only check as IcePaymentIcePaymentFK, so a key of 0 is still looked
                // up.
                if (CustomerMandateFK!=null)
                {
                    if (_CustomerMandateCustomerMandateFK == null)
                    {
                        _CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X(A.OTWB.B(224611) + CustomerMandateFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                return _CustomerMandateCustomerMandateFK;
            }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsZbSendRequestUserIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                // Same null-only check; the loaded row is cached until the object is discarded.
                if (IppFundingAccountFK !=null)
                {
                    if (_IppFundingAccountIppFundingAccountFK == null)
                    {
                        _IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X(A.OTWB.B(228003) + IppFundingAccountFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    return null;
                }
                return _IppFundingAccountIppFundingAccountFK;
            }
        }
        #endregion

        #region Call Database Stored Procedures SysDataSP (with config)

        /// <summary>
        /// The getter is private and the setter public, so outside code can only replace the
        /// procedure name. A change affects every later ALL and Row call in the process.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns command text only; nothing is executed here. The parts, in order, are
            // fragment 5722, the procedure name, the session's user entry id, the session id, the
            // search value passed through valNull, and then the page number and size. Both numbers
            // use the invariant culture so the text is the same under any locale; for example,
            // pageNo 2 and pageSize 25 give "2" and "25".
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL. The four navigation methods differ only in the fragment written
            // before id.
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string BulkDebitReference { get; set; }
        public string CompanyCode { get; set; }
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Dates are written with the current culture's DateTime.ToString, so their text varies by
        /// locale.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        /// <summary>
        /// Values below 1 count as unset, and the parameter string writes the 15109 placeholder
        /// instead of the id.
        /// </summary>
        public int EntryID { get; set; }
        public string HashValue { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsAsynch { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsUseSingleDebitMultiplecredit { get; set; }
        public string Password { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        /// <summary>
        /// Non-nullable key; a value below 1 makes both the getter and the parameter string skip
        /// the sender.
        /// </summary>
        public int SenderFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written to the parameter string, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// A null total writes a placeholder fragment. A set total uses the current culture's
        /// decimal.ToString, so the decimal separator may differ by locale.
        /// </summary>
        public decimal? TotalFailed { get; set; }
        public decimal? TotalProcessed { get; set; }
        public decimal? TotalRecordReceived { get; set; }
        public string TransactionId { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// Required parent key; values below 1 count as unset in both the getter and the parameter
        /// string.
        /// </summary>
        public int WsZbApiFK { get; set; }
    }

}
