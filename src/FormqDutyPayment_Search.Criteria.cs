/*
 * Holds range criteria for searching duty payment records and builds the text of a
 * stored-procedure call from them. Properties come in _1 start and _2 end pairs that the MVC form
 * binds and validates. Search then appends a named parameter for each property that has a value.
 * The class-level Bind exclusion keeps SysDataSP out of model binding, so the procedure name
 * changes only through code that calls its setter.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class FormqDutyPayment_Search
    {
        /// <summary>
        /// Explicit public parameterless constructor, which the MVC model binder needs in order to
        /// create an instance before it fills the properties.
        /// </summary>
        public FormqDutyPayment_Search() { }
		
		#region Search properties
		/// <summary>
		/// Start-of-range filters; a null leaves the parameter out of the call, so the procedure
		/// receives only the bounds that were filled in.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		public int? EntryID_1
		{
			get;
			set;
		}
		
		[Display(Name = "FormqDutyAssessmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		public int? FormqDutyAssessmentFK_1
		{
			get;
			set;
		}
		
		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]	
		public decimal? AmountPaid_1
		{
			get;
			set;
		}
		
		[Display(Name = "DatePaid")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]	
		public DateTime? DatePaid_1
		{
			get;
			set;
		}
		
		[Display(Name = "PayerBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		public int? PayerBankAccountFK_1
		{
			get;
			set;
		}
		
		[Display(Name = "PayeeBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		public int? PayeeBankAccountFK_1
		{
			get;
			set;
		}
		
		/// <summary>
		/// End-of-range filters, each validated by GenericCompare to be at least its _1 partner, so
		/// EntryID 7 to 3 is rejected while 3 to 3 passes.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public int? EntryID_2
		{
			get;
			set;
		}
		
		[Display(Name = "FormqDutyAssessmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="FormqDutyAssessmentFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public int? FormqDutyAssessmentFK_2
		{
			get;
			set;
		}
		
		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
		[GenericCompare(CompareToPropertyName="AmountPaid_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public decimal? AmountPaid_2
		{
			get;
			set;
		}
		
		[Display(Name = "DatePaid")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName="DatePaid_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public DateTime? DatePaid_2
		{
			get;
			set;
		}
		
		[Display(Name = "PayerBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="PayerBankAccountFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public int? PayerBankAccountFK_2
		{
			get;
			set;
		}
		
		[Display(Name = "PayeeBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="PayeeBankAccountFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]	
		public int? PayeeBankAccountFK_2
		{
			get;
			set;
		}
		
	
		/// <summary>
		/// Default procedure name, used unless code assigns SysDataSP before Search runs.
		/// </summary>
		string _sysDataSP = "Search_FormqDutyPayment";
        public string SysDataSP
        {
            // The getter is private, so the name can be set from outside but is read only by
            // Search.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
		#endregion

        /// <summary>
        /// Returns the call as a single line of text with no line breaks, and does not run it.
        /// </summary>
        public string Search()
        {
			// The two session parameters are always present and always first; both session lookups
			// pass "null" as their fallback argument. Each optional part begins with ", " so
			// absent criteria leave no stray commas, and each pair appears in start-then-end
			// order. Amounts use the invariant culture, so 1500.75 is written with a point under
			// any request culture, and dates go through Utils.ToDateString first.
			string sSearch = "execute " + SysDataSP
			+ " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
			+ ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
			+ (EntryID_1.HasValue ? (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
			+ (EntryID_2.HasValue ? (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
			+ (FormqDutyAssessmentFK_1.HasValue ? (", @FormqDutyAssessmentFK_1 = " + MyCode.Utils.valNull(FormqDutyAssessmentFK_1.ToString(), true)) : "")
			+ (FormqDutyAssessmentFK_2.HasValue ? (", @FormqDutyAssessmentFK_2 = " + MyCode.Utils.valNull(FormqDutyAssessmentFK_2.ToString(), true)) : "")
			+ (AmountPaid_1.HasValue ? (", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
			+ (AmountPaid_2.HasValue ? (", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
			+ (DatePaid_1.HasValue ? (", @DatePaid_1 = " + MyCode.Utils.valNull(Utils.ToDateString(DatePaid_1))) : "")
			+ (DatePaid_2.HasValue ? (", @DatePaid_2 = " + MyCode.Utils.valNull(Utils.ToDateString(DatePaid_2))) : "")
			+ (PayerBankAccountFK_1.HasValue ? (", @PayerBankAccountFK_1 = " + MyCode.Utils.valNull(PayerBankAccountFK_1.ToString(), true)) : "")
			+ (PayerBankAccountFK_2.HasValue ? (", @PayerBankAccountFK_2 = " + MyCode.Utils.valNull(PayerBankAccountFK_2.ToString(), true)) : "")
			+ (PayeeBankAccountFK_1.HasValue ? (", @PayeeBankAccountFK_1 = " + MyCode.Utils.valNull(PayeeBankAccountFK_1.ToString(), true)) : "")
			+ (PayeeBankAccountFK_2.HasValue ? (", @PayeeBankAccountFK_2 = " + MyCode.Utils.valNull(PayeeBankAccountFK_2.ToString(), true)) : "")
			+"";
            
            // The trailing empty string added above changes nothing, so the result is exactly the
            // concatenated parameters.
            return sSearch;
        }
        
    }
}
