using System.Globalization;
#region << 5-2-4 - Framework Generated Untyped Search Model (All) >>
/*************************************************************************
    ---- SYSTEM CODE GENERATOR SECTION ----
	Template Version: v5-1-0
*************************************************************************/
#region -- using --

using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

#endregion

namespace ErpWeb.Services.Models
{
	#region ProcessingFeeInvoice_Search
	///<Summary>
	///Untyped based search model - ProcessingFeeInvoice_Search
	///</Summary>
	
	public partial class ProcessingFeeInvoice_Search
	{
		
		#region << 5-3 - Constructors and Destructors (Additional Custom Code) >>
		
		/*************************************************************************
			---- BEGIN CODE SECTION ----
		*************************************************************************/

		

		/*************************************************************************
			---- END CODE SECTION ----
		*************************************************************************/
		#endregion

		
		#region << 5-4 - Additional Class Properties and Methods (Additional Custom Code) >>

		/*************************************************************************
			---- BEGIN CODE SECTION ----
		*************************************************************************/
		
		/*************************************************************************
			---- END CODE SECTION ----
		*************************************************************************/
		#endregion
		

		#region << 5-7 - Framework Generated Search Methods (Framework Generated) >>
		
		private string _systemDataSP = "ssp_ProcessingFeeInvoice_Data";
		/// <summary>
		/// XSP used for public string Search() calls within this class
		/// </summary>
		#if REPEAT // built in ProcessingFeeInvoice_Search.Criteria.cs
		public string SysDataSP 
		{
			private get {return _systemDataSP;}
			set {_systemDataSP = value;}
		}
		#endif

		/// <summary>
		/// Runs the search and returns the SQL as a string any table alias is []
		/// </summary>
		#if REPEAT // built in ProcessingFeeInvoice_Search.Criteria.cs
		public string Search()
		{
			return ""	
				+ "execute " + SysDataSP + ""
				+ " @UserEntryID = "   + Utils.GetSessionValue(Sessions.UserEntryID)
				+ " ,@SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ ((EntryID_1==null) ? "" : " ,@EntryWhere1 = " + Utils.valNull(EntryID_1.ToString(), true) + "")
				+ ((EntryID_2==null) ? "" : " ,@EntryWhere2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
				+ ((InvoicePaymentInstructionFK_1==null) ? "" : " ,@InvoicePaymentInstructionFKWhere1 = " + Utils.valNull(InvoicePaymentInstructionFK_1.ToString(), true) + "")
				+ ((InvoicePaymentInstructionFK_2==null) ? "" : " ,@InvoicePaymentInstructionFKWhere2 = " + Utils.valNull(InvoicePaymentInstructionFK_2.ToString(), true) + "")
				+ ((ProcessingFeePercent_1==null) ? "" : " ,@ProcessingFeePercentWhere1 = " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeePercent_2==null) ? "" : " ,@ProcessingFeePercentWhere2 = " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeMinAmount_1==null) ? "" : " ,@ProcessingFeeMinAmountWhere1 = " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeMinAmount_2==null) ? "" : " ,@ProcessingFeeMinAmountWhere2 = " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeFixedAmount_1==null) ? "" : " ,@ProcessingFeeFixedAmountWhere1 = " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeFixedAmount_2==null) ? "" : " ,@ProcessingFeeFixedAmountWhere2 = " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeMaxAmount_1==null) ? "" : " ,@ProcessingFeeMaxAmountWhere1 = " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((ProcessingFeeMaxAmount_2==null) ? "" : " ,@ProcessingFeeMaxAmountWhere2 = " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((MinTransAmount_1==null) ? "" : " ,@MinTransAmountWhere1 = " + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((MinTransAmount_2==null) ? "" : " ,@MinTransAmountWhere2 = " + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((MaxTransAmount_1==null) ? "" : " ,@MaxTransAmountWhere1 = " + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((MaxTransAmount_2==null) ? "" : " ,@MaxTransAmountWhere2 = " + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "")
				+ ((CustomerBankAccountFK_1==null) ? "" : " ,@CustomerBankAccountFKWhere1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "")
				+ ((CustomerBankAccountFK_2==null) ? "" : " ,@CustomerBankAccountFKWhere2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "")
				+ ((IsAggregatorCharge_1==null) ? "" : " ,@IsAggregatorChargeWhere1 = " + Utils.valNull(IsAggregatorCharge_1.ToString(), true) + "")
				+ "";
		}
		#endif
		#endregion
	}
	#endregion	
}
#endregion
