/*
 * Represents one row of tbBankAccountSignatory and turns it into text and SQL.
 * ToStringUrlParameters is the single builder of the name=value text, and ToString, ToStringJson
 * and ToStringUrl only post-process its output. Parent rows are read on demand through DTO queries
 * and cached per instance, while child rows are queried on every call. The static methods build
 * calls to the procedure named in the shared SysDataSP, passing the current session's user and
 * session ID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBankAccountSignatory", Schema = "dbo")]
    public partial class BankAccountSignatory
    {
        public string _ModelName => "BankAccountSignatory";
        public string _TableName => "tbBankAccountSignatory";
        public string _SelectSQL => "select * from [dbo].[spBankAccountSignatory_SEL]({0}, {1}, {2})";

        public override string ToString()
        {
            // Removes the prefix, turns each "=()" empty marker into "=null" and drops every "&".
            // The pairs are then joined with no separator and the trailing "#" stays, e.g.
            // "EntryID=3SignatoryClass=A...SysRef=null#".
            return ToStringUrlParameters().Replace("BankAccountSignatory?", "").Replace("=()", "=null").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Parents are embedded by default. The order of replacements matters: "=()" becomes
            // "=null" before any other "()" becomes a pair of quotes. Also "datetime" becomes
            // "Date" before "time" becomes "DateTime", since the reverse order would turn
            // "datetime" into "dateDateTime". The replacements are case-sensitive and apply to
            // field values as well as names.
            return ToStringUrlParameters(withParents).Replace("BankAccountSignatory?", "").Replace("=()", "=null").Replace("datetime", "Date").Replace("time", "DateTime").Replace("()", "\"\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as name=value followed by "&". EntryID and each foreign key
            // below 1 are left out entirely, while empty strings and null audit fields are written
            // as "()". With withParents true, a set foreign key is replaced by the parent's own
            // parameter string, its prefix and "#" included. Trace: EntryID 3,
            // CustomerBankAccountFK 0, SignatoryClass "A", NoncorporateFK 9, no audit values and
            // SysRowVersion 2 give
            // "BankAccountSignatory?EntryID=3&SignatoryClass=A&NoncorporateFK=9&CreatedByString=()&...&IsDeleted=False&SysRowVersion=2&SysRef=()&#".
            return "BankAccountSignatory?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                   (CustomerBankAccountFK < 1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&") + 
                   (string.IsNullOrEmpty(SignatoryClass) ? "SignatoryClass=()&" : "SignatoryClass=" + SignatoryClass + "&") +
                   (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&") + 
                   (CreatedBy == null ? "CreatedByString=()&" : "CreatedByString=" + CreatedBy.ToString() + "&") +
                   (CreatedOn == null ? "CreatedOnString=()&" : "CreatedOnString=" + CreatedOn.ToString() + "&") +
                   (UpdatedBy == null ? "UpdatedByString=()&" : "UpdatedByString=" + UpdatedBy.ToString() + "&") +
                   (UpdatedOn == null ? "UpdatedOnString=()&" : "UpdatedOnString=" + UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "SysRef=()&" : "SysRef=" + SysRef + "&") +
                   "#";
        }

        public string ToStringUrl()
        {
            // Strips the prefix, the "#" and every "&" but, unlike ToString, keeps the "()"
            // markers for empty values.
            return ToStringUrlParameters().Replace("BankAccountSignatory?", "").Replace("#", "").Replace("&", "");
        }

        /// <summary>
        /// Queries tbBankPaymentAuthorisation rows whose AuthorisingSignatory equals this EntryID;
        /// a non-empty sqlFilter is added inside parentheses after "and". The body has no await, so
        /// the DTO query runs synchronously before the task is returned. Nothing is cached, so each
        /// call queries again.
        /// </summary>
        public virtual async Task<ICollection<BankPaymentAuthorisation>> BankPaymentAuthorisationAuthorisingSignatorys(string sqlFilter = "") { return DTO.BankPaymentAuthorisation_X("SELECT * FROM tbBankPaymentAuthorisation WHERE tbBankPaymentAuthorisation.AuthorisingSignatory = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and (" + sqlFilter + ")")); }

        /// <summary>
        /// Same pattern as the authorisation query, matching
        /// tbBankTransApproval.BankAccountSignatoryFK against EntryID.
        /// </summary>
        public virtual async Task<ICollection<BankTransApproval>> BankTransApprovalBankAccountSignatoryFKs(string sqlFilter = "") { return DTO.BankTransApproval_X("SELECT * FROM tbBankTransApproval WHERE tbBankTransApproval.BankAccountSignatoryFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " and (" + sqlFilter + ")")); }

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("BankAccountSignatoryCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // Returns null without querying while CustomerBankAccountFK is below 1. Otherwise the
            // first matching row is loaded once and kept in the backing field. When no row
            // matches, null is stored, so the next access queries again. Changing
            // CustomerBankAccountFK does not clear the kept object.
            get => CustomerBankAccountFK < 1 ? null : _customerBankAccountCustomerBankAccountFK ?? (_customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault());
        }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("BankAccountSignatoryNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            // Loads and caches the Noncorporate parent by the same rules as
            // CustomerBankAccountCustomerBankAccountFK.
            get => NoncorporateFK < 1 ? null : _noncorporateNoncorporateFK ?? (_noncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault());
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text passes through valNull, while page numbers are formatted with the
            // invariant culture. pageNo 2 and pageSize 25 therefore always appear as "pageNo := 2,
            // pageSize := 25", whatever the current culture.
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := " + pageNo.ToString(CultureInfo.InvariantCulture) + ", pageSize := " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";   
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same call and differ only in the
        /// fixed negative pageNo they pass, -1 to -4. In place of pageSize, rowID carries the given
        /// id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -1, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -2, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -3, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -4, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _customerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _noncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;
        private CustomerBankAccount _customerBankAccountCustomerBankAccountFK;
        private Noncorporate _noncorporateNoncorporateFK;
        /// <summary>
        /// Static and shared by every instance, so assigning SysDataSP changes the procedure used
        /// by ALL and the Row methods for all callers.
        /// </summary>
        private static string _sysDataSP = "dbo.spBankAccountSignatory_SEL";
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public int CustomerBankAccountFK { get { return _customerBankAccountFK; } set { _customerBankAccountFK = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public int NoncorporateFK { get { return _noncorporateFK; } set { _noncorporateFK = value; } }
        public string SignatoryClass { get { return _signatoryClass; } set { _signatoryClass = value; } }
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
    }
}
