/*
 * Holds search bounds for billing-service items and builds a SELECT over a table-valued source,
 * dbo.SysData by default, with the user's entry ID and session ID as its first two arguments. Each
 * column has a lower bound (_1), an upper bound (_2) and a single-value property whose setter
 * copies into both bounds, so one assignment sets an exact match. Search reads only the bounds,
 * never the single-value properties.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BillingServiceItem_Search
	{
		#region Generated Constructor

		public BillingServiceItem_Search ()
		{
		}
		#endregion

		#region Generated Service Properties


		/// <summary>
		/// This getter is public, so other code can read the source name. Model binding still skips
		/// the property because of the Bind attribute.
		/// </summary>
		public string SysDataSP {
			get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		private string _SysDataSP = "dbo.SysData";
		#endregion

		/// <summary>
		/// Emits &gt;= for _1 and &lt;= for _2 in the order EntryID, BillingServiceFK, BillItemFK,
		/// UnitPrice, Quantity, and leaves out bounds that are unset.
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
			// BillItemFK
			+ (!BillItemFK_1.HasValue ? "" : "AND BillItemFK >= " + Utils.valNull (BillItemFK_1.ToString (), isNumeric: true))
			+ (!BillItemFK_2.HasValue ? "" : "AND BillItemFK <= " + Utils.valNull (BillItemFK_2.ToString (), isNumeric: true))
			// UnitPrice
			+ (!UnitPrice_1.HasValue ? "" : "AND UnitPrice >= " + Utils.valNull (UnitPrice_1.ToString (), isNumeric: true))
			+ (!UnitPrice_2.HasValue ? "" : "AND UnitPrice <= " + Utils.valNull (UnitPrice_2.ToString (), isNumeric: true))
			// Quantity
			+ (!Quantity_1.HasValue ? "" : "AND Quantity >= " + Utils.valNull (Quantity_1.ToString (), isNumeric: true))
			+ (!Quantity_2.HasValue ? "" : "AND Quantity <= " + Utils.valNull (Quantity_2.ToString (), isNumeric: true)) + ")"
			;
		}

		#region Gererated Search Properties 
		/// <summary>
		/// Setting EntryID stores the value and overwrites both bounds. For example, EntryID = 7
		/// makes EntryID_1 and EntryID_2 both 7, so Search emits EntryID &gt;= 7 and EntryID &lt;=
		/// 7, while assigning null clears both bounds. A bound set afterwards changes only that
		/// bound, and this getter still returns the stored value, not the bounds.
		/// </summary>
		public int? EntryID
		{
			get
			{
				return _EntryID;
			}
			set
			{
				_EntryID = value;
				EntryID_1 = value;
				EntryID_2 = value;
			}
		}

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

		public int? BillingServiceFK
		{
			get
			{
				return _BillingServiceFK;
			}
			set
			{
				_BillingServiceFK = value;
				BillingServiceFK_1 = value;
				BillingServiceFK_2 = value;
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

		public int? BillItemFK
		{
			get
			{
				return _BillItemFK;
			}
			set
			{
				_BillItemFK = value;
				BillItemFK_1 = value;
				BillItemFK_2 = value;
			}
		}

		public int? BillItemFK_1 
		{
			get
			{
				return _BillItemFK_1;
			}
			set
			{
				_BillItemFK_1 = value;
			}
		}

		public int? BillItemFK_2 
		{
			get
			{
				return _BillItemFK_2;
			}
			set
			{
				_BillItemFK_2 = value;
			}
		}

		public decimal? UnitPrice
		{
			get
			{
				return _UnitPrice;
			}
			set
			{
				_UnitPrice = value;
				UnitPrice_1 = value;
				UnitPrice_2 = value;
			}
		}

		public decimal? UnitPrice_1 
		{
			get
			{
				return _UnitPrice_1;
			}
			set
			{
				_UnitPrice_1 = value;
			}
		}

		public decimal? UnitPrice_2 
		{
			get
			{
				return _UnitPrice_2;
			}
			set
			{
				_UnitPrice_2 = value;
			}
		}

		public int? Quantity
		{
			get
			{
				return _Quantity;
			}
			set
			{
				_Quantity = value;
				Quantity_1 = value;
				Quantity_2 = value;
			}
		}

		public int? Quantity_1 
		{
			get
			{
				return _Quantity_1;
			}
			set
			{
				_Quantity_1 = value;
			}
		}

		public int? Quantity_2 
		{
			get
			{
				return _Quantity_2;
			}
			set
			{
				_Quantity_2 = value;
			}
		}

		#endregion

		#region Generated Members 
		/// <summary>
		/// Each column keeps three fields: the exact value and its two bounds. The exact-value
		/// setter brings the bounds in step only at the moment it runs.
		/// </summary>
		private int? 
		_EntryID, 
		_EntryID_1, 
		_EntryID_2;

		private int? 
		_BillingServiceFK, 
		_BillingServiceFK_1, 
		_BillingServiceFK_2;

		private int? 
		_BillItemFK, 
		_BillItemFK_1, 
		_BillItemFK_2;

		private decimal? 
		_UnitPrice, 
		_UnitPrice_1, 
		_UnitPrice_2;

		private int? 
		_Quantity, 
		_Quantity_1, 
		_Quantity_2;

		#endregion

	}
}
