using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // Table: tbEmployeeVerificationAttachment
    #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
    [Table("tbEmployeeVerificationAttachment", Schema = "dbo")]
    #endif
    public partial class EmployeeVerificationAttachment
    {
        // Primary Key: EntryID, db type: int, Required
        private int _EntryID;

        // db type: int, Required
        private int _EmployeeVerificationFK;

        // db type: string nvarchar max, Required
        private string _Filename;

        // db type: int?, Null
        private int? _FileSize;

        // db type: string nvarchar max, Null
        private string _MimeType;

        // db type: string nvarchar max, Null
        private string _Notes;

        // db type: int?, Null
        private int? _AttachmentType;

        // db type: int?, Null
        private int? _CreatedBy;

        // db type: DateTime?, Null
        private DateTime? _CreatedOn;

        // db type: int?, Null
        private int? _UpdatedBy;

        // db type: DateTime?, Null
        private DateTime? _UpdatedOn;

        // db type: bool, Required
        private bool _IsDeleted;

        private long _SysRowVersion;

        // db type: string nvarchar max, Null
        private string _SysRef;

        // Parent: EmployeeVerification.EntryID (fkEmployeeVerificationAttachment_EmployeeVerification)
        private EmployeeVerification __EmployeeVerificationFK;

        // Parent: EmployeeVerificationAttachmentType.EntryID (fkEmployeeVerificationAttachment_EmployeeVerificationAttachmentType)
        private EmployeeVerificationAttachmentType __AttachmentType;

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public EmployeeVerificationAttachment()
        {
        }
        #endif

        private static string _SysDataSP = "SysData_GetPage";
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string _ModelName { get { return "EmployeeVerificationAttachment"; } }
        public string _TableName { get { return "tbEmployeeVerificationAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbEmployeeVerificationAttachment WITH (NOLOCK) "; } }
        #endif

        // Default toString() specially for Json Create/Edit items
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public override string ToString() {
            return (this.ToStringUrlParameters(false))
                .Replace("| ", "").Replace("|", "")
                .Replace("\r\n", "");
        }
        #endif
        public string ToStringJson(bool withParents = true)
        {
            return (this.ToStringUrlParameters(withParents))
                .Replace("| ", "").Replace("|", "")
                .Replace(@"\", @"\\")   // backslashes
                .Replace("\"", "\\\"") // quotes
                .Replace("\r", "")
                .Replace("\n", "<br />")   // EOL
            ;
        }
        // Get ToString() with parent traversal
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                "|" + (this._EntryID < 1 ? "" : "|" + _EntryID.ToString() + "\r\n")
            + (this._EmployeeVerificationFK < 1 ? "" : (withParents ? "||" + EmployeeVerificationEmployeeVerificationFK.ToStringUrlParameters(withParents) + "|" :  "||" + this._EmployeeVerificationFK.ToString() + "\r\n"))
            + "|" + (string.IsNullOrEmpty(this._Filename) ? "" : "|" + this._Filename + "\r\n")
            + "|" + (!this._FileSize.HasValue ? "" : "|" + this._FileSize.ToString() + "\r\n")
            + "|" + (string.IsNullOrEmpty(this._MimeType) ? "" : "|" + this._MimeType + "\r\n")
            + "|" + (string.IsNullOrEmpty(this._Notes) ? "" : "|" + this._Notes + "\r\n")
            + (!this._AttachmentType.HasValue ? "" : (withParents ? "||" + EmployeeVerificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "|" :  "||" + this._AttachmentType.ToString() + "\r\n"))
            + "|" + (!this._CreatedBy.HasValue ? "" : "|" + _CreatedBy.ToString() + "\r\n")
            + "|" + (!this._CreatedOn.HasValue ? "" : "|" + _CreatedOn.ToString() + "\r\n")
            + "|" + (!this._UpdatedBy.HasValue ? "" : "|" + _UpdatedBy.ToString() + "\r\n")
            + "|" + (!this._UpdatedOn.HasValue ? "" : "|" + _UpdatedOn.ToString() + "\r\n")
            + "|" + this._IsDeleted.ToString()
            + "|" + _SysRowVersion.ToString() + "\r\n"
            + "|" + (string.IsNullOrEmpty(this._SysRef) ? "" : "|" + _SysRef + "\r\n")
            + "|"
            ;
        }
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return (this.ToStringUrlParameters(false))
                .Replace("| ", "").Replace("|", "")
                .Replace("\r\n", "");
        }
        #endif
        // FK to Parent EmployeeVerification
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        [InverseProperty("EmployeeVerificationAttachmentEmployeeVerificationFKs")]
        [ForeignKey("EmployeeVerificationFK")]
        public virtual EmployeeVerification EmployeeVerificationEmployeeVerificationFK {
        get {
            if (this._EmployeeVerificationFK < 1) return null;
            if (__EmployeeVerificationFK == null)
                __EmployeeVerificationFK = DTO.EmployeeVerification_X("SELECT * FROM tbEmployeeVerification WHERE EntryID=" + this._EmployeeVerificationFK.ToString()).FirstOrDefault();
            return __EmployeeVerificationFK;
        }
        }
        #endif
        // FK to Parent EmployeeVerificationAttachmentType
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        [InverseProperty("EmployeeVerificationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual EmployeeVerificationAttachmentType EmployeeVerificationAttachmentTypeAttachmentType {
        get {
            if (!this._AttachmentType.HasValue) return null;
            if (__AttachmentType == null)
                __AttachmentType = DTO.EmployeeVerificationAttachmentType_X("SELECT * FROM tbEmployeeVerificationAttachmentType WHERE EntryID=" + this._AttachmentType.ToString()).FirstOrDefault();
            return __AttachmentType;
        }
        } // FK Parent
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachment', @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public static string RowFirst(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachment', @search=" + MyCode.Utils.valNull(search) + ", @FirstID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowLast(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachment', @search=" + MyCode.Utils.valNull(search) + ", @LastID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowPrevious(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachment', @search=" + MyCode.Utils.valNull(search) + ", @PreviousID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        public static string RowNext(int id, string search="")
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', @tableName='EmployeeVerificationAttachment', @search=" + MyCode.Utils.valNull(search) + ", @NextID="  + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif


        // Properties

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int EntryID { get { return _EntryID ; } set { _EntryID = value;  } } // EntryID (Primary key)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int EmployeeVerificationFK { get { return _EmployeeVerificationFK ; } set { _EmployeeVerificationFK = value;  } } // EmployeeVerificationFK
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string Filename { get { return _Filename ; } set { _Filename = value;  } } // Filename
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? FileSize { get { return _FileSize ; } set { _FileSize = value;  } } // FileSize (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string MimeType { get { return _MimeType ; } set { _MimeType = value;  } } // MimeType (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string Notes { get { return _Notes ; } set { _Notes = value;  } } // Notes (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? AttachmentType { get { return _AttachmentType ; } set { _AttachmentType = value;  } } // AttachmentType (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? CreatedBy { get { return _CreatedBy ; } set { _CreatedBy = value;  } } // CreatedBy (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public DateTime? CreatedOn { get { return _CreatedOn ; } set { _CreatedOn = value;  } } // CreatedOn (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? UpdatedBy { get { return _UpdatedBy ; } set { _UpdatedBy = value;  } } // UpdatedBy (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public DateTime? UpdatedOn { get { return _UpdatedOn ; } set { _UpdatedOn = value;  } } // UpdatedOn (Null able)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public bool IsDeleted { get { return _IsDeleted ; } set { _IsDeleted = value;  } } // isDeleted
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public long SysRowVersion { get { return _SysRowVersion ; } set { _SysRowVersion = value;  } } // SysRowVersion (Row version (timestamp) of the row)
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string SysRef { get { return _SysRef ; } set { _SysRef = value;  } } // SysRef (SysRef: a documentation feature for table rows, used in special circumstances)
        #endif

        public DateTime CreatedWhen { get; set; }
        public DateTime DateDue { get; set; }
        public int EmployeeVerificationAttachmentID { get; set; }
        public bool Inactive { get; set; }
        public string Narration { get; set; }
    } // End of class EmployeeVerificationAttachment

    //Search Class for :EmployeeVerificationAttachment
    public partial class EmployeeVerificationAttachment_Search
    {
        public EmployeeVerificationAttachment_Search()
        {
        }

        private string _SysDataSP = "SysData_GetPage";
        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        private int? _EntryID_1;
        private int? _EntryID_2;

        private int? _EmployeeVerificationFK_1;
        private int? _EmployeeVerificationFK_2;

        private string _Filename_1;

        private int? _FileSize_1;
        private int? _FileSize_2;

        private string _MimeType_1;

        private string _Notes_1;

        private int? _AttachmentType_1;
        private int? _AttachmentType_2;

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? EntryID_1 { get { return _EntryID_1 ; } set { _EntryID_1 = value;  } }
        public int? EntryID_2 { get { return _EntryID_2 ; } set { _EntryID_2 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? EmployeeVerificationFK_1 { get { return _EmployeeVerificationFK_1 ; } set { _EmployeeVerificationFK_1 = value;  } }
        public int? EmployeeVerificationFK_2 { get { return _EmployeeVerificationFK_2 ; } set { _EmployeeVerificationFK_2 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string Filename_1 { get { return _Filename_1 ; } set { _Filename_1 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? FileSize_1 { get { return _FileSize_1 ; } set { _FileSize_1 = value;  } }
        public int? FileSize_2 { get { return _FileSize_2 ; } set { _FileSize_2 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string MimeType_1 { get { return _MimeType_1 ; } set { _MimeType_1 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string Notes_1 { get { return _Notes_1 ; } set { _Notes_1 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public int? AttachmentType_1 { get { return _AttachmentType_1 ; } set { _AttachmentType_1 = value;  } }
        public int? AttachmentType_2 { get { return _AttachmentType_2 ; } set { _AttachmentType_2 = value;  } }
        #endif

        #if REPEAT // built in EmployeeVerificationAttachment.Mapped.cs
        public string Search()
        {
            return ("exec " + SysDataSP + " @paramUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @paramSessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                (this._EntryID_1==null ? ""  : " , @filterEntryID_1=" + MyCode.Utils.valNull(this._EntryID_1.ToString(), true)) +
                (this._EntryID_2==null ? ""  : " , @filterEntryID_2=" + MyCode.Utils.valNull(this._EntryID_2.ToString(), true)) +
                (this._EmployeeVerificationFK_1==null ? ""  : " , @filterEmployeeVerificationFK_1=" + MyCode.Utils.valNull(this._EmployeeVerificationFK_1.ToString(), true)) +
                (this._EmployeeVerificationFK_2==null ? ""  : " , @filterEmployeeVerificationFK_2=" + MyCode.Utils.valNull(this._EmployeeVerificationFK_2.ToString(), true)) +
                (this._Filename_1==null ? ""  : " , @filterFilename_1=" + MyCode.Utils.valNull(this._Filename_1, false)) +
                (this._FileSize_1==null ? ""  : " , @filterFileSize_1=" + MyCode.Utils.valNull(this._FileSize_1.ToString(), true)) +
                (this._FileSize_2==null ? ""  : " , @filterFileSize_2=" + MyCode.Utils.valNull(this._FileSize_2.ToString(), true)) +
                (this._MimeType_1==null ? ""  : " , @filterMimeType_1=" + MyCode.Utils.valNull(this._MimeType_1, false)) +
                (this._Notes_1==null ? ""  : " , @filterNotes_1=" + MyCode.Utils.valNull(this._Notes_1, false)) +
                (this._AttachmentType_1==null ? ""  : " , @filterAttachmentType_1=" + MyCode.Utils.valNull(this._AttachmentType_1.ToString(), true)) +
                (this._AttachmentType_2==null ? ""  : " , @filterAttachmentType_2=" + MyCode.Utils.valNull(this._AttachmentType_2.ToString(), true)));
        } // Search
        #endif

    } // End Class
} // namespace
