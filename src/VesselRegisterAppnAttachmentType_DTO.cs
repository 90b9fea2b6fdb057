using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbVesselRegisterAppnAttachmentType", Schema = "dbo")]
    public class VesselRegisterAppnAttachmentType 
    {
        public VesselRegisterAppnAttachmentType(){

        }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _EntryID;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _VesselRegisterAppnAttachmentTypeName;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _IsRequired;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CreatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _UpdatedBy;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _IsDeleted;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long _SysRowVersion;

/// <summary>
/// Gets - Model Name
/// (For Datatable databinding)
/// </summary>
public string _ModelName { get { return "VesselRegisterAppnAttachmentType";}}

/// <summary>
/// Gets - SQL Table Name
/// (For Datatable databinding)
/// </summary>
public string _TableName { get { return "tbVesselRegisterAppnAttachmentType" ;}}

/// <summary>
/// Gets - SQL select string
/// (For Datatable databinding)
/// </summary>
public string _SelectSQL { get { return @"SELECT [tbVesselRegisterAppnAttachmentType].* FROM [dbo].[tbVesselRegisterAppnAttachmentType] [tbVesselRegisterAppnAttachmentType]" ;}}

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
    /// Attachment Type
    /// </summary>
    [Required(ErrorMessage = "Name is requiured")]
    [StringLength(255, ErrorMessage = "VesselRegisterAppnAttachmentTypeName - Maximum length (255) has been exceeded.")]
    public string VesselRegisterAppnAttachmentTypeName
    {
        get {return _VesselRegisterAppnAttachmentTypeName;}
        set {_VesselRegisterAppnAttachmentTypeName = value;}
    }

    /// <summary>
    /// Is Attachment Required 
    /// </summary>
    public bool IsRequired
    {
        get {return _IsRequired;}
        set {_IsRequired = value;}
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

    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
        + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
        + (string.IsNullOrEmpty(this.VesselRegisterAppnAttachmentTypeName)? "" +"&" : "VesselRegisterAppnAttachmentTypeName=" + this.VesselRegisterAppnAttachmentTypeName + "&")
        + "IsRequired=" + this.IsRequired.ToString() + "&"
        + (this.CreatedBy == null? "": "CreatedBy=" + this.CreatedBy.ToString() + "&")
        + (this.CreatedOn == null? "": "CreatedOn=" + this.CreatedOn.ToString() + "&")
        + (this.UpdatedBy == null? "": "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
        + (this.UpdatedOn == null? "": "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
        + "IsDeleted=" + this.IsDeleted.ToString() + "&"
        + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
        + "";
    }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
            .Replace("?", String.Empty) // The principle of this method is to make a stright up url parameters void of any prefixes to be used for, for example: if the object was joined to another as a child element
        .Replace("&", "") // i.e.  the urlparamters were added to another urlparameters so the overlapping characters must be removed, ? and &
            ;
        }

        // NAV PROPERTIES
        
        public virtual async Task<ICollection<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachmentAttachmentTypes(string sqlFilter = "") {
            return await DataHelper.ObjectListAsync<VesselRegisterAppnAttachment>(null, "AttachmentType", this.EntryID, sqlFilter); }

        // STATIC METHODS


         private static string _SysDataSP = "sp_tbVesselRegisterAppnAttachmentType" ;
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
            return "EXEC " + VesselRegisterAppnAttachmentType.SysDataSP + " "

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
            return "EXEC " + VesselRegisterAppnAttachmentType.SysDataSP + " "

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
            return "EXEC " + VesselRegisterAppnAttachmentType.SysDataSP + " "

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
            return "EXEC " + VesselRegisterAppnAttachmentType.SysDataSP + " "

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
            return "EXEC " + VesselRegisterAppnAttachmentType.SysDataSP + " "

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
    public class VesselRegisterAppnAttachmentType_Search 
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _entryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _vesselRegisterAppnAttachmentTypeName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool? _isRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _entryID_2;

    public int? EntryID_1
    {
        get {return _entryID_1;}
        set {_entryID_1 = value;}
    }

    public int? EntryID_2
    {
        get {return _entryID_2;}
        set {_entryID_2 = value;}
    }

    public string VesselRegisterAppnAttachmentTypeName_1
    {
        get {return _vesselRegisterAppnAttachmentTypeName_1;}
        set {_vesselRegisterAppnAttachmentTypeName_1 = value;}
    }

    public bool? IsRequired_1
    {
        get {return _isRequired_1;}
        set {_isRequired_1 = value;}
    }

        private string _SysDataSP = "sp_tbVesselRegisterAppnAttachmentType" ;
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
            // para: VesselRegisterAppnAttachmentTypeName_1
            + (this.VesselRegisterAppnAttachmentTypeName_1 == null ? "" : ",@VesselRegisterAppnAttachmentTypeName_1=" + Utils.valNull(this.VesselRegisterAppnAttachmentTypeName_1,false))
            // para: IsRequired_1
            + (this.IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(),true))
            + "";
        }
    }

}
