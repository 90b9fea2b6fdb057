using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
    [Table("tbCacCompanyLienAttachment", Schema = "dbo")]
    #endif
    public partial class CacCompanyLienAttachment
    {
        private CacCompanyLien _CacCompanyLien;
        private CacCompanyLienAttachmentType _CacCompanyLienAttachmentType;

        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public CacCompanyLienAttachment() { }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public string _ModelName { get { return "L_CacCompanyLienAttachment"; } }
        public string _TableName { get { return "tbCacCompanyLienAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM vCacCompanyLienAttachment"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("\"", "\\\"")
                .Replace("(null)", "null")
                .Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("\"", "\\\"")
                .Replace("(null)", "null")
                .Replace("FilenameHTML", "Filename")
                .Replace("File_str", "File")
                .Replace("?", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                          "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "") + "" +
                          (CacCompanyLienFK >= 1 ? withParents ? "&CacCompanyLienFK=" + CacCompanyLienCacCompanyLienFK.ToStringUrlParameters(withParents) + "" : "&CacCompanyLienFK=" + CacCompanyLienFK.ToString() + "" : "") + "" +
                          "&Filename=" + (string.IsNullOrEmpty(Filename) ? "" : Filename + "") + "" +
                          "&FileSize=" + (!FileSize.HasValue ? "" : FileSize.ToString() + "") + "" +
                          "&MimeType=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType + "") + "" +
                          "&Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "") + "" +
                          (!AttachmentType.HasValue ? "" : withParents ? "&AttachmentType=" + CacCompanyLienAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType.ToString() + "") + "" +
                          "" +
                          "" +
                          //Audit
                          "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "") + "" +
                          "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "") + "" +
                          "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "") + "" +
                          "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "") + "" +
                          "&IsDeleted=" + IsDeleted +
                          "&SysRowVersion=" + SysRowVersion + "" +
                          "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "") + "" +
                          "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("?", "")
                .Replace("?", "");
        }

        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        [ForeignKey("CacCompanyLienFK"), InverseProperty("CacCompanyLienAttachmentCacCompanyLienFKs")]
        public virtual CacCompanyLien CacCompanyLienCacCompanyLienFK
        {
            get
            {
                if (CacCompanyLienFK < 1) { return null; }
                return _CacCompanyLien = _CacCompanyLien ?? DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE EntryID=" + CacCompanyLienFK).FirstOrDefault();
            }
        }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        [ForeignKey("AttachmentType"), InverseProperty("CacCompanyLienAttachmentAttachmentTypes")]
        public virtual CacCompanyLienAttachmentType CacCompanyLienAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) { return null; }
                return _CacCompanyLienAttachmentType = _CacCompanyLienAttachmentType ?? DTO.CacCompanyLienAttachmentType_X("SELECT * FROM tbCacCompanyLienAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault();
            }
        }
        #endif

        /// <summary>
        /// Stored procedure name used by the query builders of this model.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        private static string _SysDataSP = "Pro_tbCacCompanyLienAttachment";
        #endif

        /// <summary>
        /// Stored procedure call text for all rows with pagination
        /// </summary>
        /// <param name="search">LIKE Search</param>
        /// <param name="pageNo">Page number</param>
        /// <param name="pageSize">Page size</param>
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                    + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                    + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                    + "";
        }
        #endif

        /// <summary>
        /// Stored procedure call text for the first row
        /// </summary>
        /// <param name="id">EntryID</param>
        /// <param name="search">LIKE Search</param>
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                    + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        /// <summary>
        /// Stored procedure call text for the last row
        /// </summary>
        /// <param name="id">EntryID</param>
        /// <param name="search">LIKE Search</param>
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                    + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        /// <summary>
        /// Stored procedure call text for the previous row
        /// </summary>
        /// <param name="id">EntryID</param>
        /// <param name="search">LIKE Search</param>
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                    + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        /// <summary>
        /// Stored procedure call text for the next row
        /// </summary>
        /// <param name="id">EntryID</param>
        /// <param name="search">LIKE Search</param>
        #if REPEAT // built in CacCompanyLienAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                    + "@DBLogin = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                    + ",@DBPassword = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + ",@Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ""
                    + ",@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
    }

}
