using System.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleLicenseFeePayments", Schema = "dbo")]
	public partial class VehicleLicenseFeePayments
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32 _EntryID;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32 _VehicleLicenseFeeFK;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime _TransDate;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _ValueDate;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32 _BankAccountFK;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Decimal _Amount;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _PaymentRef;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ReceiptRef;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CurrencyFK;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _PaidBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CreatedBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _CreatedOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _UpdatedBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _UpdatedOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Boolean _IsDeleted;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int64 _SysRowVersion;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ModelName;
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		private VehicleLicenseFee _VehicleLicenseFeeVehicleLicenseFeeFK = null;
		private BankAccount _BankAccountBankAccountFK = null;
		#endif
		
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		private Currency _CurrencyCurrencyFK = null;
		private Customer _CustomerPaidBy = null;
		#endif

		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		private static string SysDataSP = "";
		#endif


		/// <summary>
		///		For lazy loading include it using VehicleLicenseFeePaymentss.Include("VehicleLicenseFeeVehicleLicenseFeeFK")
		/// </summary> 
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		[InverseProperty("VehicleLicenseFeePaymentsVehicleLicenseFeeFKs")]
		[ForeignKey("VehicleLicenseFeeFK")]
		public virtual VehicleLicenseFee VehicleLicenseFeeVehicleLicenseFeeFK
		{
			get
			{
				return this._VehicleLicenseFeeVehicleLicenseFeeFK ?? (this._VehicleLicenseFeeVehicleLicenseFeeFK = DTO.VehicleLicenseFee("SELECT * FROM tbVehicleLicenseFee WHERE EntryID = "+this.VehicleLicenseFeeFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		/// <summary>
		///		For lazy loading include it using VehicleLicenseFeePaymentss.Include("BankAccountBankAccountFK")
		/// </summary> 
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		[ForeignKey("BankAccountFK")]
		[InverseProperty("VehicleLicenseFeePaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				return this._BankAccountBankAccountFK ?? (this._BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = "+this.BankAccountFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		/// <summary>
		///		For lazy loading include it using VehicleLicenseFeePaymentss.Include("CurrencyCurrencyFK")
		/// </summary> 
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleLicenseFeePaymentsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return this.CurrencyFK == null ? null : this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = "+this.CurrencyFK.ToString()).Result.FirstOrDefault());
			}
		}
		#endif
		/// <summary>
		///		For lazy loading include it using VehicleLicenseFeePaymentss.Include("CustomerPaidBy")
		/// </summary> 
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		[ForeignKey("PaidBy")]
		[InverseProperty("VehicleLicenseFeePaymentsPaidBys")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				return this.PaidBy == null ? null : this._CustomerPaidBy ?? (this._CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = "+this.PaidBy.ToString()).Result.FirstOrDefault());
			}
		}
		#endif

		
		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +Utils.valNull(search) +"," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")}";
		}
		#endif

		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}
		#endif

		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}
		#endif

		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}
		#endif

		#if REPEAT // built in VehicleLicenseFeePayments.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}
		#endif

	}


	public partial class VehicleLicenseFeePayments_Search 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _EntryID_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _EntryID_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _VehicleLicenseFeeFK_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _VehicleLicenseFeeFK_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _TransDate_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _TransDate_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _ValueDate_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _ValueDate_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _BankAccountFK_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _BankAccountFK_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Decimal? _Amount_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Decimal? _Amount_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _PaymentRef_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _PaymentRef_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ReceiptRef_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ReceiptRef_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CurrencyFK_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CurrencyFK_2 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _PaidBy_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _PaidBy_2 = null;
		#if REPEAT // built in VehicleLicenseFeePayments_Search.cs
		private string SysDataSP = "";
		#endif
					

		public string Search()
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'" +
				", '" + Utils.valNull(EntryID_1.ToString(),true) + "','" + Utils.valNull(EntryID_2.ToString(), true)
				+ "', '" + Utils.valNull(VehicleLicenseFeeFK_1.ToString(),true) + "','" + Utils.valNull(VehicleLicenseFeeFK_2.ToString(), true)
				+ "', " + Utils.valNull(Utils.ToDateString(TransDate_1)) + "," + Utils.valNull(Utils.ToDateString(TransDate_2))
				+ ", " + Utils.valNull(Utils.ToDateString(ValueDate_1)) + "," + Utils.valNull(Utils.ToDateString(ValueDate_2))
				+ ", '" + Utils.valNull(BankAccountFK_1.ToString(),true) + "','" + Utils.valNull(BankAccountFK_2.ToString(), true)
				+ "', '" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) + "','" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				+ "', " + Utils.valNull(PaymentRef_1,false) + "," + Utils.valNull(ReceiptRef_1,false)
				+ ", '" + Utils.valNull(CurrencyFK_1.ToString(),true) + "','" + Utils.valNull(CurrencyFK_2.ToString(), true)
				+ "', '" + Utils.valNull(PaidBy_1.ToString(),true) + "'," + Utils.valNull(PaidBy_2.ToString(), true) + ")}";
		}
					

	}


	
}
