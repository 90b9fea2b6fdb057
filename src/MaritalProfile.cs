/*
 * Maps one row of dbo.tbMaritalProfile, which links an employee to a marital status from an
 * effective date with optional notes, and builds the text of stored-procedure calls on
 * spMaritalProfile. The two key properties fetch and cache the employee and status records through
 * DTO on first read. ToStringUrlParameters produces the base string that ToString, ToStringJson
 * and ToStringUrl each rewrite. The EXEC builders only return text and leave running it to the
 * caller.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Business Class for MaritalProfile
    /// </summary>
	[Table("tbMaritalProfile", Schema = "dbo")]
    public partial class MaritalProfile
    {
        public string _ModelName { get { return "MaritalProfile"; } }
        public string _TableName { get { return "tbMaritalProfile"; } }
        public string _SelectSQL { get { return "SELECT [ID], [EmployeeFK], [MaritalStatusFK], [EffectiveDate], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion],[SysRef] FROM [dbo].[tbMaritalProfile]"; } }

        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmployeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MaritalStatusFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _EffectiveDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private Employee _EmployeeEmployeeFK;
        private MaritalStatus _MaritalStatusMaritalStatusFK;
        /// <summary>
        /// Shared by every MaritalProfile; its value prefixes ".[dbo].[spMaritalProfile]" in each
        /// EXEC built below.
        /// </summary>
        private static string _SysDataSP = "SysDataSP";
        #endregion Fields

        #region Helpers
        public override string ToString()
        {
            // Drops the leading "?" and turns each "&" into "?", giving
            // "EntryID=7??EmployeeFK=12?" and so on, without loading parents.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Because withParents defaults to true, the employee and status are read through their
            // lazy properties and nested after "new ". Every "=" is removed and NULL becomes null,
            // which changes how an empty Notes appears.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", "").Replace("NULL", "null").Replace("&#39;", "");
        }
        /// <summary>
        /// Writes fields in a fixed order as "&amp;Name=value&amp;", so neighbouring fields are
        /// joined by "&amp;&amp;" and the string always ends with "&amp;EOF=1". Keys below 1 are
        /// omitted, and audit fields without a value keep their name with an empty value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            String url = "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "null&");
            // With withParents, this nests the employee's own full parameter string, including its
            // "?" and EOF marker, and may query tbEmployee.
            url += (EmployeeFK < 1 ? ""
                : withParents ? ("&EmployeeFK=new " + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&")
                : ("&EmployeeFK=" + EmployeeFK.ToString() + "&"));

            url += (MaritalStatusFK < 1 ? ""
                : withParents ? ("&MaritalStatusFK=new " + MaritalStatusMaritalStatusFK.ToStringUrlParameters(withParents) + "&")
                : ("&MaritalStatusFK=" + MaritalStatusFK.ToString() + "&"));

            // EffectiveDate is written in the current culture's date format.
            url += "&EffectiveDate=" + EffectiveDate.ToString() + "&";

            // A null or empty Notes writes the literal NULL with no closing "&", so the next field
            // follows with a single "&", as in "&Notes=NULL&CreatedBy=".
            url += "&Notes=" + (String.IsNullOrEmpty(Notes) ? "NULL" : (Notes) + "&");

            url += "&CreatedBy=" + (!CreatedBy.HasValue ? "" : (CreatedBy.ToString() + "&"));

            url += "&CreatedOn=" + (!CreatedOn.HasValue ? "" : (CreatedOn.ToString() + "&"));

            url += "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : (UpdatedBy.ToString() + "&"));

            url += "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : (UpdatedOn.ToString() + "&"));

            url += "&IsDeleted=" + IsDeleted.ToString() + "&";

            url += "&SysRowVersion=" + SysRowVersion.ToString() + "&";

            url += "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : (SysRef) + "&");

            url += "&EOF=1";
            return url;
        }
        public string ToStringUrl()
        {
            // Strips "?", "EOF=1" and every "&", running the fields together as
            // "EntryID=7EmployeeFK=12".
            return ToStringUrlParameters(false).Replace("?", "").Replace("EOF=1", "").Replace("&", "");
        }
        #endregion Helpers

        #region Properties
        /// <summary>
        /// Queries tbEmployee only when nothing is cached and EmployeeFK is at least 1, keeping the
        /// first match or null. A loaded object is returned on later reads, and a key below 1
        /// returns null whatever is cached.
        /// </summary>
        [ForeignKey("EmployeeFK")]
        [InverseProperty("MaritalProfileEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (_EmployeeEmployeeFK == null && EmployeeFK >= 1)
                {
                    _EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault();
                }
                return EmployeeFK >= 1 ? _EmployeeEmployeeFK : null;
            }
        }

        /// <summary>
        /// Uses the same lazy read and cache against tbMaritalStatus, keyed by MaritalStatusFK.
        /// </summary>
        [ForeignKey("MaritalStatusFK")]
        [InverseProperty("MaritalProfileMaritalStatusFKs")]
        public virtual MaritalStatus MaritalStatusMaritalStatusFK
        {
            get
            {
                if (_MaritalStatusMaritalStatusFK == null && MaritalStatusFK >= 1)
                {
                    _MaritalStatusMaritalStatusFK = DTO.MaritalStatus_X("SELECT * FROM tbMaritalStatus WHERE EntryID=" + MaritalStatusFK.ToString()).FirstOrDefault();
                }
                return MaritalStatusFK >= 1 ? _MaritalStatusMaritalStatusFK : null;
            }
        }

        #endregion Properties
        #region DTO Procedures
        /// <summary>
        /// The user and session ids come from Utils.GetSessionValue with "1" as its second
        /// argument, and the session id passes through Utils.SingleQuotesExceptNull. The search
        /// text goes through Utils.valNull, and the page numbers use the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".[dbo].[spMaritalProfile] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + " , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spMaritalProfile] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @FirstRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spMaritalProfile] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @LastRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spMaritalProfile] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @PreviousRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".[dbo].[spMaritalProfile] " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + " , @Search= " + Utils.valNull(search) + " , @NextRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Static, so assigning it changes the database name in every EXEC this class builds, for
        /// all instances.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime EffectiveDate { get { return _EffectiveDate; } set { _EffectiveDate = value; } }
        public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
        public int MaritalStatusFK { get { return _MaritalStatusFK; } set { _MaritalStatusFK = value; } }
    }
}
