using System.Globalization;
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations;
	/// <summary>
	/// Предназначен для поиска записей в таблице PropertyOwnershipChange.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PropertyOwnershipChange_Search
	{
		string _SysDataSP = "sp_PropertyOwnershipChange_Select";

		public PropertyOwnershipChange_Search()
		{
		}

		/// <summary>
		/// Начальное значение для поиска по EntryID.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// Начальное значение для поиска по PropertyFK.
		/// </summary>
		[Display(Name = "PropertyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PropertyFK_1 { get; set; }
		/// <summary>
		/// Начальное значение для поиска по TransferDate.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "TransferDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransferDate_1 { get; set; }
		#endif
		/// <summary>
		/// Начальное значение для поиска по DateSubmitted.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "DateSubmitted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateSubmitted_1 { get; set; }
		#endif
		/// <summary>
		/// Начальное значение для поиска по DateCompleted.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "DateCompleted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCompleted_1 { get; set; }
		#endif
		/// <summary>
		/// Начальное значение для поиска по Notes.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "Notes"), MaxLength(800)]
		public string Notes_1 { get; set; }
		#endif
		/// <summary>
		/// Начальное значение для поиска по BillDetailsFK.
		/// </summary>
		[Display(Name = "BillDetailsFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 { get; set; }
		/// <summary>
		/// Начальное значение для поиска по Applicant.
		/// </summary>
		[Display(Name = "Applicant"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Applicant_1 { get; set; }
		/// <summary>
		/// Начальное значение для поиска по ConsiderationAmount.
		/// </summary>
		[Display(Name = "ConsiderationAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ConsiderationAmount_1 { get; set; }
		/// <summary>
		/// Начальное значение для поиска по CurrencyFK.
		/// </summary>
		[Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }

		/// <summary>
		/// Конечное значение для поиска по EntryID.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по PropertyFK.
		/// </summary>
		[Display(Name = "PropertyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(PropertyFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PropertyFK_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по TransferDate.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "TransferDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = nameof(TransferDate_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransferDate_2 { get; set; }
		#endif
		/// <summary>
		/// Конечное значение для поиска по DateSubmitted.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "DateSubmitted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = nameof(DateSubmitted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateSubmitted_2 { get; set; }
		#endif
		/// <summary>
		/// Конечное значение для поиска по DateCompleted.
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		[Display(Name = "DateCompleted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = nameof(DateCompleted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateCompleted_2 { get; set; }
		#endif
		/// <summary>
		/// Конечное значение для поиска по Notes.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(800)]
		public string Notes_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по BillDetailsFK.
		/// </summary>
		[Display(Name = "BillDetailsFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(BillDetailsFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillDetailsFK_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по Applicant.
		/// </summary>
		[Display(Name = "Applicant"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(Applicant_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Applicant_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по ConsiderationAmount.
		/// </summary>
		[Display(Name = "ConsiderationAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = nameof(ConsiderationAmount_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ConsiderationAmount_2 { get; set; }
		/// <summary>
		/// Конечное значение для поиска по CurrencyFK.
		/// </summary>
		[Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }

		public string SysDataSP { private get { return _SysDataSP; } set { this._SysDataSP = value; } }

		#if REPEAT // built in PropertyOwnershipChange_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + " " + "@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "int") + ",@SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "int") + ((this.EntryID_1 == null) ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + ((this.EntryID_2 == null) ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) + ((this.PropertyFK_1 == null) ? "" : ",@PropertyFK_1=" + MyCode.Utils.valNull(this.PropertyFK_1.ToString(),true)) + ((this.PropertyFK_2 == null) ? "" : ",@PropertyFK_2=" + MyCode.Utils.valNull(this.PropertyFK_2.ToString(),true)) + ((this.TransferDate_1 == null) ? "" : ",@TransferDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransferDate_1))) + ((this.TransferDate_2 == null) ? "" : ",@TransferDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.TransferDate_2))) + ((this.DateSubmitted_1 == null) ? "" : ",@DateSubmitted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateSubmitted_1))) + ((this.DateSubmitted_2 == null) ? "" : ",@DateSubmitted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateSubmitted_2))) + ((this.DateCompleted_1 == null) ? "" : ",@DateCompleted_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateCompleted_1))) + ((this.DateCompleted_2 == null) ? "" : ",@DateCompleted_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.DateCompleted_2))) + ((this.Notes_1 == null) ? "" : ",@Notes_1=" + MyCode.Utils.valNull(this.Notes_1, false)) + ((this.BillDetailsFK_1 == null) ? "" : ",@BillDetailsFK_1=" + MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(),true)) + ((this.BillDetailsFK_2 == null) ? "" : ",@BillDetailsFK_2=" + MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(),true)) + ((this.Applicant_1 == null) ? "" : ",@Applicant_1=" + MyCode.Utils.valNull(this.Applicant_1.ToString(),true)) + ((this.Applicant_2 == null) ? "" : ",@Applicant_2=" + MyCode.Utils.valNull(this.Applicant_2.ToString(),true)) + ((this.ConsiderationAmount_1 == null) ? "" : ",@ConsiderationAmount_1=" + MyCode.Utils.valNull(this.ConsiderationAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + ((this.ConsiderationAmount_2 == null) ? "" : ",@ConsiderationAmount_2=" + MyCode.Utils.valNull(this.ConsiderationAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + ((this.CurrencyFK_1 == null) ? "" : ",@CurrencyFK_1=" + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(),true)) + ((this.CurrencyFK_2 == null) ? "" : ",@CurrencyFK_2=" + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(),true));
		}
		#endif
	}
}
