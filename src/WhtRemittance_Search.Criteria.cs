/*
 * Holds optional lower (_1) and upper (_2) bounds for remittance search fields and builds one text
 * command from them in Search. The command begins with EXEC, the procedure in SysDataSP, and the
 * user entry ID and session ID as @pUserEntryID and @pSessionID. It then adds " AND Column>=" for
 * each set lower bound and " AND Column<=" for each set upper bound. RemittanceRef_1 and Notes_1
 * become equality tests. SysDataSP is excluded from MVC binding and defaults to
 * spWhtRemittance_Select, so Search works without setup. Annotations check digits-only input and
 * end-not-below-start ordering.
 */
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtRemittance_Search
    {

        /// <summary>
        /// Every bound starts null, so a new instance adds no AND clauses until properties are set.
        /// </summary>
        public WhtRemittance_Search()
        {
        }

        /// <summary>
        /// A set value adds " AND EntryID&gt;=" plus valNull of its text. The digits-only pattern
        /// rejects negative entries.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtDeductionFK_1 { get; set; }

        /// <summary>
        /// The 0.00 format applies only to display and edit. Search formats with InvariantCulture,
        /// so 99.5 gives " AND WhtAmountRemitted&gt;=" plus valNull("99.5", true) in any server
        /// culture.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtAmountRemitted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtAmountRemitted_1 { get; set; }

        /// <summary>
        /// Search formats this date with Utils.ToDateString, not the dd-MMM-yyyy display format.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRemitted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRemitted_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Like the other key bounds, it adds a &gt;= clause on RemittedFromAccountFK when set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedFromAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RemittedFromAccountFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedToAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RemittedToAccountFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RemittedBy_1 { get; set; }

        /// <summary>
        /// Unlike the numeric bounds, this text is tested with "=" rather than a range. It is
        /// passed to valNull with false, where numbers pass true. An empty string is not null, so
        /// it still adds a clause.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RemittanceRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public String RemittanceRef_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String Notes_1 { get; set; }

        /// <summary>
        /// CompareToPropertyName is a plain string, so renaming EntryID_1 means updating it here.
        /// Validation fails when this end bound is below the start bound.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WhtDeductionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WhtDeductionFK_2 { get; set; }

        /// <summary>
        /// The ordering check compares decimals, so an end of 10.00 against a start of 9.99 passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtAmountRemitted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtAmountRemitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? WhtAmountRemitted_2 { get; set; }

        /// <summary>
        /// The ordering check runs on the DateTime values, not on the dd-MMM-yyyy text.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateRemitted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRemitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRemitted_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedFromAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RemittedFromAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RemittedFromAccountFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedToAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RemittedToAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RemittedToAccountFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "RemittedBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RemittedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RemittedBy_2 { get; set; }

        /// <summary>
        /// This end bound has MaxLength only, with no GenericCompare ordering check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RemittanceRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public String RemittanceRef_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String Notes_2 { get; set; }

        /// <summary>
        /// This default is what Search uses when no caller assigns another name.
        /// </summary>
        private string _SysDataSP = "spWhtRemittance_Select";
        /// <summary>
        /// Only Search can read the name. Setting it to null or "" leaves nothing between EXEC and
        /// the parameters.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Clauses are added in a fixed order: for each column, the &gt;= clause comes before the
        /// &lt;= clause. A bound adds text only when HasValue is true or, for strings, when it is
        /// not null.
        /// </summary>
        public string Search()
        {
            // The session ID goes through SingleQuotesExceptNull and the user ID does not. With
            // EntryID_1 = 5 and EntryID_2 = 9, the text ends with " AND EntryID>=" and " AND
            // EntryID<=", each followed by the valNull result of its number.
            return @"EXEC " + SysDataSP + @" @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + (EntryID_1.HasValue ? @" AND EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? @" AND EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (WhtDeductionFK_1.HasValue ? @" AND WhtDeductionFK>=" + Utils.valNull(WhtDeductionFK_1.ToString(), true) : "")
                    + (WhtDeductionFK_2.HasValue ? @" AND WhtDeductionFK<=" + Utils.valNull(WhtDeductionFK_2.ToString(), true) : "")
                    + (WhtAmountRemitted_1.HasValue ? @" AND WhtAmountRemitted>=" + Utils.valNull(WhtAmountRemitted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + (WhtAmountRemitted_2.HasValue ? @" AND WhtAmountRemitted<=" + Utils.valNull(WhtAmountRemitted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                    + (DateRemitted_1.HasValue ? @" AND DateRemitted>=" + Utils.valNull(Utils.ToDateString(DateRemitted_1)) : "")
                    + (DateRemitted_2.HasValue ? @" AND DateRemitted<=" + Utils.valNull(Utils.ToDateString(DateRemitted_2)) : "")
                    + (CurrencyFK_1.HasValue ? @" AND CurrencyFK>=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
                    + (CurrencyFK_2.HasValue ? @" AND CurrencyFK<=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "")
                    + (RemittedFromAccountFK_1.HasValue ? @" AND RemittedFromAccountFK>=" + Utils.valNull(RemittedFromAccountFK_1.ToString(), true) : "")
                    + (RemittedFromAccountFK_2.HasValue ? @" AND RemittedFromAccountFK<=" + Utils.valNull(RemittedFromAccountFK_2.ToString(), true) : "")
                    + (RemittedToAccountFK_1.HasValue ? @" AND RemittedToAccountFK>=" + Utils.valNull(RemittedToAccountFK_1.ToString(), true) : "")
                    + (RemittedToAccountFK_2.HasValue ? @" AND RemittedToAccountFK<=" + Utils.valNull(RemittedToAccountFK_2.ToString(), true) : "")
                    + (RemittedBy_1.HasValue ? @" AND RemittedBy>=" + Utils.valNull(RemittedBy_1.ToString(), true) : "")
                    + (RemittedBy_2.HasValue ? @" AND RemittedBy<=" + Utils.valNull(RemittedBy_2.ToString(), true) : "")
                    + (RemittanceRef_1 != null ? @" AND RemittanceRef=" + Utils.valNull(RemittanceRef_1, false) : "")
                    + (Notes_1 != null ? @" AND Notes=" + Utils.valNull(Notes_1, false) : "")
                    ;
        }

    }


}
