using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbCacCompanyLienAttachment", Schema = "dbo")]
    public partial class CacCompanyLienAttachment
    {
        public CacCompanyLienAttachment()
        {

        }

        // PROPERTIES OF THE ENTITY
        #region PROPERTIES

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get => _EntryID;
            set => _EntryID = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CacCompanyLienFK;

        [ForeignKey("CacCompanyLienCacCompanyLienFK")]
        [Display(Name = "Cac Company Lien")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int CacCompanyLienFK
        {
            get => _CacCompanyLienFK;
            set => _CacCompanyLienFK = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;

        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename
        {
            get => _Filename;
            set => _Filename = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;

        [Display(Name = "File Size")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize
        {
            get => _FileSize;
            set => _FileSize = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType
        {
            get => _MimeType;
            set => _MimeType = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes
        {
            get => _Notes;
            set => _Notes = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;

        [Display(Name = "Attachment Type")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType
        {
            get => _AttachmentType;
            set => _AttachmentType = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [Display(Name = "Created By")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get => _CreatedBy;
            set => _CreatedBy = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get => _CreatedOn;
            set => _CreatedOn = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [Display(Name = "Updated By")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get => _UpdatedBy;
            set => _UpdatedBy = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get => _UpdatedOn;
            set => _UpdatedOn = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get => _IsDeleted;
            set => _IsDeleted = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get => _SysRowVersion;
            set => _SysRowVersion = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get => _SysRef;
            set => _SysRef = value;
        }

        #endregion PROPERTIES

        // EXTRA DATA TO BE PASSED TO VIEW
        #region EXTRA DATA

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Base64Data;

        public string Base64Data
        {
            get => _Base64Data;
            set => _Base64Data = value;
        }

        #endregion EXTRA DATA

        // UTILITY METHODS
        #region UTILITY METHODS

        public string _ModelName
        {
            get
            {
                return "CacCompanyLienAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCacCompanyLienAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[VCacCompanyLienAttachment] WHERE 1=1";
            }
        }

        #if REPEAT // built in CacCompanyLienAttachment.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "<br/>").Replace("?", "").Replace("=", "");
        }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "").Replace("?", "").Replace("=", ":").Replace("<", "{").Replace(">", "}");
        }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID >= 1 ? "&" + "EntryID" + "|" + EntryID.ToString() + "" : "")
                 + (CacCompanyLienFK < 1 ? "" : withParents ? "&" + "CacCompanyLienCacCompanyLienFK" + "|" + "<" + CacCompanyLienCacCompanyLienFK.ToStringUrlParameters(withParents) + ">" : "|" + CacCompanyLienFK.ToString() + "")
                 + (string.IsNullOrEmpty(Filename) ? "" : "&" + "Filename" + "|" + Filename + "")
                 + (!FileSize.HasValue ? "" : "&" + "FileSize" + "|" + FileSize.ToString() + "")
                 + (string.IsNullOrEmpty(MimeType) ? "" : "&" + "MimeType" + "|" + MimeType + "")
                 + (string.IsNullOrEmpty(Notes) ? "" : "&" + "Notes" + "|" + Notes + "")
                 + (!AttachmentType.HasValue ? "" : withParents ? "&" + "CacCompanyLienAttachmentTypeAttachmentType" + "|" + "<" + CacCompanyLienAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ">" : "|" + AttachmentType.ToString() + "")
                 + (!CreatedBy.HasValue ? "" : "&" + "CreatedBy" + "|" + CreatedBy.ToString() + "")
                 + (!CreatedOn.HasValue ? "" : "&" + "CreatedOn" + "|" + CreatedOn.ToString() + "")
                 + (!UpdatedBy.HasValue ? "" : "&" + "UpdatedBy" + "|" + UpdatedBy.ToString() + "")
                 + (!UpdatedOn.HasValue ? "" : "&" + "UpdatedOn" + "|" + UpdatedOn.ToString() + "")
                 + ("&" + "IsDeleted" + "|" + IsDeleted.ToString())
                 + ("&" + "SysRowVersion" + "|" + SysRowVersion.ToString())
                 + (string.IsNullOrEmpty(SysRef) ? "" : "&" + "SysRef" + "|" + SysRef + "")
                 + "";
        }
        #endif

        #if REPEAT // built in CacCompanyLienAttachment.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "");
        }
        #endif

        #endregion UTILITY METHODS

        // NAVIGATION PROPERTIES
        #region NAVIGATION PROPERTIES

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CacCompanyLien _CacCompanyLienCacCompanyLienFK;

        [InverseProperty("CacCompanyLienAttachmentCacCompanyLienFKs")]
        [ForeignKey("CacCompanyLienFK")]
        public virtual CacCompanyLien CacCompanyLienCacCompanyLienFK
        {
            get
            {
                if (CacCompanyLienFK < 1) return null;
                if (_CacCompanyLienCacCompanyLienFK == null)
                {
                    _CacCompanyLienCacCompanyLienFK = DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE EntryID = " + CacCompanyLienFK.ToString()).FirstOrDefault();
                }
                return _CacCompanyLienCacCompanyLienFK;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CacCompanyLienAttachmentType _CacCompanyLienAttachmentTypeAttachmentType;

        [InverseProperty("CacCompanyLienAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual CacCompanyLienAttachmentType CacCompanyLienAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                if (_CacCompanyLienAttachmentTypeAttachmentType == null)
                {
                    _CacCompanyLienAttachmentTypeAttachmentType = DTO.CacCompanyLienAttachmentType_X("SELECT * FROM tbCacCompanyLienAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                }
                return _CacCompanyLienAttachmentTypeAttachmentType;
            }
        }

        #endregion NAVIGATION PROPERTIES

        // SYSDATASP SETTINGS
        #region SYSDATASP SETTINGS

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _SysDataSP = "TRDataSP";

        #if REPEAT // built in CacCompanyLienAttachment.cs
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @CrudAction = 'all'"
                + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @CrudAction = 'all'"
                + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + Utils.valNull(search)
                + ", @DataID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @CrudAction = 'all'"
                + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + Utils.valNull(search)
                + ", @DataIDDesc = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @CrudAction = 'all'"
                + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + Utils.valNull(search)
                + ", @DataIDLess = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @CrudAction = 'all'"
                + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search = " + Utils.valNull(search)
                + ", @DataIDMore = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion SYSDATASP SETTINGS
    }
}
