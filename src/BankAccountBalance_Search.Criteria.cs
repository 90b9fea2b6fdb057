/*
 * Holds start and end range criteria for a bank account balance search and turns them into one
 * procedure-call string. Each filter has a start (_1) and an end (_2) property. Each _2 property
 * except Notes_2 carries a GenericCompare attribute that names its _1 partner with
 * GreaterThanOrEqual. Display attributes control how values are shown and edited. Search reads the
 * session's user and session IDs, then appends the criteria in a fixed order after the procedure
 * name. SysDataSP is excluded from model binding and can only be written from code.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankAccountBalance_Search
    {
        /// <summary>
        /// Both date bounds are nullable, so an empty box binds to null instead of failing. The
        /// format shows a two-digit day, a short month name and a four-digit year, in edit boxes
        /// too.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// The compare attribute names TransDate_1 as its partner, and the same pattern repeats on
        /// the _2 properties below.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_2 { get; set; }

        /// <summary>
        /// The 0.00 format shows 12.5 as 12.50 and 3 as 3.00, both for display and in edit boxes.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "DrTotalBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrTotalBankBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrTotalBankBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "DrTotalBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrTotalBankBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "CrTotalBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrTotalBankBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrTotalBankBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "CrTotalBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrTotalBankBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "DrAvailBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailBankBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrAvailBankBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "DrAvailBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrAvailBankBalance_2 { get; set; }

        /// <summary>
        /// Validation caps each text criterion at 400 characters.
        /// </summary>
        [MaxLength(400)]
        [Display(Name = "Notes")]
        public String Notes_1 { get; set; }

        [MaxLength(400)]
        [Display(Name = "Notes")]
        public String Notes_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "CrAvailBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailBankBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrAvailBankBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "CrAvailBankBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrAvailBankBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "DrSystemBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrSystemBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrSystemBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "DrSystemBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DrSystemBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "CrSystemBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrSystemBalance_1 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrSystemBalance_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        [Display(Name = "CrSystemBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CrSystemBalance_2 { get; set; }


        /// <summary>
        /// The pattern allows only digits, so -5 fails validation with the message shown, while 0
        /// and 42 pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerBankAccountFK_1 { get; set; }

        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CustomerBankAccountFK_2 { get; set; }



        /// <summary>
        /// Because of the class-level Bind(Exclude), model binding never fills this from a request.
        /// With the private getter, outside code can replace the procedure name but not read it.
        /// </summary>
        public string SysDataSP { private get; set; } = "SearchBankAccountBalance";
        public string Search()
        {
            // The procedure name and user ID are joined by a space, and the user ID is not quoted.
            // The session ID goes through SingleQuotesExceptNull. Each later value is prefixed
            // with a comma, so the result reads as a name followed by a positional argument list.
            string StoredProcedureExec = SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID);
            StoredProcedureExec += ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID));

            // The values are positional, so this order must match the argument list the procedure
            // expects, and moving one line shifts every later value. For a null int?, the ?.
            // operator yields null, and that null is what valNull receives.
            StoredProcedureExec += ", " + Utils.valNull(EntryID_1?.ToString(), true);
            StoredProcedureExec += ", " + Utils.valNull(EntryID_2?.ToString(), true);
            StoredProcedureExec += ", " + Utils.valNull(CustomerBankAccountFK_1?.ToString(), true);
            StoredProcedureExec += ", " + Utils.valNull(CustomerBankAccountFK_2?.ToString(), true);
            // Dates are turned into text by ToDateString and then passed to valNull without the
            // second flag, unlike the numeric lines, which pass true.
            StoredProcedureExec += ", " + Utils.valNull(Utils.ToDateString(TransDate_1));
            StoredProcedureExec += ", " + Utils.valNull(Utils.ToDateString(TransDate_2));
            // The invariant culture keeps the decimal point a dot, so 1234.5 is written as 1234.5
            // rather than 1234,5, whose comma would read as an extra argument separator. A null
            // decimal becomes an empty string before it reaches valNull.
            StoredProcedureExec += ", " + Utils.valNull(DrTotalBankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(DrTotalBankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(CrTotalBankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(CrTotalBankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(DrAvailBankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(DrAvailBankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            // This text criterion is the only value passed with false, and it sits between the
            // DrAvail and CrAvail pairs.
            StoredProcedureExec += ", " + Utils.valNull(Notes_1, false);
            StoredProcedureExec += ", " + Utils.valNull(CrAvailBankBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(CrAvailBankBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(DrSystemBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(DrSystemBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(CrSystemBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            StoredProcedureExec += ", " + Utils.valNull(CrSystemBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);


            // Search only builds and returns the text, and nothing here runs it.
            return StoredProcedureExec;
        }
    }
}
