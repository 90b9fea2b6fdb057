using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
    [Table("tbPensionerVerificationAttachment", Schema = "dbo")]
    #endif
    public partial class PensionerVerificationAttachment
    {
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        private static string SysDataSP = @"tsPensionerVerificationAttachment_Select";
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public string _ModelName { get { return "PensionerVerificationAttachment"; } }
        public string _TableName { get { return "tbPensionerVerificationAttachment"; } }
        public string _SelectSQL { get { return "[dbo].[tsPensionerVerificationAttachment_Select]"; } }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("|", "&").Replace("?[", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("|", "&").Replace("?[", "").Replace("=", ":").Replace(@"""]","\"}").Replace(@"""","\"");
        }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $@"?["
                + (this.EntryID < 1 ? $@"|EntryID=" : "EntryID=" + this.EntryID + "&")
                + (this.PensionerVerificationFK < 1 ? "" : withParents ? "PensionerVerificationFK=" + this.PensionerVerificationPensionerVerificationFK.ToStringUrlParameters(withParents) + "&" : "PensionerVerificationFK=" + this.PensionerVerificationFK + "&")
                + (string.IsNullOrEmpty(this.Filename) ? $@"|Filename=" :  "Filename=" + this.Filename +  "&") + ""
                + (this.FileSize == null ? $@"|FileSize=" :  "FileSize=" + this.FileSize +  "&") + ""
                + (string.IsNullOrEmpty(this.MimeType) ? $@"|MimeType=" :  "MimeType=" + this.MimeType +  "&") + ""
                + (string.IsNullOrEmpty(this.Notes) ? $@"|Notes=" :  "Notes=" + this.Notes +  "&") + ""
                + (this.AttachmentType == null ? "" : withParents ? "AttachmentType=" + this.PensionerVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + this.AttachmentType + "&")
                + (this.CreatedBy == null ? $@"|CreatedBy=" :  "CreatedBy=" + this.CreatedBy +  "&") + ""
                + (this.CreatedOn == null ? $@"|CreatedOn=" :  "CreatedOn=" + this.CreatedOn +  "&") + ""
                + (this.UpdatedBy == null ? $@"|UpdatedBy=" :  "UpdatedBy=" + this.UpdatedBy +  "&") + ""
                + (this.UpdatedOn == null ? $@"|UpdatedOn=" :  "UpdatedOn=" + this.UpdatedOn +  "&") + ""
                + $@"|IsDeleted=" +  "IsDeleted=" +  IsDeleted + "&"
                + $@"|SysRowVersion=" +  "SysRowVersion=" +  SysRowVersion + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? $@"|SysRef=" :  "SysRef=" + this.SysRef +  "&") + ""
                + $@"]";
        }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?[", "").Replace("&]", "").Replace("&", "");
        }
        #endif


        /// <summary>
        /// pk
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int EntryID { get; set; }
        #endif

        /// <summary>
        /// FK
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int PensionerVerificationFK { get; set; }
        #endif


        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        private PensionerVerification _PensionerVerificationPensionerVerificationFK; // not same name as property.
        #endif
        [ForeignKey(nameof(PensionerVerificationFK))]
        [InverseProperty(nameof(PensionerVerification.PensionerVerificationAttachmentPensionerVerificationFKs))]
        /// <summary>
        /// FK
        /// </summary>
        public virtual PensionerVerification PensionerVerificationPensionerVerificationFK
        {
            get { return this.PensionerVerificationFK >= 1 ? (_PensionerVerificationPensionerVerificationFK != null ? _PensionerVerificationPensionerVerificationFK : _PensionerVerificationPensionerVerificationFK = DTO.PensionerVerification_X("SELECT * FROM tbPensionerVerification WHERE EntryID = " + this.PensionerVerificationFK).FirstOrDefault()) : null; }
        }


        /// <summary>
        /// Filename
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        [MaxLength(255)]
        public string Filename { get; set; }
        #endif

        /// <summary>
        /// FileSize
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int? FileSize { get; set; }
        #endif

        /// <summary>
        /// MimeType
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        [MaxLength(255)]
        public string MimeType { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        [MaxLength(300)]
        public string Notes { get; set; }
        #endif

        /// <summary>
        /// FK
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int? AttachmentType { get; set; }
        #endif


        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        private PensionerVerificationAttachmentType _PensionerVerificationAttachmentTypeAttachmentType; // not same name as property.
        #endif
        [ForeignKey(nameof(AttachmentType))]
        [InverseProperty(nameof(PensionerVerificationAttachmentType.PensionerVerificationAttachmentAttachmentTypes))]
        /// <summary>
        /// FK
        /// </summary>
        public virtual PensionerVerificationAttachmentType PensionerVerificationAttachmentTypeAttachmentType
        {
            get { return this.AttachmentType != null ? (_PensionerVerificationAttachmentTypeAttachmentType != null ? _PensionerVerificationAttachmentTypeAttachmentType : _PensionerVerificationAttachmentTypeAttachmentType = DTO.PensionerVerificationAttachmentType_X("SELECT * FROM tbPensionerVerificationAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault()) : null; }
        }




        /// <summary>
        /// created_by
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif


        /// <summary>
        /// created_on
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif


        /// <summary>
        /// updated_by
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif


        /// <summary>
        /// updated_on
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif


        /// <summary>
        /// is_deleted
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif


        /// <summary>
        /// sys_row_version
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif


        /// <summary>
        /// sys_ref
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public string SysRef { get; set; }
        #endif


        /// <summary>
        /// Data Service Procedure
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public static string RowLast(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment.Mapped.cs
        public static string RowNext(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }

    public partial class PensionerVerificationAttachment_Search
    {
        private string SysDataSP = @"tsPensionerVerificationAttachment_Select";
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public PensionerVerificationAttachment_Search(){ }
        #endif

        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string Search()
        {
            return $@"exec [{SysDataSP}]" 
				+ $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + $@"" + (this.EntryID_1 == null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + ""
				 + $@"" + (this.EntryID_2 == null ? "" : "&EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) + ""
				 + $@"" + (this.PensionerVerificationFK_1 == null ? "" : "&PensionerVerificationFK_1=" + MyCode.Utils.valNull(this.PensionerVerificationFK_1.ToString(),true)) + ""
				 + $@"" + (this.PensionerVerificationFK_2 == null ? "" : "&PensionerVerificationFK_2=" + MyCode.Utils.valNull(this.PensionerVerificationFK_2.ToString(),true)) + ""
				 + $@"" + (this.Filename_1 == null ? "" : "&Filename_1=" + MyCode.Utils.valNull(this.Filename_1,false)) + ""
				 + $@"" + (this.FileSize_1 == null ? "" : "&FileSize_1=" + MyCode.Utils.valNull(this.FileSize_1.ToString(),true)) + ""
				 + $@"" + (this.FileSize_2 == null ? "" : "&FileSize_2=" + MyCode.Utils.valNull(this.FileSize_2.ToString(),true)) + ""
				 + $@"" + (this.MimeType_1 == null ? "" : "&MimeType_1=" + MyCode.Utils.valNull(this.MimeType_1,false)) + ""
				 + $@"" + (this.Notes_1 == null ? "" : "&Notes_1=" + MyCode.Utils.valNull(this.Notes_1,false)) + ""
				 + $@"" + (this.AttachmentType_1 == null ? "" : "&AttachmentType_1=" + MyCode.Utils.valNull(this.AttachmentType_1.ToString(),true)) + ""
				 + $@"" + (this.AttachmentType_2 == null ? "" : "&AttachmentType_2=" + MyCode.Utils.valNull(this.AttachmentType_2.ToString(),true)) + ""; 
        }
        #endif

        /// <summary>
        /// pk from
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        /// <summary>
        /// FK from
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? PensionerVerificationFK_1 { get; set; }
        #endif

        /// <summary>
        /// Filename
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string Filename_1 { get; set; }
        #endif

        /// <summary>
        /// FileSize from
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? FileSize_1 { get; set; }
        #endif

        /// <summary>
        /// MimeType
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string MimeType_1 { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string Notes_1 { get; set; }
        #endif

        /// <summary>
        /// FK from
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? AttachmentType_1 { get; set; }
        #endif

        /// <summary>
        /// pk to
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        /// <summary>
        /// FK to
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? PensionerVerificationFK_2 { get; set; }
        #endif

        /// <summary>
        /// Filename
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string Filename_2 { get; set; }
        #endif

        /// <summary>
        /// FileSize to
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? FileSize_2 { get; set; }
        #endif

        /// <summary>
        /// MimeType
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string MimeType_2 { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public string Notes_2 { get; set; }
        #endif

        /// <summary>
        /// FK to
        /// </summary>
        #if REPEAT // built in PensionerVerificationAttachment_Search.cs
        public int? AttachmentType_2 { get; set; }
        #endif
    }
}
