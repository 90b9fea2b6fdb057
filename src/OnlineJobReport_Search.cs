using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excludes SysDataSP from model binding, so a posted form value never replaces the name set
    /// below or in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class OnlineJobReport_Search
    {
        private Int32? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private Int32? _OnlineJobItemFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OnlineJobItemFK")]
        public Int32? OnlineJobItemFK_1
        {
            get { return _OnlineJobItemFK_1; }
            set { _OnlineJobItemFK_1 = value; }
        }

        private String _ReportNotes_1;
        /// <summary>
        /// Caps the notes input at 2000 characters during validation.
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "ReportNotes")]
        public String ReportNotes_1
        {
            get { return _ReportNotes_1; }
            set { _ReportNotes_1 = value; }
        }

        private DateTime? _ReportDate_1;
        /// <summary>
        /// ApplyFormatInEditMode keeps the same day-month-year pattern in the input box. Posted
        /// values must therefore parse in that pattern.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ReportDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReportDate_1
        {
            get { return _ReportDate_1; }
            set { _ReportDate_1 = value; }
        }

        private Int32? _HoursCompleted_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HoursCompleted")]
        public Int32? HoursCompleted_1
        {
            get { return _HoursCompleted_1; }
            set { _HoursCompleted_1 = value; }
        }

        private Decimal? _SalaryDue_1;
        /// <summary>
        /// The "0.00" pattern always shows two decimals. For example, 1234.5 is shown as 1234.50
        /// and 7 as 7.00.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "SalaryDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Decimal? SalaryDue_1
        {
            get { return _SalaryDue_1; }
            set { _SalaryDue_1 = value; }
        }

        private Int32? _IcePaymentFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public Int32? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1; }
            set { _IcePaymentFK_1 = value; }
        }

        private Int32? _EntryID_2;
        /// <summary>
        /// The _2 properties are the range ends. Each end is validated against its _1 start and
        /// must be greater than or equal to it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private Int32? _OnlineJobItemFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OnlineJobItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "OnlineJobItemFK")]
        public Int32? OnlineJobItemFK_2
        {
            get { return _OnlineJobItemFK_2; }
            set { _OnlineJobItemFK_2 = value; }
        }

        private String _ReportNotes_2;
        [MaxLength(2000)]
        [Display(Name = "ReportNotes")]
        public String ReportNotes_2
        {
            get { return _ReportNotes_2; }
            set { _ReportNotes_2 = value; }
        }

        private DateTime? _ReportDate_2;
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ReportDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReportDate")]
        public DateTime? ReportDate_2
        {
            get { return _ReportDate_2; }
            set { _ReportDate_2 = value; }
        }

        private Int32? _HoursCompleted_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HoursCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "HoursCompleted")]
        public Int32? HoursCompleted_2
        {
            get { return _HoursCompleted_2; }
            set { _HoursCompleted_2 = value; }
        }

        private Decimal? _SalaryDue_2;
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "SalaryDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "SalaryDue")]
        public Decimal? SalaryDue_2
        {
            get { return _SalaryDue_2; }
            set { _SalaryDue_2 = value; }
        }

        private Int32? _IcePaymentFK_2;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "IcePaymentFK")]
        public Int32? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2; }
            set { _IcePaymentFK_2 = value; }
        }

        /// <summary>
        /// Only code can change this value, because binding is excluded on the class. Search is its
        /// only reader here.
        /// </summary>
        #if REPEAT // built in OnlineJobReport.cs
        private String _SysDataSP = $"SZRl.KNbN";
        #endif
        public String SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in OnlineJobReport.cs
        public string Search()
        {
            // Numeric filters pass true to valNull. Dates are first formatted by ToDateString and
            // take the other valNull form, so keep the two paths apart when adding a filter.
            return $@"SZRl.KNbN {this.SysDataSP} @WorkEntryid={Utils.GetSessionValue(Sessions.UserEntryID, string.Empty)} , @SessionID = {Utils.GetSessionValue(Sessions.SessionID, string.Empty)}"
                + ((EntryID_1.HasValue) ? $",  @EntryID={Utils.valNull(EntryID_1.ToString(), true)}" : "")
                + ((EntryID_2.HasValue) ? $",  @EntryID_To={Utils.valNull(EntryID_2.ToString(), true)}" : "")
                + ((OnlineJobItemFK_1.HasValue) ? $",  @OnlineJobItemFK={Utils.valNull(OnlineJobItemFK_1.ToString(), true)}" : "")
                + ((OnlineJobItemFK_2.HasValue) ? $",  @OnlineJobItemFK_To={Utils.valNull(OnlineJobItemFK_2.ToString(), true)}" : "")
                + ((ReportDate_1.HasValue) ? $",  @ReportDate={Utils.valNull(Utils.ToDateString(ReportDate_1))}" : "")
                + ((ReportDate_2.HasValue) ? $",  @ReportDate_To={Utils.valNull(Utils.ToDateString(ReportDate_2))}" : "")
                + ((HoursCompleted_1.HasValue) ? $",  @HoursCompleted={Utils.valNull(HoursCompleted_1.ToString(), true)}" : "")
                + ((HoursCompleted_2.HasValue) ? $",  @HoursCompleted_To={Utils.valNull(HoursCompleted_2.ToString(), true)}" : "")
                + ((SalaryDue_1.HasValue) ? $",  @SalaryDue={Utils.valNull(SalaryDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")
                + ((SalaryDue_2.HasValue) ? $",  @SalaryDue_To={Utils.valNull(SalaryDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")
                + ((IcePaymentFK_1.HasValue) ? $",  @IcePaymentFK={Utils.valNull(IcePaymentFK_1.ToString(), true)}" : "")
                + ((IcePaymentFK_2.HasValue) ? $",  @IcePaymentFK_To={Utils.valNull(IcePaymentFK_2.ToString(), true)}" : "");
        }
        #endif
    }
}
