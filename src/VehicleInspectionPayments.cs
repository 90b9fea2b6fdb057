/*
 * Maps one payment made against a vehicle inspection to its dbo table and builds the command text
 * the data layer runs for it. Four related records (the inspection, the bank account, the currency
 * and the paying customer) are loaded on first access through DTO queries and cached in private
 * fields for the object's life. Static builders return an Exec call to the stored procedure named
 * by sysDataSP. Each call always carries the current session's user and session IDs, and @Action
 * selects either a paged list or a move to the first, last, previous or next row relative to a
 * given EntryID.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleInspectionPayments", Schema = "dbo")]
	public partial class VehicleInspectionPayments
	{
		#region private declarations

		// Field level declarations

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int vehicleInspectionFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime transDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? valueDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int bankAccountFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string paymentRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string receiptRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? currencyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? paidBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string notes;

		//Foreign keys  

		private VehicleInspection vehicleInspectionVehicleInspectionFK;
		/// <summary>
		/// Backing caches for the lazy navigation properties below; null means either not yet
		/// loaded or no matching row was found.
		/// </summary>
		private BankAccount bankAccountBankAccountFK;
		private Currency currencyCurrencyFK;
		private Customer customerPaidBy;

		private static string sysDataSP = "Models.VehicleInspectionPayments_Data";

		#endregion

		#region Auto Fill Properties
		[InverseProperty("VehicleInspectionPaymentsVehicleInspectionFKs")]
		[ForeignKey("VehicleInspectionFK")]
		public virtual VehicleInspection VehicleInspectionVehicleInspectionFK
		{
			get
			{

				// A lookup that finds no row leaves the cache null, so the query runs again on the
				// next access instead of being remembered as missing.
				if (this.vehicleInspectionVehicleInspectionFK == null)
				{
					// Waits synchronously on the DTO task through .Result and keeps the first row
					// returned, or null when there is none.
					this.vehicleInspectionVehicleInspectionFK = DTO.VehicleInspection("SELECT * FROM tbVehicleInspection WHERE tbVehicleInspection.EntryID = " + this.VehicleInspectionFK.ToString())
						.Result.FirstOrDefault();
				}
				return this.vehicleInspectionVehicleInspectionFK;
			}
		}

		[ForeignKey("BankAccountFK")]
		[InverseProperty("VehicleInspectionPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{

				if (this.bankAccountBankAccountFK == null)
				{
					this.bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE tbBankAccount.EntryID = " + this.BankAccountFK.ToString())
						.Result.FirstOrDefault();
				}
				return this.bankAccountBankAccountFK;
			}
		}

		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleInspectionPaymentsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{

				// CurrencyFK is optional: when it is null no query is issued and the property
				// returns null.
				if (this.currencyCurrencyFK == null && this.CurrencyFK != null)
				{
					this.currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE tbCurrency.EntryID = " + this.CurrencyFK.ToString())
						.Result.FirstOrDefault();
				}
				return this.currencyCurrencyFK;
			}
		}

		[ForeignKey("PaidBy")]
		[InverseProperty("VehicleInspectionPaymentsPaidBys")]
		public virtual Customer CustomerPaidBy
		{
			get
			{

				if (this.customerPaidBy == null && this.PaidBy != null)
				{
					// Unlike the other lookups, DTO.Customer is handed only a condition on
					// tbPartners rather than a full SELECT statement.
					this.customerPaidBy = DTO.Customer("tbPartners.EntryID = " + this.PaidBy.ToString())
						.Result.FirstOrDefault();
				}
				return this.customerPaidBy;
			}
		}
		#endregion

		#region Data Lists
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ALL' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@PageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "' " +
				",@PageSize='" + pageSize.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_FIRST' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_LAST' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_PREVIOUS' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_NEXT' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}
		#endregion
	}


}
