/*
 * Holds optional low and high bounds for searching case ruling detail records, and turns the
 * bounds that are set into the text of a stored-procedure call. Each filter comes as a pair: the
 * _1 property is the start of a range and the _2 property is the end. Attributes require whole
 * numbers where they apply. GenericCompare attributes check each end value against its start with
 * greater-than-or-equal. Search() reads the session user and session IDs through Utils and adds
 * one named parameter for each bound that has a value.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from model binding means form or query values cannot set the procedure
	/// name. It keeps its default unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class CaseRulingDetails_Search
	{
		/// <summary>
		/// Every bound starts as null, which Search() treats as no filter for that column.
		/// </summary>
		public CaseRulingDetails_Search()
		{
			
		}
		/// <summary>
		/// Each _1 property is a lower bound. When it is null, Search() leaves its parameter out of
		/// the command entirely rather than passing an empty value.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "CaseRulingFK")]
		public int? CaseRulingFK_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "RulingTypeFK")]
		public int? RulingTypeFK_1 {get;set;}
		/// <summary>
		/// Amounts display with two decimals, in edit mode as well, so 12.5 shows as 12.50.
		/// </summary>
		[DataType(DataType.Currency )]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString ="{0:0.00}")]
		[Display(Name = "PenalAmount")]
		public decimal? PenalAmount_1 {get;set;}
		[Display(Name = "IncarcerationYears")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? IncarcerationYears_1 {get;set;}
		[Display(Name = "IncarcerationMonths")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? IncarcerationMonths_1 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "IncarcerationDays")]
		public int? IncarcerationDays_1 {get;set;}
		/// <summary>
		/// Each _2 property is an upper bound checked against its _1 partner. For example,
		/// EntryID_1 = 5 with EntryID_2 = 3 fails with the end-value message, while 5 and 5 pass.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get;set;}
		[Display(Name = "CaseRulingFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CaseRulingFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CaseRulingFK_2 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name = "RulingTypeFK")]
		[GenericCompare(CompareToPropertyName="RulingTypeFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? RulingTypeFK_2 {get;set;}
		[Display(Name = "PenalAmount")]
		[DataType(DataType.Currency )]
		[GenericCompare(CompareToPropertyName="PenalAmount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString ="{0:0.00}")]
		public decimal? PenalAmount_2 {get;set;}
		[Display(Name = "IncarcerationYears")]
		[GenericCompare(CompareToPropertyName="IncarcerationYears_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		public int? IncarcerationYears_2 {get;set;}
		[Display(Name = "IncarcerationMonths")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="IncarcerationMonths_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IncarcerationMonths_2 {get;set;}
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="IncarcerationDays_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "IncarcerationDays")]
		public int? IncarcerationDays_2 {get;set;}
		
		/// <summary>
		/// Default procedure name that Search() calls, used unless SysDataSP is assigned.
		/// </summary>
		string _sysDataSP = "Espv2_case_ruling_details_R";
		/// <summary>
		/// Any code can set the procedure name, but the private getter lets only this class read it
		/// back.
		/// </summary>
		public string SysDataSP 
		{
		  set { _sysDataSP = value; }
		  private get { return _sysDataSP;}
		}

	
		public string Search()
		{		         
		  // The two session values are wrapped in single quotes by this code. The numeric bounds
		  // get no quotes added here. With only EntryID_1 = 10 set, the command is the procedure
		  // name, the two quoted session parameters, and ", @EntryID_1 = " followed by valNull's
		  // result for "10".
		  return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
							  (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +  
						((EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")) +  
							  (CaseRulingFK_1.HasValue ? ", @CaseRulingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CaseRulingFK_1.ToString(), true) : "") +  
						((CaseRulingFK_2.HasValue ? ", @CaseRulingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CaseRulingFK_2.ToString(), true) : "")) +  
							  (RulingTypeFK_1.HasValue ? ", @RulingTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RulingTypeFK_1.ToString(), true) : "") +  
						((RulingTypeFK_2.HasValue ? ", @RulingTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RulingTypeFK_2.ToString(), true) : "")) +  
							  (PenalAmount_1.HasValue ? ", @PenalAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PenalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +  
						((PenalAmount_2.HasValue ? ", @PenalAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PenalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) +  
							  (IncarcerationYears_1.HasValue ? ", @IncarcerationYears_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationYears_1.ToString(), true) : "") +  
						((IncarcerationYears_2.HasValue ? ", @IncarcerationYears_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationYears_2.ToString(), true) : "")) +  
							  (IncarcerationMonths_1.HasValue ? ", @IncarcerationMonths_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationMonths_1.ToString(), true) : "") +  
						((IncarcerationMonths_2.HasValue ? ", @IncarcerationMonths_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationMonths_2.ToString(), true) : "")) +  
							  (IncarcerationDays_1.HasValue ? ", @IncarcerationDays_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationDays_1.ToString(), true) : "") +  
						((IncarcerationDays_2.HasValue ? ", @IncarcerationDays_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IncarcerationDays_2.ToString(), true) : ""));
		}
	}
}
