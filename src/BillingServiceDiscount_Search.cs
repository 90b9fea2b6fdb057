/*
 * Holds inclusive lower and upper bounds for four columns of billing-service discounts and builds
 * a SELECT over a table-valued source, dbo.SysData by default. The source is called with the
 * user's entry ID and session ID as quoted text, each read through Utils.GetSessionValue with "0"
 * as its fallback argument. Condition fragments for the bounds that are set follow these two
 * arguments.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BillingServiceDiscount_Search
	{
		#region Generated Constructor

		public BillingServiceDiscount_Search ()
		{
		}
		#endregion

		#region Generated Service Properties


		/// <summary>
		/// The private getter means only Search reads this name. The Bind attribute stops model
		/// binding from setting it, so it changes only through code.
		/// </summary>
		public string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		private string _SysDataSP = "dbo.SysData";
		#endregion

		/// <summary>
		/// Bounds ending in _1 become &gt;= fragments and those ending in _2 become &lt;=
		/// fragments, in the order EntryID, BillingServiceFK, DiscountTypeFK, DiscountAmount, and
		/// an unset bound adds nothing. For example, with only EntryID_1 = 3 set, the fragment is
		/// "EntryID &gt;= " followed by Utils.valNull of "3", then the closing parenthesis.
		/// </summary>
		public string Search ()
		{
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', "
			// EntryID
			+ (!EntryID_1.HasValue ? "" : "EntryID >= " + Utils.valNull (EntryID_1.ToString (), isNumeric: true))
			+ (!EntryID_2.HasValue ? "" : "AND EntryID <= " + Utils.valNull (EntryID_2.ToString (), isNumeric: true))
			// BillingServiceFK
			+ (!BillingServiceFK_1.HasValue ? "" : "AND BillingServiceFK >= " + Utils.valNull (BillingServiceFK_1.ToString (), isNumeric: true))
			+ (!BillingServiceFK_2.HasValue ? "" : "AND BillingServiceFK <= " + Utils.valNull (BillingServiceFK_2.ToString (), isNumeric: true))
			// DiscountTypeFK
			+ (!DiscountTypeFK_1.HasValue ? "" : "AND DiscountTypeFK >= " + Utils.valNull (DiscountTypeFK_1.ToString (), isNumeric: true))
			+ (!DiscountTypeFK_2.HasValue ? "" : "AND DiscountTypeFK <= " + Utils.valNull (DiscountTypeFK_2.ToString (), isNumeric: true))
			// DiscountAmount
			+ (!DiscountAmount_1.HasValue ? "" : "AND DiscountAmount >= " + Utils.valNull (DiscountAmount_1.ToString (), isNumeric: true))
			+ (!DiscountAmount_2.HasValue ? "" : "AND DiscountAmount <= " + Utils.valNull (DiscountAmount_2.ToString (), isNumeric: true)) + ")"
			;
		}

		#region Gererated Search Properties 
		public int? EntryID_1 
		{
			get
			{
				return _EntryID_1;
			}
			set
			{
				_EntryID_1 = value;
			}
		}

		public int? EntryID_2 
		{
			get
			{
				return _EntryID_2;
			}
			set
			{
				_EntryID_2 = value;
			}
		}

		public int? BillingServiceFK_1 
		{
			get
			{
				return _BillingServiceFK_1;
			}
			set
			{
				_BillingServiceFK_1 = value;
			}
		}

		public int? BillingServiceFK_2 
		{
			get
			{
				return _BillingServiceFK_2;
			}
			set
			{
				_BillingServiceFK_2 = value;
			}
		}

		public int? DiscountTypeFK_1 
		{
			get
			{
				return _DiscountTypeFK_1;
			}
			set
			{
				_DiscountTypeFK_1 = value;
			}
		}

		public int? DiscountTypeFK_2 
		{
			get
			{
				return _DiscountTypeFK_2;
			}
			set
			{
				_DiscountTypeFK_2 = value;
			}
		}

		public decimal? DiscountAmount_1 
		{
			get
			{
				return _DiscountAmount_1;
			}
			set
			{
				_DiscountAmount_1 = value;
			}
		}

		public decimal? DiscountAmount_2 
		{
			get
			{
				return _DiscountAmount_2;
			}
			set
			{
				_DiscountAmount_2 = value;
			}
		}

		#endregion

		#region Generated Members 
		/// <summary>
		/// Backing fields for the bound properties; null means that bound is not applied.
		/// </summary>
		private int? 
		_EntryID_1, 
		_EntryID_2;

		private int? 
		_BillingServiceFK_1, 
		_BillingServiceFK_2;

		private int? 
		_DiscountTypeFK_1, 
		_DiscountTypeFK_2;

		private decimal? 
		_DiscountAmount_1, 
		_DiscountAmount_2;

		#endregion

	}
}
