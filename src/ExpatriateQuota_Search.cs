/*
 * Collects the criteria of an expatriate quota search form and turns them into one SQL command
 * string. Most criteria come in pairs, where the _1 property is the lower bound and the _2
 * property is the upper bound, and each upper bound declares a GreaterThanOrEqual check against
 * its lower bound. Search reads the caller's user and session values, then adds a named argument
 * for each criterion that is set, so blank fields drop out of the call. The schema prefix comes
 * from SysDataSP, which model binding is told to exclude and which only Search can read.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ExpatriateQuota_Search
    {
        /// <summary>
        /// The parameterless constructor lets MVC model binding create the object before it fills
        /// the properties from the request.
        /// </summary>
        public ExpatriateQuota_Search() { }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range. The attribute names EntryID_1 and GreaterThanOrEqual,
        /// so a range such as 10 to 5 is meant to fail with the shown message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "Expatriate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Expatriate_1 { get; set; }
        [Display(Name = "Expatriate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Expatriate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Expatriate_2 { get; set; }
        [Display(Name = "Employer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Employer_1 { get; set; }
        [Display(Name = "Employer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Employer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? Employer_2 { get; set; }
        [Display(Name = "EmploymentAddress")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmploymentAddress_1 { get; set; }
        [Display(Name = "EmploymentAddress")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmploymentAddress_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmploymentAddress_2 { get; set; }
        /// <summary>
        /// The format also applies in edit mode, so the editor shows the day, the abbreviated month
        /// name and a four-digit year.
        /// </summary>
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateGranted_1 { get; set; }
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateGranted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateGranted_2 { get; set; }
        [Display(Name = "DateExpired")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateExpired_1 { get; set; }
        [Display(Name = "DateExpired")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateExpired_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateExpired_2 { get; set; }
        /// <summary>
        /// The 0.00 format shows two decimals, so 1500 is displayed as 1500.00.
        /// </summary>
        [Display(Name = "ExpectedAnnualEmolument")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ExpectedAnnualEmolument_1 { get; set; }
        [Display(Name = "ExpectedAnnualEmolument")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedAnnualEmolument_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ExpectedAnnualEmolument_2 { get; set; }
        [Display(Name = "Ref")]
        [MaxLength(50)]
        public string Ref_1 { get; set; }
        [Display(Name = "Ref")]
        [MaxLength(50)]
        public string Ref_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// Backing field for the schema prefix. The Bind attribute excludes SysDataSP, so posted
        /// form data does not set it and it keeps this value until server code assigns one.
        /// </summary>
        private string sysDataSP = "';";
        public string SysDataSP
        {
            // The private getter means outside code can assign the prefix but cannot read it back.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            // The two fixed arguments come first, and every optional argument begins with a comma,
            // so the list stays valid whichever criteria are set. A null criterion adds nothing at
            // all. For example, with only EntryID_1 = 5, the text ends in ",@EntryIDFrom = " plus
            // valNull("5", true). Numbers and decimals pass true to valNull and text passes false.
            // Dates first go through ToDateString. Decimals use the invariant culture, so 1234.5
            // is always written with a dot. A missing session value falls back to "NULL", and only
            // SessionID is passed through SingleQuotesExceptNull.
            string Output = " Exec " + (SysDataSP) + ".[uspSearchExpatriateQuota]  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                           + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                           + (EntryID_1 == null ? "" : ",@EntryIDFrom = " + Utils.valNull(EntryID_1.ToString(), true))
                           + (EntryID_2 == null ? "" : ",@EntryIDTo = " + Utils.valNull(EntryID_2.ToString(), true))
                           + (Expatriate_1 == null ? "" : ",@ExpatriateFrom = " + Utils.valNull(Expatriate_1.ToString(), true))
                           + (Expatriate_2 == null ? "" : ",@ExpatriateTo = " + Utils.valNull(Expatriate_2.ToString(), true))
                           + (Employer_1 == null ? "" : ",@EmployerFrom = " + Utils.valNull(Employer_1.ToString(), true))
                           + (Employer_2 == null ? "" : ",@EmployerTo = " + Utils.valNull(Employer_2.ToString(), true))
                           + (EmploymentAddress_1 == null ? "" : ",@EmploymentAddressFrom = " + Utils.valNull(EmploymentAddress_1.ToString(), true))
                           + (EmploymentAddress_2 == null ? "" : ",@EmploymentAddressTo = " + Utils.valNull(EmploymentAddress_2.ToString(), true))
                           + (DateGranted_1 == null ? "" : ",@DateGrantedFrom = " + Utils.valNull(Utils.ToDateString(DateGranted_1)))
                           + (DateGranted_2 == null ? "" : ",@DateGrantedTo = " + Utils.valNull(Utils.ToDateString(DateGranted_2)))
                           + (DateExpired_1 == null ? "" : ",@DateExpiredFrom = " + Utils.valNull(Utils.ToDateString(DateExpired_1)))
                           + (DateExpired_2 == null ? "" : ",@DateExpiredTo = " + Utils.valNull(Utils.ToDateString(DateExpired_2)))
                           + (ExpectedAnnualEmolument_1 == null ? "" : ",@ExpectedAnnualEmolumentFrom = " + Utils.valNull(ExpectedAnnualEmolument_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (ExpectedAnnualEmolument_2 == null ? "" : ",@ExpectedAnnualEmolumentTo = " + Utils.valNull(ExpectedAnnualEmolument_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (Ref_1 == null ? "" : ",@RefFrom = " + Utils.valNull(Ref_1, false))
                           + (Notes_1 == null ? "" : ",@NotesFrom = " + Utils.valNull(Notes_1, false));
            // Only the command text is returned, and nothing in this class executes it.
            return Output;
        }
    }
}
