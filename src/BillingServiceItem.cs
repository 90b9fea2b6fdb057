/*
 * Maps a row of dbo.tbBillingServiceItem, which links a billing service to an invoice item with an
 * optional unit price and quantity. Each parent row is fetched on first use and cached on the
 * instance. All the string forms derive from ToStringUrlParameters and its EntryID="-1" markers.
 * The static ALL and Row methods build SELECT text against the table-valued function named by the
 * shared SysDataSP.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	#region tbBillingServiceItem

	[Table("tbBillingServiceItem", Schema="dbo")]
	public partial class BillingServiceItem
	{
		#region Generated Constructor 
		public BillingServiceItem() 
		{
		}
		#endregion

		#region Generated Properties 
		public string _ModelName
		{
			get { return "tbBillingServiceItem"; } 
		}


		public string _TableName
		{
			get { return "tbBillingServiceItem"; } 
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM tbBillingServiceItem "; } 
		}

		public override string ToString ()
		{
			// Strips both markers and every Null substring but leaves the quotes, giving for
			// example EntryID="4"&BillingServiceFK="2"& and so on, ending at SysRowVersion="1"
			// with no trailing ampersand.
			return ToStringUrlParameters(false).Replace("EntryID=\"-1\"&","").Replace("&EntryID=\"-1\"","").Replace("Null","");
		}
		public String ToStringJson (bool withParents = true)
		{
			// Escapes backslashes and quotes, turns an empty quoted value into null, then restores
			// the other quotes. A null Quantity, written as Quantity="", therefore ends up as
			// Quantity=null.
			return (ToStringUrlParameters (withParents))
				.Replace ("EntryID=\"-1\"&", "").Replace ("&EntryID=\"-1\"", "")
				.Replace ("\\","\\\\").Replace ("\"","\\\"")
				.Replace ("\\\"\\\"", "null").Replace ("\\\"", "\"");
		}
		/// <summary>
		/// BillItemFK is written as the invoice item key, or, with withParents, as the related
		/// InvoiceItem's own parameter string under $InvoiceItemBillItemFK. UnitPrice is left out
		/// only when null. Quantity is left out for values of 0 or less; because it is nullable and
		/// a lifted comparison with null is false, a null Quantity is written with an empty value.
		/// </summary>
		public string ToStringUrlParameters (bool withParents = false)
		{
			return ""
				+ "EntryID=\"-1\"&" 
				+ (EntryID < 1 ? "" : "EntryID=\"" + EntryID.ToString () + "\"&")
				+ (BillingServiceFK < 1 ? "" : (withParents == false ? "BillingServiceFK=\"" + BillingServiceFK.ToString () + "\"&" : "$BillingServiceBillingServiceFK=\"" + BillingServiceBillingServiceFK.ToStringUrlParameters (withParents) + "\"&"))
				+ (BillItemFK < 1 ? "" : (withParents == false ? "BillItemFK=\"" + BillItemFK.ToString () + "\"&" : "$InvoiceItemBillItemFK=\"" + InvoiceItemBillItemFK.ToStringUrlParameters (withParents) + "\"&"))
				+ (!UnitPrice.HasValue ? "" : "UnitPrice=\"" + UnitPrice.ToString () + "\"&")
				+ (Quantity < 1 ? "" : "Quantity=\"" + Quantity.ToString () + "\"&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=\"" + CreatedBy.ToString () + "\"&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=\"" + CreatedOn.ToString () + "\"&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=\"" + UpdatedBy.ToString () + "\"&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=\"" + UpdatedOn.ToString () + "\"&")
				+ "IsDeleted=\"" + IsDeleted.ToString () + "\"&"
				+ "SysRowVersion=\"" + SysRowVersion.ToString () + "\"&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=\"" + SysRef + "\"&") + "EntryID=\"-1\"";
		}
		public string ToStringUrl ()
		{
			// Removes the markers as ToString does, then drops every double quote, so values are
			// bare. With UnitPrice, the audit fields and SysRef empty, this gives
			// EntryID=4&BillingServiceFK=2&BillItemFK=9&Quantity=3&IsDeleted=False&SysRowVersion=1.
			return ToStringUrlParameters(false).Replace("EntryID=\"-1\"&","").Replace("&EntryID=\"-1\"","").Replace("\"","");
		}

		#endregion

		#region Generated Relationships 
		[ForeignKey("BillingServiceFK")]
		[InverseProperty("BillingServiceItemBillingServiceFKs")]
		public virtual BillingService BillingServiceBillingServiceFK
		{
			get
			{
				// A key below 1 returns null without touching the database. A row that is found is
				// cached, while a missing row is looked up again on the next read. A later change
				// to BillingServiceFK does not clear the cache.
				if(BillingServiceFK < 1) return null;
				if(_BillingServiceBillingServiceFK == null) 
					_BillingServiceBillingServiceFK = DTO.BillingService_X("SELECT * FROM tbBillingService WHERE EntryID=" + BillingServiceFK.ToString ()).FirstOrDefault();
				return _BillingServiceBillingServiceFK;
			}
		}

		
		private BillingService _BillingServiceBillingServiceFK = null;


		[ForeignKey("BillItemFK")]
		[InverseProperty("BillingServiceItemBillItemFKs")]
		public virtual InvoiceItem InvoiceItemBillItemFK
		{
			get
			{
				// Reads the invoice item from tbInvoiceItem by EntryID equal to BillItemFK,
				// through DTO.InvoiceItem_X, and caches it the same way as the billing service
				// above.
				if(BillItemFK < 1) return null;
				if(_InvoiceItemBillItemFK == null) 
					_InvoiceItemBillItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + BillItemFK.ToString ()).FirstOrDefault();
				return _InvoiceItemBillItemFK;
			}
		}

		
		private InvoiceItem _InvoiceItemBillItemFK = null;


		#endregion

		#region Generated Service Properties

		/// <summary>
		/// Shared by every instance and by the static builders below. A caller that sets it changes
		/// the source for all later queries of this type until it is set again.
		/// </summary>
		public static string SysDataSP {
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}
		private static string _SysDataSP = "dbo.SysData";
		#endregion

		#region Generated Service Methods

		public static string ALL (string search = "", int pageNo = 1, int pageSize = 25)
		{
			// With user 12, session abc, page 2 and size 25, this returns SELECT * FROM
			// dbo.SysData('12', 'abc', then Utils.valNull of the search, then 'ALL', 2, 25).
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'ALL', " + pageNo.ToString (CultureInfo.InvariantCulture)
			+ ", " + pageSize.ToString (CultureInfo.InvariantCulture) + ")";
		}

		public static string RowFirst (int id, string search = "")
		{
			// The id takes the place of the two paging numbers, so the call has five arguments.
			// The four Row methods differ only in the mode word.
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'FIRST', " + id.ToString (CultureInfo.InvariantCulture) + ")";
		}

		public static string RowLast (int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'LAST', " + id.ToString (CultureInfo.InvariantCulture) + ")";
		}

		public static string RowPrevious (int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'PREVIOUS', " + id.ToString (CultureInfo.InvariantCulture) + ")";
		}

		public static string RowNext (int id, string search = "")
		{
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'NEXT', " + id.ToString (CultureInfo.InvariantCulture) + ")";
		}

		#endregion

		public int BillItemFK { get; set; }
		public int BillingServiceFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? Quantity { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public decimal? UnitPrice { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	#endregion
}
