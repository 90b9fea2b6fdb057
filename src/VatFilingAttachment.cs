using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VatFilingAttachment.Mapped.cs
    [Table("tbVatFilingAttachment", Schema = "dbo")]
    #endif
    public partial class VatFilingAttachment {
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		private VatFiling _VatFilingVatFilingFK;
		private VatFilingAttachmentType _VatFilingAttachmentTypeAttachmentType;
		private static string SysDataSP = "VatFilingAttachment-List";
		#endif
		public string _ModelName {
		    get {return "VatFilingAttachment";}
		}
		public string _TableName {
		    get {return "tbVatFilingAttachment";}
		}
		public string _SelectSQL {
		    get {return "SELECT * FROM dbo.tbVatFilingAttachment";}
		}
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public override String ToString() {
			return ToStringUrlParameters(withParents: false).Replace("https://", "{!HTTPS").Replace("http://", "{!HTTP").Replace("&", "");
		}
		public String ToStringJson(bool withParents = true) {//Same as ToStringUrlParameters but for Json strings
			return ToStringUrlParameters(withParents).Replace("https://", "{!HTTPS").Replace("http://", "{!HTTP").Replace("\"", "\\\"").Replace("\r\n", "\v").Replace("\n", "\v"); 
		}
		#endif
		public string ToStringUrlParameters(bool withParents = false) {
			string concat = "&";
			concat += EntryID >= 1 ? "EntryID=" + EntryID + "&" : "";
			concat += VatFilingFK >= 1 ? withParents ? "VatFilingFK=" + VatFilingVatFilingFK.ToStringUrlParameters(withParents) + "&" : "VatFilingFK=" + VatFilingFK + "&" : "";
			concat += string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&";
			concat += FileSize == null ? "" : "FileSize=" + FileSize + "&";
			concat += string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&";
			concat += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
			concat += AttachmentType == null ? "" : withParents ? "AttachmentType=" + VatFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&";
			concat += CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&";
			concat += CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&";
			concat += UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&";
			concat += UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&";
			concat += "IsDeleted=";
			concat += IsDeleted;
			concat += "&";
			concat += "SysRowVersion=";
			concat += SysRowVersion;
			concat += "&";
			concat += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
			concat += "";
			return concat;
		}
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public string ToStringUrl() {
			return ToStringUrlParameters(withParents: false).Replace("&", "").Replace(",", "");
		}
		[ForeignKey("VatFilingFK"), InverseProperty("VatFilingAttachmentVatFilingFKs")]
		public virtual VatFiling VatFilingVatFilingFK { get {return VatFilingFK >= 1 ? _VatFilingVatFilingFK ?? (_VatFilingVatFilingFK = DTO.VatFiling_X("SELECT * FROM vwVatFiling WHERE EntryID=" + VatFilingFK).FirstOrDefault()) : null;} }
		[ ForeignKey("AttachmentType"), InverseProperty("VatFilingAttachmentAttachmentTypes") ] 
		public virtual VatFilingAttachmentType VatFilingAttachmentTypeAttachmentType { get {return AttachmentType != null ? _VatFilingAttachmentTypeAttachmentType ?? (_VatFilingAttachmentTypeAttachmentType = DTO.VatFilingAttachmentType_X("SELECT * FROM vwVatFilingAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()) : null;} }
		#endif









		
		//Search
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public static String ALL(string search ="", int pageNo = 1, int pageSize = 25) {
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
		
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public static String RowFirst(int id,string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public static String RowLast(int id, string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public static String RowPrevious(int id, string search =""){
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif

		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public static String RowNext(int id, string search =""){ 
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+",@Search=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif
    }

    public partial class VatFilingAttachment_Search {
		#if REPEAT // built in VatFilingAttachment.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VatFilingFK_1 { get; set; }
		public int? VatFilingFK_2 { get; set; }
		public string Filename_1 { get; set; }
		public int? FileSize_1 { get; set; }
		public int? FileSize_2 { get; set; }
		public string MimeType_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? AttachmentType_1 { get; set; }
		public int? AttachmentType_2 { get; set; }
		private string SysDataSP = "VatFilingAttachment-List";
 		public string Search() {
			return "Exec SysDataSP @Action='" + SysDataSP + "',@varUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID,null)+",@varSessionID="+Utils.GetSessionValue(Sessions.SessionID,null)+"" + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) + (VatFilingFK_1 == null ? "" : ",@VatFilingFK_1=" + Utils.valNull(VatFilingFK_1.ToString())) + (VatFilingFK_2 == null ? "" : ",@VatFilingFK_2=" + Utils.valNull(VatFilingFK_2.ToString())) + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1,false)) + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString())) + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString())) + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1,false)) + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString())) + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString()));}
		#endif
	}
}
