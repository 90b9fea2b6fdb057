using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class ProbateAssetsShares_Search
    {
        private string _SysDataSP = "ProbateAssetsShares_GetSearchList";
        #if REPEAT // built in ProbateAssetsShares.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif


		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[Display(Name = "ProbateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProbateFK_1 { get; set; }


		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorporateFK_1 { get; set; }


		[MaxLength(50)]
		[Display(Name = "QuotedStockSymbol")]
		public string QuotedStockSymbol_1 { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Quantity")]
		public int? Quantity_1 { get; set; }


		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CurrentPricePerShare")]
		public decimal? CurrentPricePerShare_1 { get; set; }


		[Display(Name = "PriceDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PriceDate_1 { get; set; }


		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }


		[Display(Name = "ProbateAttachmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProbateAttachmentFK_1 { get; set; }



		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }


		[Display(Name = "ProbateFK")]
		[GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ProbateFK_2 { get; set; }


		[Display(Name = "CorporateFK")]
		[GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorporateFK_2 { get; set; }


		[MaxLength(50)]
		[Display(Name = "QuotedStockSymbol")]
		public string QuotedStockSymbol_2 { get; set; }


		[Display(Name = "Quantity")]
		[GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Quantity_2 { get; set; }


		[DataType(DataType.Currency)]
		[Display(Name = "CurrentPricePerShare")]
		[GenericCompare(CompareToPropertyName = "CurrentPricePerShare_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CurrentPricePerShare_2 { get; set; }


		[Display(Name = "PriceDate")]
		[GenericCompare(CompareToPropertyName = "PriceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PriceDate_2 { get; set; }


		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ProbateAttachmentFK")]
		public int? ProbateAttachmentFK_2 { get; set; }


		#if REPEAT // built in ProbateAssetsShares.cs
		public string Search()
		{
			return @" 	
			SET NOCOUNT ON;
			DECLARE	@NOW DATETIME
			SET		@NOW = GETUTCDATE()
			
			EXEC	" + this.SysDataSP + @"
				 @UserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, EntryType.Integer) + @"
				,@SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, EntryType.Integer)
				+ (EntryID_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (ProbateFK_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_1.ToString(), true) : "")
				+ (ProbateFK_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_2.ToString(), true) : "")
				+ (CorporateFK_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true) : "")
				+ (CorporateFK_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true) : "")
				+ (QuotedStockSymbol_1 != null ? "," + Common.SearchOperator.Like.Print() + ErpWeb.Services.MyCode.Utils.valNull(QuotedStockSymbol_1, false) : "")
				+ (Quantity_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true) : "")
				+ (Quantity_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true) : "")
				+ (CurrentPricePerShare_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(CurrentPricePerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (CurrentPricePerShare_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(CurrentPricePerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (PriceDate_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PriceDate_1)) : "")
				+ (PriceDate_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PriceDate_2)) : "")
				+ (Notes_1 != null ? "," + Common.SearchOperator.Like.Print() + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
				+ (ProbateAttachmentFK_1.HasValue ? "," + Common.SearchOperator.Equals.Print() + ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_1.ToString(), true) : "")
				+ (ProbateAttachmentFK_2.HasValue ? "," + Common.SearchOperator.LessThanOrEqual.Print() + ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_2.ToString(), true) : "");

		}
		#endif
    }
}
