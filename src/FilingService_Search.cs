/*
 * Holds a search form's criteria as pairs of optional start and end bounds, and turns the
 * filled-in ones into one command text that executes a stored procedure. MVC model binding fills
 * the properties from the request, but never SysDataSP. Data annotations check each bound, and
 * GenericCompare checks that each end bound is at least its start. Search then joins "Exec", the
 * procedure name, the Search action, two session values and one named parameter for each non-null
 * bound. Search reads the current property values, so it is meant to be called after binding.
 */
using System;

using System.ComponentModel.DataAnnotations;

using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form value can never change which procedure
    /// Search names; only code that assigns the property can.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class FilingService_Search
    {
        /// <summary>
        /// Start bound of the EntryID range; every _1 property pairs with the _2 property of the
        /// same stem, and both carry the same display name so they label alike.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// End bound: GenericCompare names EntryID_1 and GreaterThanOrEqual, so EntryID_1 = 5 with
        /// EntryID_2 = 3 fails with the message shown, while 5 and 5 passes.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="EntryID")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Start bound of the CaseFilingFK range, checked by the same digits-only pattern as the
        /// other integer bounds.
        /// </summary>
        [Display(Name = "CaseFilingFK")]
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        public int? CaseFilingFK_1 { get; set; }

        /// <summary>
        /// End bound, compared against CaseFilingFK_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="CaseFilingFK")]
        public int? CaseFilingFK_2 { get; set; }

        [Display(Name = "ServedBy")]
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        public int? ServedBy_1 { get; set; }

        /// <summary>
        /// End bound, compared against ServedBy_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServedBy_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="ServedBy")]
        public int? ServedBy_2 { get; set; }

        /// <summary>
        /// The format is applied in edit mode too, so date inputs show the day, a three-letter
        /// month abbreviation and a four-digit year rather than the culture's default layout.
        /// </summary>
        [Display(Name = "DateServed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateServed_1 { get; set; }

        /// <summary>
        /// End date is compared with DateServed_1, so a range whose end falls before its start
        /// fails validation.
        /// </summary>
        [Display(Name = "DateServed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateServed_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateServed_2 { get; set; }

        [Display(Name = "ApplicantServed")]
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        public int? ApplicantServed_1 { get; set; }

        /// <summary>
        /// End bound, compared against ApplicantServed_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicantServed_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="ApplicantServed")]
        public int? ApplicantServed_2 { get; set; }

        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DefendantServed")]
        public int? DefendantServed_1 { get; set; }

        /// <summary>
        /// End bound, compared against DefendantServed_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DefendantServed_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="DefendantServed")]
        public int? DefendantServed_2 { get; set; }

        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ServiceAddress")]
        public int? ServiceAddress_1 { get; set; }

        /// <summary>
        /// End bound, compared against ServiceAddress_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ServiceAddress_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="ServiceAddress")]
        public int? ServiceAddress_2 { get; set; }

        [Display(Name = "AcknowledgedBy")]
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        public int? AcknowledgedBy_1 { get; set; }

        /// <summary>
        /// End bound, compared against AcknowledgedBy_1 with GreaterThanOrEqual.
        /// </summary>
        [RegularExpression("^\\d+$",
            ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AcknowledgedBy_1", ErrorMessage = "End value must be greater than or equal to start value" , OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name="AcknowledgedBy")]
        public int? AcknowledgedBy_2 { get; set; }

        /// <summary>
        /// Nullable, so the flag has three states: left unset it adds nothing to the command, while
        /// true or false each add a parameter.
        /// </summary>
        [Display(Name = "IsSubstitutedService")]
        public bool? IsSubstitutedService_1 { get; set; }

        [Display(Name = "IsSubstitutedService")]
        public bool? IsSubstitutedService_2 { get; set; }

        /// <summary>
        /// Procedure name placed verbatim after "Exec", brackets included.
        /// </summary>
        private string sysDataSP = "[T-CivilSCFiling_FilingService]";
        /// <summary>
        /// The getter is private, so only this class reads the name; the public setter lets a
        /// caller point Search at a different procedure.
        /// </summary>
        public string SysDataSP {private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// Builds and returns the command text only; running it is up to the caller.
        /// </summary>
        public string Search()
        {
            // Parameters always appear in this fixed order, and each null bound contributes an
            // empty string. For example, with only EntryID_1 = 5 set, the text is Exec, the
            // procedure name, @Action = 'Search', @UserEntryID and @SessionID from the session,
            // then ", @EntryID_1 = " followed by what Utils.valNull returns for "5". Date bounds
            // first pass through Utils.ToDateString and call valNull without the second argument
            // that the numeric and boolean bounds pass as true.
            return "Exec "+SysDataSP+" @Action = 'Search',  @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))      +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))      +
            (CaseFilingFK_1 == null ? "" : ", @CaseFilingFK_1 = " + Utils.valNull(CaseFilingFK_1.ToString(), true))      +
            (CaseFilingFK_2 == null ? "" : ", @CaseFilingFK_2 = " + Utils.valNull(CaseFilingFK_2.ToString(), true))      +
            (ServedBy_1 == null ? "" : ", @ServedBy_1 = " + Utils.valNull(ServedBy_1.ToString(), true))      +
            (ServedBy_2 == null ? "" : ", @ServedBy_2 = " + Utils.valNull(ServedBy_2.ToString(), true))      +
            (DateServed_1 == null ? "" : ", @DateServed_1 = " + Utils.valNull(Utils.ToDateString(DateServed_1)))      +
            (DateServed_2 == null ? "" : ", @DateServed_2 = " + Utils.valNull(Utils.ToDateString(DateServed_2)))      +
            (ApplicantServed_1 == null ? "" : ", @ApplicantServed_1 = " + Utils.valNull(ApplicantServed_1.ToString(), true))      +
            (ApplicantServed_2 == null ? "" : ", @ApplicantServed_2 = " + Utils.valNull(ApplicantServed_2.ToString(), true))      +
            (DefendantServed_1 == null ? "" : ", @DefendantServed_1 = " + Utils.valNull(DefendantServed_1.ToString(), true))      +
            (DefendantServed_2 == null ? "" : ", @DefendantServed_2 = " + Utils.valNull(DefendantServed_2.ToString(), true))      +
            (ServiceAddress_1 == null ? "" : ", @ServiceAddress_1 = " + Utils.valNull(ServiceAddress_1.ToString(), true))      +
            (ServiceAddress_2 == null ? "" : ", @ServiceAddress_2 = " + Utils.valNull(ServiceAddress_2.ToString(), true))      +
            (AcknowledgedBy_1 == null ? "" : ", @AcknowledgedBy_1 = " + Utils.valNull(AcknowledgedBy_1.ToString(), true))      +
            (AcknowledgedBy_2 == null ? "" : ", @AcknowledgedBy_2 = " + Utils.valNull(AcknowledgedBy_2.ToString(), true))      +
            (IsSubstitutedService_1 == null ? "" : ", @IsSubstitutedService_1 = " + Utils.valNull(IsSubstitutedService_1.ToString(), true))      
            ;
        }

    }
}
