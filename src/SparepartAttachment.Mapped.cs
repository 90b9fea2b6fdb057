using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbSparepartAttachment", Schema = "dbo")]
    public partial class SparepartAttachment
    {
        #if REPEAT // built in SparepartAttachment.cs
        public SparepartAttachment()
        { }
        #endif

        #region class properties

        #region public SPs to retrieve the data
        public static string SysDataSP { private get; set; } = Consts.SysDataSP;
        #endregion

        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Sparepart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("SparepartSparepartFK")]
        public int SparepartFK { get; set; }

        [Required()]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #endregion

        #region model's properties that won't be saved to database
        public string _ModelName
        {
            get
            {
                return nameof(SparepartAttachment);
            }
        }

        public string _TableName
        {
            get
            {
                return "tbSparepartAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbX.* FROM [dbo].[" + _TableName + "] AS tbX WHERE tbX.EntryID = @EntryID";
            }
        }

        #endregion

        #region sys methods
        public override string ToString()
        {
            return ToStringUrlParameters()
                    .Replace("%26", "&")
                    .Replace("%3D", "=")
                    .Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("%26", "&")
                    .Replace("%3D", "=")
                    .Replace("&", ",")
                    .Replace("=", ":")
                    .Replace("%26", "\",\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                    ("EntryID" + "=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&") +
                    (SparepartFK < 1 ? "" : "SparepartFK" + "=" + (withParents == true ? "{" + "SparepartSparepartFK" + ":" + this.SparepartSparepartFK.ToStringUrlParameters(withParents) + "}" : SparepartFK.ToString() + "&")) +
                    ("Filename" + "=" + (string.IsNullOrEmpty(Filename) ? "" : Filename) + "&") +
                    ("FileSize" + "=" + (!FileSize.HasValue ? "" : FileSize.ToString()) + "&") +
                    ("MimeType" + "=" + (string.IsNullOrEmpty(MimeType) ? "" : MimeType) + "&") +
                    ("Notes" + "=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&") +
                    (!AttachmentType.HasValue ? "" : "AttachmentType" + "=" + (withParents == true ? "{" + "SparepartAttachmentTypeAttachmentType" + ":" + this.SparepartAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : AttachmentType.ToString() + "&")) +
                    ("CreatedBy" + "=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&") +
                    ("CreatedOn" + "=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&") +
                    ("UpdatedBy" + "=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&") +
                    ("UpdatedOn" + "=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&") +
                    ("IsDeleted" + "=" + IsDeleted + "&") +
                    ("SysRowVersion" + "=" + SysRowVersion + "&") +
                    ("SysRef" + "=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")) +
                    ("");

        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("&", "");
        }
        #endregion

        #region class FK reference properties and some other properties
        [ForeignKey("SparepartFK")]
        [InverseProperty("SparepartAttachmentSparepartFKs")]
        public virtual Sparepart SparepartSparepartFK
        {
            get
            {
                if (SparepartFK >= 1)
                    return _SparepartSparepartFK ?? (_SparepartSparepartFK = DTO.Sparepart_X("SELECT * FROM tbSparepart WHERE EntryID = " + SparepartFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        Sparepart _SparepartSparepartFK;

        [ForeignKey("AttachmentType")]
        [InverseProperty("SparepartAttachmentAttachmentTypes")]
        public virtual SparepartAttachmentType SparepartAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue == true)
                    return _SparepartAttachmentTypeAttachmentType ?? (_SparepartAttachmentTypeAttachmentType = DTO.SparepartAttachmentType_X("SELECT * FROM tbSparepartAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
                return null;
            }
        }
        SparepartAttachmentType _SparepartAttachmentTypeAttachmentType;

        #endregion

        #region "static methods: Use them in SELECT to add to an existing sqlDataReader"

        /// <summary>
        /// WARNING: MUST NO ADD SEMICOLON AT THE END
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'ALL ', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    Utils.valNull(search) + ", " +
                    "'" + pageNo.ToString(CultureInfo.InvariantCulture) + "', " +
                    "'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'ROWFIRST', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    Utils.valNull(search) + ", " +
                    "'" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'ROWLAST', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    Utils.valNull(search) + ", " +
                    "'" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'ROWPREVIOUS', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    Utils.valNull(search) + ", " +
                    "'" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'ROWNEXT', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                    Utils.valNull(search) + ", " +
                    "'" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SparepartAttachment_Search
    {

        #region class properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SparepartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SparepartFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SparepartFK")]
        [GenericCompare(CompareToPropertyName = "SparepartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SparepartFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get; set; } = Consts.SysDataSP;
        #endregion

        #region "static methods: Use them in SELECT to add to an existing sqlDataReader"
        public string Search()
        {
            return "EXEC [dbo].[" + SysDataSP + "] 'SEARCH', " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                    "'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    ", " + Utils.valNull(EntryID_1?.ToString(), false) +
                    ", " + Utils.valNull(EntryID_2?.ToString(), false) +
                    ", " + Utils.valNull(SparepartFK_1?.ToString(), false) +
                    ", " + Utils.valNull(SparepartFK_2?.ToString(), false) +
                    ", " + Utils.valNull(Filename_1, false) +
                    ", " + Utils.valNull(FileSize_1?.ToString(), false) +
                    ", " + Utils.valNull(FileSize_2?.ToString(), false) +
                    ", " + Utils.valNull(MimeType_1, false) +
                    ", " + Utils.valNull(Notes_1, false) +
                    ", " + Utils.valNull(AttachmentType_1?.ToString(), false) +
                    ", " + Utils.valNull(AttachmentType_2?.ToString(), false);
        }
        #endregion
    }
}
