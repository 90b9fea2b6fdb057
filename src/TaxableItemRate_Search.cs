/*
 * Turns a search form for taxable item rates into the text of one stored-procedure call. MVC model
 * binding fills the nullable _1 and _2 properties from the posted form, and the validation
 * attributes check each range. Search then reads those properties together with session values and
 * returns an EXEC command string. The class never executes that string itself. SysDataSP picks
 * which procedure the command names and is kept out of model binding.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form data can never change the procedure name;
    /// only server code can, through the setter.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class TaxableItemRate_Search
    {
        /// <summary>
        /// Default procedure named by Search when no caller has set SysDataSP.
        /// </summary>
        private string _SysDataSP = "SP_TaxableItemRate_Select";

        public TaxableItemRate_Search()
        {
        }

        /// <summary>
        /// Each _1 property is the start of a range filter. It is nullable so that a blank field
        /// means the filter is not applied, and Search then leaves its parameter out entirely.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncomeSourceFK_1 { get; set; }

        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxableItemFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes the edit box use the same day-abbreviated-month-year format
        /// as display, so the value posted back arrives in that format.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }

        /// <summary>
        /// The 0.0000 format always shows four decimals, so 12.5 is rendered as 12.5000.
        /// </summary>
        [Display(Name = "TaxableRatePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? TaxableRatePercent_1 { get; set; }

        [Display(Name = "ApplyTaxTable")]
        public bool? ApplyTaxTable_1 { get; set; }

        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_1 { get; set; }

        /// <summary>
        /// Each _2 property is the end of a range. GenericCompare rejects it when it is less than
        /// its _1 partner, so EntryID_1 = 10 with EntryID_2 = 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IncomeSourceFK_2 { get; set; }

        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxableItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxableItemFK_2 { get; set; }

        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }

        [Display(Name = "TaxableRatePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxableRatePercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TaxableRatePercent_2 { get; set; }

        [Display(Name = "ApplyTaxTable")]
        public bool? ApplyTaxTable_2 { get; set; }

        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads the procedure name. The setter is public so
        /// server code can point the same filters at another procedure.
        /// </summary>
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }


        public string Search()
        {
            string sSQLcmd = "";

            sSQLcmd = "EXEC " + this.SysDataSP
                    + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                    + (((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + (((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
                    + (((IncomeSourceFK_1 == null) ? "" : ", @IncomeSourceFK_1 = " + Utils.valNull(IncomeSourceFK_1.ToString(), true))) + (((IncomeSourceFK_2 == null) ? "" : ", @IncomeSourceFK_2 = " + Utils.valNull(IncomeSourceFK_2.ToString(), true)))
                    + (((TaxableItemFK_1 == null) ? "" : ", @TaxableItemFK_1 = " + Utils.valNull(TaxableItemFK_1.ToString(), true))) + (((TaxableItemFK_2 == null) ? "" : ", @TaxableItemFK_2 = " + Utils.valNull(TaxableItemFK_2.ToString(), true)))
                    + (((DateStarted_1 == null) ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))) + (((DateStarted_2 == null) ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                    + (((DateStopped_1 == null) ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))) + (((DateStopped_2 == null) ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))))
                    + (((TaxableRatePercent_1 == null) ? "" : ", @TaxableRatePercent_1 = " + Utils.valNull(TaxableRatePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + (((TaxableRatePercent_2 == null) ? "" : ", @TaxableRatePercent_2 = " + Utils.valNull(TaxableRatePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                    + (((ApplyTaxTable_1 == null) ? "" : ", @ApplyTaxTable_1 = " + Utils.valNull(ApplyTaxTable_1.ToString(), true)))
                    + (((IsDeduction_1 == null) ? "" : ", @IsDeduction_1 = " + Utils.valNull(IsDeduction_1.ToString(), true)))
                    ;

            // The caller receives command text only and is responsible for running it.
            return sSQLcmd;
        }
    }
}
