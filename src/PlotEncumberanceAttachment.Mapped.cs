namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Model for the table/entity: PlotEncumberanceAttachment
    /// </summary>
    [Table("tbPlotEncumberanceAttachment", Schema = "dbo")]
    public partial class PlotEncumberanceAttachment
    {
        private static string _SysDataSP = "pPlotEncumberanceAttachmentData";
        /// <summary>
        /// Stored Procedure that provides the required data for the Model
        /// </summary>
        public static string SysDataSP
        {
            private get { return PlotEncumberanceAttachment._SysDataSP; }
            set { PlotEncumberanceAttachment._SysDataSP = value; }
        }


        public PlotEncumberanceAttachment()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Unique Identifier for the entity
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        public int EntryID
        {
            get { return this._EntryID; }
            set { _EntryID = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PlotEncumberanceFK;
        /// <summary>
        /// Plot Encumberance foreign key
        /// </summary>
        [Display(Name = "Plot Encumberance")]
        [ForeignKey("PlotEncumberancePlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int PlotEncumberanceFK
        {
            get { return this._PlotEncumberanceFK; }
            set { _PlotEncumberanceFK = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        /// <summary>
        /// Name of the file that is uploaded
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename
        {
            get { return this._Filename; }
            set { _Filename = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        /// <summary>
        /// Size of the file uploaded
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize
        {
            get { return this._FileSize; }
            set { _FileSize = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        /// <summary>
        /// Type of the file uplaoded
        /// </summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType
        {
            get { return this._MimeType; }
            set { _MimeType = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        /// <summary>
        /// Notes of the file uplaoded
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes
        {
            get { return this._Notes; }
            set { _Notes = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
        /// <summary>
        /// Attachment Type foreign key
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType
        {
            get { return this._AttachmentType; }
            set { _AttachmentType = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        /// <summary>
        /// User who created the record
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return this._CreatedBy; }
            set { _CreatedBy = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        /// <summary>
        /// Date/Time of when the record was created
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return this._CreatedOn; }
            set { _CreatedOn = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        /// <summary>
        /// User who updated the record
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return this._UpdatedBy; }
            set { _UpdatedBy = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        /// <summary>
        /// Date/Time of when the record was updated
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return this._UpdatedOn; }
            set { _UpdatedOn = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// Row has been marked for delete
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return this._IsDeleted; }
            set { _IsDeleted = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return this._SysRowVersion; }
            set { _SysRowVersion = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Reference from a 3rd party system or an Id from a mirrored system
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return this._SysRef; }
            set { _SysRef = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Base64Data;
        /// <summary>
        /// Used in MVC to read the PDF
        /// </summary>
        public string Base64Data
        {
            get { return this._Base64Data; }
            set { _Base64Data = value; }
        }


        /// <summary>
        /// Name of the model
        /// </summary>
        public string _ModelName { get { return "PlotEncumberanceAttachment"; } }
        /// <summary>
        /// Name of the table the entity/model is built for
        /// </summary>
        public string _TableName { get { return "tbPlotEncumberanceAttachment"; } }
        /// <summary>
        /// Stored procedure used by MVC to get and update the record
        /// </summary>
        public string _SelectSQL { get { return @"[pPlotEncumberanceAttachmentData]"; } }
        /// <summary>
        /// Parent object ex. { EntryID:1, Name: 'record' }
        /// </summary>
        #if REPEAT // built in PlotEncumberanceAttachment.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("/", "");
        }
        #endif

        /// <summary>
        /// Parent object ex. { EntryID:1, Name: 'record' }
        /// </summary>
        #if REPEAT // built in PlotEncumberanceAttachment.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("=", @""":""").Replace("&", @""",""").Replace("Entry","{Entry");
        }
        #endif

        /// <summary>
        /// Parent object in URL format ex. ?EntryID=1&Name=record
        /// </summary>
        #if REPEAT // built in PlotEncumberanceAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"/?" + (EntryID < 1 ? "" : ("EntryID=" + EntryID.ToString() + @"&"))
            + (PlotEncumberanceFK < 1 ? "" : (withParents ? ("PlotEncumberancePlotEncumberanceFK=" + PlotEncumberancePlotEncumberanceFK.ToStringUrlParameters(withParents) + @"&") : ("PlotEncumberanceFK=" + PlotEncumberanceFK.ToString() + @"&")))
                        + (String.IsNullOrEmpty(Filename) ? "" : ("Filename=" + Filename + @"&"))
                        + (FileSize == null ? "" : ("FileSize=" + FileSize.ToString() + @"&"))
                        + (String.IsNullOrEmpty(MimeType) ? "" : ("MimeType=" + MimeType + @"&"))
                        + (String.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes + @"&"))
                        + (AttachmentType == null ? "" : (withParents ? ("PlotEncumberanceAttachmentTypeAttachmentType=" + PlotEncumberanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&") : ("AttachmentType=" + AttachmentType.ToString() + @"&")))
                        + (CreatedBy == null ? "" : ("CreatedBy=" + CreatedBy.ToString() + @"&"))
                        + (CreatedOn == null ? "" : ("CreatedOn=" + CreatedOn.ToString() + @"&"))
                        + (UpdatedBy == null ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + @"&"))
                        + (UpdatedOn == null ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + @"&"))
                        + @"IsDeleted=" + IsDeleted.ToString() + @"&"
                        + @"SysRowVersion=" + SysRowVersion.ToString() + @"&"
                        + (String.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + @"&"))
                        + "/";
        }
        #endif

        /// <summary>
        /// Parent object in URL format ex. EntryID=1&Name=record
        /// </summary>
        #if REPEAT // built in PlotEncumberanceAttachment.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("/", "").Replace("/", "").Replace("?", "");
        }
        #endif


        #if REPEAT // built in PlotEncumberanceAttachment.cs
        [InverseProperty("PlotEncumberanceAttachmentPlotEncumberanceFKs")]
        [ForeignKey("PlotEncumberanceFK")]
        public virtual PlotEncumberance PlotEncumberancePlotEncumberanceFK
        {
            get { return PlotEncumberanceFK >= 1 ? (this._PlotEncumberancePlotEncumberanceFK ?? (this._PlotEncumberancePlotEncumberanceFK = DTO.PlotEncumberance_X("SELECT * FROM tbPlotEncumberance WHERE EntryID=" + PlotEncumberanceFK).FirstOrDefault())) : null; }
        }
        #endif

        private PlotEncumberance _PlotEncumberancePlotEncumberanceFK;

        #if REPEAT // built in PlotEncumberanceAttachment.cs
        [InverseProperty("PlotEncumberanceAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeAttachmentType
        {
            get { return AttachmentType != null ? (this._PlotEncumberanceAttachmentTypeAttachmentType ?? (this._PlotEncumberanceAttachmentTypeAttachmentType = DTO.PlotEncumberanceAttachmentType_X("SELECT * FROM tbPlotEncumberanceAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault())) : null; }
        }
        #endif

        private PlotEncumberanceAttachmentType _PlotEncumberanceAttachmentTypeAttachmentType;

        /// <summary>
        /// Calls up the list of records from the database
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Gets the first record in the list
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0,0," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Gets the last record in the list
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0,0," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Gets the previous record in the list
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0,0," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Gets the next record in the list
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0,0," + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Search Model for the table/entity: PlotEncumberanceAttachment
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotEncumberanceAttachment_Search
    {
        private string _SysDataSP = "pPlotEncumberanceAttachmentData";
        /// <summary>
        /// Stored Procedure that provides the required data for the Model
        /// </summary>
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { _SysDataSP = value; }
        }

        public PlotEncumberanceAttachment_Search()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID;
        /// <summary>
        /// Unique Identifier for the entity
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID; }
            set { _EntryID = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlotEncumberanceFK;
        /// <summary>
        /// Plot Encumberance foreign key
        /// </summary>
        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotEncumberanceFK_1
        {
            get { return this._PlotEncumberanceFK; }
            set { _PlotEncumberanceFK = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        /// <summary>
        /// Name of the file that is uploaded
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1
        {
            get { return this._Filename; }
            set { _Filename = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        /// <summary>
        /// Size of the file uploaded
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1
        {
            get { return this._FileSize; }
            set { _FileSize = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        /// <summary>
        /// Type of the file uplaoded
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1
        {
            get { return this._MimeType; }
            set { _MimeType = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        /// <summary>
        /// Notes of the file uplaoded
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1
        {
            get { return this._Notes; }
            set { _Notes = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
        /// <summary>
        /// Attachment Type foreign key
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1
        {
            get { return this._AttachmentType; }
            set { _AttachmentType = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID2;
        /// <summary>
        /// Unique Identifier for the entity
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._EntryID2; }
            set { _EntryID2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlotEncumberanceFK2;
        /// <summary>
        /// Plot Encumberance foreign key
        /// </summary>
        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotEncumberanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PlotEncumberanceFK_2
        {
            get { return this._PlotEncumberanceFK2; }
            set { _PlotEncumberanceFK2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename2;
        /// <summary>
        /// Name of the file that is uploaded
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2
        {
            get { return this._Filename2; }
            set { _Filename2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize2;
        /// <summary>
        /// Size of the file uploaded
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2
        {
            get { return this._FileSize2; }
            set { _FileSize2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType2;
        /// <summary>
        /// Type of the file uplaoded
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2
        {
            get { return this._MimeType2; }
            set { _MimeType2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes2;
        /// <summary>
        /// Notes of the file uplaoded
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2
        {
            get { return this._Notes2; }
            set { _Notes2 = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType2;
        /// <summary>
        /// Attachment Type foreign key
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2
        {
            get { return this._AttachmentType2; }
            set { _AttachmentType2 = value; }
        }


        /// <summary>
        /// Calls up the list of records from the database
        /// </summary>
        public string Search()
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
        + ", " + Utils.valNull(EntryID_1?.ToString(), true)
        + ", " + Utils.valNull(EntryID_2?.ToString(), true)
        + ", " + Utils.valNull(PlotEncumberanceFK_1?.ToString(), true)
        + ", " + Utils.valNull(PlotEncumberanceFK_2?.ToString(), true)
        + ", " + Utils.valNull(Filename_1, false)
        + ", " + Utils.valNull(FileSize_1?.ToString(), true)
        + ", " + Utils.valNull(FileSize_2?.ToString(), true)
        + ", " + Utils.valNull(MimeType_1, false)
        + ", " + Utils.valNull(Notes_1, false)
        + ", " + Utils.valNull(AttachmentType_1?.ToString(), true)
        + ", " + Utils.valNull(AttachmentType_2?.ToString(), true);
        }
    }
}
