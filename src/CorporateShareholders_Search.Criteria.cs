/*
 * Holds the criteria of a shareholder-holding search form and turns them into SQL Server command
 * text. Each searchable column has a start field (_1) and an end field (_2), and attributes check
 * digit-only input, text length and that an end is not below its start. Search reads the private
 * procedure name and the user and session values, then appends a named argument for each criterion
 * that is not null. Blank fields therefore add nothing to the call, and the caller runs the
 * returned text.
 */
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CorporateShareholders_Search
    {
        /// <summary>
        /// This is the procedure name that Search puts after EXECUTE. The class-level Bind
        /// exclusion stops a posted form field from replacing it, so it changes only when server
        /// code sets SysDataSP.
        /// </summary>
        private string _SysDataSP = "spShareholdersList";

        #region Property Attributes
        /// <summary>
        /// The pattern is tested on the int's text. Null is not checked, 42 passes, and -42 fails
        /// on its minus sign, so a negative start is rejected.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK_1
        {
            get;
            set;
        }

        [Display(Name = "Shareholder")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Shareholder_1
        {
            get;
            set;
        }

        [Display(Name = "HoldingQuantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HoldingQuantity_1
        {
            get;
            set;
        }

        /// <summary>
        /// Four decimal places are shown in both display and edit, so 12.5 appears as 12.5000.
        /// Currency is only a data-type hint for templates.
        /// </summary>
        [Display(Name = "HoldingPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? HoldingPercent_1
        {
            get;
            set;
        }

        /// <summary>
        /// The date is shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1
        {
            get;
            set;
        }

        /// <summary>
        /// Notes allows up to 150 characters. Search passes it to valNull with false, unlike the
        /// numeric fields, which pass true.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get;
            set;
        }


        /// <summary>
        /// GenericCompare checks this end against EntryID_1 with GreaterThanOrEqual. A start of 10
        /// with an end of 5 gets the error message, while 10 and 10 pass. Each _2 below that
        /// carries the attribute pairs with its own _1 in the same way.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get;
            set;
        }

        [Display(Name = "CorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CorporateFK_2
        {
            get;
            set;
        }

        [Display(Name = "Shareholder")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Shareholder_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Shareholder_2
        {
            get;
            set;
        }

        [Display(Name = "HoldingQuantity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HoldingQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? HoldingQuantity_2
        {
            get;
            set;
        }

        [Display(Name = "HoldingPercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "HoldingPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? HoldingPercent_2
        {
            get;
            set;
        }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2
        {
            get;
            set;
        }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2
        {
            get;
            set;
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get;
            set;
        }

        #endregion

        #region Support Routines

        /// <summary>
        /// Outside code can assign the name, but the getter is private, so only this class reads it
        /// back, in Search.
        /// </summary>
        public String SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #endregion

        public String Search()
        {
            String SqlStatement = "";
            SqlStatement += "EXECUTE " + SysDataSP;
            SqlStatement += " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID); 
            SqlStatement += " ,@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID);
            // For example, EntryID_1 = 10 with EntryID_2 null appends ",@EntryID_Start=" followed
            // by valNull's result for "10", and nothing for the end, so the procedure gets only a
            // lower bound.
            SqlStatement += (EntryID_1 == null ? "" : ",@EntryID_Start=" + Utils.valNull(EntryID_1.ToString(),true));
            SqlStatement += (EntryID_2 == null ? "" : ",@EntryID_End=" + Utils.valNull(EntryID_2.ToString(),true));
            SqlStatement += (CorporateFK_1 == null ? "" : ",@CorporateFK_Start=" + Utils.valNull(CorporateFK_1.ToString(),true));
            SqlStatement += (CorporateFK_2 == null ? "" : ",@CorporateFK_End=" + Utils.valNull(CorporateFK_2.ToString(),true));
            SqlStatement += (Shareholder_1 == null ? "" : ",@Shareholder_Start=" + Utils.valNull(Shareholder_1.ToString(),true));
            SqlStatement += (Shareholder_2 == null ? "" : ",@Shareholder_End=" + Utils.valNull(Shareholder_2.ToString(),true));
            SqlStatement += (HoldingQuantity_1 == null ? "" : ",@HoldingQuantity_Start=" + Utils.valNull(HoldingQuantity_1.ToString(),true));
            SqlStatement += (HoldingQuantity_2 == null ? "" : ",@HoldingQuantity_End=" + Utils.valNull(HoldingQuantity_2.ToString(),true));
            // InvariantCulture fixes the separator as a point, so 2.5 is written as 2.5. A culture
            // using a comma would write 2,5, which SQL would read as two arguments.
            SqlStatement += (HoldingPercent_1 == null ? "" : ",@HoldingPercent_Start=" + Utils.valNull(HoldingPercent_1.Value.ToString(CultureInfo.InvariantCulture),true));
            SqlStatement += (HoldingPercent_2 == null ? "" : ",@HoldingPercent_End=" + Utils.valNull(HoldingPercent_2.Value.ToString(CultureInfo.InvariantCulture),true));
            // Dates pass through Utils.ToDateString and then the one-argument form of valNull.
            SqlStatement += (DateStarted_1 == null ? "" : ",@DateStarted_Start=" + Utils.valNull(Utils.ToDateString(DateStarted_1)));
            SqlStatement += (DateStarted_2 == null ? "" : ",@DateStarted_End=" + Utils.valNull(Utils.ToDateString(DateStarted_2)));
            SqlStatement += (DateStopped_1 == null ? "" : ",@DateStopped_Start=" + Utils.valNull(Utils.ToDateString(DateStopped_1)));
            SqlStatement += (DateStopped_2 == null ? "" : ",@DateStopped_End=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
            // The single name @Notes is used here, with no _Start or _End suffix.
            SqlStatement += (Notes_1 == null ? "" : ",@Notes=" + Utils.valNull(Notes_1, false));
            // If every criterion is null, the text is just the procedure name plus @UserFK and
            // @SessionFK.
            return SqlStatement;
        }
    }
}
