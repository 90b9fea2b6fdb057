/*
 * Maps one row of tbWsRmtSinglePaymentReqHdr to an object and builds the text forms and SQL
 * strings used to read it. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringJson and ToStringUrl each rewrite its output by character replacement, so a change to
 * its format affects all three. Parent rows are fetched lazily through DTO lookups keyed by the
 * foreign key fields and cached in private fields, while child rows are queried again on every
 * call. The static ALL and Row methods only return EXEC text for the shared procedure named by
 * SysDataSP, and running it is left to the caller.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    // tbWsRmtSinglePaymentReqHdr
    [Table("tbWsRmtSinglePaymentReqHdr", Schema = "dbo")]
    public partial class WsRmtSinglePaymentReqHdr
    {
        public WsRmtSinglePaymentReqHdr()
        {
        }

        public int EntryID { get; set; }
        public int WsRmtGatewayFunctionsFK { get; set; }
        public string REQUEST_ID { get; set; }
        public string MERCHANT_ID { get; set; }
        public string REQUEST_TS { get; set; }
        public string REQUEST_HASH { get; set; }
        public string SenderName { get; set; }
        public string SenderId { get; set; }
        public int SenderFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? IcePaymentFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public int? CustomerMandateFK { get; set; }
        public int? IppFundingAccountFK { get; set; }

        /// <summary>
        /// Backing caches for the lazy parent properties below; each stays null until its property
        /// is first read and finds a row.
        /// </summary>
        private WsRmtGatewayFunctions _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK;
        private CustomerBankAccount _CustomerBankAccountSenderFK;
        private IcePayment _IcePaymentIcePaymentFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

        public string _ModelName { get => "WsRmtSinglePaymentReqHdr"; }
        public string _TableName { get => "tbWsRmtSinglePaymentReqHdr"; }
        /// <summary>
        /// Lists the columns in the same order as the properties above, so a new column needs
        /// adding both here and as a property.
        /// </summary>
        public string _SelectSQL { get => @"SELECT [EntryID],[WsRmtGatewayFunctionsFK],[REQUEST_ID],[MERCHANT_ID],[REQUEST_TS],[REQUEST_HASH],[SenderName],[SenderId],[SenderFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[IcePaymentFK],[DateConfirmed],[CustomerMandateFK],[IppFundingAccountFK] FROM [dbo].[tbWsRmtSinglePaymentReqHdr]"; }

        // override
        public override string ToString()
        {
            // Strips the leading '?' and all quotes and puts each field on its own line; for
            // example EntryID 5 gives "EntryID=5" then a CRLF then the next field, and the closing
            // ';' is kept.
            return ToStringUrlParameters(false).Replace("?","").Replace("&","\r\n").Replace("'","");
        }
        public string ToStringJson(bool withParents=true)
        {
            // Rewrites the URL form into JSON by replacement: "?EntryID='5'&REQUEST_ID='R1';"
            // becomes {"EntryID":"5","REQUEST_ID":"R1"}. A nested parent "={...}" becomes ":{...}"
            // because its inner '?' turns into an opening quote. The replacements act on the whole
            // string, so the same characters inside field values are rewritten as well.
            return "{" + ToStringUrlParameters(withParents).Replace("?", "\"").Replace("&", ",\"").Replace("='", "\":'").Replace("={", "\":{").Replace("'", "\"").Replace(";", "") + "}";
        }
        public string ToStringUrlParameters(bool withParents=false)
        {
            // Every field gets a quoted value, empty when unset, except the foreign keys: an int
            // key below 1 or a null nullable key leaves the field out entirely. With withParents,
            // a set key is replaced by the parent's own parameter string in braces, which recurses
            // through that parent's parents. Dates use DateTime.ToString with the current culture,
            // IsDeleted prints as True or False, and the string always ends in ';'.
            return ""
                 + "?" + (EntryID >= 1 ? "EntryID='" + EntryID.ToString() + "'" : "EntryID=''")
                 + (WsRmtGatewayFunctionsFK < 1 ? "" : withParents ? "&WsRmtGatewayFunctionsFK={" + WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK.ToStringUrlParameters(withParents) + "}" : "&WsRmtGatewayFunctionsFK='" + WsRmtGatewayFunctionsFK.ToString() + "'")
                 + (string.IsNullOrEmpty(REQUEST_ID) ? "&REQUEST_ID=''" : "&REQUEST_ID='" + REQUEST_ID + "'")
                 + (string.IsNullOrEmpty(MERCHANT_ID) ? "&MERCHANT_ID=''" : "&MERCHANT_ID='" + MERCHANT_ID + "'")
                 + (string.IsNullOrEmpty(REQUEST_TS) ? "&REQUEST_TS=''" : "&REQUEST_TS='" + REQUEST_TS + "'")
                 + (string.IsNullOrEmpty(REQUEST_HASH) ? "&REQUEST_HASH=''" : "&REQUEST_HASH='" + REQUEST_HASH + "'")
                 + (string.IsNullOrEmpty(SenderName) ? "&SenderName=''" : "&SenderName='" + SenderName + "'")
                 + (string.IsNullOrEmpty(SenderId) ? "&SenderId=''" : "&SenderId='" + SenderId + "'")
                 + (SenderFK < 1 ? "" : withParents ? "&SenderFK={" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "}" : "&SenderFK='" + SenderFK.ToString() + "'")
                 + (!CreatedBy.HasValue ? "&CreatedBy=''" : "&CreatedBy='" + CreatedBy.ToString() + "'")
                 + (!CreatedOn.HasValue ? "&CreatedOn=''" : "&CreatedOn='" + CreatedOn.ToString() + "'")
                 + (!UpdatedBy.HasValue ? "&UpdatedBy=''" : "&UpdatedBy='" + UpdatedBy.ToString() + "'")
                 + (!UpdatedOn.HasValue ? "&UpdatedOn=''" : "&UpdatedOn='" + UpdatedOn.ToString() + "'")
                 + "&IsDeleted='" + IsDeleted.ToString()
                 + "'&SysRowVersion='" + SysRowVersion.ToString() + "'"
                 + (string.IsNullOrEmpty(SysRef) ? "&SysRef=''" : "&SysRef='" + SysRef + "'")
                 + (!IcePaymentFK.HasValue ? "" : withParents ? "&IcePaymentFK={" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "}" : "&IcePaymentFK='" + IcePaymentFK.ToString() + "'")
                 + (!DateConfirmed.HasValue ? "&DateConfirmed=''" : "&DateConfirmed='" + DateConfirmed.ToString() + "'")
                 + (!CustomerMandateFK.HasValue ? "" : withParents ? "&CustomerMandateFK={" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "}" : "&CustomerMandateFK='" + CustomerMandateFK.ToString() + "'")
                 + (!IppFundingAccountFK.HasValue ? "" : withParents ? "&IppFundingAccountFK={" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "}" : "&IppFundingAccountFK='" + IppFundingAccountFK.ToString() + "'")
                 + ";"
                 ;
        }

        public string ToStringUrl()
        {
            // Removes '?', ';' and quotes but keeps '&', giving
            // "EntryID=5&WsRmtGatewayFunctionsFK=3&..." with no parent nesting.
            return ToStringUrlParameters(false).Replace("?","").Replace(";","").Replace("'","");
        }

        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsRmtSinglePaymentReqHdrFKs(string sqlFilter="")
        {
            // Runs a new query on each call, with no caching; a non-empty sqlFilter is added as "
            // AND (filter)", so with EntryID 7 and filter "x=1" the WHERE clause reads
            // WsRmtSinglePaymentReqHdrFK=7 AND (x=1).
            return await DTO.CustomerMandateApproval("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE WsRmtSinglePaymentReqHdrFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }
        public virtual async Task<ICollection<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqInWsRmtSinglePaymentReqHdrFKs(string sqlFilter="")
        {
            // Same pattern as the mandate approvals: the rows are keyed on this EntryID and an
            // optional filter is ANDed in parentheses.
            return await DTO.WsRmtSinglePaymentReqIn("SELECT * FROM [dbo].[tbWsRmtSinglePaymentReqIn] WHERE WsRmtSinglePaymentReqHdrFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }
        public virtual async Task<ICollection<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOutWsRmtSinglePaymentReqHdrFKs(string sqlFilter="")
        {
            // Same pattern again, for the outbound rows that belong to this header.
            return await DTO.WsRmtSinglePaymentReqOut("SELECT * FROM [dbo].[tbWsRmtSinglePaymentReqOut] WHERE WsRmtSinglePaymentReqHdrFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        [ForeignKey("WsRmtGatewayFunctionsFK"), InverseProperty("WsRmtSinglePaymentReqHdrWsRmtGatewayFunctionsFKs")]
        public virtual WsRmtGatewayFunctions WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK
        {
            get
            {
                // A key below 1 returns null without querying. Otherwise the first row found is
                // cached; when no row matches, FirstOrDefault gives null, the cache stays empty
                // and the next read queries again.
                return WsRmtGatewayFunctionsFK < 1 ? null : _WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK ?? (_WsRmtGatewayFunctionsWsRmtGatewayFunctionsFK = DTO.WsRmtGatewayFunctions_X("SELECT * FROM tbWsRmtGatewayFunctions WHERE EntryID=" + WsRmtGatewayFunctionsFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("SenderFK"), InverseProperty("WsRmtSinglePaymentReqHdrSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // The sender is a customer bank account row, loaded and cached by the same rule as
                // the gateway function.
                return SenderFK < 1 ? null : _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("IcePaymentFK"), InverseProperty("WsRmtSinglePaymentReqHdrIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Uses HasValue rather than a below-1 test, so any non-null key, even 0, triggers
                // a lookup.
                return !IcePaymentFK.HasValue ? null : _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("CustomerMandateFK"), InverseProperty("WsRmtSinglePaymentReqHdrCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // Uses the same nullable-key rule as the payment lookup, caching only a row that
                // was actually found.
                return !CustomerMandateFK.HasValue ? null : _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("IppFundingAccountFK"), InverseProperty("WsRmtSinglePaymentReqHdrIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                // Uses the same nullable-key rule, querying the bracketed table name.
                return !IppFundingAccountFK.HasValue ? null : _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and every ALL or Row call in
        /// the process, starting from Conf.SearchDataSp.
        /// </summary>
        static string _SysDataSP = Conf.SearchDataSp;
        /// <summary>
        /// The getter is private, so outside code can change the procedure name but cannot read it
        /// back; a set takes effect for all later calls.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            // The user number and session ID are read from the current session when the string is
            // built, and the page values are formatted with the invariant culture, so pageNo 2 and
            // pageSize 25 appear as '2' and '25' whatever the culture.
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtSinglePaymentReqHdr', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                 + @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @pageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"', @pageSize='" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                 ;
        }
        public static string RowFirst(int id, string search = "")
        {
            // Passes the id as @parent_id alongside the same user, session and search values,
            // leaving paging to the procedure's defaults.
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtSinglePaymentReqHdr', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                 + @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @parent_id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                 ;
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtSinglePaymentReqHdr', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                 + @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @child_id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                 ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Passes the id as @id rather than @parent_id or @child_id; what the procedure does
            // with each parameter is decided on the database side.
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtSinglePaymentReqHdr', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                 + @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                 ;
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @mode='read', @model='WsRmtSinglePaymentReqHdr', @userNo='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @sessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                 + @", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @child_id='" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                 ;
        }

    }
}
#pragma warning restore 1591
