using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	public partial class VehicleInspectionPayments_Search
	{
		#region private declarations

		// Field level declarations

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleInspectionFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? vehicleInspectionFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? transDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? valueDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? valueDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? bankAccountFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? bankAccountFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? amount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string paymentRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string paymentRef_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string receiptRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string receiptRef_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? paidBy_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? paidBy_2;

		private string sysDataSP = "Models.VehicleInspectionPayments_Data";
		#endregion

		#if REPEAT // built in VehicleInspectionPayments_Search.Criteria.cs
		public VehicleInspectionPayments_Search() { }
		#endif

		/// <summary>
		/// Build SQL and Set Values
		/// </summary>
		/// <returns></returns>
		public string Search()
		{
			return "Exec " + SysDataSP + " " +
				" @Action='SEARCH' " +
				 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@EntryID_1='" + Utils.valNull(this.EntryID_1.ToString(), true) + "' " +
				",@EntryID_2='" + Utils.valNull(this.EntryID_2.ToString(), true) + "' " +
				",@VehicleInspectionFK_1='" + Utils.valNull(this.VehicleInspectionFK_1.ToString(), true) + "' " +
				",@VehicleInspectionFK_2='" + Utils.valNull(this.VehicleInspectionFK_2.ToString(), true) + "' " +
				",@TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)) + " " +
				",@TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)) + " " +
				",@ValueDate_1=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1)) + " " +
				",@ValueDate_2=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2)) + " " +
				",@BankAccountFK_1='" + Utils.valNull(this.BankAccountFK_1.ToString(), true) + "' " +
				",@BankAccountFK_2='" + Utils.valNull(this.BankAccountFK_2.ToString(), true) + "' " +
				",@Amount_1='" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " +
				",@Amount_2='" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "' " +
				",@PaymentRef_1=" + Utils.valNull(this.PaymentRef_1, false) + " " +
				",@ReceiptRef_1=" + Utils.valNull(this.ReceiptRef_1, false) + " " +
				",@CurrencyFK_1='" + Utils.valNull(this.CurrencyFK_1.ToString(), true) + "' " +
				",@CurrencyFK_2='" + Utils.valNull(this.CurrencyFK_2.ToString(), true) + "' " +
				",@PaidBy_1='" + Utils.valNull(this.PaidBy_1.ToString(), true) + "' " +
				",@PaidBy_2='" + Utils.valNull(this.PaidBy_2.ToString(), true) + "' " +
				"";
		}
	}
}
