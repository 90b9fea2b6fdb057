/*
 * Maps a tbVendorCard row to a partial class and turns it into text. ToStringUrlParameters builds
 * one "?key:value&" string from the columns, and ToString, ToStringJson and ToStringUrl reshape
 * that string by replacing characters. The two navigation getters load the linked NfcCard and
 * Vendor on first read through DTO queries and cache them on the instance. The static ALL and Row
 * methods only build EXEC text for the procedure named in SysDataSP, passing the session's user
 * and session IDs plus paging or a row id, so SysDataSP must be set before they are called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbVendorCard", Schema = "dbo")]
    public partial class VendorCard
    {
		private static string _SysQueryName = "VendorCard";

		public string _ModelName { get { return "VendorCard"; } }
		public string _TableName { get { return "tbVendorCard"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVendorCard "; } }

		public override string ToString()
		{
			// Drops the leading '?', turns each '&' into a comma and each ':' into '=', so
			// "?EntryID:5&IsDeleted:False&" becomes "EntryID=5,IsDeleted=False,".
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", ",").Replace(":", "=");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Keeps the ':' separators and escapes double quotes, carriage returns and newlines
			// with backslashes so the text can sit inside a quoted string. Because withParents
			// defaults to true here, the parents' own parameter strings are nested in.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",")
				.Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// A nullable column is written only when it has a value, and a key only when it is 1
			// or more, while IsDeleted and SysRowVersion are always written. With withParents
			// true, a key's number is replaced by the parent's parameter string, which loads the
			// parent through its getter. Example: EntryID 5, VendorFK 0 and no limits give
			// "?EntryID:5&IsDeleted:False&SysRowVersion:0&" followed by the SysRef part.
			return "?" +
				(EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + "&") +
				(NfcCardFK < 1 ? "" : withParents ? "NfcCardFK:" + NfcCardNfcCardFK.ToStringUrlParameters(withParents) + "&" : "NfcCardFK:" + NfcCardFK.ToString() + "&") +
				(VendorFK < 1 ? "" : withParents ? "VendorFK:" + VendorVendorFK.ToStringUrlParameters(withParents) + "&" : "VendorFK:" + VendorFK.ToString() + "&") +
				(!TransactionLimitDr.HasValue ? "" : "TransactionLimitDr:" + TransactionLimitDr.ToString() + "&") +
				(!TransactionLimitCr.HasValue ? "" : "TransactionLimitCr:" + TransactionLimitCr.ToString() + "&") +
				(!DailyLimitDr.HasValue ? "" : "DailyLimitDr:" + DailyLimitDr.ToString() + "&") +
				(!DailyLimitCr.HasValue ? "" : "DailyLimitCr:" + DailyLimitCr.ToString() + "&") +
				(!CreatedBy.HasValue ? "" : "CreatedBy:" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "" : "CreatedOn:" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "" : "UpdatedBy:" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "" : "UpdatedOn:" + UpdatedOn.ToString() + "&") +
				"IsDeleted:" + IsDeleted.ToString() + "&" +
				"SysRowVersion:" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef" : "SysRef:" + SysRef + "&") +
				"";
		}
		public string ToStringUrl()
		{
			// Removes the '?' and every '&', so the fields run together, as in
			// "EntryID:5IsDeleted:False".
			return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("&", "");
		}

		#region Reference ForeignKeys

		/// <summary>
		/// Cache for NfcCardNfcCardFK that stays null until the getter first reads it with a
		/// positive NfcCardFK.
		/// </summary>
		private NfcCard _NfcCardNfcCardFK;
		[ForeignKey("NfcCardFK")]
		[InverseProperty("VendorCardNfcCardFKs")]
		public virtual NfcCard NfcCardNfcCardFK
		{
			get
			{
				// Queries only when the key is set and nothing is cached yet. If no row comes back
				// the field stays null, so the next read queries again.
				if (NfcCardFK >= 1 && _NfcCardNfcCardFK == null)
				{
					_NfcCardNfcCardFK = DTO.NfcCard_X("SELECT * FROM tbNfcCard WHERE EntryID=" + NfcCardFK.ToString()).FirstOrDefault();
				}
				// A key below 1 always yields null, even when an object is cached.
				return NfcCardFK >= 1 ? _NfcCardNfcCardFK : null;
			}

		}
		private Vendor _VendorVendorFK;
		[ForeignKey("VendorFK")]
		[InverseProperty("VendorCardVendorFKs")]
		public virtual Vendor VendorVendorFK
		{
			get
			{
				// Same pattern as NfcCardNfcCardFK: loads from tbVendor by EntryID once and keeps
				// the first row returned.
				if (VendorFK >= 1 && _VendorVendorFK == null)
				{
					_VendorVendorFK = DTO.Vendor_X("SELECT * FROM tbVendor WHERE EntryID=" + VendorFK.ToString()).FirstOrDefault();
				}
				return VendorFK >= 1 ? _VendorVendorFK : null;
			}

		}

		#endregion



		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
					",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
					",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
					",@id_first=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
					",@id_last=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
					",@id_previous=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
					",@SysSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
					",@id_next=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public decimal? DailyLimitCr { get; set; }
		public decimal? DailyLimitDr { get; set; }
		/// <summary>
		/// Primary key, which ToStringUrlParameters leaves out when it is below 1.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Key into tbNfcCard, where a value below 1 means no link and makes the getter return
		/// null.
		/// </summary>
		public int NfcCardFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public decimal? TransactionLimitCr { get; set; }
		public decimal? TransactionLimitDr { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int VendorFK { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
