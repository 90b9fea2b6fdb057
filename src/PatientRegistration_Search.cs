/*
 * Collects the criteria of a patient registration search and turns them into the text of one SQL
 * exec call to a stored procedure. Each searchable column has a start property ending in _1 and an
 * end property ending in _2, which together form a from/to pair. MVC model binding fills the
 * properties from the request, and their data annotations validate them. Search then reads the
 * filled values and the procedure name held in SysDataSP and returns the command text without
 * running it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted field with that name cannot change which
    /// procedure Search names; it keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PatientRegistration_Search
    {
        /// <summary>
        /// Every criterion starts as null, and Search leaves out any bound that is still null.
        /// </summary>
        public PatientRegistration_Search()
        {
        }

        /// <summary>
        /// Start bounds. The pattern ^\d+$ accepts only one or more digits, so a value such as -3
        /// fails validation with the shown message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 {get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PatientFK")]
        public Nullable<int> PatientFK_1 {get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public Nullable<int> AddressLocationFK_1 {get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "MedicalHospitalFK")]
        public Nullable<int> MedicalHospitalFK_1 {get;set; }
        /// <summary>
        /// With ApplyFormatInEditMode, edit fields also show the date as dd-MMM-yyyy, not only
        /// read-only displays.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRegistered")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateRegistered_1 {get;set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "BillingServiceItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BillingServiceItemFK_1 {get;set; }

        /// <summary>
        /// End bounds. Each is set up with GenericCompare, naming its start property and the
        /// GreaterThanOrEqual operator, with the shown message for a reversed pair such as
        /// EntryID_1 = 10 and EntryID_2 = 5.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 {get;set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(PatientFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> PatientFK_2 {get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(AddressLocationFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public Nullable<int> AddressLocationFK_2 {get;set; }
        [GenericCompare(CompareToPropertyName = nameof(MedicalHospitalFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "MedicalHospitalFK")]
        public Nullable<int> MedicalHospitalFK_2 {get;set; }
        /// <summary>
        /// The date end bound is set up with the same GenericCompare operator against
        /// DateRegistered_1 and uses the same dd-MMM-yyyy format as the start date.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRegistered")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(DateRegistered_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateRegistered_2 {get;set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BillingServiceItemFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BillingServiceItemFK")]
        public Nullable<int> BillingServiceItemFK_2 {get;set; }

        /// <summary>
        /// The default procedure name is the App_Data constant followed by
        /// PatientRegistration_Search_SP, and the setter replaces it.
        /// </summary>
        private string _SysDataSP = Constants.App_Data + "PatientRegistration_Search_SP";

        /// <summary>
        /// ReadOnly(true) marks the property as read-only for components that honour that
        /// attribute, while the setter below still works from code.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public string SysDataSP
        {
            // The getter is private, so callers can assign the procedure name but only this class
            // reads it back.
            private get
            {
                // Interpolating the field returns its text, and a null name becomes an empty
                // string here.
                return $"{_SysDataSP}";
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Builds the exec statement by concatenating fragments in a fixed order. Both session
        /// parameters are always present, and each range parameter is added only when its property
        /// has a value.
        /// </summary>
        public string Search()
        {
            // Worked case: with only EntryID_1 = 5 set, the result is the exec prefix, the two
            // quoted session parameters, and then ", @EntryID_fromNumber = " followed by
            // valNull("5", true). Number bounds are converted with ToString, while date bounds
            // first go through ToDateString and then valNull without the second argument. Because
            // every added fragment begins with a comma, the text stays a comma-separated parameter
            // list no matter which bounds are empty.
            return $"exec {SysDataSP} " +
                    $" @SessionCompanyID = '{GetSessionValue(Sessions.UserEntryID)}'" +
                    $" ,@SessionUserID = '{GetSessionValue(Sessions.SessionID)}'" +
                    $"{ (EntryID_1 == null ? "" : $", @EntryID_fromNumber = " + valNull(EntryID_1.ToString(), true))}" +
                    $"{ (EntryID_2 == null ? "" : $", @EntryID_toNumber = " + valNull(EntryID_2.ToString(), true))}" +
                    $"{ (PatientFK_1 == null ? "" : $", @PatientFK_fromNumber = " + valNull(PatientFK_1.ToString(), true))}" +
                    $"{ (PatientFK_2 == null ? "" : $", @PatientFK_toNumber = " + valNull(PatientFK_2.ToString(), true))}" +
                    $"{ (AddressLocationFK_1 == null ? "" : $", @AddressLocationFK_fromNumber = " + valNull(AddressLocationFK_1.ToString(), true))}" +
                    $"{ (AddressLocationFK_2 == null ? "" : $", @AddressLocationFK_toNumber = " + valNull(AddressLocationFK_2.ToString(), true))}" +
                    $"{ (MedicalHospitalFK_1 == null ? "" : $", @MedicalHospitalFK_fromNumber = " + valNull(MedicalHospitalFK_1.ToString(), true))}" +
                    $"{ (MedicalHospitalFK_2 == null ? "" : $", @MedicalHospitalFK_toNumber = " + valNull(MedicalHospitalFK_2.ToString(), true))}" +
                    $"{ (DateRegistered_1 == null ? "" : $", @DateRegistered_fromDate = " + valNull(ToDateString(DateRegistered_1)))}" +
                    $"{ (DateRegistered_2 == null ? "" : $", @DateRegistered_toDate = " + valNull(ToDateString(DateRegistered_2)))}" +
                    $"{ (BillingServiceItemFK_1 == null ? "" : $", @BillingServiceItemFK_fromNumber = " + valNull(BillingServiceItemFK_1.ToString(), true))}" +
                    $"{ (BillingServiceItemFK_2 == null ? "" : $", @BillingServiceItemFK_toNumber = " + valNull(BillingServiceItemFK_2.ToString(), true))}"
                ;
        }
    }
}
