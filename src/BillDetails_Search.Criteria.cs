/*
 * Holds the criteria for a bill detail search and turns them into the text of a T-SQL Exec command
 * for a stored procedure. Most criteria come in pairs: a property ending _1 is the start of a
 * range and the matching _2 is its end. Data-annotation attributes check each value and check that
 * each end is not below its start when the model is validated. Search reads the procedure name
 * through SysDataSP, adds the current user and session from session state, then appends a named
 * parameter for each criterion that holds a value. The constructor's default name applies unless
 * SysDataSP is set before Search runs.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BillDetails_Search
    {
        /// <summary>
        /// Name of the stored procedure that Search puts after Exec; the class-level Bind attribute
        /// excludes SysDataSP, so a posted form field cannot set it during model binding.
        /// </summary>
        private string sysDataSP;
        /// <summary>
        /// Only seeds the default procedure name; a caller can replace it through the SysDataSP
        /// setter, and the change shows up only in Search calls made after that.
        /// </summary>
        public BillDetails_Search()
        {
            sysDataSP = "ERP_BillDetails_S";
        }
        
        /// <summary>
        /// The digit-only pattern is checked against the value's text, so -3 fails validation while
        /// 0 and 42 pass. An empty field leaves the property null, which passes validation and also
        /// drops the criterion from Search.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name = "BillHeaderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillHeaderFK_1 { get; set; }
        
        /// <summary>
        /// The two-decimal format also applies in edit mode, so a bound 12.5 is shown back as
        /// 12.50. Unlike the integer criteria it has no digit-only pattern, because a decimal point
        /// must be allowed.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? Amount_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        
        /// <summary>
        /// Dates are shown and edited with the dd-MMM-yyyy pattern, which has an abbreviated month
        /// name, so the text a user types back has to parse in that form.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DueDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DueDate_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillItemFK")]
        public int? BillItemFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyItemFK")]
        public int? BilledPropertyItemFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleItemFK")]
        public int? BilledVehicleItemFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledCustomerItemFK")]
        public int? BilledCustomerItemFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledStockItemFK")]
        public int? BilledStockItemFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledItemUnits")]
        public int? BilledItemUnits_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SourceFK")]
        public int? SourceFK_1 { get; set; }
        
        /// <summary>
        /// Only length limits apply to the string criteria. In Search they are tested against null
        /// rather than HasValue.
        /// </summary>
        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_1 { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledMeterItemFK")]
        public int? BilledMeterItemFK_1 { get; set; }
        
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillCount")]
        public int? BillCount_1 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        public int? Eid_1 { get; set; }
        
        /// <summary>
        /// Each _2 property is the upper bound of its range. GenericCompare checks it against the
        /// property named in CompareToPropertyName with GreaterThanOrEqual, so EntryID_1 = 10 with
        /// EntryID_2 = 7 fails with the end-value message, while 10 and 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillHeaderFK")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillHeaderFK_2 { get; set; }
        
        /// <summary>
        /// Amount's upper bound keeps the same display format as its start value, so both fields of
        /// the range show two decimals.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Amount_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }
        
        /// <summary>
        /// Works the same way for dates: the end date may equal the start date but may not come
        /// before it.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DueDate")]
        [GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DueDate_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "BillItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillItemFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledPropertyItemFK")]
        [GenericCompare(CompareToPropertyName = "BilledPropertyItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledPropertyItemFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledVehicleItemFK")]
        public int? BilledVehicleItemFK_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "BilledCustomerItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BilledCustomerItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledCustomerItemFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledStockItemFK")]
        [GenericCompare(CompareToPropertyName = "BilledStockItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledStockItemFK_2 { get; set; }
        
        [Display(Name = "BilledItemUnits")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledItemUnits_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledItemUnits_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "SourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SourceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SourceFK_2 { get; set; }
        
        /// <summary>
        /// Strings get no GenericCompare attribute, so only the 50-character cap is checked here.
        /// </summary>
        [Display(Name = "WebGUID")]
        [MaxLength(50)]
        public string WebGUID_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_2 { get; set; }
        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        
        [Display(Name = "BilledMeterItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BilledMeterItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BilledMeterItemFK_2 { get; set; }
        
        [Display(Name = "ObjectsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ObjectsFK_2 { get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillCount")]
        [GenericCompare(CompareToPropertyName = "BillCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillCount_2 { get; set; }
        
        /// <summary>
        /// The last range pair; Search gives Eid_1 and Eid_2 the final two slots of its array.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        [GenericCompare(CompareToPropertyName = "Eid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Eid_2 { get; set; }
        
        /// <summary>
        /// The public setter with a private getter lets other code pick the procedure, but only
        /// this class reads the value back, inside Search.
        /// </summary>
        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
        /// <summary>
        /// Builds the command text without running it, and returns it for the caller to run. Unset
        /// criteria add nothing, so a search with no criteria still produces the procedure call
        /// with its two fixed arguments and the user and session parameters.
        /// </summary>
        public string Search()
        {
            // Holds one slot per fragment: slots 0 to 5 are fixed, and one slot follows for each
            // emitted criterion. The size 42 must grow if a criterion is added, or writing the new
            // index throws IndexOutOfRangeException.
            string[] parts = new string[42];
            parts[0] = "Exec ";
            parts[1] = SysDataSP;
            // T-SQL requires positional arguments to come before named ones. So the two literal
            // positional values must stay ahead of @UserFK and of every named criterion after it.
            parts[2] = " '0', '', @UserFK=";
            // Falls back to the text 0 when session state holds no user id. The session id on the
            // next lines gets the same fallback but is passed through
            // Utils.SingleQuotesExceptNull.
            parts[3] = Utils.GetSessionValue(Sessions.UserEntryID, "0");
            parts[4] = ", @SessionFK=";
            parts[5] = Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));
            // Each criterion is guarded by HasValue, so a null property contributes an empty
            // string. A _1 property maps to @name_C1 and a _2 property to @name_C2; EntryID_1 = 5
            // yields ", @EntryID_C1=" followed by whatever Utils.valNull returns for "5".
            parts[6] = !EntryID_1.HasValue ? "" : ", @EntryID_C1=" + Utils.valNull(EntryID_1.ToString(), true);
            parts[7] = !EntryID_2.HasValue ? "" : ", @EntryID_C2=" + Utils.valNull(EntryID_2.ToString(), true);
            parts[8] = !BillHeaderFK_1.HasValue ? "" : ", @BillHeaderFK_C1=" + Utils.valNull(BillHeaderFK_1.ToString(), true);
            parts[9] = !BillHeaderFK_2.HasValue ? "" : ", @BillHeaderFK_C2=" + Utils.valNull(BillHeaderFK_2.ToString(), true);
            // Decimals are formatted with the invariant culture, so the separator is always a
            // period. 12.5 stays 12.5 even where the current culture would write 12,5, which T-SQL
            // would split into two arguments. Because HasValue is checked first, the ?. and ??
            // parts never see null here.
            parts[10] = !Amount_1.HasValue ? "" : ", @Amount_C1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            parts[11] = !Amount_2.HasValue ? "" : ", @Amount_C2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            parts[12] = !CurrencyFK_1.HasValue ? "" : ", @CurrencyFK_C1=" + Utils.valNull(CurrencyFK_1.ToString(), true);
            parts[13] = !CurrencyFK_2.HasValue ? "" : ", @CurrencyFK_C2=" + Utils.valNull(CurrencyFK_2.ToString(), true);
            // Dates go through Utils.ToDateString before Utils.valNull, and valNull is called
            // without the second argument that the numeric criteria pass as true.
            parts[14] = !DueDate_1.HasValue ? "" : ", @DueDate_C1=" + Utils.valNull(Utils.ToDateString(DueDate_1));
            parts[15] = !DueDate_2.HasValue ? "" : ", @DueDate_C2=" + Utils.valNull(Utils.ToDateString(DueDate_2));
            parts[16] = !BillItemFK_1.HasValue ? "" : ", @BillItemFK_C1=" + Utils.valNull(BillItemFK_1.ToString(), true);
            parts[17] = !BillItemFK_2.HasValue ? "" : ", @BillItemFK_C2=" + Utils.valNull(BillItemFK_2.ToString(), true);
            parts[18] = !BilledPropertyItemFK_1.HasValue ? "" : ", @BilledPropertyItemFK_C1=" + Utils.valNull(BilledPropertyItemFK_1.ToString(), true);
            parts[19] = !BilledPropertyItemFK_2.HasValue ? "" : ", @BilledPropertyItemFK_C2=" + Utils.valNull(BilledPropertyItemFK_2.ToString(), true);
            parts[20] = !BilledVehicleItemFK_1.HasValue ? "" : ", @BilledVehicleItemFK_C1=" + Utils.valNull(BilledVehicleItemFK_1.ToString(), true);
            parts[21] = !BilledVehicleItemFK_2.HasValue ? "" : ", @BilledVehicleItemFK_C2=" + Utils.valNull(BilledVehicleItemFK_2.ToString(), true);
            parts[22] = !BilledCustomerItemFK_1.HasValue ? "" : ", @BilledCustomerItemFK_C1=" + Utils.valNull(BilledCustomerItemFK_1.ToString(), true);
            parts[23] = !BilledCustomerItemFK_2.HasValue ? "" : ", @BilledCustomerItemFK_C2=" + Utils.valNull(BilledCustomerItemFK_2.ToString(), true);
            parts[24] = !BilledStockItemFK_1.HasValue ? "" : ", @BilledStockItemFK_C1=" + Utils.valNull(BilledStockItemFK_1.ToString(), true);
            parts[25] = !BilledStockItemFK_2.HasValue ? "" : ", @BilledStockItemFK_C2=" + Utils.valNull(BilledStockItemFK_2.ToString(), true);
            parts[26] = !BilledItemUnits_1.HasValue ? "" : ", @BilledItemUnits_C1=" + Utils.valNull(BilledItemUnits_1.ToString(), true);
            parts[27] = !BilledItemUnits_2.HasValue ? "" : ", @BilledItemUnits_C2=" + Utils.valNull(BilledItemUnits_2.ToString(), true);
            parts[28] = !SourceFK_1.HasValue ? "" : ", @SourceFK_C1=" + Utils.valNull(SourceFK_1.ToString(), true);
            parts[29] = !SourceFK_2.HasValue ? "" : ", @SourceFK_C2=" + Utils.valNull(SourceFK_2.ToString(), true);
            // String criteria are tested against null, not against emptiness, and go to
            // Utils.valNull with false instead of true, so a non-null value is emitted even when
            // it is empty.
            parts[30] = WebGUID_1 == null ? "" : ", @WebGUID_C1=" + Utils.valNull(WebGUID_1, false);
            parts[31] = !PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_C1=" + Utils.valNull(PostingChartFK_1.ToString(), true);
            parts[32] = !PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_C2=" + Utils.valNull(PostingChartFK_2.ToString(), true);
            parts[33] = Notes_1 == null ? "" : ", @Notes_C1=" + Utils.valNull(Notes_1, false);
            // Resumes the numeric pattern after the Notes slot; slot order, not the order of the
            // properties above, decides where each parameter appears in the command.
            parts[34] = !BilledMeterItemFK_1.HasValue ? "" : ", @BilledMeterItemFK_C1=" + Utils.valNull(BilledMeterItemFK_1.ToString(), true);
            parts[35] = !BilledMeterItemFK_2.HasValue ? "" : ", @BilledMeterItemFK_C2=" + Utils.valNull(BilledMeterItemFK_2.ToString(), true);
            parts[36] = !ObjectsFK_1.HasValue ? "" : ", @ObjectsFK_C1=" + Utils.valNull(ObjectsFK_1.ToString(), true);
            parts[37] = !ObjectsFK_2.HasValue ? "" : ", @ObjectsFK_C2=" + Utils.valNull(ObjectsFK_2.ToString(), true);
            parts[38] = !BillCount_1.HasValue ? "" : ", @BillCount_C1=" + Utils.valNull(BillCount_1.ToString(), true);
            parts[39] = !BillCount_2.HasValue ? "" : ", @BillCount_C2=" + Utils.valNull(BillCount_2.ToString(), true);
            parts[40] = !Eid_1.HasValue ? "" : ", @Eid_C1=" + Utils.valNull(Eid_1.ToString(), true);
            // The last slot, index 41, is the highest the array of 42 allows.
            parts[41] = !Eid_2.HasValue ? "" : ", @Eid_C2=" + Utils.valNull(Eid_2.ToString(), true);
            // Joins the slots in array order, so empty slots add no characters and each set
            // criterion brings its own leading comma. With EntryID_1 = 5 and Amount_2 = 12.5 set,
            // the text is Exec, the procedure name, the two fixed arguments, @UserFK and
            // @SessionFK, then @EntryID_C1 and finally @Amount_C2.
            return string.Concat(parts);
        }
    }
}
