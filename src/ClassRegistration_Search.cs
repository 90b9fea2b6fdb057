/*
 * Builds a search string from optional start and end bounds on five integer columns of
 * class-registration records. Search concatenates a fixed sequence of parts: SysDataSP, the
 * current session's user entry ID and session ID, then one part per bound that has a value. Each
 * _2 property must be greater than or equal to its _1 partner, so each pair describes an inclusive
 * range. Unset bounds add nothing, so a new instance with no bounds set yields only the leading
 * parts.
 */
namespace ErpWeb.Services.Models
{
    using A;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change it; only code calling the
    /// setter can replace the default assigned to the backing field.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ClassRegistration_Search
    {
        /// <summary>
        /// Backing fields for the range bounds: the fields ending in 1 hold start values and those
        /// ending in 2 hold end values; null means that bound is not applied.
        /// </summary>
        private int? _entryID1;
        private int? _studentFK1;
        private int? _schoolClassFK1;
        private int? _academicPeriodFK1;
        private int? _billingServiceItemFK1;
        private int? _entryID2;
        private int? _studentFK2;
        private int? _schoolClassFK2;
        private int? _academicPeriodFK2;
        private int? _billingServiceItemFK2;
        /// <summary>
        /// Default for SysDataSP, which is the second part of the string Search returns.
        /// </summary>
        private string _sysDataSP = OTWB.B(0xC3C1E);

        public ClassRegistration_Search()
        {
        }

        /// <summary>
        /// The order of the parts array fixes the order of the output, so new bounds must keep
        /// their start/end slots in place to keep the output layout.
        /// </summary>
        public string Search()
        {
            // Slots 0 to 5 are always filled: fixed parts around SysDataSP and the two session
            // values, each session lookup passing the same second argument. Slot 6 holds the
            // EntryID start bound or "". Slots 7 to 15 start as null and are filled by the
            // assignments below.
            string[] parts = new string[] { OTWB.B(0x165A), this.SysDataSP, OTWB.B(0x3FF5), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)), OTWB.B(0x4008), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)), ((this.EntryID_1 != null) ? (OTWB.B(0x411D) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) : ""), null, null, null, null, null, null, null, null, null };
            // Each bound follows one pattern: a fixed part plus the value passed through valNull,
            // or "" when the bound is null. If only EntryID_2 = 40 is set, slot 6 is "" and slot 7
            // holds its prefix plus the valNull result for "40".
            parts[7] = (this.EntryID_2 != null) ? (OTWB.B(0x413C) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) : "";
            int? studentFK1 = this.StudentFK_1;
            // Each property is read into a local once and then used for both the null check and
            // the value.
            parts[8] = (studentFK1 != null) ? (OTWB.B(0xC3C4D) + ErpWeb.Services.MyCode.Utils.valNull(studentFK1.ToString(), true)) : "";
            int? studentFK2 = this.StudentFK_2;
            parts[9] = (studentFK2 != null) ? (OTWB.B(0xC3C70) + ErpWeb.Services.MyCode.Utils.valNull(studentFK2.ToString(), true)) : "";
            int? schoolClassFK1 = this.SchoolClassFK_1;
            parts[10] = (schoolClassFK1 != null) ? (OTWB.B(0xC3C93) + ErpWeb.Services.MyCode.Utils.valNull(schoolClassFK1.ToString(), true)) : "";
            int? schoolClassFK2 = this.SchoolClassFK_2;
            parts[11] = (schoolClassFK2 != null) ? (OTWB.B(0xC3CBE) + ErpWeb.Services.MyCode.Utils.valNull(schoolClassFK2.ToString(), true)) : "";
            int? academicPeriodFK1 = this.AcademicPeriodFK_1;
            parts[12] = (academicPeriodFK1 != null) ? (OTWB.B(0xC3CE9) + ErpWeb.Services.MyCode.Utils.valNull(academicPeriodFK1.ToString(), true)) : "";
            int? academicPeriodFK2 = this.AcademicPeriodFK_2;
            parts[13] = (academicPeriodFK2 != null) ? (OTWB.B(0xC3D1A) + ErpWeb.Services.MyCode.Utils.valNull(academicPeriodFK2.ToString(), true)) : "";
            int? billingServiceItemFK1 = this.BillingServiceItemFK_1;
            parts[14] = (billingServiceItemFK1 != null) ? (OTWB.B(0xBFE73) + ErpWeb.Services.MyCode.Utils.valNull(billingServiceItemFK1.ToString(), true)) : "";
            int? billingServiceItemFK2 = this.BillingServiceItemFK_2;
            parts[15] = (billingServiceItemFK2 != null) ? (OTWB.B(0xBFEAC) + ErpWeb.Services.MyCode.Utils.valNull(billingServiceItemFK2.ToString(), true)) : "";
            // string.Concat joins all 16 slots in index order; empty slots add nothing.
            return string.Concat(parts);
        }

        /// <summary>
        /// The start bound has no compare rule of its own; the ordering check sits on its _2
        /// partner.
        /// </summary>
        [Display(Name="AcademicPeriodFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AcademicPeriodFK_1
        {
            get => 
                this._academicPeriodFK1;
            set => 
                this._academicPeriodFK1 = value;
        }

        /// <summary>
        /// GenericCompare rejects an end value smaller than AcademicPeriodFK_1. Both bounds share
        /// one display name, so validation messages show the same label for either field.
        /// </summary>
        [Display(Name="AcademicPeriodFK"), GenericCompare(CompareToPropertyName="AcademicPeriodFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? AcademicPeriodFK_2
        {
            get => 
                this._academicPeriodFK2;
            set => 
                this._academicPeriodFK2 = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="BillingServiceItemFK")]
        public int? BillingServiceItemFK_1
        {
            get => 
                this._billingServiceItemFK1;
            set => 
                this._billingServiceItemFK1 = value;
        }

        [Display(Name="BillingServiceItemFK"), GenericCompare(CompareToPropertyName="BillingServiceItemFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? BillingServiceItemFK_2
        {
            get => 
                this._billingServiceItemFK2;
            set => 
                this._billingServiceItemFK2 = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="EntryID")]
        public int? EntryID_1
        {
            get => 
                this._entryID1;
            set => 
                this._entryID1 = value;
        }

        [Display(Name="EntryID"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get => 
                this._entryID2;
            set => 
                this._entryID2 = value;
        }

        [Display(Name="SchoolClassFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? SchoolClassFK_1
        {
            get => 
                this._schoolClassFK1;
            set => 
                this._schoolClassFK1 = value;
        }

        [Display(Name="SchoolClassFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="SchoolClassFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolClassFK_2
        {
            get => 
                this._schoolClassFK2;
            set => 
                this._schoolClassFK2 = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="StudentFK")]
        public int? StudentFK_1
        {
            get => 
                this._studentFK1;
            set => 
                this._studentFK1 = value;
        }

        [Display(Name="StudentFK"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), GenericCompare(CompareToPropertyName="StudentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StudentFK_2
        {
            get => 
                this._studentFK2;
            set => 
                this._studentFK2 = value;
        }

        /// <summary>
        /// The getter is private, so only this class reads the value, and Search is the only
        /// reader. Setting it to null leaves slot 1 null, which string.Concat treats as empty.
        /// </summary>
        public string SysDataSP
        {
            private get => 
                this._sysDataSP;
            set => 
                this._sysDataSP = value;
        }
    }
}
