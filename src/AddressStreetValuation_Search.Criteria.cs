#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    /// <summary>
    /// Every filter is a pair: _1 is the start value and _2 is the end value. Either side may be
    /// left empty.
    /// </summary>
    public partial class AddressStreetValuation_Search
    {

        #region Properties
		
		/// <summary>
		/// The pattern is checked against the value's string form. A null value passes, and a
		/// negative number such as -3 fails because of its minus sign.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }										
		
		[Display(Name = "AddressStreetFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1 { get; set; }										
		
		[Display(Name = "ValuationYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? ValuationYear_1 { get; set; }										
		
		/// <summary>
		/// The format affects display and edit fields only, so 12.5 shows as 12.50. The bound value
		/// is not rounded here.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "AverageLandRentPerSquareMeter")]
        public decimal? AverageLandRentPerSquareMeter_1 { get; set; }										
		
		[Display(Name = "AverageLandSalesPricePerSquareMeter")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AverageLandSalesPricePerSquareMeter_1 { get; set; }										
		
		[Display(Name = "AveragePropertyRentPerSquareMeter")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AveragePropertyRentPerSquareMeter_1 { get; set; }										
		
		[DataType(DataType.Currency)]
		[Display(Name = "AveragePropertySalesPricePerSquareMeter")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AveragePropertySalesPricePerSquareMeter_1 { get; set; }										
		
		/// <summary>
		/// Each _2 is the end of a range whose start is the matching _1, so EntryID_1 = 10 with
		/// EntryID_2 = 5 fails validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }										
		
		[Display(Name = "AddressStreetFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(AddressStreetFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressStreetFK_2 { get; set; }										
		
		/// <summary>
		/// A short holds years up to 32767; anything larger cannot bind.
		/// </summary>
		[Display(Name = "ValuationYear")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = nameof(ValuationYear_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public short? ValuationYear_2 { get; set; }										
		
		/// <summary>
		/// The price bounds carry no digits-only pattern, which leaves fractional values such as
		/// 7.25 valid.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "AverageLandRentPerSquareMeter")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(AverageLandRentPerSquareMeter_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AverageLandRentPerSquareMeter_2 { get; set; }										
		
		[DataType(DataType.Currency)]
		[Display(Name = "AverageLandSalesPricePerSquareMeter")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(AverageLandSalesPricePerSquareMeter_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AverageLandSalesPricePerSquareMeter_2 { get; set; }										
		
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(AveragePropertyRentPerSquareMeter_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "AveragePropertyRentPerSquareMeter")]
        public decimal? AveragePropertyRentPerSquareMeter_2 { get; set; }										
		
		[DataType(DataType.Currency)]
		[Display(Name = "AveragePropertySalesPricePerSquareMeter")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = nameof(AveragePropertySalesPricePerSquareMeter_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AveragePropertySalesPricePerSquareMeter_2 { get; set; }										
		
		/// <summary>
		/// Callers can set this but not read it. It can point the search at another procedure, and
		/// Search uses it to open the command text.
		/// </summary>
		#if REPEAT // built in AddressStreetValuation_Search.cs
		public string SysDataSP { private get; set; } = Constants.Base_SysData_SP;
		#endif
        #endregion

        #region Methods
		/// <summary>
		/// Only builds the command text. Nothing is executed here, and the parameter order follows
		/// the concatenation below.
		/// </summary>
		public string Search()
		{
			// User and session always come first. Each filter is added only when it has a value,
			// so an empty form yields just the procedure name and those two arguments.
			return $"{SysDataSP} @SystemUserFK = ${Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionFK = ${Utils.GetSessionValue(Sessions.SessionID)}" +
			(this.EntryID_1.HasValue ? $", @EntryID_1 = {Utils.valNull(this.EntryID_1.ToString())}" : "") +
(this.EntryID_2.HasValue ? $", @EntryID_2 = {Utils.valNull(this.EntryID_2.ToString())}" : "") +
(this.AddressStreetFK_1.HasValue ? $", @AddressStreetFK_1 = {Utils.valNull(this.AddressStreetFK_1.ToString())}" : "") +
(this.AddressStreetFK_2.HasValue ? $", @AddressStreetFK_2 = {Utils.valNull(this.AddressStreetFK_2.ToString())}" : "") +
(this.ValuationYear_1.HasValue ? $", @ValuationYear_1 = {Utils.valNull(this.ValuationYear_1.ToString())}" : "") +
(this.ValuationYear_2.HasValue ? $", @ValuationYear_2 = {Utils.valNull(this.ValuationYear_2.ToString())}" : "") +
(this.AverageLandRentPerSquareMeter_1.HasValue ? $", @AverageLandRentPerSquareMeter_1 = {Utils.valNull(this.AverageLandRentPerSquareMeter_1.ToString())}" : "") +
(this.AverageLandRentPerSquareMeter_2.HasValue ? $", @AverageLandRentPerSquareMeter_2 = {Utils.valNull(this.AverageLandRentPerSquareMeter_2.ToString())}" : "") +
(this.AverageLandSalesPricePerSquareMeter_1.HasValue ? $", @AverageLandSalesPricePerSquareMeter_1 = {Utils.valNull(this.AverageLandSalesPricePerSquareMeter_1.ToString())}" : "") +
(this.AverageLandSalesPricePerSquareMeter_2.HasValue ? $", @AverageLandSalesPricePerSquareMeter_2 = {Utils.valNull(this.AverageLandSalesPricePerSquareMeter_2.ToString())}" : "") +
(this.AveragePropertyRentPerSquareMeter_1.HasValue ? $", @AveragePropertyRentPerSquareMeter_1 = {Utils.valNull(this.AveragePropertyRentPerSquareMeter_1.ToString())}" : "") +
(this.AveragePropertyRentPerSquareMeter_2.HasValue ? $", @AveragePropertyRentPerSquareMeter_2 = {Utils.valNull(this.AveragePropertyRentPerSquareMeter_2.ToString())}" : "") +
(this.AveragePropertySalesPricePerSquareMeter_1.HasValue ? $", @AveragePropertySalesPricePerSquareMeter_1 = {Utils.valNull(this.AveragePropertySalesPricePerSquareMeter_1.ToString())}" : "") +
(this.AveragePropertySalesPricePerSquareMeter_2.HasValue ? $", @AveragePropertySalesPricePerSquareMeter_2 = {Utils.valNull(this.AveragePropertySalesPricePerSquareMeter_2.ToString())}" : "")
;
		}
        #endregion
    }
}

#pragma warning restore 1591
