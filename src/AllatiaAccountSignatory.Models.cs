using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the class to dbo.tbAllatiaAccountSignatory. _TableName below must name the same table.
    /// </summary>
    #if REPEAT // built in AllatiaAccountSignatory.cs
    [Table(name: "tbAllatiaAccountSignatory", Schema = "dbo")]
    #endif
    public partial class AllatiaAccountSignatory
    {
        public AllatiaAccountSignatory()
        {
        }

        /// <summary>
        /// Static, so a value set here changes the procedure name for every later command built by
        /// any instance in the process.
        /// </summary>
        private static string _SysDataSP = "sysDataSP";

        /// <summary>
        /// The getter is private: callers may replace the procedure name but can only read it back
        /// through the commands built below.
        /// </summary>
        #if REPEAT // built in AllatiaAccountSignatory.cs
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input returns null, which adds nothing when concatenated.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the paged list call. Page number and size are formatted with the invariant
        /// culture so the digits never pick up culture-specific characters; e.g. search "O'Neil",
        /// page 2, size 25 ends with ,'O''Neil',2,25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "exec " + SysDataSP + " 0,6000380,  " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",'" + EscapeSql(search) 
                + "'," + pageNo.ToString(CultureInfo.InvariantCulture) 
                + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Record navigation always asks for page 1 with page size 10000. The four Row methods
        /// differ only in the mode word ('First', 'Last', 'Previous', 'Next') placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 0,6000380,  " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",'" + EscapeSql(search) 
                + "',1,10000,'',0,1,'First', " + id.ToString(CultureInfo.InvariantCulture);

        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 0,6000380,  " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",'" + EscapeSql(search) 
                + "',1,10000,'',0,1,'Last', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 0,6000380,  " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",'" + EscapeSql(search) + "',1,10000,'',0,1,'Previous', " + id.ToString(CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 0,6000380,  " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",'" + EscapeSql(search) 
                + "',1,10000,'',0,1,'Next', " + id.ToString(CultureInfo.InvariantCulture);
        }

        private int _EntryID;

        /// <summary>
        /// Assigned by the database on insert, so a new unsaved record has 0 here.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        private int _Id;

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private int _AllatiaBankAccountId;

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Allatia Bank Account Id")]
        public int AllatiaBankAccountId
        {
            get { return _AllatiaBankAccountId; }
            set { _AllatiaBankAccountId = value; }
        }

        private int _AllatiaBankAccountFK;

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AllatiaBankAccountAllatiaBankAccountFK")]
        [Display(Name = "Allatia Bank Account")]
        public int AllatiaBankAccountFK
        {
            get { return _AllatiaBankAccountFK; }
            set { _AllatiaBankAccountFK = value; }
        }

        private decimal? _SignatoryBVN;

        /// <summary>
        /// The "{0:0." format shows the number with no fractional digits, in display and in edit
        /// mode.
        /// </summary>
        [Display(Name = "Signatory BVN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SignatoryBVN
        {
            get { return _SignatoryBVN; }
            set { _SignatoryBVN = value; }
        }

        private string _SignatoryFullname;

        [Display(Name = "Signatory Fullname")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string SignatoryFullname
        {
            get { return _SignatoryFullname; }
            set { _SignatoryFullname = value; }
        }

        private string _SignatoryIdDoc;

        [Display(Name = "Signatory Id Doc")]
        [MaxLength(50)]
        public string SignatoryIdDoc
        {
            get { return _SignatoryIdDoc; }
            set { _SignatoryIdDoc = value; }
        }

        private string _SignatoryIdDocNumber;

        [Display(Name = "Signatory Id Doc Number")]
        [MaxLength(50)]
        public string SignatoryIdDocNumber
        {
            get { return _SignatoryIdDocNumber; }
            set { _SignatoryIdDocNumber = value; }
        }

        private DateTime? _SignatoryIdDocExpiryDate;

        [Display(Name = "Signatory Id Doc Expiry Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryIdDocExpiryDate
        {
            get { return _SignatoryIdDocExpiryDate; }
            set { _SignatoryIdDocExpiryDate = value; }
        }

        private string _SignatoryTIN;

        [Display(Name = "Signatory TIN")]
        [MaxLength(50)]
        public string SignatoryTIN
        {
            get { return _SignatoryTIN; }
            set { _SignatoryTIN = value; }
        }

        private DateTime? _SignatoryStartedDate;

        [Display(Name = "Signatory Started Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryStartedDate
        {
            get { return _SignatoryStartedDate; }
            set { _SignatoryStartedDate = value; }
        }

        private DateTime? _SignatoryStoppedDate;

        [Display(Name = "Signatory Stopped Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryStoppedDate
        {
            get { return _SignatoryStoppedDate; }
            set { _SignatoryStoppedDate = value; }
        }

        private int? _CreatedBy;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        private DateTime? _CreatedOn;

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        private int? _UpdatedBy;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        private DateTime? _UpdatedOn;

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        private bool _IsDeleted;

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        private long _SysRowVersion;

        /// <summary>
        /// Rendered as a hidden field, so its value goes out with the form and comes back when the
        /// form is posted.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        private string _SysRef;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        // Name of the model
        public string _ModelName => "AllatiaAccountSignatory";

        // Name of DB table
        public string _TableName => "tbAllatiaAccountSignatory";

        public string _SelectSQL =>
        $"Execute sysPslAssistSvc 1,{-1},0,'Login',4,'SomeUsername','205',1,1,'','','','0','10'" +
               "/" + "SomeUsername";

        /// <summary>
        /// Lower-cases the first letter of the EntryID and IsDeleted keys and strips every "&amp;",
        /// including any inside text values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false)
                .Replace("EntryID=", "entryID=")
                .Replace("IsDeleted=", "isDeleted=")
                .Replace("&", "");
        }

        /// <summary>
        /// Uses the same key renaming, then turns "=" into ":" and single quotes into double
        /// quotes, so empty values come out as "". An "=" or "'" inside a text value is converted
        /// as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents)
                .Replace("EntryID=", "entryID=")
                .Replace("IsDeleted=", "isDeleted=")
                .Replace("=", ":")
                .Replace("&", ",")
                .Replace("'", "\"");
        }

        /// <summary>
        /// Every set value ends with "&amp;", while an empty or null value is written as '' with no
        /// separator. EntryID, Id and AllatiaBankAccountId below 1 are written as 0, and a parent key
        /// below 1 is left out entirely. With withParents, the parent's own braced text is nested
        /// in place of its key. Dates and numbers use the current culture's ToString. Example:
        /// EntryID 5 gives "EntryID=5&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
            (EntryID < 1 ? "EntryID=0&" : "EntryID=" + EntryID.ToString() + "&") +
            (Id < 1 ? "Id=0&" : "Id=" + Id.ToString() + "&") +
            (AllatiaBankAccountId < 1 ? "AllatiaBankAccountId=0&" : "AllatiaBankAccountId=" + AllatiaBankAccountId.ToString() + "&") +
            (AllatiaBankAccountFK >= 1 ? !withParents ? "AllatiaBankAccountFK=" + AllatiaBankAccountFK.ToString() + "&" : "AllatiaBankAccountFK=" + AllatiaBankAccountAllatiaBankAccountFK.ToStringUrlParameters(withParents) + "&" : "") +
            (!SignatoryBVN.HasValue ? "SignatoryBVN=''&" : "SignatoryBVN=" + SignatoryBVN.ToString() + "&") +
            (string.IsNullOrEmpty(SignatoryFullname) ? "SignatoryFullname=''&" : "SignatoryFullname=" + SignatoryFullname + "&") +
            (string.IsNullOrEmpty(SignatoryIdDoc) ? "SignatoryIdDoc=''&" : "SignatoryIdDoc=" + SignatoryIdDoc + "&") +
            (string.IsNullOrEmpty(SignatoryIdDocNumber) ? "SignatoryIdDocNumber=''&" : "SignatoryIdDocNumber=" + SignatoryIdDocNumber + "&") +
            (!SignatoryIdDocExpiryDate.HasValue ? "SignatoryIdDocExpiryDate=''&" : "SignatoryIdDocExpiryDate=" + SignatoryIdDocExpiryDate.ToString() + "&") +
            (string.IsNullOrEmpty(SignatoryTIN) ? "SignatoryTIN=''&" : "SignatoryTIN=" + SignatoryTIN + "&") +
            (!SignatoryStartedDate.HasValue ? "SignatoryStartedDate=''&" : "SignatoryStartedDate=" + SignatoryStartedDate.ToString() + "&") +
            (!SignatoryStoppedDate.HasValue ? "SignatoryStoppedDate=''&" : "SignatoryStoppedDate=" + SignatoryStoppedDate.ToString() + "&") +
            (!CreatedBy.HasValue ? "CreatedBy=''&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (!CreatedOn.HasValue ? "CreatedOn=''&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (!UpdatedBy.HasValue ? "UpdatedBy=''&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (!UpdatedOn.HasValue ? "UpdatedOn=''&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=''&" : "SysRef=" + SysRef + "&") +
            "}";
        }

        /// <summary>
        /// Strips the braces and every "&amp;" from the parameter text, including any inside
        /// values.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false)
                .Replace("{", "")
                .Replace("}", "")
                .Replace("&", "");
        }

        [InverseProperty("AllatiaAccountSignatoryAllatiaBankAccountFKs")]
        [ForeignKey("AllatiaBankAccountFK")]
        public virtual AllatiaBankAccount AllatiaBankAccountAllatiaBankAccountFK
        {
            get
            {
                // A key below 1 means there is no parent, so no lookup is made.
                if (AllatiaBankAccountFK < 1)
                {
                    return null;
                }
                // Takes the first row returned for this key and caches it, so later reads make no
                // further call. The cache is kept even if AllatiaBankAccountFK is changed afterwards.
                return _AllatiaBankAccountAllatiaBankAccountFK ?? (_AllatiaBankAccountAllatiaBankAccountFK = DTO.AllatiaBankAccount_X("SELECT * FROM tbAllatiaBankAccount WHERE EntryID=" + AllatiaBankAccountFK).FirstOrDefault());
            }
        }

        private AllatiaBankAccount _AllatiaBankAccountAllatiaBankAccountFK;

        
        public virtual async Task<ICollection<AllatiaSignatoryAddress>> AllatiaSignatoryAddressAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-blank filter gets "and " prepended unless it starts with "order by"
            // (case-insensitive, leading spaces ignored), which is appended as is. sqlFilter must
            // not be null, since Trim is called on it.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            // Requests page size 10000 so all related rows come back in one call.
            var list = await DTO.AllatiaSignatoryAddress("AllatiaAccountSignatoryFK=" + EntryID + sqlFilter + "&Page_Size=10000");
            return list;
        }
        public virtual async Task<ICollection<AllatiaSignatoryEmail>> AllatiaSignatoryEmailAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var list = await DTO.AllatiaSignatoryEmail("AllatiaAccountSignatoryFK=" + EntryID + sqlFilter + "&Page_Size=10000");
            return list;
        }
        public virtual async Task<ICollection<AllatiaSignatoryPhone>> AllatiaSignatoryPhoneAllatiaAccountSignatoryFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = "and " + sqlFilter;
            }
            var list = await DTO.AllatiaSignatoryPhone("AllatiaAccountSignatoryFK=" + EntryID + sqlFilter + "&Page_Size=10000");
            return list;
        }
    }
}
