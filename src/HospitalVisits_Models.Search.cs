/*
 * Holds the filter values of a search form and turns them into one text line that starts with a
 * configurable name. Each filter comes as a pair: _1 is the start of a range and _2 is its end.
 * Validation attributes require digits only for keys, cap the note length, and keep each end value
 * from falling below its start. After model binding fills the properties, Search reads them along
 * with two session values and the SysDataSP name. It then concatenates one argument list, adding
 * only the filters that hold a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class HospitalVisits_Search
    {
        //public properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The digits-only pattern also rejects negative keys: -5 is checked as the text "-5",
        /// which does not match ^\d+$.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HospitalFK")]
        public int? HospitalFK_1 { get; set; }
        /// <summary>
        /// Like every key filter here, a null value passes validation and is left out of the Search
        /// text.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PatientFK")]
        public int? PatientFK_1 { get; set; }
        [Display(Name = "PrimaryDoctorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PrimaryDoctorFK_1 { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same day, abbreviated month and
        /// four-digit year pattern that display uses.
        /// </summary>
        [Display(Name = "DateOfVisit")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateOfVisit_1 { get; set; }
        [Display(Name = "DateAdmitted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAdmitted_1 { get; set; }
        [Display(Name = "DateDischarged")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateDischarged_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// Values longer than 2000 characters fail validation before Search can use them.
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1. With a start of 10, an end of 7 fails
        /// and an end of 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "HospitalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="HospitalFK_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        public int? HospitalFK_2 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PatientFK_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        public int? PatientFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName="PrimaryDoctorFK_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "PrimaryDoctorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PrimaryDoctorFK_2 { get; set; }

        /// <summary>
        /// The same start and end comparison applies to dates, so an end date earlier than
        /// DateOfVisit_1 fails validation.
        /// </summary>
        [Display(Name = "DateOfVisit")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DateOfVisit_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        public DateTime? DateOfVisit_2 { get; set; }

        [Display(Name = "DateAdmitted")]
        [GenericCompare(CompareToPropertyName="DateAdmitted_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateAdmitted_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="DateDischarged_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        [Display(Name = "DateDischarged")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDischarged_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName="BillDetailsFK_1",
            OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage="End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// Unlike the other _2 properties, Notes_2 has no comparison with Notes_1. It is limited
        /// only by length.
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        //private properties

        string _SysDataSP="asps_SysData";
        /// <summary>
        /// Bind(Exclude) on the class keeps model binding from setting this from a request. It
        /// stays asps_SysData unless code assigns it.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only code inside the class, namely Search, can read the
            // name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        //public methods
        public string Search()
        {
            // If the session holds user entry ID u and session ID s, and only EntryID_1 = 5 is
            // set, the text is asps_SysData 'u','s','EntryID_1', followed by valNull's rendering
            // of "5". Integer values go to valNull with a true flag. Date values go first through
            // ToDateString and then to valNull without that flag. Notes are checked with
            // IsNullOrEmpty, so an empty string is left out just like a null. Arguments always
            // follow this fixed order, with each start before its end.
            string search= SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1.HasValue ? ",'EntryID_1'," + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",'EntryID_2'," + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (HospitalFK_1.HasValue ? ",'HospitalFK_1'," + MyCode.Utils.valNull(HospitalFK_1.ToString(), true) : "") +
                (HospitalFK_2.HasValue ? ",'HospitalFK_2'," + MyCode.Utils.valNull(HospitalFK_2.ToString(), true) : "") +
                (PatientFK_1.HasValue ? ",'PatientFK_1'," + MyCode.Utils.valNull(PatientFK_1.ToString(), true) : "") +
                (PatientFK_2.HasValue ? ",'PatientFK_2'," + MyCode.Utils.valNull(PatientFK_2.ToString(), true) : "") +
                (PrimaryDoctorFK_1.HasValue ? ",'PrimaryDoctorFK_1'," + MyCode.Utils.valNull(PrimaryDoctorFK_1.ToString(), true) : "") +
                (PrimaryDoctorFK_2.HasValue ? ",'PrimaryDoctorFK_2'," + MyCode.Utils.valNull(PrimaryDoctorFK_2.ToString(), true) : "") +
                (DateOfVisit_1.HasValue ? ",'DateOfVisit_1'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfVisit_1)) : "") +
                (DateOfVisit_2.HasValue ? ",'DateOfVisit_2'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfVisit_2)) : "") +
                (DateAdmitted_1.HasValue ? ",'DateAdmitted_1'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdmitted_1)) : "") +
                (DateAdmitted_2.HasValue ? ",'DateAdmitted_2'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAdmitted_2)) : "") +
                (DateDischarged_1.HasValue ? ",'DateDischarged_1'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDischarged_1)) : "") +
                (DateDischarged_2.HasValue ? ",'DateDischarged_2'," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateDischarged_2)) : "") +
                (BillDetailsFK_1.HasValue ? ",'BillDetailsFK_1'," + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
                (BillDetailsFK_2.HasValue ? ",'BillDetailsFK_2'," + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "") +
                (!string.IsNullOrEmpty(Notes_1) ? ",'Notes_1'," + MyCode.Utils.valNull(Notes_1) : "") +
                (!string.IsNullOrEmpty(Notes_2) ? ",'Notes_2'," + MyCode.Utils.valNull(Notes_2) : "");

            // With no filters set, the result holds only the name and the two quoted session
            // arguments.
            return search;
        }
    }
}
