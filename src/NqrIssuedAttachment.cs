using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
    [Table("tbNqrIssuedAttachment", Schema = "dbo")]
    #endif
    public partial class NqrIssuedAttachment
    {
        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int NqrIssuedFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        private NqrIssued _NqrIssuedNqrIssuedFK;
        private NqrIssuedAttachmentType _NqrIssuedAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public string _ModelName
        {
            get
            {
                return "NqrIssuedAttachment";
            }
        }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public string _TableName
        {
            get
            {
                return "tbNqrIssuedAttachment";
            }
        }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM NqrIssuedAttachment_vw";
            }
        }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().ToString().Replace("\"", "'").Replace("@", "").Replace("{", "");
        }
        #endif

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("@", "").Replace("{", "").Replace(":", ":\"").Replace(",", "\",");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string val = "{";
            val +=
                (EntryID < 1 ? "@EntryID:null," : "@EntryID:" + EntryID.ToString() + ",") +
                (NqrIssuedFK < 1 ? "" : (!withParents ? "@NqrIssuedFK:" + NqrIssuedFK.ToString() + "," : "@NqrIssuedFK:" + this.NqrIssuedNqrIssuedFK.ToStringUrlParameters(withParents) + ",")) +
                (string.IsNullOrEmpty(Filename) ? "@Filename:null," : "@Filename:" + Filename + ",") +
                (FileSize == null ? "@FileSize:null," : "@FileSize:" + FileSize.ToString() + ",") +
                (string.IsNullOrEmpty(MimeType) ? "@MimeType:null," : "@MimeType:" + MimeType + ",") +
                (string.IsNullOrEmpty(Notes) ? "@Notes:null," : "@Notes:" + Notes + ",") +
                (AttachmentType == null ? "" : (!withParents ? "@AttachmentType:" + AttachmentType.ToString() + "," : "@AttachmentType:" + this.NqrIssuedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ",")) +
                (CreatedBy == null ? "@CreatedBy:null," : "@CreatedBy:" + CreatedBy.ToString() + ",") +
                (CreatedOn == null ? "@CreatedOn:null," : "@CreatedOn:" + CreatedOn.ToString() + ",") +
                (UpdatedBy == null ? "@UpdatedBy:null," : "@UpdatedBy:" + UpdatedBy.ToString() + ",") +
                (UpdatedOn == null ? "@UpdatedOn:null," : "@UpdatedOn:" + UpdatedOn.ToString() + ",") +
                "@IsDeleted:" + IsDeleted.ToString() +
                ",@SysRowVersion:" + SysRowVersion.ToString() + "," +
                (string.IsNullOrEmpty(SysRef) ? "@SysRef:null," : "@SysRef:" + SysRef + ",") +
            "}";
            return val;
        }

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().ToString().Replace("@", "").Replace("}", "").Replace("{", "");
        }
        #endif

        [InverseProperty("NqrIssuedAttachmentNqrIssuedFKs")]
        [ForeignKey("NqrIssuedFK")]
        public virtual NqrIssued NqrIssuedNqrIssuedFK
        {
            get
            {
                if (NqrIssuedFK < 1) return null;
                else return _NqrIssuedNqrIssuedFK ?? (_NqrIssuedNqrIssuedFK = DTO.NqrIssued_X("SELECT * FROM tbNqrIssued WHERE EntryID=" + NqrIssuedFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("NqrIssuedAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual NqrIssuedAttachmentType NqrIssuedAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType == null) return null;
                else return _NqrIssuedAttachmentTypeAttachmentType ?? (_NqrIssuedAttachmentTypeAttachmentType = DTO.NqrIssuedAttachmentType_X("SELECT * FROM tbNqrIssuedAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        #if REPEAT // built in NqrIssuedAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "dbo.pErpDataService";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = "+ Utils.valNull(search)
                + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + Utils.valNull(search)
                + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + Utils.valNull(search)
                + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " @SysUser = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                + " @SysSession = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", @Search = " + Utils.valNull(search)
                + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
