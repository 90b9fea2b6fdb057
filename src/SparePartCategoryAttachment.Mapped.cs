using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSparePartCategoryAttachment", Schema = "dbo")]
    public partial class SparePartCategoryAttachment
    {
        private static string _sysDataSP = ConfigHelper.SpsPrefix;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sparePartCategoryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _fileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _mimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _attachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _base64Data;

        private SparePartCategory _SparePartCategorySparePartCategoryFK;
        private SparePartCategoryAttachmentType _SparePartCategoryAttachmentTypeAttachmentType;

        public SparePartCategoryAttachment()
        {
        }

#pragma warning disable 1591
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { 
            get => _entryID; 
            set => _entryID = value; 
        }

        
        [ForeignKey("SparePartCategorySparePartCategoryFK")]
        [Display(Name = "Spare Part Category")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int SparePartCategoryFK { 
            get => _sparePartCategoryFK; 
            set => _sparePartCategoryFK = value; 
        }

        
        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { 
            get => _filename; 
            set => _filename = value; 
        }

        
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { 
            get => _fileSize; 
            set => _fileSize = value; 
        }

        
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { 
            get => _mimeType; 
            set => _mimeType = value; 
        }

        
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { 
            get => _notes; 
            set => _notes = value; 
        }

        
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { 
            get => _attachmentType; 
            set => _attachmentType = value; 
        }

        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { 
            get => _createdBy; 
            set => _createdBy = value; 
        }

        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { 
            get => _createdOn; 
            set => _createdOn = value; 
        }

        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { 
            get => _updatedBy; 
            set => _updatedBy = value; 
        }

        
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { 
            get => _updatedOn; 
            set => _updatedOn = value; 
        }

        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { 
            get => _isDeleted; 
            set => _isDeleted = value; 
        }

        
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { 
            get => _sysRowVersion; 
            set => _sysRowVersion = value; 
        }

        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { 
            get => _sysRef; 
            set => _sysRef = value; 
        }

        
        public string Base64Data { 
            get => _base64Data; 
            set => _base64Data = value; 
        }

#pragma warning restore 1591


        public string _ModelName
        {
            get
            {
                return "SparePartCategoryAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "dbo.tbSparePartCategoryAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbSparePartCategoryAttachment] c WHERE c.[IsDeleted] = 0";
            }
        }



        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("%26", "");
        }
        #if REPEAT // built in SparePartCategoryAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&").Replace("=", ":").Replace("&", ",").Replace("|", "");
        }
        #endif
        // To parameter list in url
        #if REPEAT // built in SparePartCategoryAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
                       ((SparePartCategoryFK < 1) ? "" : (!withParents) ? "&amp;SparePartCategoryFK=" + SparePartCategoryFK.ToString() + "" : "&amp;SparePartCategoryFK=" + SparePartCategorySparePartCategoryFK.ToStringUrlParameters(withParents) + "&amp;") +
                       (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "") +
                       (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "") +
                       (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") +
                       (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
                       (!AttachmentType.HasValue ? "" : withParents ? "&amp;AttachmentType=" + SparePartCategoryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&amp;" : "&AttachmentType=" + AttachmentType.ToString() + "") +
                       (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                       (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                       (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                       (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                       "&amp;IsDeleted=" + IsDeleted.ToString() +
                       "&amp;SysRowVersion=" + SysRowVersion.ToString() + "" +
                       (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                       "&amp;";
        }
        #endif
        // To parameter list in url
        #if REPEAT // built in SparePartCategoryAttachment.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "&").Replace("%26", "");
        }
        #endif









        [InverseProperty("SparePartCategoryAttachmentSparePartCategoryFKs")]
        [ForeignKey("SparePartCategoryFK")]
        public virtual SparePartCategory SparePartCategorySparePartCategoryFK {
            get {
                return (SparePartCategoryFK < 1) ? null : _SparePartCategorySparePartCategoryFK ?? (_SparePartCategorySparePartCategoryFK = DTO.SparePartCategory_X("SELECT * FROM SparePartCategory WHERE EntryID = " + SparePartCategoryFK).FirstOrDefault());
                }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("SparePartCategoryAttachmentAttachmentTypes")]
        public virtual SparePartCategoryAttachmentType SparePartCategoryAttachmentTypeAttachmentType {
            get {
                return (AttachmentType == null) ? null : _SparePartCategoryAttachmentTypeAttachmentType ?? (_SparePartCategoryAttachmentTypeAttachmentType = DTO.SparePartCategoryAttachmentType_X("SELECT * FROM SparePartCategoryAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
                }
        }




        public static string SysDataSP
        {
            set
            {
                _sysDataSP = value;
            }
            private get
            {
                return _sysDataSP;
            }
        }
        #if REPEAT // built in SparePartCategoryAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
