/*
 * Maps a vehicle allocation row of dbo.tbVehicleAllocation and turns it into several text forms.
 * ToStringUrlParameters builds a bracketed list of "&name=value&" pairs, and ToString,
 * ToStringJson and ToStringUrl rewrite that list with Replace calls. Three navigation properties
 * load their parent row through DTO readers on first read and then keep it. The static builders
 * produce EXEC text for the procedure named by the static SysDataSP, whose value every instance
 * and caller shares.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations; 
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	[Table("tbVehicleAllocation", Schema = "dbo")]
	public partial class VehicleAllocation
	{

#region Properties

		public string _ModelName
		{
			get { return "VehicleAllocation";  }
		}

		public string _TableName
		{
			get { return "tbVehicleAllocation"; }
		}

		/// <summary>
		/// Selects every row and column without a filter.
		/// </summary>
		public string _SelectSQL
		{
			get { return "SELECT * FROM [dbo].[tbVehicleAllocation]"; }
		}

		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure for every later ALL and Row* call
		/// in the process.
		/// </summary>
		static string SP = "spVehicleAllocation_Ajax";

#endregion
		//https://stackoverflow.com/questions/48146471/why-ajax-post-goes-as-null-in-asp-net-core-2-0/48146601#48146601
		public override string ToString() {
			//removes the unnecessary signs
			return ToStringUrlParameters(false).
				Replace("%5D%3D", "]=").
				Replace("%5B", "[").
				Replace("&", "");
			}

		//https://stackoverflow.com/questions/24831379/how-to-properly-escape-the-newline-character-for-json
		public string ToStringJson(bool withParents = true)
		{
			//same but additional transforms for JSON
			return ToStringUrlParameters(withParents).
				Replace("%5D%3D", "]=").
				Replace("%5B", "[").
				Replace("&", "").
				Replace("%20", " ").
				Replace("%250D%250A%250D%250A", "\\n");
		}

        /// <summary>
        /// Wraps each field as "&amp;name=value&amp;" inside brackets. A key below 1, or a null
        /// DrivenBy, drops its pair. With withParents true, the key is replaced by the parent's own
        /// serialization, which nests recursively. EntryID 0 gives "&amp;EntryID=&amp;".
        /// DateAllocated, IsDeleted and SysRowVersion are always written, and VehicleFK and
        /// IsReturned never are.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			return
			"[" +
			((EntryID >= 1) ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=&" ) +
			(GoodsReceivedNotesFK < 1 ? "" : (withParents==false) ? ("&GoodsReceivedNotesFK=" + GoodsReceivedNotesFK + "&") : ("&GoodsReceivedNotesGoodsReceivedNotesFK=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "&")) +
			(AllocatedToFK < 1 ? "" : (withParents == false) ? ("&AllocatedToFK=" + AllocatedToFK + "&") : ("&EmployeeAllocatedToFK=" + EmployeeAllocatedToFK.ToStringUrlParameters(withParents) + "&")) +
			(this.DrivenBy.HasValue == false ? "" : (withParents == false) ? ("&DrivenBy=" + DrivenBy + "&") : ("&CustomerDrivenBy=" + CustomerDrivenBy.ToStringUrlParameters(withParents) + "&")) +
			"&DateAllocated="+ DateAllocated + "&" +
			(!DateRetrieved.HasValue ? "&DateRetrieved=&" : "&DateRetrieved=" + DateRetrieved + "&") +
			(string.IsNullOrEmpty(Notes) ? "&Notes=&" : "&Notes=" + Notes + "&") +
			(!CreatedBy.HasValue ? "&CreatedBy=&" : "&CreatedBy=" + CreatedBy + "&") +
			(!CreatedOn.HasValue ? "&CreatedOn=&" : "&CreatedOn=" + CreatedOn + "&") +
			(!UpdatedBy.HasValue ? "&UpdatedBy=&" : "&UpdatedBy=" + UpdatedBy + "&") +
			(!UpdatedOn.HasValue ? "&UpdatedOn=&" : "&UpdatedOn=" + UpdatedOn + "&") +
			"&IsDeleted=" + IsDeleted  + 
			"&SysRowVersion=" + SysRowVersion + "&" +
			(string.IsNullOrEmpty(SysRef) ? "&SysRef=&" : "&SysRef=" + SysRef + "&") +
			"]";
		}

		/// <summary>
		/// Drops brackets and ampersands with nothing in their place, so
		/// "[&amp;EntryID=7&amp;&amp;Notes=x&amp;]" becomes "EntryID=7Notes=x".
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters(false).
				Replace("[", "").
				Replace("]", "").
				Replace("&", "");
			}

		//https://docs.microsoft.com/en-us/ef/ef6/modeling/code-first/fluent/types-and-properties
		[InverseProperty("VehicleAllocationGoodsReceivedNotesFKs")]
		[ForeignKey("GoodsReceivedNotesFK")]
		public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
		{
			// A key below 1 returns null without a query. Otherwise the getter returns the cached
			// object or runs the SELECT with the key appended and caches FirstOrDefault. When no
			// row matches, null is stored, so the next read queries again.
			get
				=> GoodsReceivedNotesFK < 1 ? null : _GoodsReceivedNotesGoodsReceivedNotesFK ?? (_GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE tbGoodsReceivedNotes.EntryID=" + GoodsReceivedNotesFK.ToString()).FirstOrDefault());
		} GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;

		[InverseProperty("VehicleAllocationAllocatedToFKs")]
		[ForeignKey("AllocatedToFK")]
		public virtual Employee EmployeeAllocatedToFK
		{
			// Same pattern as the goods received notes parent, keyed on AllocatedToFK.
			get
				=> AllocatedToFK < 1 ? null : _EmployeeAllocatedToFK ?? (_EmployeeAllocatedToFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID=" + AllocatedToFK.ToString()).FirstOrDefault());
		} Employee _EmployeeAllocatedToFK;

		[ForeignKey("DrivenBy")]
		[InverseProperty("VehicleAllocationDrivenBys")]
		public virtual Customer CustomerDrivenBy
		{
			// Tests only HasValue, so a DrivenBy of 0 still queries EntryID=0, unlike the two int
			// keys.
			get
				=> !DrivenBy.HasValue ? null : _CustomerDrivenBy ?? (_CustomerDrivenBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID=" + DrivenBy.ToString()).FirstOrDefault());
		} Customer _CustomerDrivenBy;

// ----------------------------------------------------------------------

#region l_ALL
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
// Integers are formatted with the invariant culture so the digits do not depend on the server
// locale. Calling ALL() sends the search through valNull(""), @PageNo=1 and @PageSize=25.
return "EXEC " + SysDataSP +
" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endregion

#region l_RowFirst
public static string RowFirst(int id, string search = "")
{
// For the same id and search, RowFirst, RowLast, RowPrevious and RowNext all produce identical
// text. The command carries only @SelectedEntryID and no direction.
return "EXEC " + SysDataSP +
" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
", @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endregion

#region l_RowLast
public static string RowLast(int id, string search = "")
{
return "EXEC " + SysDataSP +
" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
", @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endregion

#region l_RowPrevious
public static string RowPrevious(int id, string search = "")
{
return "EXEC " + SysDataSP +
" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
", @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endregion

#region l_RowNext
public static string RowNext(int id, string search = "")
{
return "EXEC " + SysDataSP +
" @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
", @SelectedEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endregion
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public int AllocatedToFK { get; set; }
	public int? CreatedBy { get; set; }
	public DateTime? CreatedOn { get; set; }
	/// <summary>
	/// Non-nullable, so it is always serialized, and an unset value prints DateTime.MinValue.
	/// </summary>
	public DateTime DateAllocated { get; set; }
	public DateTime? DateRetrieved { get; set; }
	public int? DrivenBy { get; set; }
	/// <summary>
	/// Serialized as empty when below 1, which also covers an unsaved row.
	/// </summary>
	public int EntryID { get; set; }
	/// <summary>
	/// Left out of every ToString form.
	/// </summary>
	public int VehicleFK { get; set; }
	/// <summary>
	/// Also left out of the serialized forms.
	/// </summary>
	public bool IsReturned { get; set; }
	public int GoodsReceivedNotesFK { get; set; }
	public bool IsDeleted { get; set; }
	public string Notes { get; set; }
	public string SysRef { get; set; }
	/// <summary>
	/// Written raw after IsDeleted with no null check, because a long cannot be null.
	/// </summary>
	public long SysRowVersion { get; set; }
	public int? UpdatedBy { get; set; }
	public DateTime? UpdatedOn { get; set; }
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public static string SysDataSP { get { return SP; } set { SP = value; } }
}
}
