using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    // Entity 'SchoolFeesAcademicPeriod'
    [Table("tbSchoolFeesAcademicPeriod", Schema = "dbo")]
    public partial class SchoolFeesAcademicPeriod
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _SchoolYearFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _AcademicPeriodFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _BillItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        SchoolYear _SchoolYearSchoolYearFK;
        AcademicPeriod _AcademicPeriodAcademicPeriodFK;
        InvoiceItem _InvoiceItemBillItemFK;

        /// <summary>
        /// Constructor
        /// </summary>
        public SchoolFeesAcademicPeriod()
        {


        }

        #region Common Properties

        private static string _SysDataSP = "uspSchoolFeesAcademicPeriod";
        public string _ModelName { get => "SchoolFeesAcademicPeriod"; }
        public string _TableName { get => "tbSchoolFeesAcademicPeriod"; }
        public string _SelectSQL { get => "SELECT * FROM tbSchoolFeesAcademicPeriod WHERE "; }
        public override string ToString() => ToStringUrlParameters()
                                                                .Replace("=", ":")
                                                                .Replace("&", ",")
                                                                .Replace("'", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
                                                                .Replace("=", ":")
                                                                .Replace("&", ",")
                                                                .Replace("'", "\"")
                                                                .Replace("\r", "\\r")
                                                                .Replace("\n", "\\n");
        public string ToStringUrlParameters(bool withParents = false) => ""
                                                                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&"
                                                                + (SchoolYearFK < 1 ? "" : withParents ? "SchoolYearFK=" + SchoolYearSchoolYearFK.ToStringUrlParameters(withParents) + "&" : "SchoolYearFK=" + SchoolYearFK + "&")
                                                                + (AcademicPeriodFK < 1 ? "" : withParents ? "AcademicPeriodFK=" + AcademicPeriodAcademicPeriodFK.ToStringUrlParameters(withParents) + "&" : "AcademicPeriodFK=" + AcademicPeriodFK + "&")
                                                                + (BillItemFK < 1 ? "" : withParents ? "BillItemFK=" + InvoiceItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "BillItemFK=" + BillItemFK + "&")
                                                                + "Amount=" + (Amount == 0 ? "" : "" + Amount) + "&"
                                                                + "DateStarted='" + DateStarted + "'&"
                                                                + "DateStopped=" + (!DateStopped.HasValue ? "" : "'" + DateStopped + "'") + "&"
                                                                + "CreatedBy=" + (!CreatedBy.HasValue ? "" : "" + CreatedBy) + "&"
                                                                + "CreatedOn=" + (!CreatedOn.HasValue ? "" : "'" + CreatedOn + "'") + "&"
                                                                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy) + "&"
                                                                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : "'" + UpdatedOn + "'") + "&"
                                                                + "IsDeleted='" + IsDeleted + "'&"
                                                                + "SysRowVersion=" + SysRowVersion + "&"
                                                                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "'" + SysRef + "&'")
                                                                + "";
        public string ToStringUrl() => ToStringUrlParameters()
                                                                .Replace("EntryID=", "")
                                                                .Replace("SchoolYearFK=", "")
                                                                .Replace("'", "");


        #endregion


        #region Parent Relations
        [ForeignKey("SchoolYearFK")]
        [InverseProperty("SchoolFeesAcademicPeriodSchoolYearFKs")]
        public virtual SchoolYear SchoolYearSchoolYearFK
        {
            get => SchoolYearFK < 1 ? null : (_SchoolYearSchoolYearFK ?? (_SchoolYearSchoolYearFK = DTO.SchoolYear_X("EXEC uspSchoolYear @XSQLFilter=1,@XEntryID_1=" + SchoolYearFK + "").FirstOrDefault()));
        }


        [ForeignKey("AcademicPeriodFK")]
        [InverseProperty("SchoolFeesAcademicPeriodAcademicPeriodFKs")]
        public virtual AcademicPeriod AcademicPeriodAcademicPeriodFK
        {
            get => AcademicPeriodFK < 1 ? null : (_AcademicPeriodAcademicPeriodFK ?? (_AcademicPeriodAcademicPeriodFK = DTO.AcademicPeriod_X("EXEC uspAcademicPeriod @XSQLFilter=1,@XEntryID_1=" + AcademicPeriodFK + "").FirstOrDefault()));
        }


        [ForeignKey("BillItemFK")]
        [InverseProperty("SchoolFeesAcademicPeriodBillItemFKs")]
        public virtual InvoiceItem InvoiceItemBillItemFK
        {
            get => BillItemFK < 1 ? null : (_InvoiceItemBillItemFK ?? (_InvoiceItemBillItemFK = DTO.InvoiceItem_X("EXEC uspInvoiceItem @XSQLFilter=1,@XEntryID_1=" + BillItemFK + "").FirstOrDefault()));
        }

        #endregion


        #region Static Methods
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    => "EXEC " + SysDataSP + " @XSQLFilter=1,"
    + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
    + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
    + "  @XSearch =" + Utils.valNull(search) + ","
    + "  @XPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ","
    + "  @XPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            public static string RowFirst(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XFirstid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowLast(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XLastid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowPrevious(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XPrevid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowNext(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XNextid=" + id.ToString(CultureInfo.InvariantCulture);
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AcademicPeriodFK { get; set; }
        public decimal Amount { get; set; }
        public int BillItemFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int SchoolYearFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolFeesAcademicPeriod_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _SchoolYearFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _SchoolYearFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AcademicPeriodFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AcademicPeriodFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillItemFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillItemFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _Amount1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _Amount2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStarted1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStarted2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateStopped2;

        private string _SysDataSP = "uspSchoolFeesAcademicPeriod";
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        #if REPEAT // built in SchoolFeesAcademicPeriod_Search.cs
        public string Search() => "EXEC " + SysDataSP + " @XSQLFilter=1"
                                                    + " ,@XUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                                    + " ,@XSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                                    + (!EntryID_1.HasValue ? "" : " ,@XEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                                                    + (!EntryID_2.HasValue ? "" : " ,@XEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                                                    + (!SchoolYearFK_1.HasValue ? "" : " ,@XSchoolYearFK_1=" + Utils.valNull(SchoolYearFK_1.ToString(), true))
                                                    + (!SchoolYearFK_2.HasValue ? "" : " ,@XSchoolYearFK_2=" + Utils.valNull(SchoolYearFK_2.ToString(), true))
                                                    + (!AcademicPeriodFK_1.HasValue ? "" : " ,@XAcademicPeriodFK_1=" + Utils.valNull(AcademicPeriodFK_1.ToString(), true))
                                                    + (!AcademicPeriodFK_2.HasValue ? "" : " ,@XAcademicPeriodFK_2=" + Utils.valNull(AcademicPeriodFK_2.ToString(), true))
                                                    + (!BillItemFK_1.HasValue ? "" : " ,@XBillItemFK_1=" + Utils.valNull(BillItemFK_1.ToString(), true))
                                                    + (!BillItemFK_2.HasValue ? "" : " ,@XBillItemFK_2=" + Utils.valNull(BillItemFK_2.ToString(), true))
                                                    + (!Amount_1.HasValue ? "" : " ,@XAmount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                    + (!Amount_2.HasValue ? "" : " ,@XAmount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                                                    + (!DateStarted_1.HasValue ? "" : " ,@XDateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                                                    + (!DateStarted_2.HasValue ? "" : " ,@XDateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                                                    + (!DateStopped_1.HasValue ? "" : " ,@XDateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                                                    + (!DateStopped_2.HasValue ? "" : " ,@XDateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                                                    + "";
        #endif
    }
}
