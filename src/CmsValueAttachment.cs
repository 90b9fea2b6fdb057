using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCmsValueAttachment", Schema = "dbo")]
    public partial class CmsValueAttachment
    {
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public CmsValueAttachment() { }
        public string _ModelName { get { return "CmsValueAttachment"; } }
        public string _TableName { get { return "tbCmsValueAttachment"; } }
        public string _SelectSQL { get { return "exec dbo.spCmsValueAttachment_Search"; } }
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(": -", ":-").Replace(", +", ",+").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace(": -", ":-").Replace(", +", ",+").Replace("=", ":").Replace("&", ",").Replace("EntryID:", "{\"EntryID\":");
        }
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents= false)
        {
            return  (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (CmsValueFK < 1 ? "" : (withParents ? "&CmsValueCmsValueFK=" + CmsValueCmsValueFK.ToStringUrlParameters(withParents) + "" : "&CmsValueFK=" + CmsValueFK.ToString() + ""))
                + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")
                + (FileSize == null ? "" : "&FileSize=" + FileSize.ToString() + "")
                + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (AttachmentType == null ? "" : (withParents ? "&CmsValueAttachmentTypeAttachmentType=" + CmsValueAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + ""))
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                + ""
            ;
        }
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&EntryID:", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        [InverseProperty("CmsValueAttachmentCmsValueFKs")]
        [ForeignKey("CmsValueFK")]
        public virtual CmsValue CmsValueCmsValueFK
        {
            get => CmsValueFK < 1 ? null : _CmsValueCmsValueFK = _CmsValueCmsValueFK ?? DTO.CmsValue_X("exec dbo.spCmsValue_X &EntryID=" + CmsValueFK).FirstOrDefault();
        }
        private CmsValue _CmsValueCmsValueFK;
        #endif

        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("CmsValueAttachmentAttachmentTypes")]
        public virtual CmsValueAttachmentType CmsValueAttachmentTypeAttachmentType
        {
            get => AttachmentType == null ? null : _CmsValueAttachmentTypeAttachmentType = _CmsValueAttachmentTypeAttachmentType ?? DTO.CmsValueAttachmentType_X("exec dbo.spCmsValueAttachmentType_X &EntryID=" + AttachmentType).FirstOrDefault();
        }
        private CmsValueAttachmentType _CmsValueAttachmentTypeAttachmentType;
        #endif

        /// <summary>
        /// Value of SQL Function/Stored Procedure Name that Returns Result-Set.
        /// </summary>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string SysDataSP { set; private get; } = "dbo.sp4_CmsValueAttachment_X";
        #endif


        /// <summary>
        /// Builds the paged search statement for SysDataSP, scoped to the current user and session.
        /// </summary>
        /// <param name="search">Enter column=value OR param=value pairs e.g surname=*Smith*</param>
        /// <param name="pageNo">Page number to return</param>
        /// <param name="pageSize">Number of rows per page</param>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        #endif

        /// <summary>
        /// Builds the statement that retrieves the FIRST row, passing id as Param1.
        /// </summary>
        /// <param name="search">Enter column=value OR param=value pairs e.g surname=*Smith*</param>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(search)
                + ", @Param1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        #endif

        /// <summary>
        /// Builds the statement that retrieves the LAST row, passing id as Param2.
        /// </summary>
        /// <param name="search">Enter column=value OR param=value pairs e.g surname=*Smith*</param>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(search)
                + ", @Param2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        #endif

        /// <summary>
        /// Builds the statement that retrieves the previous row relative to id, passed as Param3.
        /// </summary>
        /// <param name="search">Enter column=value OR param=value pairs e.g surname=*Smith*</param>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(search)
                + ", @Param3=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        #endif

        /// <summary>
        /// Builds the statement that retrieves the next row relative to id, passed as Param4.
        /// </summary>
        /// <param name="search">Enter column=value OR param=value pairs e.g surname=*Smith*</param>
        #if REPEAT // built in CmsValueAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP
                + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ", " + MyCode.Utils.valNull(search)
                + ", @Param4=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }
        #endif

    }
}
