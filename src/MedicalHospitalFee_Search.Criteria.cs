/*
 * Holds optional lower and upper bounds for a medical hospital fee search, and turns the bounds
 * that are set into one command string for a stored procedure. Each criterion is a pair: the _1
 * property is the lower bound and the _2 property is the upper bound. Validation attributes check
 * each value's format, and GenericCompare checks that an upper bound is not below its lower bound.
 * Search then starts with the procedure name, user entry ID and session ID, and appends one
 * comparison clause for each bound that has a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MedicalHospitalFee_Search
    {
        /// <summary>
        /// Does nothing, so every bound starts as null and a new instance adds no filter clause to
        /// the Search output.
        /// </summary>
        public MedicalHospitalFee_Search()
        {
        }

        /// <summary>
        /// The digits-only pattern checks the value's text form, so a negative number such as -5
        /// fails validation even though int? could hold it.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "MedicalHospitalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MedicalHospitalFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceItemFK")]
        public int? InvoiceItemFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CareGiver")]
        public int? CareGiver_1 { get; set; }

        /// <summary>
        /// Unlike the integer bounds, Amount has no digits-only pattern, so decimal values are
        /// accepted; the value is shown with two decimal places, for example 12.5 as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Date bounds are shown as dd-MMM-yyyy in both display and edit mode.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// Each _2 property is the upper bound of its pair; GenericCompare requires it to be
        /// greater than or equal to the matching _1 property, here EntryID_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "MedicalHospitalFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MedicalHospitalFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MedicalHospitalFK_2 { get; set; }

        [Display(Name = "InvoiceItemFK")]
        [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CareGiver_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CareGiver")]
        public int? CareGiver_2 { get; set; }

        /// <summary>
        /// The range check compares decimal values, so 10.00 to 9.99 fails validation even though
        /// both pass the format rules.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CurrencyFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        /// <summary>
        /// Last bound in the list; Search appends its clause last, just before the closing empty
        /// string.
        /// </summary>
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_2 { get; set; }

        /// <summary>
        /// Default procedure name, which becomes the first token of the Search output.
        /// </summary>
        private string sysDataSP = "AppGetMedicalHospitalFeesSearchV1";
        /// <summary>
        /// The Bind attribute on the class excludes this property, so posted form values cannot
        /// replace the procedure name; only code can assign it.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only members of this class can read the name.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Builds the result in a fixed order: procedure name, a space, user entry ID, a comma,
        /// session ID, a comma, and then one clause per set bound. Each clause begins with its own
        /// comma, so output with filters has two commas after the session ID, and output with none
        /// ends with a single trailing comma. Lower bounds produce column&gt;= and upper bounds
        /// column&lt;=, and unset bounds add nothing. Numeric values pass through Utils.valNull
        /// with true as the second argument; dates go through Utils.ToDateString and then valNull
        /// without it. Amount uses the invariant culture, so 12.5 is always written as 12.5, never
        /// 12,5.
        /// </summary>
        public string Search()
        {
            //This function accepts seach clauses and return them in a format used by the stored proc
            return SysDataSP + " " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   Utils.GetSessionValue(Sessions.SessionID) + "," +
                   (!EntryID_1.HasValue ? "" : ",A.A4043HospitalFeeID>=" + Utils.valNull(EntryID_1.ToString(), true)) +
                   (!EntryID_2.HasValue ? "" : ",A.A4043HospitalFeeID<=" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (!MedicalHospitalFK_1.HasValue ? "" : ",A.A4043xHospital>=" + Utils.valNull(MedicalHospitalFK_1.ToString(), true)) +
                   (!MedicalHospitalFK_2.HasValue ? "" : ",A.A4043xHospital<=" + Utils.valNull(MedicalHospitalFK_2.ToString(), true)) +
                   (!InvoiceItemFK_1.HasValue ? "" : ",A.A4043xInvoiceItem>=" + Utils.valNull(InvoiceItemFK_1.ToString(), true)) +
                   (!InvoiceItemFK_2.HasValue ? "" : ",A.A4043xInvoiceItem<=" + Utils.valNull(InvoiceItemFK_2.ToString(), true)) +
                   (!CareGiver_1.HasValue ? "" : ",A.A4043xClient>=" + Utils.valNull(CareGiver_1.ToString(), true)) +
                   (!CareGiver_2.HasValue ? "" : ",A.A4043xClient<=" + Utils.valNull(CareGiver_2.ToString(), true)) +
                   (!Amount_1.HasValue ? "" : ",A.A4043Amount>=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (!Amount_2.HasValue ? "" : ",A.A4043Amount<=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (!FrequencyFK_1.HasValue ? "" : ",A.A4043xFrequency>=" + Utils.valNull(FrequencyFK_1.ToString(), true)) +
                   (!FrequencyFK_2.HasValue ? "" : ",A.A4043xFrequency<=" + Utils.valNull(FrequencyFK_2.ToString(), true)) +
                   (!CurrencyFK_1.HasValue ? "" : ",A.A4043xCurrency>=" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
                   (!CurrencyFK_2.HasValue ? "" : ",A.A4043xCurrency<=" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
                   (!DateStarted_1.HasValue ? "" : ",A.A4043Start>=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                   (!DateStarted_2.HasValue ? "" : ",A.A4043Start<=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                   (!DateStopped_1.HasValue ? "" : ",A.A4043Stop>=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                   (!DateStopped_2.HasValue ? "" : ",A.A4043Stop<=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
                    "";
        }
    }
}
