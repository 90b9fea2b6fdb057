/*
 * Holds search criteria for suspension records as nullable start/end pairs and turns them into the
 * text of a stored-procedure call. MVC binds the `_1` and `_2` properties from a posted form, and
 * the data annotations validate each value and each `_2` against its `_1`. Search then reads the
 * values back. It starts with the procedure name from SysDataSP, adds the session user and session
 * IDs, and appends one named parameter for each criterion that is not null, so a blank field
 * leaves its parameter out of the call. SysDataSP is excluded from binding, so only code can
 * change the procedure name.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeSuspended_Search
    {

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateSuspended")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? DateSuspended_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateResumed")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateResumed_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SuspensionTypeFK")]
        public int? SuspensionTypeFK_1 { get; set; }

        /// <summary>
        /// Free-text criterion limited to 200 characters by validation. Search passes it to valNull
        /// with false, where the numeric criteria pass true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Lower bound for the deduction percentage, displayed with exactly four decimals, so 12.5
        /// appears as 12.5000 in both display and edit views.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayDeductionPercent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayDeductionPercent_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayBalancePercent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayBalancePercent_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayItemFK")]
        public int? PayItemFK_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare ties it to EntryID_1 and requires this
        /// value to be greater than or equal to it, so 10 and 20 pass but 20 and 10 fail with the
        /// end-value message. The same pairing is repeated for every `_2` property below except
        /// Notes_2.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmployeeFK")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(EmployeeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateSuspended")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(DateSuspended_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public System.DateTime? DateSuspended_2 { get; set; }

        /// <summary>
        /// Upper bound for the resumption date. GenericCompare checks it against DateResumed_1, so
        /// an end date earlier than the start date fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateResumed")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(DateResumed_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? DateResumed_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "SuspensionTypeFK")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(SuspensionTypeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SuspensionTypeFK_2 { get; set; }

        /// <summary>
        /// Has only the length limit; no GenericCompare rule links it to Notes_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(200)]
        public string Notes_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayDeductionPercent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(PayDeductionPercent_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayDeductionPercent_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayBalancePercent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(PayBalancePercent_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayBalancePercent_2 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PayItemFK")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(PayItemFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayItemFK_2 { get; set; }

        /// <summary>
        /// Backing field for the procedure name prefix. Search appends "_Search" to it, so by
        /// default the call names spEmployeeSuspended_Search.
        /// </summary>
        string sp = "spEmployeeSuspended";
        public string SysDataSP
        {
            // The getter is private, so the name can be assigned from outside but is read only
            // inside this class, by Search.
            private get { return sp; }
            set { sp = value; }
        }

        /// <summary>
        /// Builds the call text again on every invocation from the current property values and
        /// session values. It only returns the text and runs nothing itself.
        /// </summary>
        public string Search()
        {
            // The name, @UserEntryID and @SessionID come first; each session value is read through
            // GetSessionValue with "SESSION_DEFAULT" as its second argument. Each criterion then
            // follows in a fixed order, start before end. With only EntryID_1 = 7 and EntryID_2 =
            // 9 set, the text ends with ", @EntryID_1 = " and ", @EntryID_2 = ", each followed by
            // valNull of "7" or "9" with true. Decimals use the invariant culture, so 12.5 becomes
            // "12.5" and never "12,5", which would clash with the commas between parameters.
            return SysDataSP + "_Search"
                + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "SESSION_DEFAULT")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "SESSION_DEFAULT")
                + (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.EmployeeFK_1 == null ? "" : ", @EmployeeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeFK_1.ToString(), true))
                + (this.EmployeeFK_2 == null ? "" : ", @EmployeeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EmployeeFK_2.ToString(), true))
                + (this.DateSuspended_1 == null ? "" : ", @DateSuspended_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateSuspended_1)))
                + (this.DateSuspended_2 == null ? "" : ", @DateSuspended_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateSuspended_2)))
                + (this.DateResumed_1 == null ? "" : ", @DateResumed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResumed_1)))
                + (this.DateResumed_2 == null ? "" : ", @DateResumed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateResumed_2)))
                + (this.SuspensionTypeFK_1 == null ? "" : ", @SuspensionTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.SuspensionTypeFK_1.ToString(), true))
                + (this.SuspensionTypeFK_2 == null ? "" : ", @SuspensionTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.SuspensionTypeFK_2.ToString(), true))
                + (this.Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false))
                + (this.PayDeductionPercent_1 == null ? "" : ", @PayDeductionPercent_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayDeductionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.PayDeductionPercent_2 == null ? "" : ", @PayDeductionPercent_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayDeductionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.PayBalancePercent_1 == null ? "" : ", @PayBalancePercent_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayBalancePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.PayBalancePercent_2 == null ? "" : ", @PayBalancePercent_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayBalancePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (this.PayItemFK_1 == null ? "" : ", @PayItemFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayItemFK_1.ToString(), true))
                + (this.PayItemFK_2 == null ? "" : ", @PayItemFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PayItemFK_2.ToString(), true))
            ;
        }
    }
}
