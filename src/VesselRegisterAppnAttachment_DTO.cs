using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


using System;
using System.Reflection.Emit;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselRegisterAppnAttachment", Schema = "dbo")]
    public partial class VesselRegisterAppnAttachment 
    {
        #if REPEAT // built in VesselRegisterAppnAttachment.Auto.cs
        public VesselRegisterAppnAttachment(){

        }
        #endif

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _VesselRegisterAppnFK;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _Filename;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _FileSize;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _MimeType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _Notes;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _AttachmentType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CreatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _UpdatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _IsDeleted;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long _SysRowVersion;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _SysRef;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _SysNotes;
    private VesselRegisterAppn _VesselRegisterAppnVesselRegisterAppnFK;
    private VesselRegisterAppnAttachmentType _VesselRegisterAppnAttachmentTypeAttachmentType;

/// <summary>
/// Gets - Model Name
/// (For Datatable databinding)
/// </summary>
#if REPEAT // built in VesselRegisterAppnAttachment.Auto.cs
public string _ModelName { get { return "VesselRegisterAppnAttachment";}}
#endif

/// <summary>
/// Gets - SQL Table Name
/// (For Datatable databinding)
/// </summary>
#if REPEAT // built in VesselRegisterAppnAttachment.Auto.cs
public string _TableName { get { return "tbVesselRegisterAppnAttachment" ;}}
#endif

/// <summary>
/// Gets - SQL select string
/// (For Datatable databinding)
/// </summary>
#if REPEAT // built in VesselRegisterAppnAttachment.Auto.cs
public string _SelectSQL { get { return @"SELECT [tbVesselRegisterAppnAttachment].* FROM [dbo].[tbVesselRegisterAppnAttachment] [tbVesselRegisterAppnAttachment]" ;}}
#endif

    /// <summary>
    /// [KEY] [Identity] - PK
    /// </summary>
    [Required(ErrorMessage = "Record identified for updating/deleting not found")]
    public int EntryID
    {
        get {return _EntryID;}
        set {_EntryID = value;}
    }

    /// <summary>
    /// VesselRegisterAppn FK
    /// </summary>
    [Required(ErrorMessage = "Attachment record is missing")]
    [IntegerValidator(MinValue=1, ExcludeRange=false)]
    public int VesselRegisterAppnFK
    {
        get {return _VesselRegisterAppnFK;}
        set {_VesselRegisterAppnFK = value;}
    }

    /// <summary>
    /// Attachment Filename
    /// </summary>
    [StringLength(255, ErrorMessage = "Filename - Maximum length (255) has been exceeded.")]
    public string Filename
    {
        get {return _Filename;}
        set {_Filename = value;}
    }

    /// <summary>
    /// File Size
    /// </summary>
    [IntegerValidator(MinValue=0, ExcludeRange=false)]
    public int? FileSize
    {
        get {return _FileSize;}
        set {_FileSize = value;}
    }

    /// <summary>
    /// MimeType
    /// </summary>
    [StringLength(255, ErrorMessage = "MimeType - Maximum length (255) has been exceeded.")]
    public string MimeType
    {
        get {return _MimeType;}
        set {_MimeType = value;}
    }

    /// <summary>
    /// Notes
    /// </summary>
    [StringLength(255, ErrorMessage = "Notes - Maximum length (255) has been exceeded.")]
    public string Notes
    {
        get {return _Notes;}
        set {_Notes = value;}
    }

    /// <summary>
    /// File Type
    /// </summary>
    [IntegerValidator(MinValue=1, ExcludeRange=false)]
    public int? AttachmentType
    {
        get {return _AttachmentType;}
        set {_AttachmentType = value;}
    }

    /// <summary>
    /// Created By - FK to Employee
    /// </summary>
    public int? CreatedBy
    {
        get {return _CreatedBy;}
        set {_CreatedBy = value;}
    }

    /// <summary>
    /// Created - Date and Time
    /// </summary>
    public DateTime? CreatedOn
    {
        get {return _CreatedOn;}
        set {_CreatedOn = value;}
    }

    // Names of the users who created and last updated the row (set before a save; not columns).
    public string CreatedByName { get; set; }
    public string UpdatedByName { get; set; }
    /// <summary>
    /// Updated By - FK to Employee
    /// </summary>
    public int? UpdatedBy
    {
        get {return _UpdatedBy;}
        set {_UpdatedBy = value;}
    }

    /// <summary>
    /// Updated - Date and Time
    /// </summary>
    public DateTime? UpdatedOn
    {
        get {return _UpdatedOn;}
        set {_UpdatedOn = value;}
    }

    /// <summary>
    /// Is Deleted
    /// </summary>
    public bool IsDeleted
    {
        get {return _IsDeleted;}
        set {_IsDeleted = value;}
    }

    /// <summary>
    /// Timestamp
    /// </summary>
    public long SysRowVersion
    {
        get {return _SysRowVersion;}
        set {_SysRowVersion = value;}
    }

    /// <summary>
    /// Soft Identifier
    /// </summary>
    public string SysRef
    {
        get {return _SysRef;}
        set {_SysRef = value;}
    }

    /// <summary>
    /// Notes
    /// </summary>
    public string SysNotes
    {
        get {return _SysNotes;}
        set {_SysNotes = value;}
    }

    public override string ToString()
    {
        return this.ToStringUrlParameters().
        Replace("?",String.Empty) // Clear any ? characters which would not be needed in the flattening of the urlparameters
        .Replace("&", "<br/>") // Replace the & to the new line to form a new row in the output
        .Replace("=", ":"); // Mimic the default tostring() but with url parameters replacing the = delimiter with :
    }

    public string ToStringJson(bool withParents = true)
    {
        return this.ToStringUrlParameters(withParents)
        .Replace("?",String.Empty) // Clear any ? characters which would not be needed in the flattening of the urlparameters
        .Replace("&", ",") // Replace the & with a comma to separate the members
        .Replace("=", ":") // Mimic the default tostring() but with url parameters replacing the = delimiter with :
        .Replace("[","{")
        .Replace("{}","[]"); // change array parts to javascript object;
    }

    #if REPEAT // built in VesselRegisterAppnAttachment.Auto.cs
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
        + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
        + (this.VesselRegisterAppnFK < 1? "" :  withParents ? "VesselRegisterAppnFK=" + this.VesselRegisterAppnVesselRegisterAppnFK.ToStringUrlParameters(withParents) + "&" :"VesselRegisterAppnFK=" + this.VesselRegisterAppnFK.ToString() + "&")
        + (string.IsNullOrEmpty(this.Filename)? "" +"&" : "Filename=" + this.Filename + "&")
        + (this.FileSize == null? "" +"&" : "FileSize=" + this.FileSize.ToString() + "&")
        + (string.IsNullOrEmpty(this.MimeType)? "" +"&" : "MimeType=" + this.MimeType + "&")
        + (string.IsNullOrEmpty(this.Notes)? "" +"&" : "Notes=" + this.Notes + "&")
        + (this.AttachmentType == null? "" : withParents ? "AttachmentType=" + this.VesselRegisterAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" :"AttachmentType=" + this.AttachmentType.ToString() + "&")
        + (this.CreatedBy == null? "": "CreatedBy=" + this.CreatedBy.ToString() + "&")
        + (this.CreatedOn == null? "": "CreatedOn=" + this.CreatedOn.ToString() + "&")
        + (this.UpdatedBy == null? "": "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
        + (this.UpdatedOn == null? "": "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
        + "IsDeleted=" + this.IsDeleted.ToString() + "&"
        + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
        + (string.IsNullOrEmpty(this.SysRef)? "" +"&" : "SysRef=" + this.SysRef + "&")
        + "";
    }
    #endif
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
            .Replace("?", String.Empty) // The principle of this method is to make a stright up url parameters void of any prefixes to be used for, for example: if the object was joined to another as a child element
        .Replace("&", "") // i.e.  the urlparamters were added to another urlparameters so the overlapping characters must be removed, ? and &
            ;
        }

        // NAV PROPERTIES
        
        [InverseProperty("VesselRegisterAppnAttachmentVesselRegisterAppnFKs")]
        [ForeignKey("VesselRegisterAppnFK")]
        public virtual VesselRegisterAppn VesselRegisterAppnVesselRegisterAppnFK {
            get{
                if (this.VesselRegisterAppnFK > 0)
                {
                    if (_VesselRegisterAppnVesselRegisterAppnFK == null)
                    {
                        _VesselRegisterAppnVesselRegisterAppnFK = DTO.VesselRegisterAppn_X("SELECT * FROM tbVesselRegisterAppn WHERE EntryID=" + this.VesselRegisterAppnFK.ToString()).FirstOrDefault();
                    }
                    return _VesselRegisterAppnVesselRegisterAppnFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("VesselRegisterAppnAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual VesselRegisterAppnAttachmentType VesselRegisterAppnAttachmentTypeAttachmentType {
            get{
                if (this.AttachmentType != null)
                {
                    if (_VesselRegisterAppnAttachmentTypeAttachmentType == null)
                    {
                        _VesselRegisterAppnAttachmentTypeAttachmentType = DTO.VesselRegisterAppnAttachmentType_X("SELECT * FROM tbVesselRegisterAppnAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _VesselRegisterAppnAttachmentTypeAttachmentType;
                }
                else
                {
                    return null;
                }
            }
        }
        
        // STATIC METHODS


         private static string _SysDataSP = "sp_tbVesselRegisterAppnAttachment" ;
        /// <summary>
        /// SQL SP
        /// </summary>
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

        /// <summary>
        /// SP calling a list of data records in paginate form
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize =25 )
        {
            return "EXEC " + VesselRegisterAppnAttachment.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: search
            +", @search=" + Utils.valNull(search)
            // para: pageNo
            +", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            // para: pageSize
            +", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + VesselRegisterAppnAttachment.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: search
            +", @search=" + Utils.valNull(search)
            // para: 1st id
            +", @id=" +id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + VesselRegisterAppnAttachment.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: search
            +", @search=" + Utils.valNull(search)
            // para: 1st id
            +", @idInverse=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + VesselRegisterAppnAttachment.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: search
            +", @search=" + Utils.valNull(search)
            // para: 1st id
            +", @Previous=" +id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + VesselRegisterAppnAttachment.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: search
            +", @search=" + Utils.valNull(search)
            // para: 1st id
            +", @Next=" +id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselRegisterAppnAttachment_Search 
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _entryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _entryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _vesselRegisterAppnFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _vesselRegisterAppnFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _filename_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _fileSize_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _fileSize_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _mimeType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _attachmentType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _attachmentType_2;

    public int? EntryID_1
    {
        get {return _entryID_1;}
        set {_entryID_1 = value;}
    }

    #if REPEAT // built in VesselRegisterAppnAttachment.Search.Auto.cs
    public int? EntryID_2
    {
        get {return _entryID_2;}
        set {_entryID_2 = value;}
    }
    #endif

    public int? VesselRegisterAppnFK_1
    {
        get {return _vesselRegisterAppnFK_1;}
        set {_vesselRegisterAppnFK_1 = value;}
    }

    #if REPEAT // built in VesselRegisterAppnAttachment.Search.Auto.cs
    public int? VesselRegisterAppnFK_2
    {
        get {return _vesselRegisterAppnFK_2;}
        set {_vesselRegisterAppnFK_2 = value;}
    }
    #endif

    public string Filename_1
    {
        get {return _filename_1;}
        set {_filename_1 = value;}
    }

    public int? FileSize_1
    {
        get {return _fileSize_1;}
        set {_fileSize_1 = value;}
    }

    #if REPEAT // built in VesselRegisterAppnAttachment.Search.Auto.cs
    public int? FileSize_2
    {
        get {return _fileSize_2;}
        set {_fileSize_2 = value;}
    }
    #endif

    public string MimeType_1
    {
        get {return _mimeType_1;}
        set {_mimeType_1 = value;}
    }

    public string Notes_1
    {
        get {return _notes_1;}
        set {_notes_1 = value;}
    }

    public int? AttachmentType_1
    {
        get {return _attachmentType_1;}
        set {_attachmentType_1 = value;}
    }

    #if REPEAT // built in VesselRegisterAppnAttachment.Search.Auto.cs
    public int? AttachmentType_2
    {
        get {return _attachmentType_2;}
        set {_attachmentType_2 = value;}
    }
    #endif

        private string _SysDataSP = "sp_tbVesselRegisterAppnAttachment" ;
        /// <summary>
        /// SQL SP
        /// </summary>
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

        /// <summary>
        /// This is the entity lvl search method that will build the string used in the paginate SP
        /// </summary>
        public string Search()
        {
            return "EXEC " + this.SysDataSP + " "

            // para: UserRequestId
            +"@UserRequestId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            // para: sessionId
            +", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            // para: EntryID_1
            + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(),true))
            // para: EntryID_2
            + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(),true))
            // para: VesselRegisterAppnFK_1
            + (this.VesselRegisterAppnFK_1 == null ? "" : ",@VesselRegisterAppnFK_1=" + Utils.valNull(this.VesselRegisterAppnFK_1.ToString(),true))
            // para: VesselRegisterAppnFK_2
            + (this.VesselRegisterAppnFK_2 == null ? "" : ",@VesselRegisterAppnFK_2=" + Utils.valNull(this.VesselRegisterAppnFK_2.ToString(),true))
            // para: Filename_1
            + (this.Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(this.Filename_1,false))
            // para: FileSize_1
            + (this.FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(),true))
            // para: FileSize_2
            + (this.FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(),true))
            // para: MimeType_1
            + (this.MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(this.MimeType_1,false))
            // para: Notes_1
            + (this.Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1,false))
            // para: AttachmentType_1
            + (this.AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(),true))
            // para: AttachmentType_2
            + (this.AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(),true))
            + "";
        }
    }

}
