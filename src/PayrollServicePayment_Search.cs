using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class PayrollServicePayment_Search
	{

		#region Properties

		#if REPEAT // built in PayrollServicePayment_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "dbo.psPayrollServicePayment_X";
		#endif

		#endregion
		#region Constructor

		public PayrollServicePayment_Search()
		{
		}

		#endregion

		#region Search

		#if REPEAT // built in PayrollServicePayment_Search.Criteria.cs
		public string Search()
		{
			return @"EXEC " + SysDataSP + 
																" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
																", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
				(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(!PayrollServiceFK_1.HasValue ? "" : ", @PayrollServiceFK_1=" + Utils.valNull(PayrollServiceFK_1.ToString(), true)) + 
				(!PayrollServiceFK_2.HasValue ? "" : ", @PayrollServiceFK_2=" + Utils.valNull(PayrollServiceFK_2.ToString(), true)) + 
				(!AmountPaid_1.HasValue ? "" : ", @AmountPaid_1=" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(!AmountPaid_2.HasValue ? "" : ", @AmountPaid_2=" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				(!PaymentGatewayFK_1.HasValue ? "" : ", @PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true)) + 
				(!PaymentGatewayFK_2.HasValue ? "" : ", @PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true)) + 
				(GatewayReference_1 == null ? "" : ", @GatewayReference_1=" + Utils.valNull(GatewayReference_1, false)) + 
				(!DateRequested_1.HasValue ? "" : ", @DateRequested_1=" + Utils.valNull(Utils.ToDateString(DateRequested_1))) + 
				(!DateRequested_2.HasValue ? "" : ", @DateRequested_2=" + Utils.valNull(Utils.ToDateString(DateRequested_2))) + 
				(!DateCompleted_1.HasValue ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) + 
				(!DateCompleted_2.HasValue ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) + 
				(!IsCompletedOk_1.HasValue ? "" : ", @IsCompletedOk_1=" + Utils.valNull(IsCompletedOk_1.ToString(), true)) + 
				"";
		}
		#endif

		#endregion
	}
}
