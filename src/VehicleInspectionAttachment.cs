using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
    [Table("tbVehicleInspectionAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleInspectionAttachment
    {
        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        private VehicleInspection _VehicleInspectionVehicleInspectionFK;
        private VehicleInspectionAttachmentType _VehicleInspectionAttachmentTypeAttachmentType;
        #endif
        private static string _searchTag = "SEARCH";

        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        public string _ModelName => "VehicleInspectionAttachment";
        public string _TableName => "tbVehicleInspectionAttachment";
        public string _SelectSQL => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] -1,0,'',''";
        #endif
        
        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace("=", ":")
                    .Replace("?", "{").Replace(";", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("=", ":").Replace("?", "{")
                    .Replace("!", "\"").Replace("[{", "[").Replace("}]", "]");
        public string ToStringUrlParameters(bool withParents = false) => "?EntryID" + (EntryID < 1 ? "" : "=" + EntryID + ";")
                    + (VehicleInspectionFK < 1 ? "" : withParents ? "&VehicleInspectionFK=[{" + VehicleInspectionVehicleInspectionFK.ToStringUrlParameters(withParents) + "};" : "&VehicleInspectionFK=" + VehicleInspectionFK + ";")
                    + "&Filename" + (string.IsNullOrEmpty(Filename) ? "" : "=" + Filename + ";")
                    + "&FileSize" + (!FileSize.HasValue ? "" : "=" + FileSize + ";")
                    + "&MimeType" + (string.IsNullOrEmpty(MimeType) ? "" : "=" + MimeType + ";")
                    + "&Notes" + (string.IsNullOrEmpty(Notes) ? "" : "=" + Notes + ";")
                    + (!AttachmentType.HasValue ? "" : withParents ? "&AttachmentType=[{" + VehicleInspectionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "};" : "&AttachmentType=" + AttachmentType + ";")
                    + "&CreatedBy" + (!CreatedBy.HasValue ? "" : "=" + CreatedBy + ";")
                    + "&CreatedOn" + (!CreatedOn.HasValue ? "" : "=" + CreatedOn + ";")
                    + "&UpdatedBy" + (!UpdatedBy.HasValue ? "" : "=" + UpdatedBy + ";")
                    + "&UpdatedOn" + (!UpdatedOn.HasValue ? "" : "=" + UpdatedOn + ";")
                    + "&IsDeleted=" + IsDeleted + ";"
                    + "&SysRowVersion=" + SysRowVersion + ";"
                    + "&SysRef" + (string.IsNullOrEmpty(SysRef) ? "" : "=" + SysRef + ";")
                    + "&EndOfKeys=!";
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&EndOfKeys=!", "").Replace(";", "");
        #endif
        
        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        [ForeignKey("VehicleInspectionFK")]
        [InverseProperty("VehicleInspectionAttachmentVehicleInspectionFKs")]
        public virtual VehicleInspection VehicleInspectionVehicleInspectionFK => VehicleInspectionFK < 1 ? (VehicleInspection)null : _VehicleInspectionVehicleInspectionFK ?? (_VehicleInspectionVehicleInspectionFK = DTO.VehicleInspection_X("EXEC [dbo].[VehicleInspection_SELECT] -1,0,'" + (VehicleInspectionFK)).FirstOrDefault());
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleInspectionAttachmentAttachmentTypes")]
        public virtual VehicleInspectionAttachmentType VehicleInspectionAttachmentTypeAttachmentType => !AttachmentType.HasValue ? (VehicleInspectionAttachmentType)null : _VehicleInspectionAttachmentTypeAttachmentType ?? (_VehicleInspectionAttachmentTypeAttachmentType = DTO.VehicleInspectionAttachmentType_X("EXEC [dbo].[VehicleInspectionAttachmentType_SELECT] -1,0,'" + (AttachmentType)).FirstOrDefault());
        #endif
        
        #if REPEAT // built in VehicleInspectionAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + "," + (pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "," + (pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowFirst(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",-2," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowLast(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",2," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowPrevious(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",-1," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static string RowNext(int id, string search = "") => "EXEC [dbo].[VehicleInspectionAttachment_SELECT] " + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'," + (Utils.valNull(search)) + ",1," + (id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        #endif
    }
}
