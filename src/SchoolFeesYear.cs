/*
 * Holds one row of tbSchoolFeesYear: an amount for a bill item tied to a school year, with start
 * and stop dates and once-per-year or once-per-academic-period flags. ToStringUrlParameters is the
 * single renderer; ToString, ToStringJson and ToStringUrl only post-process its output. The two
 * navigation getters fetch their parent rows on first use through DTO queries built from the
 * foreign-key columns, and cache them. The static query builders all target the stored procedure
 * in the static SysDataSP, so changing it affects every caller in the process.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;


namespace ErpWeb.Services.Models
{
    ///<summary>A set of scheduled items to be charged on a student's account per year</summary>
    [Table("tbSchoolFeesYear", Schema = "dbo")]
    public partial class SchoolFeesYear
    {
        #region Constructor

        public SchoolFeesYear()
        {

        }

        #endregion
        #region Properties

        /// <summary>
        /// Zero or less is read as "not yet saved": ToStringUrlParameters prints {null} for it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Values below 1 mean no school year: the navigation getter returns null and the parameter
        /// string leaves the key out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SchoolYearFK;
        /// <summary>
        /// Same rule as SchoolYearFK: below 1 leaves out the key and gives a null
        /// InvoiceItemBillItemFK.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillItemFK;
        /// <summary>
        /// A zero amount is printed as {null} by ToStringUrlParameters, so zero and unset look the
        /// same in that text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _OncePerYear;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _OncePerAcademicPeriod;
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
        /// <summary>
        /// Cache for SchoolYearSchoolYearFK; filled on the first read whose lookup finds a row.
        /// </summary>
        private SchoolYear _SchoolYearSchoolYearFK;
        /// <summary>
        /// Cache for InvoiceItemBillItemFK, filled the same way.
        /// </summary>
        private InvoiceItem _InvoiceItemBillItemFK;

        public string _ModelName { get { return "SchoolFeesYear"; } }

        public string _TableName { get { return "tbSchoolFeesYear"; } }

        /// <summary>
        /// Reads go through the vw_ view rather than the table named by _TableName.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM vw_tbSchoolFeesYear"; } }
        #endregion

        #region ToString

        public override string ToString()
        {
            // Turns the &quot; and __CRLF__ markers back into a quote and a newline, then drops
            // "=&" pairs.
            return ToStringUrlParameters().Replace("&quot;", "'").Replace("__CRLF__", "\n").Replace("=&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default. Replacing "=&" with "=" joins
            // "&SchoolYearSchoolYearFK=" to the parent's own leading "&EntryID". Backslashes are
            // doubled before \r and \n are escaped, so the backslashes added for line breaks are
            // not doubled again.
            return ToStringUrlParameters(withParents).Replace("&quot;", "'").Replace("__CRLF__", "\n").Replace("=&", "=").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "&Name=value". For example, EntryID 0, SchoolYearFK 3,
            // BillItemFK 0 and Amount 0 give
            // "&EntryID={null}&SchoolYearFK=3&Amount={null}&DateStarted=...", with BillItemFK left
            // out entirely. With withParents set, a key of 1 or more is replaced by the parent's
            // whole parameter string followed by "&".
            return ""
            + "&EntryID=" + (EntryID < 1 ? "{null}" : "" + EntryID + "")
            + (SchoolYearFK < 1 ? "" : withParents ? "&SchoolYearSchoolYearFK=" + this.SchoolYearSchoolYearFK.ToStringUrlParameters(withParents) + "&" : "&SchoolYearFK=" + SchoolYearFK + "")
            + (BillItemFK < 1 ? "" : withParents ? "&InvoiceItemBillItemFK=" + this.InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "&BillItemFK=" + BillItemFK + "")
            + "&Amount=" + (Amount == 0 ? "{null}" : "" + Amount + "")
            + "&DateStarted=" + DateStarted + ""
            + "&DateStopped=" + (DateStopped == null ? "{null}" : "" + DateStopped + "")
            + "&OncePerYear=" + OncePerYear + ""
            + "&OncePerAcademicPeriod=" + OncePerAcademicPeriod + ""
            + "&CreatedBy=" + (CreatedBy == null ? "{null}" : "" + CreatedBy + "")
            + "&CreatedOn=" + (CreatedOn == null ? "{null}" : "" + CreatedOn + "")
            + "&UpdatedBy=" + (UpdatedBy == null ? "{null}" : "" + UpdatedBy + "")
            + "&UpdatedOn=" + (UpdatedOn == null ? "{null}" : "" + UpdatedOn + "")
            + "&IsDeleted=" + IsDeleted + ""
            + "&SysRowVersion=" + SysRowVersion + ""
            + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "{null}" : "" + SysRef + "") + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&quot;", "").Replace("=&", "");
        }

        #endregion

        #region Methods


        [ForeignKey("SchoolYearFK")]
        [InverseProperty("SchoolFeesYearSchoolYearFKs")]
        public virtual SchoolYear SchoolYearSchoolYearFK
        {
            get
            {
                // The cached object is kept even if SchoolYearFK is later changed, so a new key
                // does not reload the parent. A lookup that finds no row returns null, which is
                // not cached, so the query runs again on the next read.
                if (this.SchoolYearFK >= 1)
                    return _SchoolYearSchoolYearFK ?? (_SchoolYearSchoolYearFK = DTO.SchoolYear_X("SELECT * FROM vw_tbSchoolYear WHERE EntryID=" + this.SchoolYearFK).FirstOrDefault());
                // Keys below 1 never reach the database.
                return null;
            }
        }

        [ForeignKey("BillItemFK")]
        [InverseProperty("SchoolFeesYearBillItemFKs")]
        public virtual InvoiceItem InvoiceItemBillItemFK
        {
            get
            {
                // Same caching as SchoolYearSchoolYearFK: the first found InvoiceItem is kept for
                // the life of this object, and a missing row is queried again on each read.
                if (this.BillItemFK >= 1)
                    return _InvoiceItemBillItemFK ?? (_InvoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM vw_tbInvoiceItem WHERE EntryID=" + this.BillItemFK).FirstOrDefault());
                return null;
            }
        }
        #endregion

        #region Web API QUERIES
        //Data Stored Procedure
        private static string _SysDataSP = "st_tbSchoolFeesYearData";
        /// <summary>
        /// Static and shared by every instance and thread. Callers can redirect all of this type's
        /// queries, but only the class itself can read the value.
        /// </summary>
        public static string SysDataSP { private get { return SchoolFeesYear._SysDataSP; } set { SchoolFeesYear._SysDataSP = value; } }

        /// <summary>
        /// Mode 0 returns a page of rows matching search. pageNo and pageSize are written with the
        /// invariant culture, so the digits do not depend on the server's locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text passes through Utils.valNull before it is placed into the statement.
            return "EXECUTE " + SchoolFeesYear.SysDataSP + " @Mode=0" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesYear.SysDataSP + " @Mode=1" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Mode 2; the same parameters as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesYear.SysDataSP + " @Mode=2" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesYear.SysDataSP + " @Mode=3" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesYear.SysDataSP + " @Mode=4" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public int BillItemFK { get { return _BillItemFK; } set { _BillItemFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
        /// <summary>
        /// Assigning a value of 1 or more makes ToStringUrlParameters print the number instead of
        /// {null}.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool OncePerAcademicPeriod { get { return _OncePerAcademicPeriod; } set { _OncePerAcademicPeriod = value; } }
        public bool OncePerYear { get { return _OncePerYear; } set { _OncePerYear = value; } }
        /// <summary>
        /// Changing this after SchoolYearSchoolYearFK has been read does not change the cached
        /// parent.
        /// </summary>
        public int SchoolYearFK { get { return _SchoolYearFK; } set { _SchoolYearFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

}
