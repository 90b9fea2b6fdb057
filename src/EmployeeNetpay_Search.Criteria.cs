/*
 * Holds the search criteria for employee net pay records, with each column as a start (_1) and end
 * (_2) value. Data annotations validate these once the model is bound, and GenericCompare on each
 * numeric or date end field requires it to be at least its start. Search then reads the bound
 * values and the current user and session IDs and returns the text of an EXEC call. It adds one
 * @par-prefixed named parameter for each criterion that has a value. The procedure name comes from
 * SysDataSP, which code may replace but request data cannot.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Generic Search Model for EmployeeNetpay
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeNetpay_Search {
        /// <summary>
        /// A new instance has every criterion null, so Search emits only the user and session
        /// arguments.
        /// </summary>
        public EmployeeNetpay_Search() { }

        /// <summary>
        /// ^\d+$ tests the integer's text form, so 0 and positive IDs pass and a negative value
        /// such as -2 is rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// End bound for EntryID: with EntryID_1 = 100 and EntryID_2 = 50, validation fails with
        /// the message shown.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = @"EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = @"EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }

        /// <summary>
        /// Payroll process IDs follow the same non-negative rule, and the matching _2 field must
        /// not be below this one.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayRollProcessFK")]
        public int? PayRollProcessFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayRollProcessFK")]
        [GenericCompare(CompareToPropertyName = @"PayRollProcessFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? PayRollProcessFK_2 { get; set; }

        /// <summary>
        /// Money criteria carry no regular expression, so negative amounts pass. DisplayFormat 0.00
        /// shows 1500.5 as 1500.50, in edit fields as well.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "GrossPay")]
        public decimal? GrossPay_1 { get; set; }

        /// <summary>
        /// The compare works on decimal values, so an end of 999.99 against a start of 1000.00
        /// fails.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "GrossPay")]
        [GenericCompare(CompareToPropertyName = @"GrossPay_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public decimal? GrossPay_2 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "GrossDeductions")]
        public decimal? GrossDeductions_1 { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "GrossDeductions")]
        [GenericCompare(CompareToPropertyName = @"GrossDeductions_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public decimal? GrossDeductions_2 { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EmailSent")]
        public DateTime? EmailSent_1 { get; set; }

        /// <summary>
        /// The end date must not fall before EmailSent_1 when both are set.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EmailSent")]
        [GenericCompare(CompareToPropertyName = @"EmailSent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public DateTime? EmailSent_2 { get; set; }

        /// <summary>
        /// A nullable flag: null means no filter, and Search then leaves the parameter out.
        /// </summary>
        [Display(Name = "IsArrears")]
        public bool? IsArrears_1 { get; set; }

        /// <summary>
        /// Carries no compare attribute, unlike the numeric and date end fields.
        /// </summary>
        [Display(Name = "IsArrears")]
        public bool? IsArrears_2 { get; set; }

        /// <summary>
        /// Arrears payroll process ID, the start of its range, validated like the other integer
        /// IDs.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "ArrearsPayRollProcessFK")]
        public int? ArrearsPayRollProcessFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "ArrearsPayRollProcessFK")]
        [GenericCompare(CompareToPropertyName = @"ArrearsPayRollProcessFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? ArrearsPayRollProcessFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        public int? PayGradeFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayGradeFK")]
        [GenericCompare(CompareToPropertyName = @"PayGradeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? PayGradeFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "MainDeploymentFK")]
        public int? MainDeploymentFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "MainDeploymentFK")]
        [GenericCompare(CompareToPropertyName = @"MainDeploymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? MainDeploymentFK_2 { get; set; }

        /// <summary>
        /// Decimal amount with the same two-place display as the other money criteria.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "MaxWithdrawalAllowed")]
        public decimal? MaxWithdrawalAllowed_1 { get; set; }

        /// <summary>
        /// Checked against MaxWithdrawalAllowed_1, so an end of 0.00 fails against any positive
        /// start.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "MaxWithdrawalAllowed")]
        [GenericCompare(CompareToPropertyName = @"MaxWithdrawalAllowed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public decimal? MaxWithdrawalAllowed_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayeeBankAccountFK")]
        public int? PayeeBankAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "PayeeBankAccountFK")]
        [GenericCompare(CompareToPropertyName = @"PayeeBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? PayeeBankAccountFK_2 { get; set; }

        /// <summary>
        /// Text criteria are limited only by length: a 251-character value fails MaxLength(250).
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "PaySlipUrl")]
        public string PaySlipUrl_1 { get; set; }

        /// <summary>
        /// Same length cap as PaySlipUrl_1, with no compare rule.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "PaySlipUrl")]
        public string PaySlipUrl_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "JobFK")]
        public int? JobFK_1 { get; set; }

        /// <summary>
        /// Last end bound, checked against JobFK_1 in the same way as the other ranges.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "JobFK")]
        [GenericCompare(CompareToPropertyName = @"JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = @"End value must be greater than or equal to start value")]
        public int? JobFK_2 { get; set; }
        // {{SystemGenerated}}
        string sysDataSP = @"EmployeeNetpay_Search"; // determines the name of the stored procedure used to distill content
        /// <summary>
        /// Generic - Name of the Stored Procedure that is called to Basically Search with this model
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { this.sysDataSP = value; } }

        /// <summary>
        /// Builds the statement text and returns it without running it; the caller executes it.
        /// </summary>
        public string Search() {
            // Both session values are wrapped in single quotes inline. Each criterion is added
            // only when it has a value and starts with a comma, so the two leading session
            // arguments need none. Integers, decimals and the flag go through valNull with true,
            // dates through Utils.ToDateString and then valNull with no flag, and PaySlipUrl_1
            // through valNull with false. valNull is called in extension form on the string.
            // Decimals and the flag are turned into text by ToString under the current culture, so
            // the flag becomes "True" or "False". With only GrossPay_1 = 2000 set, the text ends
            // with ",@parGrossPay_1 = " followed by valNull's result for "2000".
            string query = "EXEC "
                            + SysDataSP
                            + " "
                            + "@parUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                            + ",@parWebKey = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                            + (!EntryID_1.HasValue ? "" : ",@parEntryID_1 = " + EntryID_1.ToString().valNull(true))
                            + (!EntryID_2.HasValue ? "" : ",@parEntryID_2 = " + EntryID_2.ToString().valNull(true))
                            + (!EmployeeFK_1.HasValue ? "" : ",@parEmployeeFK_1 = " + EmployeeFK_1.ToString().valNull(true))
                            + (!EmployeeFK_2.HasValue ? "" : ",@parEmployeeFK_2 = " + EmployeeFK_2.ToString().valNull(true))
                            + (!PayRollProcessFK_1.HasValue ? "" : ",@parPayRollProcessFK_1 = " + PayRollProcessFK_1.ToString().valNull(true))
                            + (!PayRollProcessFK_2.HasValue ? "" : ",@parPayRollProcessFK_2 = " + PayRollProcessFK_2.ToString().valNull(true))
                            + (!GrossPay_1.HasValue ? "" : ",@parGrossPay_1 = " + GrossPay_1.ToString().valNull(true))
                            + (!GrossPay_2.HasValue ? "" : ",@parGrossPay_2 = " + GrossPay_2.ToString().valNull(true))
                            + (!GrossDeductions_1.HasValue ? "" : ",@parGrossDeductions_1 = " + GrossDeductions_1.ToString().valNull(true))
                            + (!GrossDeductions_2.HasValue ? "" : ",@parGrossDeductions_2 = " + GrossDeductions_2.ToString().valNull(true))
                            + (!EmailSent_1.HasValue ? "" : ",@parEmailSent_1 = " + Utils.ToDateString(EmailSent_1).valNull())
                            + (!EmailSent_2.HasValue ? "" : ",@parEmailSent_2 = " + Utils.ToDateString(EmailSent_2).valNull())
                            + (!IsArrears_1.HasValue ? "" : ",@parIsArrears_1 = " + IsArrears_1.ToString().valNull(true))
                            + (!ArrearsPayRollProcessFK_1.HasValue ? "" : ",@parArrearsPayRollProcessFK_1 = " + ArrearsPayRollProcessFK_1.ToString().valNull(true))
                            + (!ArrearsPayRollProcessFK_2.HasValue ? "" : ",@parArrearsPayRollProcessFK_2 = " + ArrearsPayRollProcessFK_2.ToString().valNull(true))
                            + (!PayGradeFK_1.HasValue ? "" : ",@parPayGradeFK_1 = " + PayGradeFK_1.ToString().valNull(true))
                            + (!PayGradeFK_2.HasValue ? "" : ",@parPayGradeFK_2 = " + PayGradeFK_2.ToString().valNull(true))
                            + (!MainDeploymentFK_1.HasValue ? "" : ",@parMainDeploymentFK_1 = " + MainDeploymentFK_1.ToString().valNull(true))
                            + (!MainDeploymentFK_2.HasValue ? "" : ",@parMainDeploymentFK_2 = " + MainDeploymentFK_2.ToString().valNull(true))
                            + (!MaxWithdrawalAllowed_1.HasValue ? "" : ",@parMaxWithdrawalAllowed_1 = " + MaxWithdrawalAllowed_1.ToString().valNull(true))
                            + (!MaxWithdrawalAllowed_2.HasValue ? "" : ",@parMaxWithdrawalAllowed_2 = " + MaxWithdrawalAllowed_2.ToString().valNull(true))
                            + (!PayeeBankAccountFK_1.HasValue ? "" : ",@parPayeeBankAccountFK_1 = " + PayeeBankAccountFK_1.ToString().valNull(true))
                            + (!PayeeBankAccountFK_2.HasValue ? "" : ",@parPayeeBankAccountFK_2 = " + PayeeBankAccountFK_2.ToString().valNull(true))
                            + (PaySlipUrl_1 == null ? "" : ",@parPaySlipUrl_1 = " + PaySlipUrl_1.valNull(false))
                            + (!JobFK_1.HasValue ? "" : ",@parJobFK_1 = " + JobFK_1.ToString().valNull(true))
                            + (!JobFK_2.HasValue ? "" : ",@parJobFK_2 = " + JobFK_2.ToString().valNull(true))
                            ;

            // The returned text names whatever SysDataSP holds at the moment Search is called.
            return query;
        }
    }
}
