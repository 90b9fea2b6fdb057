/*
 * Builds the text of a SQL Server exec command for the spSupplierRating_X procedure, from session
 * state and this object's filter properties. SysDataSP names the database in front of the
 * procedure, and the Bind attribute keeps it out of MVC model binding, so code must set it before
 * calling Search.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SupplierRating_Search
	{
		#region Parameter Properties

		/// <summary>
		/// Each _1/_2 pair goes out as two separate named parameters, and an unset value is left
		/// out of the command entirely.
		/// </summary>
		public int? EntryID_1 {get; set;}
		public int? EntryID_2 {get; set;}
		public int? InvoiceFK_1 {get; set;}
		public int? InvoiceFK_2 {get; set;}
		public int? RatedBy_1 {get; set;}
		public int? RatedBy_2 {get; set;}
		public int? CriteriaFK_1 {get; set;}
		public int? CriteriaFK_2 {get; set;}
		public int? Score_1 {get; set;}
		public int? Score_2 {get; set;}
		/// <summary>
		/// Only a null Notes value is omitted, so an empty string is still sent as a parameter.
		/// </summary>
		public string Notes_1 {get; set;}
		public string Notes_2 {get; set;}

		#endregion

		public string Search()
		{
			// Parameters follow @UserID and @SessionID in declaration order. If SysDataSP is null,
			// C# concatenation treats it as empty and the text starts "exec ..spSupplierRating_X".
			// With only Score_1 = 4 set, the text ends ", @Score_1=" plus valNull("4", true).
			return	"exec "+ SysDataSP + "..spSupplierRating_X @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (InvoiceFK_1.HasValue ? ", @InvoiceFK_1=" + Utils.valNull(InvoiceFK_1.ToString(), true) : "")
				+ (InvoiceFK_2.HasValue ? ", @InvoiceFK_2=" + Utils.valNull(InvoiceFK_2.ToString(), true) : "")
				+ (RatedBy_1.HasValue ? ", @RatedBy_1=" + Utils.valNull(RatedBy_1.ToString(), true) : "")
				+ (RatedBy_2.HasValue ? ", @RatedBy_2=" + Utils.valNull(RatedBy_2.ToString(), true) : "")
				+ (CriteriaFK_1.HasValue ? ", @CriteriaFK_1=" + Utils.valNull(CriteriaFK_1.ToString(), true) : "")
				+ (CriteriaFK_2.HasValue ? ", @CriteriaFK_2=" + Utils.valNull(CriteriaFK_2.ToString(), true) : "")
				+ (Score_1.HasValue ? ", @Score_1=" + Utils.valNull(Score_1.ToString(), true) : "")
				+ (Score_2.HasValue ? ", @Score_2=" + Utils.valNull(Score_2.ToString(), true) : "")
				+ (null != Notes_1 ? ", @Notes_1=" + Utils.valNull(Notes_1) : "")
				+ (null != Notes_2 ? ", @Notes_2=" + Utils.valNull(Notes_2) : "")
				+ "";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
