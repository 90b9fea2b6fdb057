/*
 * Builds a search command that runs the stored procedure named by SysDataSP, passing the session's
 * user and session ID and then one named argument for each filter that has a value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// SysDataSP is excluded from MVC model binding, so a posted form cannot set it; code must
	/// assign it before Search runs.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ShipmentItemsAttachmentType_Search
	{
   string _auditLogName = "ShipmentItemsAttachmentType";

	public int	?	EntryID_1		{ get; set; }public int	?	EntryID_2	{ get; set; }
	public string		ShipmentItemsAttachmentTypeName_1	{ get; set; }public string		ShipmentItemsAttachmentTypeName_2	{ get; set; }
	public bool	?	IsRequired_1		{ get; set; }public bool	?	IsRequired_2	{ get; set; }
	public string Search()
	{
		return ""
			+ "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) + "'"
			+ (!this.EntryID_1.HasValue ? "" : ",@EntryID_1=" + valNull(this.EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + valNull(this.EntryID_2.ToString(), true))
			+ (this.ShipmentItemsAttachmentTypeName_1 == null ? "" : ",@ShipmentItemsAttachmentTypeName_1=" + valNull(this.ShipmentItemsAttachmentTypeName_1))
			+ (!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + valNull(this.IsRequired_1.ToString(), true))
			+ "";
	}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}

}
