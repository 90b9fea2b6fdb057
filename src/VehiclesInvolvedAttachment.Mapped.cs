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
    [Table("tbVehiclesInvolvedAttachment", Schema = "dbo")]
    public partial class VehiclesInvolvedAttachment
    {
        #region Private Fields =============================
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _VehiclesInvolvedFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Base64Data;
        private VehiclesInvolved _VehiclesInvolvedVehiclesInvolvedFK;
        private VehiclesInvolvedAttachmentType _VehiclesInvolvedAttachmentTypeAttachmentType;
        #endregion Private Fields ============================

        #region Public Properties ============================

        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Key]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [Display(Name = "Vehicles Involved")]
        [Required]
        [ForeignKey("VehiclesInvolvedVehiclesInvolvedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int VehiclesInvolvedFK
        {
            get { return _VehiclesInvolvedFK; }
            set { _VehiclesInvolvedFK = value; }
        }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [Required]
        [MaxLength(250)]
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType
        {
            get { return _MimeType; }
            set { _MimeType = value; }
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? AttachmentType
        {
            get { return _AttachmentType; }
            set { _AttachmentType = value; }
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        public string Base64Data
        {
            get { return _Base64Data; }
            set { _Base64Data = value; }
        }

        public string _ModelName { get { return "VehiclesInvolvedAttachment"; } }
        public string _TableName { get { return "tbVehiclesInvolvedAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM [tbVehiclesInvolvedAttachment]"; } }
        #endregion Public Properties ==========================
        #region CSV ============================
        #region ToString
        #if REPEAT // built in VehiclesInvolvedAttachment.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(@"'null'", "NULL").Replace(@"'DateTime'", "GETDATE()").Replace(@"&crlf", "");
        }
        #endif
        #endregion ToString
        #region ToStringJson
        #if REPEAT // built in VehiclesInvolvedAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"'null'", "NULL").Replace(@"'DateTime'", "GETDATE()").Replace(@"?", @"{").Replace(@"&", @"},{").Replace(@"=", @":");
        }
        #endif
        #endregion ToStringJson
        #region ToStringUrlParameters
        #if REPEAT // built in VehiclesInvolvedAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string strParams = "?";
            strParams += $"{(EntryID < 1 ? "" : @"?EntryID=" + EntryID.ToString() + @"")}{((VehiclesInvolvedFK < 1 ? "" : withParents ? (@"?VehiclesInvolvedVehiclesInvolvedFK=" + VehiclesInvolvedVehiclesInvolvedFK.ToStringUrlParameters(withParents) + @"") : (@"?VehiclesInvolvedFK=" + VehiclesInvolvedFK.ToString() + @"")))}{((Filename == null || string.IsNullOrEmpty(Filename)) ? "" : (@"?Filename=" + Filename + @""))}{(!FileSize.HasValue ? "" : (@"?FileSize=" + FileSize.ToString() + @""))}{(MimeType == null || string.IsNullOrEmpty(MimeType) ? "" : (@"?MimeType=" + MimeType + @""))}{(Notes == null || string.IsNullOrEmpty(Notes) ? "" : (@"?Notes=" + Notes + @""))}{(AttachmentType.HasValue ? (withParents ? (@"?VehiclesInvolvedAttachmentTypeAttachmentType=" + VehiclesInvolvedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"") : (@"?AttachmentType=" + AttachmentType.ToString() + @"")) : "")}{(CreatedBy.HasValue ? (@"?CreatedBy=" + CreatedBy.ToString() + @"") : @"?CreatedBy='null'")}{(CreatedOn.HasValue ? (@"?CreatedOn=" + CreatedOn.ToString() + @"") : @"?CreatedOn='null'")}{(UpdatedBy.HasValue ? (@"?UpdatedBy=" + UpdatedBy.ToString() + @"") : @"?UpdatedBy='null'")}{(UpdatedOn.HasValue ? (@"?UpdatedOn=" + UpdatedOn.ToString() + @"") : @"?UpdatedOn='null'")}{(@"?IsDeleted=" + IsDeleted.ToString())}{(@"?SysRowVersion=" + SysRowVersion.ToString() + @"")}{(SysRef == null || string.IsNullOrEmpty(SysRef) ? "&SysRef='null'" : (@"?SysRef=" + SysRef + @""))}{('&' + "crlf")}";
            return strParams;
        }
        #endif
        #endregion ToStringUrlParameters
        #region ToStringUrl
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"?", "").Replace('&' + "crlf", "").Replace(@"&", "");
        }
        #endregion ToStringUrl
        #endregion CSV ==========================

        #region FK ============================

        #region VehiclesInvolvedVehiclesInvolvedFK
        [ForeignKey("VehiclesInvolvedFK")]
        [InverseProperty("VehiclesInvolvedAttachmentVehiclesInvolvedFKs")]
        public virtual VehiclesInvolved VehiclesInvolvedVehiclesInvolvedFK
        {
            get
            {
                if (VehiclesInvolvedFK < 1)
                    return null;
                if (_VehiclesInvolvedVehiclesInvolvedFK == null)
                    _VehiclesInvolvedVehiclesInvolvedFK = DTO.VehiclesInvolved_X(@"SELECT * FROM tbVehiclesInvolved WHERE EntryID=" + VehiclesInvolvedFK.ToString()).FirstOrDefault();
                return _VehiclesInvolvedVehiclesInvolvedFK;
            }
        }
        #endregion VehiclesInvolvedVehiclesInvolvedFK

        #region VehiclesInvolvedAttachmentTypeAttachmentType
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehiclesInvolvedAttachmentAttachmentTypes")]
        public virtual VehiclesInvolvedAttachmentType VehiclesInvolvedAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue)
                    return null;
                if (_VehiclesInvolvedAttachmentTypeAttachmentType == null)
                    _VehiclesInvolvedAttachmentTypeAttachmentType = DTO.VehiclesInvolvedAttachmentType_X(@"SELECT * FROM tbVehiclesInvolvedAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                return _VehiclesInvolvedAttachmentTypeAttachmentType;
            }
        }
        #endregion VehiclesInvolvedAttachmentTypeAttachmentType
        #endregion FK =========================

        #region SysData
        private static string _SysDataSP = "spModelData";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #if REPEAT // built in VehiclesInvolvedAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @req='VehiclesInvolvedAttachment_X', @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @req='VehiclesInvolvedAttachment_X', @search=" + MyCode.Utils.valNull(search) + ", @recordID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @req='VehiclesInvolvedAttachment_X', @search=" + MyCode.Utils.valNull(search) + ", @recordID=-" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @req='VehiclesInvolvedAttachment_X', @search=" + MyCode.Utils.valNull(search) + ", @rowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @req='VehiclesInvolvedAttachment_X', @search=" + MyCode.Utils.valNull(search) + ", @rowID=-" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion SysData
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehiclesInvolvedAttachment_Search
    {
        #region Public Properties =======================
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = "VehiclesInvolvedFK")]
        public Nullable<Int32> VehiclesInvolvedFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Nullable<Int32> FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Nullable<Int32> AttachmentType_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public Nullable<Int32> EntryID_2 { get; set; }
        [Display(Name = "VehiclesInvolvedFK")]
        [GenericCompare(CompareToPropertyName = nameof(VehiclesInvolvedFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Nullable<Int32> VehiclesInvolvedFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public String Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(FileSize_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> FileSize_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public String MimeType_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public String Notes_2 { get; set; }
        [GenericCompare(CompareToPropertyName = nameof(AttachmentType_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Nullable<Int32> AttachmentType_2 { get; set; }
        #endregion Public Properties ====================

        #region SysData
        private string _SysDataSP = "spModelData";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        #if REPEAT // built in VehiclesInvolvedAttachment_Search.cs
        public string Search()
        {
            var sql = $"{ @"EXEC [" + SysDataSP + @"] @UserID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) }{(EntryID_1 == null ? "" : ", @EntryID_1='" + Utils.valNull(EntryID_1.ToString(), true))}{(EntryID_2 == null ? "" : ", @EntryID_2='" + Utils.valNull(EntryID_2.ToString(), true))}{(VehiclesInvolvedFK_1 == null ? "" : ", @VehiclesInvolvedFK_1='" + Utils.valNull(VehiclesInvolvedFK_1.ToString(), true))}{(VehiclesInvolvedFK_2 == null ? "" : ", @VehiclesInvolvedFK_2='" + Utils.valNull(VehiclesInvolvedFK_2.ToString(), true))}{(Filename_1 == null ? "" : ", @Filename_1='" + Utils.valNull(Filename_1))}{(FileSize_1 == null ? "" : ", @FileSize_1='" + Utils.valNull(FileSize_1.ToString(), true))}{(FileSize_2 == null ? "" : ", @FileSize_2='" + Utils.valNull(FileSize_2.ToString(), true))}{(MimeType_1 == null ? "" : ", @MimeType_1='" + Utils.valNull(MimeType_1))}{(Notes_1 == null ? "" : ", @Notes_1='" + Utils.valNull(Notes_1))}{(AttachmentType_1 == null ? "" : ", @AttachmentType_1='" + Utils.valNull(AttachmentType_1.ToString(), true))}{(AttachmentType_2 == null ? "" : ", @AttachmentType_2='" + Utils.valNull(AttachmentType_2.ToString(), true))}";

            return sql;
        }
        #endif
        #endregion SysData
    }
}
