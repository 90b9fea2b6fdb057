using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
    [Table("tbVesselNameAppnAttachment", Schema = "dbo")]
    #endif
    public partial class VesselNameAppnAttachment
    {
        public VesselNameAppnAttachment()
        {
        }


        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string _ModelName { get => "VesselNameAppnAttachment"; }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string _TableName { get => "tbVesselNameAppnAttachment"; }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string _SelectSQL { get => "SELECT [dbo].[tbVesselNameAppnAttachment].[EntryID], [VesselNameAppnFK], [Filename], [FileSize], [MimeType], [Notes], [AttachmentType], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbVesselNameAppnAttachment]"; }
        #endif


        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("EntryID", "id").Replace("VesselNameAppnVesselNameAppnFK", "vesselNameAppn").Replace("VesselNameAppnAttachmentTypeAttachmentType", "attachmentType");
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + (EntryID >= 1 ? @"""EntryID"":""" + EntryID + @""", " : @"""EntryID"":"""", ") + (VesselNameAppnFK < 1 ? "" : withParents ? @"""VesselNameAppnVesselNameAppnFK"":" + VesselNameAppnVesselNameAppnFK.ToStringUrlParameters(withParents) + @", " : @"""VesselNameAppnFK"":""" + VesselNameAppnFK + @""", ") + (string.IsNullOrEmpty(Filename) ? @"""Filename"":"""", " : @"""Filename"":""" + Filename + @""", ") + (!FileSize.HasValue ? @"""FileSize"":"""", " : @"""FileSize"":""" + FileSize + @""", ") + (string.IsNullOrEmpty(MimeType) ? @"""MimeType"":"""", " : @"""MimeType"":""" + MimeType + @""", ") + (string.IsNullOrEmpty(Notes) ? @"""Notes"":"""", " : @"""Notes"":""" + Notes + @""", ") + (!AttachmentType.HasValue ? "" : withParents ? @"""VesselNameAppnAttachmentTypeAttachmentType"":" + VesselNameAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @", " : @"""AttachmentType"":""" + AttachmentType + @""", ") + (!CreatedBy.HasValue ? @"""CreatedBy"":"""", " : @"""CreatedBy"":""" + CreatedBy + @""", ") + (!CreatedOn.HasValue ? @"""CreatedOn"":"""", " : @"""CreatedOn"":""" + CreatedOn + @""", ") + (!UpdatedBy.HasValue ? @"""UpdatedBy"":"""", " : @"""UpdatedBy"":""" + UpdatedBy + @""", ") + (!UpdatedOn.HasValue ? @"""UpdatedOn"":"""", " : @"""UpdatedOn"":""" + UpdatedOn + @""", ") + @"""IsDeleted"":""" + IsDeleted + @""", " + @"""SysRowVersion"":""" + SysRowVersion + @""", " + (string.IsNullOrEmpty(SysRef) ? @"""SysRef"":""""" : @"""SysRef"":""" + SysRef + @""", ") + @"}";
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        [ForeignKey("VesselNameAppnFK")]
        [InverseProperty("VesselNameAppnAttachmentVesselNameAppnFKs")]
        public virtual VesselNameAppn VesselNameAppnVesselNameAppnFK { get { return VesselNameAppnFK >= 1 ? _VesselNameAppnVesselNameAppnFK ?? (_VesselNameAppnVesselNameAppnFK = DTO.VesselNameAppn_X("SELECT * FROM tbVesselNameAppn WHERE [EntryID] = " + VesselNameAppnFK).FirstOrDefault()) : null; } }
        VesselNameAppn _VesselNameAppnVesselNameAppnFK;
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VesselNameAppnAttachmentAttachmentTypes")]
        public virtual VesselNameAppnAttachmentType VesselNameAppnAttachmentTypeAttachmentType { get { return AttachmentType.HasValue ? _VesselNameAppnAttachmentTypeAttachmentType ?? (_VesselNameAppnAttachmentTypeAttachmentType = DTO.VesselNameAppnAttachmentType_X("SELECT * FROM tbVesselNameAppnAttachmentType WHERE [EntryID] = " + AttachmentType).FirstOrDefault()) : null; } }
        VesselNameAppnAttachmentType _VesselNameAppnAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        static string _SysDataSP = "sysdata.tbVesselNameAppnAttachment_SEL";
        #endif

        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 1, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 2, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 0, 2, 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselNameAppnAttachment_Search
    {
        public VesselNameAppnAttachment_Search()
        {
        }

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        string _SysDataSP = "sysdata.tbVesselNameAppnAttachment_SEL";
        #endif
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        #if REPEAT // built in VesselNameAppnAttachment.Mapped.cs
        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? ", EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (VesselNameAppnFK_1.HasValue ? ", VesselNameAppnFK >= " + Utils.valNull(VesselNameAppnFK_1.ToString(), true) : "") + (VesselNameAppnFK_2.HasValue ? ", VesselNameAppnFK <= " + Utils.valNull(VesselNameAppnFK_2.ToString(), true) : "") + (Filename_1 != null ? ", Filename = " + Utils.valNull(Filename_1, false) : "") + (FileSize_1.HasValue ? ", FileSize >= " + Utils.valNull(FileSize_1.ToString(), true) : "") + (FileSize_2.HasValue ? ", FileSize <= " + Utils.valNull(FileSize_2.ToString(), true) : "") + (MimeType_1 != null ? ", MimeType = " + Utils.valNull(MimeType_1, false) : "") + (Notes_1 != null ? ", Notes = " + Utils.valNull(Notes_1, false) : "") + (AttachmentType_1.HasValue ? ", AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true) : "") + (AttachmentType_2.HasValue ? ", AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true) : "") + ")";
        }
        #endif
    }
}
