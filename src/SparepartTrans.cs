/*
 * Represents one spare-part transaction row and turns it into text in three ways.
 * ToStringUrlParameters writes each column as name=value& in a fixed order, and ToString,
 * ToStringJson and ToStringUrl reshape that text by plain string replacement. Each parent row is
 * loaded lazily on first read through a DTO query and cached in a private field, so the
 * withParents serialization triggers those loads. The static builders at the end return exec
 * strings for the procedure named by SysDataSP, which every instance shares. Those builders read
 * the user and session ids from session state at call time, so they need a live session.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>
	/// DAO.SparepartTrans
	/// </summary>
	[Table("tbSparepartTrans", Schema = "dbo")]
	public partial class SparepartTrans
	{
		/// <summary>
		/// Caches for the parent properties below. Each getter fills its field on first read, and
		/// the field keeps that object even if the foreign-key column changes afterwards.
		/// </summary>
		private Sparepart sparepartSparepartFK;
		private SparepartPrice sparepartPriceSparepartPriceFK;
		private AddressLocation addressLocationStartingAddressFK;
		private AddressLocation addressLocationDeliveryAddressFK;
		private IcePayment icePaymentIcePaymentFK;
		private ShopLocation shopLocationSellerFK;
		private ChatUser chatUserBuyerFK;

		public SparepartTrans()
		{
		}

        public string _ModelName { get { return "SparepartTrans"; } }
		public string _TableName { get { return "tbSparepartTrans"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbSparepartTrans]"; } }


		/// <summary>
		/// This is static, so assigning SysDataSP changes the procedure name for every instance and
		/// for all of the builders below.
		/// </summary>
		private static string _SysDataSP = "eRAMS";//SparepartTrans SP

		/// <summary>
		/// Replaces "=" before "&amp;", so "?EntryID=7&amp;Quantity=&amp;" becomes
		/// "?EntryID:7,Quantity:,". Any "=" or "&amp;" inside a value such as SysRef is rewritten
		/// as well.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace(":null", ":''");
		}

		/// <summary>
		/// Defaults withParents to true, so each set foreign key is expanded into its parent's own
		/// "?..." text. The replacements then run over the whole combined string, nested parts
		/// included.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
			.Replace("=", ":")
			.Replace("&", ",")
			.Replace("]:", "],\"")
			.Replace(":null", ":''");
		}

		/// <summary>
		/// Required ints treat values below 1 as empty: EntryID 0 gives "EntryID=&amp;". Foreign
		/// keys are left out entirely when unset, while the other nullable columns still emit
		/// "Name=&amp;". For example, EntryID 7, SparepartFK 3, Quantity 2 and withParents false
		/// begin "?EntryID=7&amp;SparepartFK=3&amp;Quantity=2&amp;TransDate=". With withParents
		/// set, a parent's text comes from its lazy getter, which may run a query. Dates and
		/// TransactionPrice use the current culture's formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (
				EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&"
				)
				+ (
				SparepartFK < 1 ? "" :
				withParents ? "SparepartFK=" + SparepartSparepartFK.ToStringUrlParameters(withParents) + "&"
				: "SparepartFK=" + SparepartFK.ToString() + "&"
				)
				+ (
				!SparepartPriceFK.HasValue ? "" :
				withParents ? "SparepartPriceFK=" + SparepartPriceSparepartPriceFK.ToStringUrlParameters(withParents) + "&"
				: "SparepartPriceFK=" + SparepartPriceFK.ToString() + "&"
				)
				+ (
				Quantity < 1 ? "Quantity=&" : "Quantity=" + Quantity.ToString() + "&"
				)
				+ "TransDate=" + TransDate.ToString() + "&"
				+ (
				!StartingAddressFK.HasValue ? "" :
				withParents ? "StartingAddressFK=" + AddressLocationStartingAddressFK.ToStringUrlParameters(withParents) + "&"
				: "StartingAddressFK=" + StartingAddressFK.ToString() + "&"
				)
				+ (
				!DeliveryAddressFK.HasValue ? "" :
				withParents ? "DeliveryAddressFK=" + AddressLocationDeliveryAddressFK.ToStringUrlParameters(withParents) + "&"
				: "DeliveryAddressFK=" + DeliveryAddressFK.ToString() + "&"
				)
				+ (
				!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&"
				)
				+ (
				!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&"
				)
				+ (
				!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&"
				)
				+ (
				!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&"
				)
				+ "IsDeleted=" + IsDeleted.ToString() + "&"
				+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
				+ (
				string.IsNullOrEmpty(BatchOrderId) ? "BatchOrderId=&" : "BatchOrderId=" + BatchOrderId + "&"
				)
				+ (
				!IcePaymentFK.HasValue ? "" :
				withParents ? "IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&"
				: "IcePaymentFK=" + IcePaymentFK.ToString() + "&"
				)
				+ (string.IsNullOrEmpty(PromoCode) ? "PromoCode=&" : "PromoCode=" + PromoCode + "&")
				+ (
				SellerFK < 1 ? "" :
				withParents ? "SellerFK=" + ShopLocationSellerFK.ToStringUrlParameters(withParents) + "&"
				: "SellerFK=" + SellerFK.ToString() + "&"
				)
				+ (
				!BuyerFK.HasValue ? "" :
				withParents ? "BuyerFK=" + ChatUserBuyerFK.ToStringUrlParameters(withParents) + "&"
				: "BuyerFK=" + BuyerFK.ToString() + "&"
				)
				+ (
				!TransactionPrice.HasValue ? "TransactionPrice=&" : "TransactionPrice=" + TransactionPrice.ToString() + "&"
				)
				;
		}

		/// <summary>
		/// Strips every "?" and "&amp;" with no separator put in their place, so
		/// "?EntryID=7&amp;Quantity=2&amp;" becomes "EntryID=7Quantity=2".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters()
			.Replace("?", "")
			.Replace("&", "");
		}

        /// <summary>
        /// Runs a new query keyed on EntryID on every call and does not cache the result, unlike
        /// the parent getters. An unsaved row with EntryID 0 queries SparepartTransFK = 0.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparepartTransCancellation>> SparepartTransCancellationSparepartTransFKs(string sqlFilter = "") // 1 - * Relation
        {
			return await DTO.SparepartTransCancellation("SELECT * FROM tbSparepartTransCancellation WHERE SparepartTransFK = " + this.EntryID.ToString());
        }

		/// <summary>
		/// Follows the same pattern as the cancellations: a fresh query on each call, filtered only
		/// by this EntryID.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SparepartTransRating>> SparepartTransRatingSparepartTransFKs(string sqlFilter = "") // 1 - * Relation
		{
			return await DTO.SparepartTransRating("SELECT * FROM tbSparepartTransRating WHERE SparepartTransFK = " + this.EntryID.ToString());
		}

        /// <summary>
		/// DTO.Sparepart_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("SparepartFK")]
		[InverseProperty("SparepartTransSparepartFKs")]
		public virtual Sparepart SparepartSparepartFK
		{
			// Returns null without any query when SparepartFK is below 1. Otherwise it returns the
			// cached object, or runs a query and keeps the first row. FirstOrDefault yields null
			// when no row matches, and a null is not a cache hit, so a missing parent is queried
			// again on every read.
			get
			{
				return
				SparepartFK < 1
				? null
				: sparepartSparepartFK ??
				(sparepartSparepartFK = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID = " + SparepartFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.SparepartPrice_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("SparepartPriceFK")]
		[InverseProperty("SparepartTransSparepartPriceFKs")]
		public virtual SparepartPrice SparepartPriceSparepartPriceFK
		{
			// The key is nullable, so the check is HasValue rather than below 1. A
			// SparepartPriceFK of 0 still runs a query for EntryID 0.
			get
			{
				return
				!SparepartPriceFK.HasValue
				? null
				: sparepartPriceSparepartPriceFK ??
				(sparepartPriceSparepartPriceFK = DTO.SparepartPrice_X("SELECT * FROM tbSparepartPrice WHERE EntryID = " + SparepartPriceFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.AddressLocation_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[InverseProperty("SparepartTransStartingAddressFKs")]
		[ForeignKey("StartingAddressFK")]
		public virtual AddressLocation AddressLocationStartingAddressFK
		{
			// Uses the same lazy pattern as SparepartPriceSparepartPriceFK, keyed on
			// StartingAddressFK with a HasValue check. Its cache is separate from the delivery
			// address cache even when both keys match.
			get
			{
				return
				!StartingAddressFK.HasValue
				? null
				: addressLocationStartingAddressFK ??
				(addressLocationStartingAddressFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + StartingAddressFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.AddressLocation_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("DeliveryAddressFK")]
		[InverseProperty("SparepartTransDeliveryAddressFKs")]
		public virtual AddressLocation AddressLocationDeliveryAddressFK
		{
			// Uses the same HasValue-gated lazy load, cached in its own field.
			get
			{
				return
				!DeliveryAddressFK.HasValue
				? null
				: addressLocationDeliveryAddressFK ??
				(addressLocationDeliveryAddressFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + DeliveryAddressFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.IcePayment_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("IcePaymentFK")]
		[InverseProperty("SparepartTransIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			// Uses the same HasValue-gated lazy load. A value of 0 is still queried.
			get
			{
				return
				!IcePaymentFK.HasValue
				? null
				: icePaymentIcePaymentFK ??
				(icePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.ShopLocation_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("SellerFK")]
		[InverseProperty("SparepartTransSellerFKs")]
		public virtual ShopLocation ShopLocationSellerFK
		{
			// SellerFK is a non-nullable int, so, as with SparepartFK, values below 1 mean there
			// is no seller and no query runs.
			get
			{
				return
				SellerFK < 1
				? null
				: shopLocationSellerFK ??
				(shopLocationSellerFK = DTO.ShopLocation_X("SELECT * FROM tbShopLocation WHERE EntryID = " + SellerFK.ToString()).FirstOrDefault());
			}
		}

		/// <summary>
		/// DTO.ChatUser_X(" WHERE EntryID = ...")[0]
		/// </summary>
		[ForeignKey("BuyerFK")]
		[InverseProperty("SparepartTransBuyerFKs")]
		public virtual ChatUser ChatUserBuyerFK
		{
			// Uses the same HasValue-gated lazy load into chatUserBuyerFK.
			get
			{
				return
				!BuyerFK.HasValue
				? null
				: chatUserBuyerFK ??
				(chatUserBuyerFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + BuyerFK.ToString()).FirstOrDefault());
			}
		}



		/// <summary>
		/// The getter is private, so outside code can set the procedure name but only this class
		/// reads it.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public static string ALL(string search = "" //may contain single quotes
			, int pageNo = 1
			, int pageSize = 25)
		{
			string queryString = "exec " + SysDataSP + " 'SparepartTrans_ALL', "
				+ "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @search = " + Utils.valNull(search) + ""
				+ ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				+ ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
			return queryString;
		}
		/// <summary>
		/// Shares the procedure and prefix with ALL but sends no paging values. The four row
		/// builders differ only in the final named parameter that carries id.
		/// </summary>
		public static string RowFirst(int id, string search = "" //may contain single quotes
			)
		{
			string queryString = "exec " + SysDataSP + " 'SparepartTrans_ALL', "
				+ "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @search = " + Utils.valNull(search) + ""
				+ ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
			return queryString;
		}

		public static string RowLast(int id, string search = "" //may contain single quotes
			)
		{
			string queryString = "exec " + SysDataSP + " 'SparepartTrans_ALL', "
				+ "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @search = " + Utils.valNull(search) + ""
				+ ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
			return queryString;
		}

		public static string RowPrevious(int id, string search = "" //may contain single quotes
			)
		{
			string queryString = "exec " + SysDataSP + " 'SparepartTrans_ALL', "
				+ "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @search = " + Utils.valNull(search) + ""
				+ ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
			return queryString;
		}

		public static string RowNext(int id, string search = "" //may contain single quotes
			)
		{
			string queryString = "exec " + SysDataSP + " 'SparepartTrans_ALL', "
				+ "@p='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
				+ ", @session='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ ", @search = " + Utils.valNull(search) + ""
				+ ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
				;
			return queryString;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// 0 is the value ToStringUrlParameters writes as empty, and the child-collection queries
		/// use this value as written.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string BatchOrderId { get; set; }
		public int? BuyerFK { get; set; }
		public int? DeliveryAddressFK { get; set; }
		public int? IcePaymentFK { get; set; }
		public string PromoCode { get; set; }
		public int Quantity { get; set; }
		public int SellerFK { get; set; }
		/// <summary>
		/// SparepartFK and SellerFK are non-nullable. Values below 1 stand for "no parent" both in
		/// the getters and in serialization.
		/// </summary>
		public int SparepartFK { get; set; }
		public int? SparepartPriceFK { get; set; }
		public int? StartingAddressFK { get; set; }
		public DateTime TransDate { get; set; }
		/// <summary>
		/// Written through the current-culture ToString in ToStringUrlParameters, so the decimal
		/// separator depends on the thread culture.
		/// </summary>
		public decimal? TransactionPrice { get; set; }
	}
}
