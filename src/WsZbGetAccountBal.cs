/*
 * Represents one row of tbWsZbGetAccountBal: an account and customer, credentials, a request date,
 * a response code and description, and debit and credit current and available balances. Four
 * read-only navigation properties turn the row's foreign keys into parent objects. Each runs a
 * SELECT through DTO the first time it is read and caches the result in a private field.
 * ToStringUrlParameters is the single serializer; ToString, ToStringJson and ToStringUrl each
 * rewrite its query-string text with string replacements. Static methods build SELECT text against
 * the source named in the shared sysDataSP field, passing the session user and session IDs, a
 * search value and paging or row-position arguments.
 */
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #region << WsZbGetAccountBal >> -----------------------------------------------
    [Table("tbWsZbGetAccountBal", Schema = "dbo")] public partial class WsZbGetAccountBal
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int m_EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int m_WsZbApiFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_BatchId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_AccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_CustomerID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_Username;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_Password;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime m_RequestDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int m_SenderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_ResponseDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? m_DrCurrentBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? m_CrCurrentBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? m_CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? m_CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? m_UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? m_UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool m_IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long m_SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? m_DrAvailableBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? m_CrAvailableBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? m_DateConfirmed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? m_CustomerMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? m_IppFundingAccountFK;



        /// <summary>
        /// The attributes tie this property to WsZbApiFK and to the WsZbGetAccountBalWsZbApiFKs
        /// collection on WsZbApi for Entity Framework mapping, while the getter below fetches the
        /// parent itself through DTO.
        /// </summary>
        [InverseProperty("WsZbGetAccountBalWsZbApiFKs")]
        [ForeignKey("WsZbApiFK")]
        public virtual WsZbApi WsZbApiWsZbApiFK
        {
            get
            {
                // A key of zero or below counts as no parent, so null comes back without a query.
                // Changing WsZbApiFK later does not clear m_WsZbApiWsZbApiFK, so an object loaded
                // for an earlier key is still returned.
                if (WsZbApiFK < 1) return null;

                // The query runs only while the cache is null, so repeated reads cost one database
                // round trip. Only the first row of the result is kept.
                if (m_WsZbApiWsZbApiFK == null)
                {
                    // The key is an int and at least 1 here, so it is written as plain digits. For
                    // example, WsZbApiFK 7 gives "... WHERE EntryID = 7".
                    var list = DTO.WsZbApi_X("SELECT * FROM tbWsZbApi WHERE EntryID = " + WsZbApiFK.ToString());
                    var rowCurr = list[0];
                    m_WsZbApiWsZbApiFK = rowCurr;
                }
                return m_WsZbApiWsZbApiFK;
            }
        }
        /// <summary>
        /// Cache for the parent above. It stays null until the first read with a positive key.
        /// </summary>
        private WsZbApi m_WsZbApiWsZbApiFK;


        [InverseProperty("WsZbGetAccountBalSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // Same pattern as WsZbApiWsZbApiFK, keyed on SenderFK against
                // tbCustomerBankAccount. A SenderFK below 1 gives null.
                if (SenderFK < 1) return null;

                if (m_CustomerBankAccountSenderFK == null)
                {
                    var list = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + SenderFK.ToString());
                    var rowCurr = list[0];
                    m_CustomerBankAccountSenderFK = rowCurr;
                }
                return m_CustomerBankAccountSenderFK;
            }
        }
        private CustomerBankAccount m_CustomerBankAccountSenderFK;


        [InverseProperty("WsZbGetAccountBalCustomerMandateFKs")]
        [ForeignKey("CustomerMandateFK")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // Unlike the two int keys, this nullable key is tested only for HasValue, so a
                // stored 0 or negative value still runs the query.
                if (!CustomerMandateFK.HasValue) return null;

                if (m_CustomerMandateCustomerMandateFK == null)
                {
                    var list = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString());
                    var rowCurr = list[0];
                    m_CustomerMandateCustomerMandateFK = rowCurr;
                }
                return m_CustomerMandateCustomerMandateFK;
            }
        }
        private CustomerMandate m_CustomerMandateCustomerMandateFK;


        [InverseProperty("WsZbGetAccountBalIppFundingAccountFKs")]
        [ForeignKey("IppFundingAccountFK")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                // Same nullable-key pattern as CustomerMandateCustomerMandateFK, here against
                // tbIppFundingAccount.
                if (!IppFundingAccountFK.HasValue) return null;

                if (m_IppFundingAccountIppFundingAccountFK == null)
                {
                    var list = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString());
                    var rowCurr = list[0];
                    m_IppFundingAccountIppFundingAccountFK = rowCurr;
                }
                return m_IppFundingAccountIppFundingAccountFK;
            }
        }
        private IppFundingAccount m_IppFundingAccountIppFundingAccountFK;


        /// <summary>
        /// Uses the flat form, with withParents false. Trace: "?&amp;ID=5&amp;RequestDate=..." has
        /// no "&amp;&amp;" to collapse, and only the "?" is removed, leaving
        /// "&amp;ID=5&amp;RequestDate=...", so the result starts with an ampersand.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                       .Replace("[]=[]", "")
                       .Replace("&&", "&")
                       .Replace("?", "");
        }

        /// <summary>
        /// Defaults to withParents true, so each set foreign key is expanded into its parent's own
        /// text, which triggers the lazy loads above. Trace for "?&amp;ID=5&amp;IsDeleted=False":
        /// quotes are escaped first, then "=" becomes :" and "&amp;" becomes ",. The result is
        /// ?",ID:"5",IsDeleted:"False, with no braces and the leading "?" kept. Any = or &amp;
        /// inside a value is rewritten the same way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                       .Replace("[]=[]", "")
                       .Replace("&&", "&")
                       .Replace("\"", "\\\"")
                       .Replace("=", ":\"")
                       .Replace("&", "\",");
        }

        /// <summary>
        /// Builds ?&amp;Name=value pairs in column order and skips a field when it is empty: int
        /// keys below 1, null or empty strings, and nullable values without HasValue. RequestDate,
        /// IsDeleted and SysRowVersion are always written. A set Password is written as six
        /// asterisks, never its value. Values are formatted with the current culture and are not
        /// escaped.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each key is replaced by the parent's
            // ToStringUrlParameters(true). That text carries its own "?" and & pairs and recurses
            // into that parent's own parents.
            return "?" +
            (this.EntryID < 1 ? "" : "&ID=" + this.EntryID.ToString()) +
            (this.WsZbApiFK < 1
             ? ""
             : withParents
               ? "&WsZbApiFK=" + this.WsZbApiWsZbApiFK.ToStringUrlParameters(withParents)
               : "&WsZbApiFK=" + this.WsZbApiFK.ToString()) +
            (string.IsNullOrEmpty(this.BatchId) ? "" : "&BatchId=" + this.BatchId) +
            (string.IsNullOrEmpty(this.AccountNumber) ? "" : "&AccountNumber=" + this.AccountNumber) +
            (string.IsNullOrEmpty(this.CustomerID) ? "" : "&CustomerID=" + this.CustomerID) +
            (string.IsNullOrEmpty(this.Username) ? "" : "&Username=" + this.Username) +
            (string.IsNullOrEmpty(this.Password) ? "" : "&Password=******") +
            "&RequestDate=" + this.RequestDate.ToString() +
            (this.SenderFK < 1
             ? ""
             : withParents
               ? "&SenderFK=" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents)
               : "&SenderFK=" + this.SenderFK.ToString()) +
            (string.IsNullOrEmpty(this.ResponseCode) ? "" : "&ResponseCode=" + this.ResponseCode) +
            (string.IsNullOrEmpty(this.ResponseDescription) ? "" : "&ResponseDescription=" + this.ResponseDescription) +
            (!this.DrCurrentBalance.HasValue ? "" : "&DrCurrentBalance=" + this.DrCurrentBalance.ToString()) +
            (!this.CrCurrentBalance.HasValue ? "" : "&CrCurrentBalance=" + this.CrCurrentBalance.ToString()) +
            (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) +
            (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) +
            (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) +
            (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) +
            "&IsDeleted=" + this.IsDeleted.ToString() +
            "&SysRowVersion=" + this.SysRowVersion.ToString() +
            (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef) +
            (!this.DrAvailableBalance.HasValue ? "" : "&DrAvailableBalance=" + this.DrAvailableBalance.ToString()) +
            (!this.CrAvailableBalance.HasValue ? "" : "&CrAvailableBalance=" + this.CrAvailableBalance.ToString()) +
            (!this.DateConfirmed.HasValue ? "" : "&DateConfirmed=" + this.DateConfirmed.ToString()) +
            (!this.CustomerMandateFK.HasValue
             ? ""
             : withParents
               ? "&CustomerMandateFK=" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents)
               : "&CustomerMandateFK=" + this.CustomerMandateFK.ToString()) +
            (!this.IppFundingAccountFK.HasValue
             ? ""
             : withParents
               ? "&IppFundingAccountFK=" + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents)
               : "&IppFundingAccountFK=" + this.IppFundingAccountFK.ToString()) +
            "";
        }

        public string ToStringUrl()
        {
            // Every '&' is removed here, so the fields run together with no separator, as in
            // "ID=5RequestDate=...".
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Shared by every instance and thread: assigning SysDataSP changes the source named in all
        /// later text built by ALL and the Row methods. The setter is public and the getter
        /// private, so outside code can change the value but not read it back.
        /// </summary>
        private static string sysDataSP = "[p.WsZbGetAccountBal_2]";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public string _ModelName { get { return "WsZbGetAccountBal"; } }

        public string _TableName { get { return "tbWsZbGetAccountBal"; } }

        /// <summary>
        /// Reads the table directly, while the static builders go through sysDataSP instead.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsZbGetAccountBal] "; } }

        /// <summary>
        /// Only produces text; nothing runs here. With pageNo 2 and pageSize 25 the text ends in
        /// ,2,25), after the quoted user and session IDs and whatever Utils.valNull makes of
        /// search. The verbatim literal puts a line break and tabs inside the SQL, which the server
        /// reads as whitespace. Invariant culture keeps the numbers' format the same whatever the
        /// thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + sysDataSP +
                   "('" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "' , " + Utils.valNull(search) + @"
			       " + "," + pageNo.ToString(CultureInfo.InvariantCulture) +
                   "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Asks for one row with 1,1, then passes 0 and id, so five arguments follow search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + sysDataSP +
                   "('" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "' , " + Utils.valNull(search) + @" 
				,1,1,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }





        /// <summary>
        /// Passes 1,1,0,0 and then id, so id sits one position later than in RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + sysDataSP +
                   "('" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "' , " + Utils.valNull(search) + @" 
				,1,1,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }





        /// <summary>
        /// The arguments after search match RowFirst's: 1,1,0 and id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + sysDataSP +
                   "('" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "' , " + Utils.valNull(search) + @" 
				,1,1,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }





        /// <summary>
        /// The arguments after search match RowLast's: 1,1,0,0 and id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + sysDataSP +
                   "('" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   "','" + Utils.GetSessionValue(Sessions.SessionID) +
                   "' , " + Utils.valNull(search) + @" 
				,1,1,0,0," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get; set; }
        public string BatchId { get; set; }
        public decimal? CrAvailableBalance { get; set; }
        public decimal? CrCurrentBalance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CustomerID { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public decimal? DrAvailableBalance { get; set; }
        public decimal? DrCurrentBalance { get; set; }
        /// <summary>
        /// An EntryID below 1 makes ToStringUrlParameters leave out the ID pair.
        /// </summary>
        public int EntryID { get; set; }
        public int? IppFundingAccountFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The serializers above print only asterisks for this value whenever it is set.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, and ToStringUrlParameters still
        /// writes it.
        /// </summary>
        public DateTime RequestDate { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        /// <summary>
        /// Values below 1 make CustomerBankAccountSenderFK return null and drop SenderFK from the
        /// serialized text.
        /// </summary>
        public int SenderFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// Values below 1 make WsZbApiWsZbApiFK return null and drop WsZbApiFK from the serialized
        /// text.
        /// </summary>
        public int WsZbApiFK { get; set; }
    }
    #endregion
}
