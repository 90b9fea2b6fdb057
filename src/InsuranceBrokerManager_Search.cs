/*
 * Holds start and end bounds for a search form and turns them into one SQL exec command string for
 * a stored procedure. Each filter is a pair: the _1 property is the start and the _2 property is
 * the end, and every _2 carries a GenericCompare against its _1 partner with a
 * greater-than-or-equal operator. Search() always passes the session's user entry ID and session
 * ID first. It then appends an @X_start or @X_end argument only for bounds that are not null, so
 * an empty form yields just the two session arguments.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Keeps MVC model binding from filling SysDataSP from request values, so only code can change
    /// which procedure Search() calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceBrokerManager_Search
    {
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { set; get; }
		[Display(Name = "InsuranceBrokerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InsuranceBrokerFK_1 { set; get; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1 { set; get; }
		/// <summary>
		/// End of the EntryID range; GenericCompare ties it to EntryID_1 and reports the given
		/// message when validation finds it below the start.
		/// </summary>
		[Display(Name = "EntryID")]
    	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	public int? EntryID_2 { set; get; }
    	[Display(Name = "InsuranceBrokerFK")]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[GenericCompare(CompareToPropertyName = "InsuranceBrokerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int? InsuranceBrokerFK_2 { set; get; }
    	[Display(Name = "NoncorporateFK")]
    	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    	[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int? NoncorporateFK_2 { set; get; }
    	
    	/// <summary>
    	/// Default procedure for Search(); the private getter means outside code can replace it but
    	/// not read it back.
    	/// </summary>
    	string sysDataSP = "dbo.spInsuranceBrokerManager_Recordset";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
    	{
			// With EntryID_1 = 5 and every other bound null, the command ends in ",
			// @EntryID_start=" followed by valNull's text for "5", and no @EntryID_end is sent.
			return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
		+ (EntryID_1 == null ? "" : ", @EntryID_start="+Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_end="+Utils.valNull(EntryID_2.ToString(), true))
		+ (InsuranceBrokerFK_1 == null ? "" : ", @InsuranceBrokerFK_start="+Utils.valNull(InsuranceBrokerFK_1.ToString(), true)) + (InsuranceBrokerFK_2 == null ? "" : ", @InsuranceBrokerFK_end="+Utils.valNull(InsuranceBrokerFK_2.ToString(), true))
		+ (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_start="+Utils.valNull(NoncorporateFK_1.ToString(), true)) + (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_end="+Utils.valNull(NoncorporateFK_2.ToString(), true))
		;
		}
	}
}
