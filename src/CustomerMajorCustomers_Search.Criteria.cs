/*
 * Holds a range search form for major-customer records and turns its filled-in fields into the
 * text of a stored procedure call. Each filter has a start property ending in _1 and an end
 * property ending in _2. Validation attributes check digits and ordering before Search runs.
 * Search starts from fixed text, the procedure name in SysDataSP and two session values, then
 * appends one named parameter for each filter that has a value. The class attribute stops model
 * binding from setting SysDataSP, so the procedure name comes only from its default or from code.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerMajorCustomers_Search
    {
        /// <summary>
        /// Leaves every filter null, so a new instance adds no filter parameters in Search.
        /// </summary>
        public CustomerMajorCustomers_Search()
        {
        }


      
        /// <summary>
        /// The regular expression is checked against the value's string form, so a negative start
        /// such as -3 fails with the digits-only message, while null passes and leaves the filter
        /// out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
       
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public int? CustomerFK_1 { get; set; }
       
        [Display(Name = "MajorCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public int? MajorCustomerFK_1 { get; set; }
       
        /// <summary>
        /// Int16 limits both year bounds to -32768 through 32767, and a posted value outside that
        /// range cannot be converted and becomes a binding error.
        /// </summary>
        [Display(Name = "pYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public System.Int16? pYear_1 { get; set; }
       
        /// <summary>
        /// Shown and edited with exactly two decimals, so 1234.5 appears as 1234.50.
        /// </summary>
        [Display(Name = "AnnualTurnOver")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
         public decimal? AnnualTurnOver_1 { get; set; }
       
        [Display(Name = "IsSupplier")]
         public bool? IsSupplier_1 { get; set; }
       
        [Display(Name = "ActivityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public int? ActivityFK_1 { get; set; }
       
        [Display(Name = "Notes")]
        [MaxLength(500)]
         public string Notes_1 { get; set; }
       
        /// <summary>
        /// GreaterThanOrEqual against EntryID_1 lets equal bounds pass, and the error is reported
        /// on this end field.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public int? EntryID_2 { get; set; }
       
        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public int? CustomerFK_2 { get; set; }
       
        [Display(Name = "MajorCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MajorCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
         public int? MajorCustomerFK_2 { get; set; }
       
        [GenericCompare(CompareToPropertyName = "pYear_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "pYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
         public System.Int16? pYear_2 { get; set; }
       
        [Display(Name = "AnnualTurnOver")]
        [GenericCompare(CompareToPropertyName = "AnnualTurnOver_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
         public decimal? AnnualTurnOver_2 { get; set; }
       
        [Display(Name = "IsSupplier")]
         public bool? IsSupplier_2 { get; set; }
       
        [Display(Name = "ActivityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActivityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
         public int? ActivityFK_2 { get; set; }
       
        [MaxLength(500)]
        [Display(Name = "Notes")]
         public string Notes_2 { get; set; }

        /// <summary>
        /// Default procedure name, which Search places right after its first fixed fragment.
        /// </summary>
        private string _SysDataSP = "spSys_Erp_Te07E068 ";
        /// <summary>
        /// The getter is private, so only this class reads the name back, while other code may
        /// replace it through the setter.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // The session values are read on every call, not when the model is created.
            string Rts = "PLACEHOLDER_1" + SysDataSP
                         + "PLACEHOLDER_2" + Utils.GetSessionValue(Sessions.UserEntryID, "PLACEHOLDER_4")
                         + "PLACEHOLDER_3" + Utils.GetSessionValue(Sessions.SessionID, "PLACEHOLDER_4");

            if (this.EntryID_1.HasValue)
            {
                // Start values use the bare parameter name and end values add 1 to it, so
                // EntryID_1 = 5 and EntryID_2 = 9 append ",@EntryID=" + valNull("5", true) and
                // then ",@EntryID1=" + valNull("9", true).
                Rts += ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true);
            }

            if (this.EntryID_2.HasValue)
            {
                Rts += ",@EntryID1=" + Utils.valNull(EntryID_2.ToString(), true);
            }

            if (this.CustomerFK_1.HasValue)
            {
                Rts += ",@CustomerFK=" + Utils.valNull(CustomerFK_1.ToString(), true);
            }

            if (this.CustomerFK_2.HasValue)
            {
                Rts += ",@CustomerFK1=" + Utils.valNull(CustomerFK_2.ToString(), true);
            }

            if (this.MajorCustomerFK_1.HasValue)
            {
                Rts += ",@MajorCustomerFK=" + Utils.valNull(MajorCustomerFK_1.ToString(), true);
            }

            if (this.MajorCustomerFK_2.HasValue)
            {
                Rts += ",@MajorCustomerFK1=" + Utils.valNull(MajorCustomerFK_2.ToString(), true);
            }

            if (this.pYear_1.HasValue)
            {
                Rts += ",@pYear=" + Utils.valNull(pYear_1.ToString(), true);
            }

            if (this.pYear_2.HasValue)
            {
                Rts += ",@pYear1=" + Utils.valNull(pYear_2.ToString(), true);
            }

            if (this.AnnualTurnOver_1.HasValue)
            {
                // InvariantCulture keeps a period as the decimal separator whatever the server
                // culture, so 1234.5 becomes "1234.5" and never "1234,5".
                Rts += ",@AnnualTurnOver=" + Utils.valNull(AnnualTurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            }

            if (this.AnnualTurnOver_2.HasValue)
            {
                Rts += ",@AnnualTurnOver1=" + Utils.valNull(AnnualTurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            }

            if (this.IsSupplier_1.HasValue)
            {
                // bool.ToString yields "True" or "False", and that text is what valNull receives.
                Rts += ",@IsSupplier=" + Utils.valNull(IsSupplier_1.ToString(), true);
            }

            if (this.ActivityFK_1.HasValue)
            {
                Rts += ",@ActivityFK=" + Utils.valNull(ActivityFK_1.ToString(), true);
            }

            if (this.ActivityFK_2.HasValue)
            {
                Rts += ",@ActivityFK1=" + Utils.valNull(ActivityFK_2.ToString(), true);
            }

            // Notes is a string, so the test is against null and an empty string still adds the
            // parameter; it passes false to valNull, unlike the other filters.
            if (Notes_1 != null)
            {
                Rts += ",@Notes=" + Utils.valNull(Notes_1, false);
            }
            // Parameters always come in the fixed order of the checks above, whatever order the
            // fields were filled in.
            return Rts;
        }
    }
}
