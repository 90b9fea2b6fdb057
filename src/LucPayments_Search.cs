/*
 * Holds filter values for searching payment records and turns them into the text of a
 * stored-procedure call. Each filter has two nullable members ending in _1 and _2, and the caller
 * sets them before calling Search. Search reads the current user entry ID and session ID from
 * session state and places them after a leading 0. It then appends the filter values as
 * comma-separated arguments in a fixed order. Search only builds and returns the string; nothing
 * here executes it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	public partial class LucPayments_Search
	{

		/// <summary>
		/// Each filter is a pair of nullable bounds, the _1 and _2 members, which Search sends as
		/// two adjacent arguments; null means that bound is unset.
		/// </summary>
		int? _EntryID_1;
		public int? EntryID_1
		{
			get
			{
				return this._EntryID_1;
			}
			set
			{
				this._EntryID_1 = value;
			}
		}

		int? _EntryID_2;
		public int? EntryID_2
		{
			get
			{
				return this._EntryID_2;
			}
			set
			{
				this._EntryID_2 = value;
			}
		}

		int? _LucBillingFK_1;
		public int? LucBillingFK_1
		{
			get
			{
				return this._LucBillingFK_1;
			}
			set
			{
				this._LucBillingFK_1 = value;
			}
		}

		int? _LucBillingFK_2;
		public int? LucBillingFK_2
		{
			get
			{
				return this._LucBillingFK_2;
			}
			set
			{
				this._LucBillingFK_2 = value;
			}
		}

		DateTime? _TransDate_1;
		public DateTime? TransDate_1
		{
			get
			{
				return this._TransDate_1;
			}
			set
			{
				this._TransDate_1 = value;
			}
		}

		DateTime? _TransDate_2;
		public DateTime? TransDate_2
		{
			get
			{
				return this._TransDate_2;
			}
			set
			{
				this._TransDate_2 = value;
			}
		}

		DateTime? _ValueDate_1;
		public DateTime? ValueDate_1
		{
			get
			{
				return this._ValueDate_1;
			}
			set
			{
				this._ValueDate_1 = value;
			}
		}

		DateTime? _ValueDate_2;
		public DateTime? ValueDate_2
		{
			get
			{
				return this._ValueDate_2;
			}
			set
			{
				this._ValueDate_2 = value;
			}
		}

		int? _BankAccountFK_1;
		public int? BankAccountFK_1
		{
			get
			{
				return this._BankAccountFK_1;
			}
			set
			{
				this._BankAccountFK_1 = value;
			}
		}

		int? _BankAccountFK_2;
		public int? BankAccountFK_2
		{
			get
			{
				return this._BankAccountFK_2;
			}
			set
			{
				this._BankAccountFK_2 = value;
			}
		}

		/// <summary>
		/// Amount bounds are decimal so money values keep their exact fractional digits when
		/// formatted into the call.
		/// </summary>
		decimal? _Amount_1;
		public decimal? Amount_1
		{
			get
			{
				return this._Amount_1;
			}
			set
			{
				this._Amount_1 = value;
			}
		}

		decimal? _Amount_2;
		public decimal? Amount_2
		{
			get
			{
				return this._Amount_2;
			}
			set
			{
				this._Amount_2 = value;
			}
		}

		/// <summary>
		/// Reference filters are strings, so Search passes them to valNull with false instead of
		/// true, unlike the numeric filters.
		/// </summary>
		string _PaymentRef_1;
		public string PaymentRef_1
		{
			get
			{
				return this._PaymentRef_1;
			}
			set
			{
				this._PaymentRef_1 = value;
			}
		}

		string _PaymentRef_2;
		public string PaymentRef_2
		{
			get
			{
				return this._PaymentRef_2;
			}
			set
			{
				this._PaymentRef_2 = value;
			}
		}

		string _ReceiptRef_1;
		public string ReceiptRef_1
		{
			get
			{
				return this._ReceiptRef_1;
			}
			set
			{
				this._ReceiptRef_1 = value;
			}
		}

		string _ReceiptRef_2;
		public string ReceiptRef_2
		{
			get
			{
				return this._ReceiptRef_2;
			}
			set
			{
				this._ReceiptRef_2 = value;
			}
		}

		int? _CurrencyFK_1;
		public int? CurrencyFK_1
		{
			get
			{
				return this._CurrencyFK_1;
			}
			set
			{
				this._CurrencyFK_1 = value;
			}
		}

		int? _CurrencyFK_2;
		public int? CurrencyFK_2
		{
			get
			{
				return this._CurrencyFK_2;
			}
			set
			{
				this._CurrencyFK_2 = value;
			}
		}

		int? _PaidBy_1;
		public int? PaidBy_1
		{
			get
			{
				return this._PaidBy_1;
			}
			set
			{
				this._PaidBy_1 = value;
			}
		}

		int? _PaidBy_2;
		public int? PaidBy_2
		{
			get
			{
				return this._PaidBy_2;
			}
			set
			{
				this._PaidBy_2 = value;
			}
		}

		/// <summary>
		/// Every filter argument is appended whether or not it has a value, so the procedure
		/// receives them by position. Reordering, adding or removing a line here must match its
		/// parameter list exactly.
		/// </summary>
		public string Search()
		{
			// An unset int? gives an empty string from ToString before it reaches valNull. Amounts
			// use the invariant culture, so 12.5 is written as 12.5 even where the current culture
			// would write 12,5.
			return "EXEC " + SysDataSP + " "
				+ "0, "
				+ Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ "," + Utils.valNull(EntryID_1.ToString(), true)
				+ "," + Utils.valNull(EntryID_2.ToString(), true)
				+ "," + Utils.valNull(LucBillingFK_1.ToString(), true)
				+ "," + Utils.valNull(LucBillingFK_2.ToString(), true)
				+ "," + Utils.valNull(Utils.ToDateString(TransDate_1))
				+ "," + Utils.valNull(Utils.ToDateString(TransDate_2))
				+ "," + Utils.valNull(Utils.ToDateString(ValueDate_1))
				+ "," + Utils.valNull(Utils.ToDateString(ValueDate_2))
				+ "," + Utils.valNull(BankAccountFK_1.ToString(), true)
				+ "," + Utils.valNull(BankAccountFK_2.ToString(), true)
				+ "," + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				+ "," + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
				+ "," + Utils.valNull(PaymentRef_1, false)
				+ "," + Utils.valNull(ReceiptRef_1, false)
				+ "," + Utils.valNull(CurrencyFK_1.ToString(), true)
				+ "," + Utils.valNull(CurrencyFK_2.ToString(), true)
				+ "," + Utils.valNull(PaidBy_1.ToString(), true)
				+ "," + Utils.valNull(PaidBy_2.ToString(), true);
		}

	}

}
