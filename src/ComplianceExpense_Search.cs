/*
 * Holds optional start and end bounds for filtering compliance expense entries and turns them into
 * one stored-procedure command string. Each "_1" property is a start bound and each "_2" property
 * is an end bound. Their attributes check for digits only, a 150-character limit, and an
 * end-versus-start comparison. Search writes the procedure name and the session's user and session
 * identifiers first. It then adds a named parameter only for each bound that has a value. Model
 * binding and JSON serialization both skip the procedure name.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops posted form data from changing the procedure name
    /// that Search places at the start of the command text.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceExpense_Search
    {
		
		/// <summary>
		/// A start bound left null leaves that side of the range open, because Search then emits no
		/// parameter for it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "ComplianceVisitFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ComplianceVisitFK_1 { get; set; }
		[Display(Name = "ExpenseDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpenseDate_1 { get; set; }
		[Display(Name = "ExpenseAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ExpenseAmount_1 { get; set; }
		/// <summary>
		/// Only the length is limited here; Purpose has no comparison attribute.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Purpose")]
		public string Purpose_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CashFlowFK")]
		public int? CashFlowFK_1 { get; set; }
		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1 { get; set; }
		
		
		/// <summary>
		/// Each end bound carries a GenericCompare attribute that names its start property with
		/// GreaterThanOrEqual. For example, EntryID_1 = 5 with EntryID_2 = 3 should produce the
		/// end-value message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ComplianceVisitFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ComplianceVisitFK")]
		public int? ComplianceVisitFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "ExpenseDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ExpenseDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpenseDate_2 { get; set; }
		[Display(Name = "ExpenseAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ExpenseAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ExpenseAmount_2 { get; set; }
		[MaxLength(150)]
		[Display(Name = "Purpose")]
		public string Purpose_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CashFlowFK")]
		[GenericCompare(CompareToPropertyName = "CashFlowFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CashFlowFK_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PostingChartFK")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PostingChartFK_2 { get; set; }
		
	    /// <summary>
	    /// This is the default procedure name; the public setter can replace it.
	    /// </summary>
	    private string _SysDataSP = "COM_ComplianceExpenseSearch";
	    [JsonIgnore]
	    public string SysDataSP {
                // The getter is private, so the name can be set from outside but only this class
                // reads it.
                private get
                {
                    return this._SysDataSP;
                }
                set
                {
                    this._SysDataSP = value;
                }
            }
	    public string Search()
	    {
		    // Numeric values pass true to valNull, Purpose passes false, and dates pass no flag.
		    // Each parameter is written with a leading comma, so it joins directly onto the
		    // @SessionID pair.
		    return SysDataSP+"  @UserEntryID="+ GetSessionValue(Sessions.UserEntryID)+",@SessionID="+ SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
		               (EntryID_1 == null ? "" : ",@EntryID1="+valNull(EntryID_1.ToString(),true)) + 
		               (EntryID_2 == null ? "" : ",@EntryID2="+valNull(EntryID_2.ToString(),true)) + 
		               (ComplianceVisitFK_1 == null ? "" : ",@ComplianceVisitFK1="+valNull(ComplianceVisitFK_1.ToString(),true)) + 
		               (ComplianceVisitFK_2 == null ? "" : ",@ComplianceVisitFK2="+valNull(ComplianceVisitFK_2.ToString(),true)) + 
		               (ExpenseDate_1 == null ? "" : ",@ExpenseDate1="+valNull(ToDateString(ExpenseDate_1))) + 
		               (ExpenseDate_2 == null ? "" : ",@ExpenseDate2="+valNull(ToDateString(ExpenseDate_2))) + 
		               (ExpenseAmount_1 == null ? "" : ",@ExpenseAmount1="+valNull(ExpenseAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
		               (ExpenseAmount_2 == null ? "" : ",@ExpenseAmount2="+valNull(ExpenseAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
		               (Purpose_1 == null ? "" : ",@Purpose1="+valNull(Purpose_1,false)) + 
		               (CashFlowFK_1 == null ? "" : ",@CashFlowFK1="+valNull(CashFlowFK_1.ToString(),true)) + 
		               (CashFlowFK_2 == null ? "" : ",@CashFlowFK2="+valNull(CashFlowFK_2.ToString(),true)) + 
		               (PostingChartFK_1 == null ? "" : ",@PostingChartFK1="+valNull(PostingChartFK_1.ToString(),true)) + 
		               (PostingChartFK_2 == null ? "" : ",@PostingChartFK2="+valNull(PostingChartFK_2.ToString(),true));

	    }			
   }
}
