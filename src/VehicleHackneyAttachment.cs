using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
    [Table("tbVehicleHackneyAttachment", Schema = "dbo")]
    #endif
    public partial class VehicleHackneyAttachment
    {
        static string _SysDataSP = "sptbVehicleHackneyAttachment";
        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public VehicleHackneyAttachment()
        {
        }

        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public string _ModelName { get { return "VehicleHackneyAttachment"; } }
        public string _TableName { get { return "tbVehicleHackneyAttachment"; } }
        public string _SelectSQL { get { return SELECT_SQL; } }
        #endif

        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(",", ".").Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", ".").Replace("?", "").Replace("^^", "\"").Replace("%20", " ").Replace("^null", "null");
        }
        #endif

        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + $@"{(EntryID < 1 ? "" : $"&EntryID=" + EntryID + "")}"
              + $@"{(VehicleHackneyFK >= 1 ? !withParents ? $"&VehicleHackneyFK=" + VehicleHackneyFK + $"" : "&VehicleHackneyVehicleHackneyFK=" + VehicleHackneyVehicleHackneyFK.ToStringUrlParameters(withParents) + "" : "")}"
              + $@"{(string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")}"
              + $@"{(FileSize == null ? "" : "&FileSize=" + FileSize + "")}"
              + $@"{(string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")}"
              + $@"{(string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")}"
              + $@"{(AttachmentType == null ? "" : (withParents ? "&VehicleHackneyAttachmentTypeAttachmentType=" + VehicleHackneyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + ""))}"
              + $@"{(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")}"
              + $@"{(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")}"
              + $@"{(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")}"
              + $@"{(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")}"
              + "^&IsDeleted=" + IsDeleted
              + "^&SysRowVersion=" + SysRowVersion + ""
              + $@"{(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")}"
              + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #region Links

        VehicleHackney VehicleHackneyVehicleHackneyFKBackingField;
        [ForeignKey("VehicleHackneyFK")]
        [InverseProperty("VehicleHackneyAttachmentVehicleHackneyFKs")]
        public virtual VehicleHackney VehicleHackneyVehicleHackneyFK
        {
            get
            {
                return VehicleHackneyFK < 1 ? null : VehicleHackneyVehicleHackneyFKBackingField ?? (VehicleHackneyVehicleHackneyFKBackingField = DTO.VehicleHackney_X("SELECT * FROM tbVehicleHackney WHERE EntryID=" + VehicleHackneyFK).FirstOrDefault());
            }
        }
        VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeAttachmentTypeBackingField;
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleHackneyAttachmentAttachmentTypes")]
        public virtual VehicleHackneyAttachmentType VehicleHackneyAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType == null ? null : VehicleHackneyAttachmentTypeAttachmentTypeBackingField ?? (VehicleHackneyAttachmentTypeAttachmentTypeBackingField = DTO.VehicleHackneyAttachmentType_X("SELECT * FROM tbVehicleHackneyAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
            }
        }

        #endregion
        #region SQL
        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        static string SELECT_SQL = InvalidateCommand + @" ";
        #endif
        #endregion
        #region Read
        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '" + GetSessionValue(Sessions.UserEntryID) + "', @EntryID=" + GetSessionValue(Sessions.SessionID) + ", @search=" + valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'First' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Last' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Previous' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Next' , @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ", @search=" + valNull(search) + ", @Identifier=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
    public partial class VehicleHackneyAttachment_Search
    {
        string _SysDataSP = "sptbVehicleHackneyAttachment";
        #if REPEAT // built in VehicleHackneyAttachment.Mapped.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        public string Search()
        {
            return "exec " + SysDataSP + " 'Search', @EntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))
     + $@"{(EntryID_1 == null ? "" : ", @EntryID_1=" + EntryID_1.ToString().valNull(true) + "")}"
     + $@"{(EntryID_2 == null ? "" : ", @EntryID_2=" + EntryID_2.ToString().valNull(true) + "")}"
     + $@"{(VehicleHackneyFK_1 == null ? "" : ", @VehicleHackneyFK_1=" + VehicleHackneyFK_1.ToString().valNull(true) + "")}"
     + $@"{(VehicleHackneyFK_2 == null ? "" : ", @VehicleHackneyFK_2=" + VehicleHackneyFK_2.ToString().valNull(true) + "")}"
     + $@"{(Filename_1 == null ? "" : ", @Filename_1=" + Filename_1.valNull() + "")}"
     + $@"{(FileSize_1 == null ? "" : ", @FileSize_1=" + FileSize_1.ToString().valNull(true) + "")}"
     + $@"{(FileSize_2 == null ? "" : ", @FileSize_2=" + FileSize_2.ToString().valNull(true) + "")}"
     + $@"{(MimeType_1 == null ? "" : ", @MimeType_1=" + MimeType_1.valNull() + "")}"
     + $@"{(Notes_1 == null ? "" : ", @Notes_1=" + Notes_1.valNull() + "")}"
     + $@"{(AttachmentType_1 == null ? "" : ", @AttachmentType_1=" + AttachmentType_1.ToString().valNull(true) + "")}"
     + $@"{(AttachmentType_2 == null ? "" : ", @AttachmentType_2=" + AttachmentType_2.ToString().valNull(true) + "")}"
     + "";
        }
    }
}
