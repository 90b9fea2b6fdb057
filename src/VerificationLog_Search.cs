/*
 * Holds optional search criteria for verification log records, mostly as pairs where the _1
 * property starts a range and the _2 property ends it, and turns them into a T-SQL EXEC command
 * string. Data annotations validate values bound from a request and set how they are shown. The
 * GenericCompare attributes on the _2 properties tie each range end to its start. Search reads the
 * session's user and session values plus every non-null criterion and appends each as a named
 * parameter after a bracket-quoted procedure name taken from SysDataSP. It builds and returns that
 * text without executing it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Exclude stops MVC model binding from filling SysDataSP from posted form or query values, so
    /// the procedure name comes only from the field's default or from an assignment made in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerificationLog_Search
    {
        /// <summary>
        /// A parameterless constructor lets the MVC model binder create the instance before it sets
        /// properties from the request; every criterion starts null and only _SysDataSP has a
        /// starting value.
        /// </summary>
        public  VerificationLog_Search()
        {
        }
        /// <summary>
        /// RegularExpression on an int? is checked against the value's string form: null passes and
        /// 42 passes, but a negative value such as -3 fails because of its minus sign, so these
        /// whole-number criteria accept only zero or above.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public   int? EntryID_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifyResourceFK")]
        public   int? VerifyResourceFK_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationAuthorisationFK")]
        public   int? VerificationAuthorisationFK_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ResourceID")]
        public   int? ResourceID_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifiedBy")]
        public   int? VerifiedBy_1{ get; set; }

        /// <summary>
        /// The display format also applies in edit mode, so an edit field shows the value as a
        /// two-digit day, an abbreviated month name and a four-digit year instead of the full date
        /// and time.
        /// </summary>
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public   DateTime? VerificationDate_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationLocationFK")]
        public   int? VerificationLocationFK_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RelatedTransactionTypeFK")]
        public   int? RelatedTransactionTypeFK_1{ get; set; }

        /// <summary>
        /// Money criteria are shown with two decimals in both display and edit, so 7.5 appears as
        /// 7.50; DisplayFormat only affects how the value is shown and does not round the bound
        /// value.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionAmount")]
        public   decimal? TransactionAmount_1{ get; set; }

        /// <summary>
        /// MaxLength(250) is the only limit on the text criterion; no pattern is applied, so any
        /// characters up to that length pass validation.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public   string Notes_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public   int? BillDetailsFK_1{ get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UsageCharge")]
        public   decimal? UsageCharge_1{ get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "ServiceCharge")]
        public   decimal? ServiceCharge_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartUsageFK")]
        public   int? PostingChartUsageFK_1{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingServiceChartFK")]
        public   int? PostingServiceChartFK_1{ get; set; }

        /// <summary>
        /// Each _2 property ends the range begun by its _1 partner and shares its Display name, so
        /// both halves carry the same label. GenericCompare is declared with GreaterThanOrEqual
        /// against the partner, so EntryID_1 = 10 with EntryID_2 = 4 is the case the
        /// end-before-start message describes, while equal values mark a single-value range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? EntryID_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifyResourceFK")]
        [GenericCompare(CompareToPropertyName = "VerifyResourceFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? VerifyResourceFK_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationAuthorisationFK")]
        [GenericCompare(CompareToPropertyName = "VerificationAuthorisationFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? VerificationAuthorisationFK_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ResourceID")]
        [GenericCompare(CompareToPropertyName = "ResourceID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? ResourceID_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerifiedBy")]
        [GenericCompare(CompareToPropertyName = "VerifiedBy_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? VerifiedBy_2{ get; set; }

        /// <summary>
        /// The date range end is compared with VerificationDate_1 in the same way; a start that
        /// falls after the end is the case the attached message reports.
        /// </summary>
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VerificationDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   DateTime? VerificationDate_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VerificationLocationFK")]
        [GenericCompare(CompareToPropertyName = "VerificationLocationFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? VerificationLocationFK_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RelatedTransactionTypeFK")]
        [GenericCompare(CompareToPropertyName = "RelatedTransactionTypeFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? RelatedTransactionTypeFK_2{ get; set; }

        /// <summary>
        /// For money ranges the decimal ends are compared, so TransactionAmount_1 = 100.00 with
        /// TransactionAmount_2 = 99.99 is an end below its start, while 100.00 and 100.00 form a
        /// range holding one amount.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionAmount")]
        [GenericCompare(CompareToPropertyName = "TransactionAmount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   decimal? TransactionAmount_2{ get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public   string Notes_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? BillDetailsFK_2{ get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "UsageCharge")]
        [GenericCompare(CompareToPropertyName = "UsageCharge_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   decimal? UsageCharge_2{ get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "ServiceCharge")]
        [GenericCompare(CompareToPropertyName = "ServiceCharge_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   decimal? ServiceCharge_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartUsageFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartUsageFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? PostingChartUsageFK_2{ get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingServiceChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingServiceChartFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
        public   int? PostingServiceChartFK_2{ get; set; }

        /// <summary>
        /// Default stored procedure name that Search places in the EXEC command unless SysDataSP is
        /// assigned another value.
        /// </summary>
        private  string _SysDataSP = "SysData_GetVerificationLog_Search";
        /// <summary>
        /// The setter is public and the getter private, so outside code can replace the procedure
        /// name, but only this class can read it back.
        /// </summary>
        public   string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Each criterion is appended only when it is non-null, so a search with just EntryID_1
            // = 5 produces a call with @UserEntryID, @SessionID and @EntryID_1 and nothing else;
            // unset criteria are left out of the call rather than sent as NULL. Integers use
            // ToString, dates go through Utils.ToDateString, and decimals use the invariant
            // culture, so 12.5 becomes "12.5" even under a culture that writes "12,5". The second
            // valNull argument is true for numeric values and false for the text criterion.
            var CommandText = "";
            // The procedure name is wrapped in square brackets with each ] doubled, which is how
            // T-SQL writes a closing bracket inside a quoted identifier, so a]b becomes [a]]b].
            // @UserEntryID is always written first without a comma, which lets every later
            // parameter begin with its own comma whatever mix of criteria is set. Both session
            // lookups pass the text "null" as their second argument, and the session ID result is
            // passed through Utils.SingleQuotesExceptNull.
            CommandText += " Exec [" + (SysDataSP ?? "").Replace("]", "]]") + "]"
                        + "   @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ""
                        + "  ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ""
                        + (EntryID_1== null? "" : "  ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                        + (EntryID_2== null? "" : "  ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                        + (VerifyResourceFK_1== null? "" : "  ,@VerifyResourceFK_1=" + Utils.valNull(VerifyResourceFK_1.ToString(), true))
                        + (VerifyResourceFK_2== null? "" : "  ,@VerifyResourceFK_2=" + Utils.valNull(VerifyResourceFK_2.ToString(), true))
                        + (VerificationAuthorisationFK_1== null? "" : "  ,@VerificationAuthorisationFK_1=" + Utils.valNull(VerificationAuthorisationFK_1.ToString(), true))
                        + (VerificationAuthorisationFK_2== null? "" : "  ,@VerificationAuthorisationFK_2=" + Utils.valNull(VerificationAuthorisationFK_2.ToString(), true))
                        + (ResourceID_1== null? "" : "  ,@ResourceID_1=" + Utils.valNull(ResourceID_1.ToString(), true))
                        + (ResourceID_2== null? "" : "  ,@ResourceID_2=" + Utils.valNull(ResourceID_2.ToString(), true))
                        + (VerifiedBy_1== null? "" : "  ,@VerifiedBy_1=" + Utils.valNull(VerifiedBy_1.ToString(), true))
                        + (VerifiedBy_2== null? "" : "  ,@VerifiedBy_2=" + Utils.valNull(VerifiedBy_2.ToString(), true))
                        + (VerificationDate_1== null? "" : "  ,@VerificationDate_1=" + Utils.valNull(Utils.ToDateString(VerificationDate_1)))
                        + (VerificationDate_2== null? "" : "  ,@VerificationDate_2=" + Utils.valNull(Utils.ToDateString(VerificationDate_2)))
                        + (VerificationLocationFK_1== null? "" : "  ,@VerificationLocationFK_1=" + Utils.valNull(VerificationLocationFK_1.ToString(), true))
                        + (VerificationLocationFK_2== null? "" : "  ,@VerificationLocationFK_2=" + Utils.valNull(VerificationLocationFK_2.ToString(), true))
                        + (RelatedTransactionTypeFK_1== null? "" : "  ,@RelatedTransactionTypeFK_1=" + Utils.valNull(RelatedTransactionTypeFK_1.ToString(), true))
                        + (RelatedTransactionTypeFK_2== null? "" : "  ,@RelatedTransactionTypeFK_2=" + Utils.valNull(RelatedTransactionTypeFK_2.ToString(), true))
                        + (TransactionAmount_1== null? "" : "  ,@TransactionAmount_1=" + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (TransactionAmount_2== null? "" : "  ,@TransactionAmount_2=" + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (Notes_1== null? "" : "  ,@Notes_1=" + Utils.valNull(Notes_1, false))
                        + (BillDetailsFK_1== null? "" : "  ,@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true))
                        + (BillDetailsFK_2== null? "" : "  ,@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true))
                        + (UsageCharge_1== null? "" : "  ,@UsageCharge_1=" + Utils.valNull(UsageCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (UsageCharge_2== null? "" : "  ,@UsageCharge_2=" + Utils.valNull(UsageCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (ServiceCharge_1== null? "" : "  ,@ServiceCharge_1=" + Utils.valNull(ServiceCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (ServiceCharge_2== null? "" : "  ,@ServiceCharge_2=" + Utils.valNull(ServiceCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                        + (PostingChartUsageFK_1== null? "" : "  ,@PostingChartUsageFK_1=" + Utils.valNull(PostingChartUsageFK_1.ToString(), true))
                        + (PostingChartUsageFK_2== null? "" : "  ,@PostingChartUsageFK_2=" + Utils.valNull(PostingChartUsageFK_2.ToString(), true))
                        + (PostingServiceChartFK_1== null? "" : "  ,@PostingServiceChartFK_1=" + Utils.valNull(PostingServiceChartFK_1.ToString(), true))
                        + (PostingServiceChartFK_2== null? "" : "  ,@PostingServiceChartFK_2=" + Utils.valNull(PostingServiceChartFK_2.ToString(), true))
                        ;
            // Returns the finished command text; nothing in this method opens a connection or runs
            // the command, so the caller decides how the string is executed.
            return CommandText;
        }
    }
}
