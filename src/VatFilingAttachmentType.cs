/*
 * Describes the tbVatFilingAttachmentType row: it renders its columns as an ampersand-delimited
 * key=value string that ToString, ToStringJson and ToStringUrl reshape, loads attachment rows
 * whose AttachmentType equals its EntryID through DTO.VatFilingAttachment_X, and builds SysDataSP
 * exec strings for paging, row navigation and filtered search. Every exec string starts with the
 * action in SysDataSP plus the current user and session IDs read through Utils.GetSessionValue, so
 * these builders depend on session state being present.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbVatFilingAttachmentType", Schema = "dbo")]
    public partial class VatFilingAttachmentType {
		private static string SysDataSP = "VatFilingAttachmentType-List";
		/// <summary>
		/// EntryID is appended straight after the equals sign and sqlFilter after it, so a filter
		/// must begin with a space, e.g. EntryID 5 and " AND IsDeleted=0" give "...WHERE
		/// AttachmentType=5 AND IsDeleted=0".
		/// </summary>
		private static string _VatFilingAttachmentAttachment = "SELECT * FROM dbo.tbVatFilingAttachment WHERE AttachmentType=";
		public string _ModelName {
		    get {return "VatFilingAttachmentType";}
		}
		public string _TableName {
		    get {return "tbVatFilingAttachmentType";}
		}
		public string _SelectSQL {
		    get {return "SELECT * FROM dbo.tbVatFilingAttachmentType";}
		}
		/// <summary>
		/// Removing every ampersand runs the pairs together, e.g.
		/// "EntryID=3VatFilingAttachmentTypeName=Invoice...", so this text is for display, not for
		/// parsing.
		/// </summary>
		public override String ToString() {
			return ToStringUrlParameters(withParents: false).Replace("https://", "{!HTTPS").Replace("http://", "{!HTTP").Replace("&", "");
		}
		/// <summary>
		/// Escapes double quotes and turns both CRLF and LF into vertical tabs; withParents has no
		/// effect here because this class's parameter builder never reads it.
		/// </summary>
		public String ToStringJson(bool withParents = true) {//Same as ToStringUrlParameters but for Json strings
			return ToStringUrlParameters(withParents).Replace("https://", "{!HTTPS").Replace("http://", "{!HTTP").Replace("\"", "\\\"").Replace("\r\n", "\v").Replace("\n", "\v"); 
		}
		/// <summary>
		/// Starts with "&amp;"; EntryID appears only when at least 1, the name only when non-empty,
		/// audit columns only when set, while IsRequired, IsDeleted and SysRowVersion are always
		/// written and the last has no trailing ampersand. Example: EntryID 3, name "Invoice",
		/// IsRequired true, audit null, IsDeleted false, version 7 give
		/// "&amp;EntryID=3&amp;VatFilingAttachmentTypeName=Invoice&amp;IsRequired=True&amp;IsDeleted=False&amp;SysRowVersion=7".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			string concat = "&";
			concat += EntryID >= 1 ? "EntryID=" + EntryID + "&" : "";
			concat += string.IsNullOrEmpty(VatFilingAttachmentTypeName) ? "" : "VatFilingAttachmentTypeName=" + VatFilingAttachmentTypeName + "&";
			concat += "IsRequired=";
			concat += IsRequired;
			concat += "&";
			concat += CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&";
			concat += CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&";
			concat += UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&";
			concat += UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&";
			concat += "IsDeleted=";
			concat += IsDeleted;
			concat += "&";
			concat += "SysRowVersion=";
			concat += SysRowVersion;
			concat += "";
			return concat;
		}
		/// <summary>
		/// Strips ampersands and commas from the parameter string.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters(withParents: false).Replace("&", "").Replace(",", "");
		}
		/// <summary>
		/// Contains no await, so the method runs synchronously and returns an already completed
		/// task holding DTO's result.
		/// </summary>
		public virtual async Task<ICollection<VatFilingAttachment>> VatFilingAttachmentAttachmentTypes(string sqlFilter = "") { return DTO.VatFilingAttachment_X(_VatFilingAttachmentAttachment + EntryID + sqlFilter); }










		
		//Search
		public static String ALL(string search ="", int pageNo = 1, int pageSize = 25) {
			// Page numbers use the invariant culture so the exec text never picks up
			// locale-specific digit formatting.
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		
		public static String RowFirst(int id,string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

		public static String RowLast(int id, string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

		public static String RowPrevious(int id, string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

		public static String RowNext(int id, string search =""){ 
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int EntryID { get; set; }
    	public bool IsDeleted { get; set; }
    	public bool IsRequired { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	public string VatFilingAttachmentTypeName { get; set; }
    }

    public class VatFilingAttachmentType_Search {
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string VatFilingAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		private string SysDataSP = "VatFilingAttachmentType-List";
 		public string Search() {
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+"" + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) + (VatFilingAttachmentTypeName_1 == null ? "" : ",@VatFilingAttachmentTypeName_1=" + Utils.valNull(VatFilingAttachmentTypeName_1,false)) + (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString()));}
	}
}
