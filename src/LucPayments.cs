using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	[Table("tbLucPayments", Schema="dbo")]
	public partial class LucPayments
	{
		int _ID;
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}

		int _EntryID;
		public int EntryID
		{
			get
			{
				return this._EntryID;
			}
			set
			{
				this._EntryID = value;
			}
		}

		#if REPEAT // built in LucPayments.Mapped.cs
		DateTime _CreatedOn;
		public DateTime CreatedOn
		{
			get
			{
				return this._CreatedOn;
			}
			set
			{
				this._CreatedOn = value;
			}
		}
		#endif

		DateTime? _LastEdited;
		public DateTime? LastEdited
		{
			get
			{
				return this._LastEdited;
			}
			set
			{
				this._LastEdited = value;
			}
		}

		int _LucBillingFK;
		public int LucBillingFK
		{
			get
			{
				return this._LucBillingFK;
			}
			set
			{
				this._LucBillingFK = value;
			}
		}

		decimal _Amount;
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				this._Amount = value;
			}
		}

		string _PaymentRef;
		public string PaymentRef
		{
			get
			{
				return this._PaymentRef;
			}
			set
			{
				this._PaymentRef = value;
			}
		}

		string _ReceiptRef;
		public string ReceiptRef
		{
			get
			{
				return this._ReceiptRef;
			}
			set
			{
				this._ReceiptRef = value;
			}
		}

		#if REPEAT // built in LucPayments.Mapped.cs
		int? _BankAccountFK;
		public int? BankAccountFK
		{
			get
			{
				return this._BankAccountFK;
			}
			set
			{
				this._BankAccountFK = value;
			}
		}
		#endif

		int? _CurrencyFK;
		public int? CurrencyFK
		{
			get
			{
				return this._CurrencyFK;
			}
			set
			{
				this._CurrencyFK = value;
			}
		}

		#if REPEAT // built in LucPayments.Mapped.cs
		DateTime? _TransDate;
		public DateTime? TransDate
		{
			get
			{
				return this._TransDate;
			}
			set
			{
				this._TransDate = value;
			}
		}
		#endif

		int? _PaidBy;
		public int? PaidBy
		{
			get
			{
				return this._PaidBy;
			}
			set
			{
				this._PaidBy = value;
			}
		}

		DateTime? _ValueDate;
		public DateTime? ValueDate
		{
			get
			{
				return this._ValueDate;
			}
			set
			{
				this._ValueDate = value;
			}
		}

		bool _Canceled;
		public bool Canceled
		{
			get
			{
				return this._Canceled;
			}
			set
			{
				this._Canceled = value;
			}
		}

		long _RowVersion;
		public long RowVersion
		{
			get
			{
				return this._RowVersion;
			}
			set
			{
				this._RowVersion = value;
			}
		}

		string _d;
		[JsonIgnore]
		public string d
		{
			get
			{
				return this._d;
			}
			set
			{
				this._d = value;
			}
		}

		LucBilling _LucBillingLucBillingFK;
		[ForeignKey("LucBillingFK")]
		[InverseProperty("LucPaymentsLucBillingFKs")]
		public virtual LucBilling LucBillingLucBillingFK
		{
			get
			{
				if (_LucBillingLucBillingFK == null)
				{
					this._LucBillingLucBillingFK = DTO.LucBilling("ID = " + this.LucBillingFK.ToString()).Result.FirstOrDefault();
				}
				return this._LucBillingLucBillingFK;
			}
		}

		BankAccount _BankAccountBankAccountFK;
		[ForeignKey("BankAccountFK")]
		[InverseProperty("LucPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				if (_BankAccountBankAccountFK == null && this.BankAccountFK != null)
				{
					this._BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + this.BankAccountFK.ToString()).Result.FirstOrDefault();
				}
				return this._BankAccountBankAccountFK;
			}
		}

		Currency _CurrencyCurrencyFK;
		[ForeignKey("CurrencyFK")]
		[InverseProperty("LucPaymentsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				if (_CurrencyCurrencyFK == null && this.CurrencyFK != null)
				{
					this._CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault();
				}
				return this._CurrencyCurrencyFK;
			}
		}

		Customer _CustomerPaidBy;
		[ForeignKey("PaidBy")]
		[InverseProperty("LucPaymentsPaidBys")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				if (_CustomerPaidBy == null && this.PaidBy != null)
				{
					this._CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE ID = " + this.PaidBy.ToString()).Result.FirstOrDefault();
				}
				return this._CustomerPaidBy;
			}
		}

		#if REPEAT // built in LucPayments.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(search) + ""
				+ "," + pageNo.ToString(CultureInfo.InvariantCulture) + ""
				+ "," + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in LucPayments.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(search)
				+ "," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in LucPayments.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(search)
				+ "," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in LucPayments.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(search)
				+ "," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(search) + ""
				+ "," + id.ToString(CultureInfo.InvariantCulture);

		}
	}

}
