/*
 * Maps a row of dbo.tbBillingServiceDiscount, loads the billing service and discount type it
 * points to on demand, and produces SQL text and string forms of itself. Every string form starts
 * from ToStringUrlParameters, which brackets its output between two EntryID="-1" markers.
 * ToString, ToStringJson and ToStringUrl then strip those markers and adjust the quoting. The
 * static ALL and Row methods build SELECT statements against a table-valued function named by the
 * shared SysDataSP, passing the session's user and session IDs plus a mode word.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	#region tbBillingServiceDiscount

	[Table("tbBillingServiceDiscount", Schema="dbo")]
	public partial class BillingServiceDiscount
	{
		#region Generated Constructor 
		public BillingServiceDiscount() 
		{
		}
		#endregion

		#region Generated Properties 
		public string _ModelName
		{
			get { return "tbBillingServiceDiscount"; } 
		}


		public string _TableName
		{
			get { return "tbBillingServiceDiscount"; } 
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM tbBillingServiceDiscount "; } 
		}

		public override string ToString ()
		{
			// Removes the leading marker together with its ampersand, and the trailing marker
			// together with the ampersand before it. The double quotes around values stay, and
			// every occurrence of the text Null anywhere in the result is deleted.
			return ToStringUrlParameters(false).Replace("EntryID=\"-1\"&","").Replace("&EntryID=\"-1\"","").Replace("Null","");
		}
		/// <summary>
		/// Backslashes are doubled and every quote is escaped; then an escaped empty pair becomes
		/// null and the remaining escaped quotes are restored. With ToStringJson(false), a null
		/// DiscountTypeFK, which ToStringUrlParameters writes as DiscountTypeFK="", comes out as
		/// DiscountTypeFK=null.
		/// </summary>
		public String ToStringJson (bool withParents = true)
		{
			return (ToStringUrlParameters (withParents))
				.Replace ("EntryID=\"-1\"&", "").Replace ("&EntryID=\"-1\"", "")
				.Replace ("\\","\\\\").Replace ("\"","\\\"")
				.Replace ("\\\"\\\"", "null").Replace ("\\\"", "\"");
		}
		/// <summary>
		/// Each field that is present ends with an ampersand, and the whole string ends with the
		/// second marker, so stripping both markers leaves no stray separator. A field is skipped
		/// when EntryID or BillingServiceFK is below 1, when DiscountAmount is exactly 0, or when a
		/// nullable audit value is null. A null DiscountTypeFK is not below 1 under lifted
		/// comparison, so it is written with an empty value.
		/// </summary>
		public string ToStringUrlParameters (bool withParents = false)
		{
			return ""
				+ "EntryID=\"-1\"&" 
				+ (EntryID < 1 ? "" : "EntryID=\"" + EntryID.ToString () + "\"&")
				+ (BillingServiceFK < 1 ? "" : (withParents == false ? "BillingServiceFK=\"" + BillingServiceFK.ToString () + "\"&" : "$BillingServiceBillingServiceFK=\"" + BillingServiceBillingServiceFK.ToStringUrlParameters (withParents) + "\"&"))
				+ (DiscountTypeFK < 1 ? "" : (withParents == false ? "DiscountTypeFK=\"" + DiscountTypeFK.ToString () + "\"&" : "$DiscountTypeDiscountTypeFK=\"" + DiscountTypeDiscountTypeFK.ToStringUrlParameters (withParents) + "\"&"))
				+ (DiscountAmount == 0M ? "" : "DiscountAmount=\"" + DiscountAmount.ToString () + "\"&")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=\"" + CreatedBy.ToString () + "\"&")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=\"" + CreatedOn.ToString () + "\"&")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=\"" + UpdatedBy.ToString () + "\"&")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=\"" + UpdatedOn.ToString () + "\"&")
				+ "IsDeleted=\"" + IsDeleted.ToString () + "\"&"
				+ "SysRowVersion=\"" + SysRowVersion.ToString () + "\"&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=\"" + SysRef + "\"&") + "EntryID=\"-1\"";
		}
		/// <summary>
		/// Take EntryID 5, BillingServiceFK 3, DiscountTypeFK 2, DiscountAmount 0, IsDeleted false,
		/// SysRowVersion 7, and no SysRef or audit values. This yields
		/// EntryID=5&amp;BillingServiceFK=3&amp;DiscountTypeFK=2&amp;IsDeleted=False&amp;SysRowVersion=7,
		/// with every quote removed.
		/// </summary>
		public string ToStringUrl ()
		{
			return ToStringUrlParameters(false).Replace("EntryID=\"-1\"&","").Replace("&EntryID=\"-1\"","").Replace("\"","");
		}

		#endregion

		#region Generated Relationships 
		[ForeignKey("BillingServiceFK")]
		[InverseProperty("BillingServiceDiscountBillingServiceFKs")]
		public virtual BillingService BillingServiceBillingServiceFK
		{
			// While BillingServiceFK is below 1 this returns null without a query. Otherwise the
			// first read loads the row through DTO.BillingService_X and caches it, and later reads
			// reuse the cache even if BillingServiceFK has changed since. A lookup that finds no
			// row leaves the cache null, so the next read queries again.
			get
			{
				if(BillingServiceFK < 1) return null;
				if(_BillingServiceBillingServiceFK == null) 
					_BillingServiceBillingServiceFK = DTO.BillingService_X("SELECT * FROM tbBillingService WHERE EntryID=" + BillingServiceFK.ToString ()).FirstOrDefault();
				return _BillingServiceBillingServiceFK;
			}
		}

		
		private BillingService _BillingServiceBillingServiceFK = null;


		[ForeignKey("DiscountTypeFK")]
		[InverseProperty("BillingServiceDiscountDiscountTypeFKs")]
		public virtual DiscountType DiscountTypeDiscountTypeFK
		{
			get
			{
				// DiscountTypeFK is nullable, so both a null and a value below 1 skip the lookup.
				if(DiscountTypeFK == null || DiscountTypeFK < 1) return null;
				if(_DiscountTypeDiscountTypeFK == null) 
					_DiscountTypeDiscountTypeFK = DTO.DiscountType_X("SELECT * FROM tbDiscountType WHERE EntryID=" + DiscountTypeFK.ToString ()).FirstOrDefault();
				return _DiscountTypeDiscountTypeFK;
			}
		}

		
		private DiscountType _DiscountTypeDiscountTypeFK = null;


		#endregion

		#region Generated Service Properties

		/// <summary>
		/// Static with a private getter: setting it from anywhere changes the function that every
		/// ALL and Row call selects from until it is set again.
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
			// Produces SELECT * FROM dbo.SysData('user', 'session', search, 'ALL', pageNo,
			// pageSize), with the two session values quoted as strings. The page numbers use
			// InvariantCulture, so they never carry group separators.
			return "SELECT * FROM " + SysDataSP + "('" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + "', '"
			+ Utils.GetSessionValue (Sessions.SessionID, "0") + "', " + Utils.valNull (search)
			+ ", 'ALL', " + pageNo.ToString (CultureInfo.InvariantCulture)
			+ ", " + pageSize.ToString (CultureInfo.InvariantCulture) + ")";
		}

		public static string RowFirst (int id, string search = "")
		{
			// Row methods pass five arguments instead of six: after the mode word FIRST, LAST,
			// PREVIOUS or NEXT comes the id, where ALL puts the page number.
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

		public int BillingServiceFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public decimal DiscountAmount { get; set; }
		public int? DiscountTypeFK { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	#endregion
}
