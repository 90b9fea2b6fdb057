/*
 * Maps one row of tbApplicationSubmittedItems, a value supplied for an application item within a
 * submitted application, and builds the SQL text that reads these rows. Text forms of a row all
 * come from ToStringUrlParameters, which ToString, ToStringJson and ToStringUrl reshape by string
 * replacement. The two parent properties load their rows on first access through DTO queries on
 * the foreign key and cache them. The static paging helpers and the
 * ApplicationSubmittedItems_Search class produce Exec calls to the same stored procedure action,
 * each passing the session's user and session identifiers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	// ApplicationSubmittedItems
	[Table("tbApplicationSubmittedItems", Schema = "dbo")]
	public partial class ApplicationSubmittedItems
	{
		/// <summary>
		/// Backing cache for the lazily loaded parent; it stays null until the getter first finds a
		/// row, so a missing row is looked up again on each access.
		/// </summary>
		ApplicationSubmitted _ApplicationSubmittedApplicationSubmittedFK;
		ApplicationItem _ApplicationItemApplicationItemFK;
		#region Custom

		/// <summary>
		/// Static, so every paging helper names the same procedure; unlike the search class, it
		/// cannot be changed per call.
		/// </summary>
		static string _SysDataSP = "sp_LanleDex";
		public string _ModelName { get { return "ApplicationSubmittedItem"; } }
		public string _TableName { get { return "tbApplicationSubmittedItems"; } }

		/// <summary>
		/// Lists every mapped column explicitly under alias A, so added properties need adding here
		/// too.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return $@"
Select A.EntryID, A.ApplicationSubmittedFK, A.ApplicationItemFK, A.RowID, A.ValueSupplied
, A.CreatedBy, A.CreatedOn, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion, A.SysRef
from tbApplicationSubmittedItems A";
			}
		}

		/// <summary>
		/// ToString and ToStringJson rely on the exact "?", "&amp;" and "=" separators emitted
		/// below, so changing that format changes both.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("&", "; ").Replace("?", "").Replace("=", ""); }
		/// <summary>
		/// With the default withParents true, parent segments embed the parent's own parameter
		/// string, which forces the parents to load.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "; ").Replace("?", "")
			.Replace(": ", "\":\"").Replace("=", "\":\"").Replace("; ", "\", \""); }
		/// <summary>
		/// Foreign key segments are left out entirely when the key is below 1, while other fields
		/// always appear, empty when null. For example, EntryID 5 with ApplicationSubmittedFK 0
		/// yields "?EntryID=5&amp;ApplicationItemFK=..." with no ApplicationSubmittedFK part. The
		/// trailing "&amp;" after SysRef is added only when SysRef is non-empty.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
			 + "?" + "EntryID=" + ((this.EntryID >= 1) ? this.EntryID.ToString() : "") + "&"
			 + (this.ApplicationSubmittedFK < 1 ? "": withParents? ("ApplicationSubmittedFK=" + this.ApplicationSubmittedApplicationSubmittedFK.ToStringUrlParameters(withParents) + "&"): ("ApplicationSubmittedFK=" + this.ApplicationSubmittedFK.ToString() + "&"))
			 + (this.ApplicationItemFK < 1 ? "": withParents? ("ApplicationItemFK=" + this.ApplicationItemApplicationItemFK.ToStringUrlParameters(withParents) + "&"): ("ApplicationItemFK=" + this.ApplicationItemFK.ToString() + "&"))
			 + "RowID=" + (!this.RowID.HasValue ? "" : this.RowID.ToString()) + "&"
			 + "ValueSupplied=" + (string.IsNullOrEmpty(this.ValueSupplied) ? "" : this.ValueSupplied) + "&"
			 + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "&"
			 + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "&"
			 + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "&"
			 + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "&"
			 + "IsDeleted=" + this.IsDeleted.ToString() + "&"
			 + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
			 + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef + "&")
			 + "";
		}

		/// <summary>
		/// Strips "?" and every "&amp;" but keeps "=", so fields run together, as in
		/// "EntryID=5RowID=...".
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		/// <summary>
		/// A key below 1 returns null without a query; otherwise the first matching row from
		/// tbApplicationSubmitted is cached in the field above.
		/// </summary>
		[ForeignKey("ApplicationSubmittedFK")]
		[InverseProperty("ApplicationSubmittedItemsApplicationSubmittedFKs")]
		public virtual ApplicationSubmitted ApplicationSubmittedApplicationSubmittedFK
		{
			get
			{
				return this.ApplicationSubmittedFK < 1 ? null :
					(
					_ApplicationSubmittedApplicationSubmittedFK ??
					(_ApplicationSubmittedApplicationSubmittedFK = ErpWeb.Services.Models.DTO.ApplicationSubmitted_X("SELECT * FROM tbApplicationSubmitted WHERE EntryID=" + this.ApplicationSubmittedFK.ToString()).FirstOrDefault())
					);
			}
		}

		[ForeignKey("ApplicationItemFK")]
		[InverseProperty("ApplicationSubmittedItemsApplicationItemFKs")]
		public virtual ApplicationItem ApplicationItemApplicationItemFK
		{
			get
			{
				return this.ApplicationItemFK < 1 ? null :
					(
					_ApplicationItemApplicationItemFK ??
					(_ApplicationItemApplicationItemFK = ErpWeb.Services.Models.DTO.ApplicationItem_X("SELECT * FROM tbApplicationItem WHERE EntryID=" + this.ApplicationItemFK.ToString()).FirstOrDefault())
					);
			}
		}


		/// <summary>
		/// Pages are chosen by pageNo and pageSize, both formatted with the invariant culture so
		/// the numbers stay plain digits whatever the thread culture is.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = "+ pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -1, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -2, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo = -3, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID)
			 + "', @Search = " + Utils.valNull(search) + ", @PageRowNo=-4, @RowID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		public int ApplicationItemFK { get; set; }
		public int ApplicationSubmittedFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? RowID { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string ValueSupplied { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ApplicationSubmittedItems_Search
	{
		public ApplicationSubmittedItems_Search() { }

		#region Custom

		/// <summary>
		/// Per instance here, so a caller can point one search at another procedure through
		/// SysDataSP.
		/// </summary>
		string _SysDataSP = "sp_LanleDex";
		/// <summary>
		/// The private getter hides the value from readers, and the Bind attribute on the class
		/// keeps MVC model binding from setting it from request data.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// Each numeric filter is appended only when it has a value, so unset bounds are not sent
		/// at all. ValueSupplied_1 is checked for null rather than emptiness, so an empty string is
		/// still passed.
		/// </summary>
		public string Search()
		{
			return
			  "Exec " + _SysDataSP + " 'ApplicationSubmittedItem_get', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
			  + (!EntryID_1.HasValue? "": (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)))
			+ (!EntryID_2.HasValue? "": (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)))
			+ (!ApplicationSubmittedFK_1.HasValue? "": (", @ApplicationSubmittedFK_1 = " + Utils.valNull(ApplicationSubmittedFK_1.ToString(), true)))
			+ (!ApplicationSubmittedFK_2.HasValue? "": (", @ApplicationSubmittedFK_2 = " + Utils.valNull(ApplicationSubmittedFK_2.ToString(), true)))
			+ (!ApplicationItemFK_1.HasValue? "": (", @ApplicationItemFK_1 = " + Utils.valNull(ApplicationItemFK_1.ToString(), true)))
			+ (!ApplicationItemFK_2.HasValue? "": (", @ApplicationItemFK_2 = " + Utils.valNull(ApplicationItemFK_2.ToString(), true)))
			+ (!RowID_1.HasValue? "": (", @RowID_1 = " + Utils.valNull(RowID_1.ToString(), true)))
			+ (!RowID_2.HasValue? "": (", @RowID_2 = " + Utils.valNull(RowID_2.ToString(), true)))
			+ (ValueSupplied_1 == null? "": (", @ValueSupplied_1 = " + Utils.valNull(ValueSupplied_1)))
			  ;
		}
		#endregion
		/// <summary>
		/// The _1 and _2 pairs are passed to the procedure as separate parameters per column, and
		/// any of them may be set alone.
		/// </summary>
		public int? ApplicationItemFK_1 { get; set; }
		public int? ApplicationItemFK_2 { get; set; }
		public int? ApplicationSubmittedFK_1 { get; set; }
		public int? ApplicationSubmittedFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? RowID_1 { get; set; }
		public int? RowID_2 { get; set; }
		public string ValueSupplied_1 { get; set; }
	}
}
