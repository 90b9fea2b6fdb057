/*
 * Maps one row of the tbWsBrarerexAccountStmtTrans table, renders that row as text in several
 * related formats, and builds SQL exec strings for the matching search procedure.
 * ToStringUrlParameters produces the base text, and ToString, ToStringJson and ToStringUrl each
 * derive from it by string replacement. The two parent properties run a DTO query on first use and
 * keep the result in private fields. The static row and paging methods only return command text;
 * running it is left to the caller, and every command carries the session's user and session IDs.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
    // Metadata
    [Table("tbWsBrarerexAccountStmtTrans", Schema = "dbo")]
    public class WsBrarerexAccountStmtTrans
    {
        #region Model

        /// <summary>
        /// A value below 1 is treated as an unsaved row: ToStringUrlParameters writes EntryID=0
        /// instead of a quoted value.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean there is no parent: the navigation getter returns null and the
        /// parameter text omits the field.
        /// </summary>
        public int WsBrarerexAccountStmtFK { get; set; }
        public DateTime TransDate { get; set; }
        public DateTime ValueDate { get; set; }
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public decimal? DrBalance { get; set; }
        public decimal? CrBalance { get; set; }
        public string Remarks { get; set; }
        public string Reference { get; set; }
        public string TransPartyBankSortcode { get; set; }
        public string TransPartyBankAccountNumber { get; set; }
        public string TransPartyEmailCsv { get; set; }
        public string TransPartyPhoneCsv { get; set; }
        public string BankUniqueID { get; set; }
        public int? TransPartyBankAccountFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? ServiceTypeId { get; set; }
        public string AccountNumber { get; set; }

        /// <summary>
        /// Filled on first access by the parent getters and reused after that; nothing in this
        /// class clears them.
        /// </summary>
        private WsBrarerexAccountStmt _wsBrarerexAccountStmt;
        private CustomerBankAccount _customerBankAccount;

        public string _ModelName { get { return "WsBrarerexAccountStmtTrans"; } }
        public string _TableName { get { return "tbWsBrarerexAccountStmtTrans"; } }
        /// <summary>
        /// Selects from a view rather than from the table named by _TableName.
        /// </summary>
        public string _SelectSQL { get { return "select * from WsBrarerexAccountStmtTrans_View "; } }

        /// <summary>
        /// Static, so one value is shared by every instance; the private getter means only this
        /// class reads it, as the prefix before "..spSearch".
        /// </summary>
        public static string SysDataSP { private get; set; } = "tbWsBrarerexAccountStmtTransSearch";

        public override string ToString()
        {
            // Uses the default withParents=false, so foreign keys stay as plain values.
            // "?EntryID='5'&Debit=NULL;" becomes "EntryID=5, Debit=NULL;", and the trailing
            // semicolon is kept.
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents=true. The first ", " pass turns "&" into ", ", "=" then
            // becomes ": ", and the later ", " to "," pass collapses those separators. Quotes are
            // escaped, so "EntryID='5'&Debit=NULL" ends as "EntryID: \'5\',Debit: NULL".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace(", ", ",").Replace("'", @"\'");
        }

        /// <summary>
        /// Builds "?name=value" pairs joined by "&amp;" and ends with ";". Set values are wrapped
        /// in single quotes, null or empty values become an unquoted NULL, and IsDeleted, TransDate
        /// and ValueDate are always emitted.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, each loaded parent's own parameter string is nested inside
            // braces, recursing with the same flag. If the parent query returns no row, the nested
            // call has nothing to act on.
            return "?" + (EntryID < 1 ? "EntryID=0" : "EntryID='" + EntryID + "'")
                 + (""
                    + (WsBrarerexAccountStmtFK < 1 ? "" : withParents ? "&WsBrarerexAccountStmtFK={" + WsBrarerexAccountStmtWsBrarerexAccountStmtFK.ToStringUrlParameters(withParents) + "}" : "&WsBrarerexAccountStmtFK='" + WsBrarerexAccountStmtFK + "'")
                    + "&TransDate='" + TransDate + "'"
                    + "&ValueDate='" + ValueDate + "'"
                    + (!Debit.HasValue ? "&Debit=NULL" : "&Debit='" + Debit + "'")
                    + (!Credit.HasValue ? "&Credit=NULL" : "&Credit='" + Credit + "'")
                    + (!DrBalance.HasValue ? "&DrBalance=NULL" : "&DrBalance='" + DrBalance + "'")
                    + (!CrBalance.HasValue ? "&CrBalance=NULL" : "&CrBalance='" + CrBalance + "'")
                    + (string.IsNullOrEmpty(Remarks) ? "&Remarks=NULL" : "&Remarks='" + Remarks + "'")
                    + (string.IsNullOrEmpty(Reference) ? "&Reference=NULL" : "&Reference='" + Reference + "'")

                    + (string.IsNullOrEmpty(TransPartyBankSortcode) ? "&TransPartyBankSortcode=NULL" : "&TransPartyBankSortcode='" + TransPartyBankSortcode + "'")
                    + (string.IsNullOrEmpty(TransPartyBankAccountNumber) ? "&TransPartyBankAccountNumber=NULL" : "&TransPartyBankAccountNumber='" + TransPartyBankAccountNumber + "'")
                    + (string.IsNullOrEmpty(TransPartyEmailCsv) ? "&TransPartyEmailCsv=NULL" : "&TransPartyEmailCsv='" + TransPartyEmailCsv + "'")
                    + (string.IsNullOrEmpty(TransPartyPhoneCsv) ? "&TransPartyPhoneCsv=NULL" : "&TransPartyPhoneCsv='" + TransPartyPhoneCsv + "'")
                    + (string.IsNullOrEmpty(BankUniqueID) ? "&BankUniqueID=NULL" : "&BankUniqueID='" + BankUniqueID + "'")
                    + (!TransPartyBankAccountFK.HasValue ? "" : withParents ? "&TransPartyBankAccountFK={" + CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + "}" : "&TransPartyBankAccountFK='" + TransPartyBankAccountFK + "'")
                    + (!CreatedBy.HasValue ? "&CreatedBy=NULL" : "&CreatedBy='" + CreatedBy + "'")
                    + (!CreatedOn.HasValue ? "&CreatedOn=NULL" : "&CreatedOn='" + CreatedOn + "'")
                    + (!UpdatedBy.HasValue ? "&UpdatedBy=NULL" : "&UpdatedBy='" + UpdatedBy + "'")
                    + (!UpdatedOn.HasValue ? "&UpdatedOn=NULL" : "&UpdatedOn='" + UpdatedOn + "'")
                    + "&IsDeleted='" + IsDeleted
                    + "'&SysRowVersion='" + SysRowVersion + "'"
                    + (string.IsNullOrEmpty(SysRef) ? "&SysRef=NULL" : "&SysRef='" + SysRef + "'")
                    + ";"
                 );
        }

        /// <summary>
        /// Keeps the "&amp;" separators and removes "?", ";" and quotes, giving for example
        /// "EntryID=5&amp;Debit=NULL".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(";", "").Replace("'", "");
        }

        #endregion Model

        #region Parents

        /// <summary>
        /// The attributes tie this navigation to the WsBrarerexAccountStmtFK column for Entity
        /// Framework mapping; the getter itself loads the parent through DTO.
        /// </summary>
        [InverseProperty("WsBrarerexAccountStmtTransWsBrarerexAccountStmtFKs")]
        [ForeignKey("WsBrarerexAccountStmtFK")]
        public virtual WsBrarerexAccountStmt WsBrarerexAccountStmtWsBrarerexAccountStmtFK
        {
            get
            {
                // Returns before any query when the key is below 1, so unsaved links cost nothing.
                if (WsBrarerexAccountStmtFK < 1) return null;
                // Takes the first row or null. A null result leaves the cache empty, so the next
                // access queries again.
                return _wsBrarerexAccountStmt ?? (_wsBrarerexAccountStmt = DTO.WsBrarerexAccountStmt_X("SELECT * FROM tbWsBrarerexAccountStmt WHERE EntryID = " + WsBrarerexAccountStmtFK).FirstOrDefault());
            }
        }

        [InverseProperty("WsBrarerexAccountStmtTransTransPartyBankAccountFKs")]
        [ForeignKey("TransPartyBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                // The key is nullable, so only a missing value skips the query; a zero key still
                // runs the SELECT.
                if (!TransPartyBankAccountFK.HasValue) return null;
                return _customerBankAccount ?? (_customerBankAccount = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + TransPartyBankAccountFK).FirstOrDefault());
            }
        }

        #endregion Parents

        #region TableRowAPIs

        // Returns full data for row selected by ID
        public static string RowFirst(int id, string search = "")
        {
            // The id is formatted with the invariant culture so that no group separators or local
            // digits reach the SQL. @UserID is sent unquoted, while @SessionID is quoted unless it
            // is NULL.
            return " exec " + SysDataSP + "..spSearch " + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        // Returns full data for last row
        public static string RowLast(int id, string search = "")
        {
            // Sends the id as @EntryID_2, producing exactly the same text as RowPrevious for the
            // same arguments.
            return " exec " + SysDataSP + "..spSearch " + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        // Returns full data for previous row to given id
        public static string RowPrevious(int id, string search = "")
        {
            return " exec " + SysDataSP + "..spSearch " + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        // Returns full data for next row to given id
        public static string RowNext(int id, string search = "")
        {
            // Sends the id as @EntryID_1, producing exactly the same text as RowFirst for the same
            // arguments.
            return " exec " + SysDataSP + "..spSearch " + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        // Returns full data for all rows with optional search and paging criterias
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends no EntryID bounds, only the search text and paging values, which default to
            // page 1 with 25 rows per page.
            return       " exec " + SysDataSP + "..spSearch " + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion TableRowAPIs
    }
}
