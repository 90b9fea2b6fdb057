using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPensionerVerificationAttachment", Schema = "dbo")]
    public class PensionerVerificationAttachment
    {
        private static string SysDataSP = @"tsPensionerVerificationAttachment_Select";

        public string _ModelName { get { return "PensionerVerificationAttachment"; } }
        public string _TableName { get { return "tbPensionerVerificationAttachment"; } }
        public string _SelectSQL { get { return "[dbo].[tsPensionerVerificationAttachment_Select]"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("|", "&").Replace("?[", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("|", "&").Replace("?[", "").Replace("=", ":").Replace(@"""]","\"}").Replace(@"""","\"");
        }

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

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?[", "").Replace("&]", "").Replace("&", "");
        }


        /// <summary>
        /// pk
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// FK
        /// </summary>
        public int PensionerVerificationFK { get; set; }


        private PensionerVerification _PensionerVerificationPensionerVerificationFK; // not same name as property.
        [ForeignKey(nameof(PensionerVerificationFK))]
        [InverseProperty(nameof(PensionerVerification.PensionerVerificationAttachmentPensionerVerificationFKs))]
        /// <summary>
        /// FK
        /// </summary>
        public virtual PensionerVerification PensionerVerificationPensionerVerificationFK
        {
            get { return this.PensionerVerificationFK >= 1 ? (_PensionerVerificationPensionerVerificationFK != null ? _PensionerVerificationPensionerVerificationFK : _PensionerVerificationPensionerVerificationFK = DTO.PensionerVerification_X("?[|EntryID=" + this.PensionerVerificationFK)[0]) : null; }
        }


        /// <summary>
        /// Filename
        /// </summary>
        [MaxLength(255)]
        public string Filename { get; set; }

        /// <summary>
        /// FileSize
        /// </summary>
        public int? FileSize { get; set; }

        /// <summary>
        /// MimeType
        /// </summary>
        [MaxLength(255)]
        public string MimeType { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [MaxLength(300)]
        public string Notes { get; set; }

        /// <summary>
        /// FK
        /// </summary>
        public int? AttachmentType { get; set; }


        private PensionerVerificationAttachmentType _PensionerVerificationAttachmentTypeAttachmentType; // not same name as property.
        [ForeignKey(nameof(AttachmentType))]
        [InverseProperty(nameof(PensionerVerificationAttachmentType.PensionerVerificationAttachmentAttachmentTypes))]
        /// <summary>
        /// FK
        /// </summary>
        public virtual PensionerVerificationAttachmentType PensionerVerificationAttachmentTypeAttachmentType
        {
            get { return this.AttachmentType != null ? (_PensionerVerificationAttachmentTypeAttachmentType != null ? _PensionerVerificationAttachmentTypeAttachmentType : _PensionerVerificationAttachmentTypeAttachmentType = DTO.PensionerVerificationAttachmentType_X("?[|EntryID=" + this.AttachmentType)[0]) : null; }
        }




        /// <summary>
        /// created_by
        /// </summary>
        public int? CreatedBy { get; set; }


        /// <summary>
        /// created_on
        /// </summary>
        public DateTime? CreatedOn { get; set; }


        /// <summary>
        /// updated_by
        /// </summary>
        public int? UpdatedBy { get; set; }


        /// <summary>
        /// updated_on
        /// </summary>
        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// is_deleted
        /// </summary>
        public bool IsDeleted { get; set; }


        /// <summary>
        /// sys_row_version
        /// </summary>
        public long SysRowVersion { get; set; }


        /// <summary>
        /// sys_ref
        /// </summary>
        public string SysRef { get; set; }


        /// <summary>
        /// Data Service Procedure
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowLast(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowNext(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    public class PensionerVerificationAttachment_Search
    {
        private string SysDataSP = @"tsPensionerVerificationAttachment_Select";
        public PensionerVerificationAttachment_Search(){ }

        public string Search()
        {
            return $@"exec [{SysDataSP}]" 
				+ $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(MyCode.Sessions.SessionID) + $@"" + (this.EntryID_1 == null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + ""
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

        /// <summary>
        /// pk from
        /// </summary>
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// FK from
        /// </summary>
        public int? PensionerVerificationFK_1 { get; set; }

        /// <summary>
        /// Filename
        /// </summary>
        public string Filename_1 { get; set; }

        /// <summary>
        /// FileSize from
        /// </summary>
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// MimeType
        /// </summary>
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes_1 { get; set; }

        /// <summary>
        /// FK from
        /// </summary>
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// pk to
        /// </summary>
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// FK to
        /// </summary>
        public int? PensionerVerificationFK_2 { get; set; }

        /// <summary>
        /// Filename
        /// </summary>
        public string Filename_2 { get; set; }

        /// <summary>
        /// FileSize to
        /// </summary>
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// MimeType
        /// </summary>
        public string MimeType_2 { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes_2 { get; set; }

        /// <summary>
        /// FK to
        /// </summary>
        public int? AttachmentType_2 { get; set; }
    }
}
