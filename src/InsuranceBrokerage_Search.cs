/*
 * Holds start and end bounds for a brokerage search form and builds the SQL exec command that
 * passes them to a stored procedure. Integer bounds work as they do in the broker manager search:
 * _1 is the start, _2 is the end, and each _2 is checked with GenericCompare as greater than or
 * equal to its _1 partner. The brokerage rate pair is decimal. It is shown with four decimals and
 * written into the command in invariant culture. Search() sends the session's user and session IDs
 * and then one argument for each bound that is not null.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form field cannot redirect Search() to
    /// another procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceBrokerage_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { set; get; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsuranceBrokerFK")]
		public int? InsuranceBrokerFK_1 { set; get; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsurancePlanPremiumFK")]
		public int? InsurancePlanPremiumFK_1 { set; get; }
		/// <summary>
		/// The start rate has no digits-only pattern, unlike the integer bounds; its display format
		/// shows four decimals in view and edit, so 0.125 appears as 0.1250.
		/// </summary>
		[DataTypeAttribute(DataType.Currency)]
		[Display(Name = "BrokerageRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? BrokerageRate_1 { set; get; }
		[Display(Name = "EntryID")]
    	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	public int? EntryID_2 { set; get; }
    	[Display(Name = "InsuranceBrokerFK")]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[GenericCompare(CompareToPropertyName = "InsuranceBrokerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int? InsuranceBrokerFK_2 { set; get; }
    	[Display(Name = "InsurancePlanPremiumFK")]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[GenericCompare(CompareToPropertyName = "InsurancePlanPremiumFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int? InsurancePlanPremiumFK_2 { set; get; }
    	/// <summary>
    	/// End rate bound, validated as greater than or equal to BrokerageRate_1 by GenericCompare.
    	/// </summary>
    	[DataTypeAttribute(DataType.Currency)]
    	[Display(Name = "BrokerageRate")]
    	[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
    	[GenericCompare(CompareToPropertyName = "BrokerageRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public decimal? BrokerageRate_2 { set; get; }
    	
    	/// <summary>
    	/// Default procedure name, read only inside the class through the private getter.
    	/// </summary>
    	string sysDataSP = "dbo.spInsuranceBrokerage_Recordset";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		
    	public string Search()
    	{
			// Rates are formatted with CultureInfo.InvariantCulture, so 0.125 is written as
			// "0.125" even where the server culture would give "0,125". That keeps the comma
			// between arguments unambiguous. Null bounds are skipped entirely, not sent as empty
			// arguments.
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
		+ (EntryID_1 == null ? "" : ", @EntryID_start="+Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_end="+Utils.valNull(EntryID_2.ToString(), true))
		+ (InsuranceBrokerFK_1 == null ? "" : ", @InsuranceBrokerFK_start="+Utils.valNull(InsuranceBrokerFK_1.ToString(), true)) + (InsuranceBrokerFK_2 == null ? "" : ", @InsuranceBrokerFK_end="+Utils.valNull(InsuranceBrokerFK_2.ToString(), true))
		+ (InsurancePlanPremiumFK_1 == null ? "" : ", @InsurancePlanPremiumFK_start="+Utils.valNull(InsurancePlanPremiumFK_1.ToString(), true)) + (InsurancePlanPremiumFK_2 == null ? "" : ", @InsurancePlanPremiumFK_end="+Utils.valNull(InsurancePlanPremiumFK_2.ToString(), true))
		+ (BrokerageRate_1 == null ? "" : ", @BrokerageRate_start="+Utils.valNull(BrokerageRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (BrokerageRate_2 == null ? "" : ", @BrokerageRate_end="+Utils.valNull(BrokerageRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
		;
		}
	}
}
