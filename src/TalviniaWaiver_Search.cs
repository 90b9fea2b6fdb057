/*
 * Collects an optional start and end value for each of seven search criteria from a form and turns
 * the filled-in ones into one EXEC statement string. Properties ending in _1 are range starts and
 * those ending in _2 are range ends, and each end is tied to its start by a GenericCompare
 * attribute, so model validation belongs before Search is called. The procedure name sits in a
 * private backing field that model binding skips, and Search reads it together with two session
 * values each time it builds the text. A criterion left empty adds nothing to the statement.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means posted form fields cannot choose which procedure
	/// runs; only code that sets the property can.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public class TalviniaWaiver_Search 
    {
		 /// <summary>
		 /// The nullable int lets an empty box bind as null, which Search then leaves out; the
		 /// digits-only pattern is checked against the value's text, so a negative number such as
		 /// -5 fails validation.
		 /// </summary>
		 [Display(Name = "EntryID")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		 [Display(Name = "TalviniaPurposeFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TalviniaPurposeFK_1 { get; set; }

		 [Display(Name = "IndustryClassificationFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IndustryClassificationFK_1 { get; set; }

		 [Display(Name = "GoodsClassificationFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? GoodsClassificationFK_1 { get; set; }

		 /// <summary>
		 /// ApplyFormatInEditMode makes edit boxes use the four-place format too, so 12.5 is shown
		 /// as 12.5000.
		 /// </summary>
		 [Display(Name = "MaxPercentWaiver")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? MaxPercentWaiver_1 { get; set; }

		 [Display(Name = "ProcessingFeePercent")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeePercent_1 { get; set; }

		 /// <summary>
		 /// Amounts use two places instead of four, so 7 is shown as 7.00.
		 /// </summary>
		 [Display(Name = "ProcessingFeeAmount")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeeAmount_1 { get; set; }


		
		 /// <summary>
		 /// Range end paired with EntryID_1 under GreaterThanOrEqual, so a start of 10 with an end
		 /// of 5 is meant to raise the message shown.
		 /// </summary>
		 [Display(Name = "EntryID")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]		 [GenericCompare(CompareToPropertyName ="EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		 [Display(Name = "TalviniaPurposeFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]		 [GenericCompare(CompareToPropertyName ="TalviniaPurposeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TalviniaPurposeFK_2 { get; set; }

		 [Display(Name = "IndustryClassificationFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]		 [GenericCompare(CompareToPropertyName ="IndustryClassificationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IndustryClassificationFK_2 { get; set; }

		 [Display(Name = "GoodsClassificationFK")]		 [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]		 [GenericCompare(CompareToPropertyName ="GoodsClassificationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? GoodsClassificationFK_2 { get; set; }

		 /// <summary>
		 /// Same four-place display as the start value, so both boxes of the pair line up.
		 /// </summary>
		 [Display(Name = "MaxPercentWaiver")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]		 [GenericCompare(CompareToPropertyName ="MaxPercentWaiver_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? MaxPercentWaiver_2 { get; set; }

		 [Display(Name = "ProcessingFeePercent")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]		 [GenericCompare(CompareToPropertyName ="ProcessingFeePercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ProcessingFeePercent_2 { get; set; }

		 [Display(Name = "ProcessingFeeAmount")]		 [DataType(DataType.Currency)]
		 [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]		 [GenericCompare(CompareToPropertyName ="ProcessingFeeAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ProcessingFeeAmount_2 { get; set; }

      /// <summary>
      /// Procedure name Search uses whenever no caller has assigned SysDataSP.
      /// </summary>
      private string  SysDataSPValue="SC_ProcedureTalviniaWaiver";
        /// <summary>
        /// The setter is public and the getter private, so callers can point Search at another
        /// procedure but cannot read the name back.
        /// </summary>
        public string SysDataSP
        {
            set { SysDataSPValue = value; }
            private get { return SysDataSPValue; }
        }

        /// <summary>
        /// Search Adapter Query String Will Return. You can modify this to format the way you want
        /// </summary>
        public string Search()
        {
          // Builds the text in a fixed order: the procedure name, then the session entry ID, then
          // the session ID passed through SingleQuotesExceptNull, then ",@Name = value" for each
          // criterion whose HasValue is true, start before end. For example, with only EntryID_1 =
          // 5 set, the result ends in " ,@EntryID_1 = " followed by what valNull returns for "5".
          // Decimals are formatted with the invariant culture, so 0.25 stays "0.25" on a server
          // whose culture writes "0,25". A comma in that position would otherwise break the value
          // into two arguments.
          return " EXEC "+ SysDataSP +    " @SessionEntryID = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")+ " ,@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +   (!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +  (!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +  (!TalviniaPurposeFK_1.HasValue ? "" : " ,@TalviniaPurposeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TalviniaPurposeFK_1.ToString(), true)) +  (!TalviniaPurposeFK_2.HasValue ? "" : " ,@TalviniaPurposeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TalviniaPurposeFK_2.ToString(), true)) +  (!IndustryClassificationFK_1.HasValue ? "" : " ,@IndustryClassificationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IndustryClassificationFK_1.ToString(), true)) +  (!IndustryClassificationFK_2.HasValue ? "" : " ,@IndustryClassificationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IndustryClassificationFK_2.ToString(), true)) +  (!GoodsClassificationFK_1.HasValue ? "" : " ,@GoodsClassificationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(GoodsClassificationFK_1.ToString(), true)) +  (!GoodsClassificationFK_2.HasValue ? "" : " ,@GoodsClassificationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(GoodsClassificationFK_2.ToString(), true)) +  (!MaxPercentWaiver_1.HasValue ? "" : " ,@MaxPercentWaiver_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MaxPercentWaiver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (!MaxPercentWaiver_2.HasValue ? "" : " ,@MaxPercentWaiver_2 = " + ErpWeb.Services.MyCode.Utils.valNull(MaxPercentWaiver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (!ProcessingFeePercent_1.HasValue ? "" : " ,@ProcessingFeePercent_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (!ProcessingFeePercent_2.HasValue ? "" : " ,@ProcessingFeePercent_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (!ProcessingFeeAmount_1.HasValue ? "" : " ,@ProcessingFeeAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +  (!ProcessingFeeAmount_2.HasValue ? "" : " ,@ProcessingFeeAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));        }

    }
}
