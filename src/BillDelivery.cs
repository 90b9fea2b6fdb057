/*
 * Maps one bill-delivery record to the dbo.tbBillDelivery table and builds text from it: URL-style
 * parameter strings, derived JSON-like and compact forms, and SQL command strings for the
 * SelectBillDelivery_X procedure. Each string method starts from ToStringUrlParameters, so
 * changing its key order or separators changes every derived form. The parent records (bill
 * header, the two customers, delivery type) and the attachments are loaded on demand through DTO
 * queries keyed by this record's foreign keys. The static builders and BillDelivery_Search read
 * the user and session ids from the session, so they need a live web session. SysDataSP is static
 * and shared by every instance.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [Table(name: "tbBillDelivery", Schema = "dbo")]
	
	public partial class BillDelivery
	{
		#region Properties
		
		/// <summary>
		/// Not nullable
		/// </summary>
		public string _ModelName { get { string rt = "BillDelivery"; return rt; } }
		
		/// <summary>
		/// Not nullable
		/// </summary>
		public string _TableName { get { string rt = "tbBillDelivery"; return rt; } }
		
		/// <summary>
		/// Not nullable
		/// </summary>
		public string _SelectSQL { get { string rt = "select * from vwBillDelivery"; return rt; } }
		
		#endregion
		#region Functions

#pragma warning disable
		/// <summary>
		/// Not Nullable.  Returns the URL parameters with the id marked as <EntryID> and without separators.
		/// </summary>
		public override string ToString()
		{
			// For EntryID 5, the parameter string begins "&EntryID=5&DateDelivered=..."; after the
			// replacements it begins "&<EntryID>5&DateDelivered...", because every remaining "="
			// is removed. Removing "&SysDataSP=" first keeps the key next to "&IsDeleted" out of
			// the result.
			return this.ToStringUrlParameters().Replace("EntryID=", "<EntryID>").Replace("&SysDataSP=", "").Replace("=","");
		}
		
		/// <summary>
		/// Not Nullable.  Returns the URL parameters as a JSON like string.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// The order of the replacements matters. "&EntryID=5&Notes=x&" becomes
			// "&<EntryID>5&Notes=x&", then ",<EntryID>5,Notes=x,", then ",<EntryID>5,Notes:\"x,",
			// and the last step puts a quote before every comma. A value that itself holds "&",
			// "=" or "," is split the same way.
			return this.ToStringUrlParameters(withParents).Replace("EntryID=", "<EntryID>").Replace("&SysDataSP=","").Replace("&", ",").Replace("=", ":\"").Replace(",", "\",");
		}
		
		/// <summary>
		/// Not Nullable.  Returns URL parameters like: &EntryID=1&BillHeaderFK=1&DateDelivered=1/1/2020&...&SysRef=1&. Foreign keys without a value are left out.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Keys are always written in this fixed order, with a leading and trailing "&". With
			// withParents true, each loaded parent's own parameter string is nested in place of
			// its id, and this repeats up the parent chain. That can trigger the lazy DTO loads of
			// the navigation properties.
			return
				$"&" +
				(this.EntryID < 1 ? "EntryID=" : "EntryID=" + this.EntryID + "") +
				(this.BillHeaderFK < 1 ? "" : (!withParents ? "&BillHeaderFK=" + this.BillHeaderFK + "" : "&BillHeaderFK=" + this.BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + "")) +
				$"&DateDelivered=" + this.DateDelivered.ToString() + "" + //required
				(this.DeliveredBy < 1 ? "" : (withParents ? "&DeliveredBy=" + this.CustomerDeliveredBy.ToStringUrlParameters(withParents) + "" : "&DeliveredBy=" + this.DeliveredBy + "")) +
				(!this.ReceivedBy.HasValue ? "" : (withParents ? "&ReceivedBy=" + this.CustomerReceivedBy.ToStringUrlParameters(withParents) + "" : "&ReceivedBy=" + this.ReceivedBy + "")) +
				(!this.BillDeliveryTypeFK.HasValue ? "" : (withParents ? "&BillDeliveryTypeFK=" + this.BillDeliveryTypeBillDeliveryTypeFK.ToStringUrlParameters(withParents) + "" : "&BillDeliveryTypeFK=" + this.BillDeliveryTypeFK + "")) +
				(string.IsNullOrEmpty(this.Notes) ? "&Notes=" : "&Notes=" + this.Notes + "") +
				(!this.CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + this.CreatedBy + "") +
				(!this.CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + this.CreatedOn + "") +
				(!this.UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + this.UpdatedBy + "") +
				(!this.UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + this.UpdatedOn + "") +
				$"&SysDataSP=&IsDeleted=" + this.IsDeleted.ToString() + //required
				$"&SysRowVersion=" + this.SysRowVersion.ToString() + "" + //required
				(string.IsNullOrEmpty(this.SysRef) ? "&SysRef=" : "&SysRef=" + this.SysRef + "") +
				$"&";
		}
		
		/// <summary>
		/// Not Nullable.  Returns the URL parameters without the EntryID label and without & signs.
		/// </summary>
		public string ToStringUrl()
		{
			// "&EntryID=5&BillHeaderFK=2&" becomes "5BillHeaderFK=2": the id loses its label and
			// all separators are dropped. Keys and values run together.
			return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("&", "");
		}
		
		/// <summary>
		/// Not nullable
		/// </summary>
		public async virtual Task<ICollection<BillDeliveryAttachment>> BillDeliveryAttachmentBillDeliveryFKs(string sqlFilter = "")
		{
			// Each call runs a new query and caches nothing. An extra filter is wrapped in
			// parentheses after AND, so an OR inside it cannot widen the match beyond this
			// delivery's attachments.
			return await DTO.BillDeliveryAttachment("SELECT * FROM [dbo].[tbBillDeliveryAttachment] WHERE BillDeliveryFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		}
		#endregion
		#region NavigationProperties // These properties are used by Entity Framework for releationships between data

		[ForeignKey("BillHeaderFK")]
		[InverseProperty("BillDeliveryBillHeaderFKs")]
		public virtual BillHeader BillHeaderBillHeaderFK {
			get
			{
				// A missing or non-positive key returns null without querying.
				if (this.BillHeaderFK == null || this.BillHeaderFK < 1)
					return null;
				// The first loaded header is kept for the life of the instance; setting
				// BillHeaderFK later does not reload it. A query that finds no row leaves the
				// field null, so the next get queries again.
				if (this._BillHeaderBillHeaderFK == null)
				{
					this._BillHeaderBillHeaderFK = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE EntryID=" + this.BillHeaderFK).FirstOrDefault();
				}
				return this._BillHeaderBillHeaderFK;
			}
		}
		private BillHeader _BillHeaderBillHeaderFK;
		
		[ForeignKey("DeliveredBy")]
		[InverseProperty("BillDeliveryDeliveredBys")]
		public virtual Customer CustomerDeliveredBy {
			get
			{
				// DeliveredBy is not nullable, so zero or a negative id is what means no customer
				// here.
				if (this.DeliveredBy < 1)
					return null;
				if (this._CustomerDeliveredBy == null)
				{
					this._CustomerDeliveredBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.DeliveredBy).FirstOrDefault();
				}
				return this._CustomerDeliveredBy;
			}
		}
		private Customer _CustomerDeliveredBy;
		
		[ForeignKey("ReceivedBy")]
		[InverseProperty("BillDeliveryReceivedBys")]
		public virtual Customer CustomerReceivedBy {
			get
			{
				// Only a null ReceivedBy skips the query; zero or a negative id is still looked
				// up.
				if (!this.ReceivedBy.HasValue)
					return null;
				if (this._CustomerReceivedBy == null)
				{
					this._CustomerReceivedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.ReceivedBy).FirstOrDefault();
				}
				return this._CustomerReceivedBy;
			}
		}
		private Customer _CustomerReceivedBy;
		
		[ForeignKey("BillDeliveryTypeFK")]
		[InverseProperty("BillDeliveryBillDeliveryTypeFKs")]
		public virtual BillDeliveryType BillDeliveryTypeBillDeliveryTypeFK {
			get
			{
				// Same caching as the other navigation properties: a found row is kept, and a miss
				// is retried on the next get.
				if (!this.BillDeliveryTypeFK.HasValue)
					return null;
				if (this._BillDeliveryTypeBillDeliveryTypeFK == null)
				{
					this._BillDeliveryTypeBillDeliveryTypeFK = DTO.BillDeliveryType_X("SELECT * FROM tbBillDeliveryType WHERE EntryID=" + this.BillDeliveryTypeFK).FirstOrDefault();
				}
				return this._BillDeliveryTypeBillDeliveryTypeFK;
			}
		}
		private BillDeliveryType _BillDeliveryTypeBillDeliveryTypeFK;
		
		#endregion
		#region DTO Entity Framework Micro Ormish
		/// <summary>
		/// Returns command text only and executes nothing. The positional arguments are, in order:
		/// SysDataSP, the session user id (default -1), the quoted session id, the search text via
		/// valNull, then page number and page size. Invariant-culture formatting keeps the numbers
		/// free of group separators.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$", {Utils.valNull(search)}" +
			$", {pageNo.ToString(CultureInfo.InvariantCulture)}" +
			$", {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search = "")
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$", {Utils.valNull(search)}" +
			$", @RowFirstNumberOfId={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id, string search = "")
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$", {Utils.valNull(search)}" +
			$", @RowLastNumberOfId={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$", {Utils.valNull(search)}" +
			$", @RowPreviousNumberOfId={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id, string search = "")
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$", {Utils.valNull(search)}" +
			$", @RowNextNumberOfId={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endregion
		#region Additional Code
		#endregion
		public int? BillDeliveryTypeFK { get; set; }
		public int? BillHeaderFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateDelivered { get; set; }
		public int DeliveredBy { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? ReceivedBy { get; set; }
		/// <summary>
		/// Static, so one value is shared by all instances and requests in the process. The
		/// builders above write it unquoted into the command.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	
	public partial class BillDelivery_Search
	{
		public BillDelivery_Search()
		{
		}
		
		/// <summary>
		/// The procedure's arguments are positional. Each unset bound is written as a literal null
		/// so that later values keep their positions; for example, a set DeliveredBy_1 with no
		/// other bounds still produces six nulls before it. Dates pass through Utils.ToDateString
		/// before valNull.
		/// </summary>
		public string Search()
		{
			return $"exec SelectBillDelivery_X " +
			$"{SysDataSP}" +
			$", {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}" +
			$", {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}" +
			$"{(!EntryID_1.HasValue ? ", null" : ", " + Utils.valNull(EntryID_1?.ToString(), true) + "")}" +
			$"{(!EntryID_2.HasValue ? ", null" : ", " + Utils.valNull(EntryID_2?.ToString(), true) + "")}" +
			$"{(!BillHeaderFK_1.HasValue ? ", null" : ", " + Utils.valNull(BillHeaderFK_1?.ToString(), true) + "")}" +
			$"{(!BillHeaderFK_2.HasValue ? ", null" : ", " + Utils.valNull(BillHeaderFK_2?.ToString(), true) + "")}" +
			$"{(!DateDelivered_1.HasValue ? ", null" : ", " + Utils.valNull(Utils.ToDateString(DateDelivered_1)) + "")}" +
			$"{(!DateDelivered_2.HasValue ? ", null" : ", " + Utils.valNull(Utils.ToDateString(DateDelivered_2)) + "")}" +
			$"{(!DeliveredBy_1.HasValue ? ", null" : ", " + Utils.valNull(DeliveredBy_1?.ToString(), true) + "")}" +
			$"{(!DeliveredBy_2.HasValue ? ", null" : ", " + Utils.valNull(DeliveredBy_2?.ToString(), true) + "")}" +
			$"{(!ReceivedBy_1.HasValue ? ", null" : ", " + Utils.valNull(ReceivedBy_1?.ToString(), true) + "")}" +
			$"{(!ReceivedBy_2.HasValue ? ", null" : ", " + Utils.valNull(ReceivedBy_2?.ToString(), true) + "")}" +
			$"{(!BillDeliveryTypeFK_1.HasValue ? ", null" : ", " + Utils.valNull(BillDeliveryTypeFK_1?.ToString(), true) + "")}" +
			$"{(!BillDeliveryTypeFK_2.HasValue ? ", null" : ", " + Utils.valNull(BillDeliveryTypeFK_2?.ToString(), true) + "")}";
		}
	}
}
#pragma warning restore
