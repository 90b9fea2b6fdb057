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
    ///<summary>Item charged to a student regularly in addition to regular term fees e.g. busing, lunches etc.</summary>
    #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
    [Table("tbSchoolFeesScheduled", Schema = "dbo")]
    #endif
    public partial class SchoolFeesScheduled
    {
        #region Constructor

        public SchoolFeesScheduled()
        {

        }

        #endregion
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _StudentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateDue;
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
        private StudentRegistration _StudentRegistrationStudentFK;
        private InvoiceItem _InvoiceItemBillItemFK;

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string _ModelName { get { return "SchoolFeesScheduled"; } }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string _TableName { get { return "tbSchoolFeesScheduled"; } }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM vw_tbSchoolFeesScheduled"; } }
        #endif
        #endregion

        #region ToString

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&quot;", "'").Replace("__CRLF__", "\n").Replace("=&", "");
        }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "'").Replace("__CRLF__", "\n").Replace("=&", "=").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "&EntryID=" + (EntryID < 1 ? "{null}" : "" + EntryID + "")
            + (StudentFK < 1 ? "" : withParents ? "&StudentRegistrationStudentFK=" + this.StudentRegistrationStudentFK.ToStringUrlParameters(withParents) + "&" : "&StudentFK=" + StudentFK + "")
            + (BillItemFK < 1 ? "" : withParents ? "&InvoiceItemBillItemFK=" + this.InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "&BillItemFK=" + BillItemFK + "")
            + "&Amount=" + (Amount == 0 ? "{null}" : "" + Amount + "")
            + "&DateDue=" + DateDue + ""
            + "&CreatedBy=" + (CreatedBy == null ? "{null}" : "" + CreatedBy + "")
            + "&CreatedOn=" + (CreatedOn == null ? "{null}" : "" + CreatedOn + "")
            + "&UpdatedBy=" + (UpdatedBy == null ? "{null}" : "" + UpdatedBy + "")
            + "&UpdatedOn=" + (UpdatedOn == null ? "{null}" : "" + UpdatedOn + "")
            + "&IsDeleted=" + IsDeleted + ""
            + "&SysRowVersion=" + SysRowVersion + ""
            + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "{null}" : "" + SysRef + "") + "";
        }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&quot;", "").Replace("=&", "");
        }
        #endif

        #endregion

        #region Methods

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        [ForeignKey("StudentFK")]
        [InverseProperty("SchoolFeesScheduledStudentFKs")]
        public virtual StudentRegistration StudentRegistrationStudentFK
        {
            get
            {
                if (this.StudentFK >= 1)
                    return _StudentRegistrationStudentFK ?? (_StudentRegistrationStudentFK = DTO.StudentRegistration_X("SELECT * FROM vw_tbStudentRegistration WHERE EntryID=" + this.StudentFK).FirstOrDefault());
                return null;
            }
        }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        [ForeignKey("BillItemFK")]
        [InverseProperty("SchoolFeesScheduledBillItemFKs")]
        public virtual InvoiceItem InvoiceItemBillItemFK
        {
            get
            {
                if (this.BillItemFK >= 1)
                    return _InvoiceItemBillItemFK ?? (_InvoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM vw_tbInvoiceItem WHERE EntryID=" + this.BillItemFK).FirstOrDefault());
                return null;
            }
        }
        #endif

        #endregion

        #region Web API QUERIES
        //Data Stored Procedure
        private static string _SysDataSP = "st_tbSchoolFeesScheduledData";
        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public static string SysDataSP { private get { return SchoolFeesScheduled._SysDataSP; } set { SchoolFeesScheduled._SysDataSP = value; } }
        #endif

        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SchoolFeesScheduled.SysDataSP + " @Mode=0" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesScheduled.SysDataSP + " @Mode=1" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesScheduled.SysDataSP + " @Mode=2" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesScheduled.SysDataSP + " @Mode=3" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SchoolFeesScheduled.SysDataSP + " @Mode=4" + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1") + ",@Search=" + Utils.valNull(search) + ",@PageSize=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    public partial class SchoolFeesScheduled_Search
    {
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _StudentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _StudentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillItemFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillItemFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateDue_2;

        private string _SysDataSP = "st_tbSchoolFeesScheduledData";
        #if REPEAT // built in SchoolFeesScheduled.Mapped.cs
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif
        #endregion


        #region Methods

        public string Search()
        {
            return "EXECUTE " + SysDataSP
                + " @Mode=0"
                + ",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "1")

                + (!this.EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(this._EntryID_1.ToString(), true))
                + (!this.EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(this._EntryID_2.ToString(), true))

                + (!this.StudentFK_1.HasValue ? "" : ",@StudentFK_1=" + Utils.valNull(this._StudentFK_1.ToString(), true))
                + (!this.StudentFK_2.HasValue ? "" : ",@StudentFK_2=" + Utils.valNull(this._StudentFK_2.ToString(), true))

                + (!this.BillItemFK_1.HasValue ? "" : ",@BillItemFK_1=" + Utils.valNull(this._BillItemFK_1.ToString(), true))
                + (!this.BillItemFK_2.HasValue ? "" : ",@BillItemFK_2=" + Utils.valNull(this._BillItemFK_2.ToString(), true))

                + (!this.Amount_1.HasValue ? "" : ",@Amount_1=" + Utils.valNull(this._Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!this.Amount_2.HasValue ? "" : ",@Amount_2=" + Utils.valNull(this._Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))

                + (!this.DateDue_1.HasValue ? "" : ",@DateDue_1=" + Utils.valNull(Utils.ToDateString(this._DateDue_1)))
                + (!this.DateDue_2.HasValue ? "" : ",@DateDue_2=" + Utils.valNull(Utils.ToDateString(this._DateDue_2)));
        }
        #endregion
    }
}
