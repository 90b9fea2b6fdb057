/*
 * Models one row of dbo.tbStaffLoanRequestAttachmentType as a data-annotated entity and also
 * produces SQL text that other code runs. The instance side holds the columns and renders them as
 * query-string, colon-separated or brace-prefixed text through one shared builder,
 * ToStringUrlParameters. It also fetches the attachment rows that point at this type by EntryID.
 * The static side builds exec calls to the procedure named in SysDataSP, prefixed with the current
 * session's user and session ids. SysDataSP must be assigned before any of those builders is
 * called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table attribute binds the class to the dbo schema table, the same name that _TableName
    /// and _SelectSQL hard-code.
    /// </summary>
    [Table("tbStaffLoanRequestAttachmentType", Schema="dbo")]
    public class StaffLoanRequestAttachmentType
    {
        public StaffLoanRequestAttachmentType()
        {
        }

#region Default Entities

        private int _EntryID;
        /// <summary>
        /// Key plus Identity means the database assigns EntryID on insert, so a new unsaved record
        /// keeps the default 0.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID 
        {
            get
            {
                return _EntryID;
            }
            set
            {
                this._EntryID = value; 
            }
        }
        
        private string _StaffLoanRequestAttachmentTypeName;
        /// <summary>
        /// Required and MaxLength(150) are checked by model validation, so an empty name or one of
        /// 151 characters fails before any save.
        /// </summary>
        [Display(Name = "Staff Loan Request Attachment Type Name")]
        [Required()]
        [MaxLength(150)]
        public string StaffLoanRequestAttachmentTypeName 
        {
            get
            {
                return _StaffLoanRequestAttachmentTypeName;
            }
            set
            {
                this._StaffLoanRequestAttachmentTypeName = value; 
            }
        }
        
        /// <summary>
        /// A non-nullable bool always has a value, so Required never rejects it; an unset record
        /// reads false.
        /// </summary>
        private bool _IsRequired;
        [Required()]
        [Display(Name = "Required?")]
        public bool IsRequired 
        {
            get
            {
                return _IsRequired;
            }
            set
            {
                this._IsRequired = value; 
            }
        }
        
        private int? _CreatedBy;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy 
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this._CreatedBy = value; 
            }
        }
        
        private DateTime? _CreatedOn;
        /// <summary>
        /// Shows and edits the date as day, abbreviated month and four-digit year, for example
        /// 05-Mar-2024, even though the stored value keeps its time part.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn 
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                this._CreatedOn = value; 
            }
        }
        
        private int? _UpdatedBy;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy 
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                this._UpdatedBy = value; 
            }
        }
        
        private DateTime? _UpdatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn 
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                this._UpdatedOn = value; 
            }
        }
        
        /// <summary>
        /// Stays a column of the row, so the select below still returns rows where it is true; any
        /// filtering on it is left to callers or to the sqlFilter text.
        /// </summary>
        private bool _IsDeleted;
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted 
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this._IsDeleted = value; 
            }
        }
        
        private long _SysRowVersion;
        /// <summary>
        /// HiddenInput renders this value as a hidden form field, so it travels back with an edit
        /// post instead of being shown.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion 
        {
            get
            {
                return _SysRowVersion;
            }
            set
            {
                this._SysRowVersion = value; 
            }
        }
        
        /// <summary>
        /// _ModelName, _TableName and _SelectSQL return constant strings and have no setters, so
        /// any generic code that reads them always gets this entity's names.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "StaffLoanRequestAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbStaffLoanRequestAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Columns are listed in the same order as the properties declared above.
                return "select [EntryID], [StaffLoanRequestAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] from [dbo].[tbStaffLoanRequestAttachmentType]";
            }
        }
        
        public override string ToString()
        {
           // Reuses the query-string form: with EntryID 5 and name Car the output starts
           // ",EntryID:5,StaffLoanRequestAttachmentTypeName:Car,IsRequired:True", because the
           // leading '?' is dropped and each '&' becomes ','. An '=' or '&' inside the name is
           // rewritten the same way.
           return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Turns the leading "?&" into "{" by replacing '?' with '{' and then "{," with "{",
            // giving "{EntryID:5,...". Every '/' is also stripped, including any date separator in
            // the culture-formatted CreatedOn text. withParents is passed through, and the builder
            // does not read it.
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("?", "{").Replace("/","").Replace("{,", "{");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, a null or empty name and null audit values all render as an
            // empty value after '='. Dates and bools use default culture formatting, such as True
            // and False. Values are not escaped.
            return ""
                + "?"
                + "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
                + "&StaffLoanRequestAttachmentTypeName=" + (string.IsNullOrEmpty(StaffLoanRequestAttachmentTypeName) ? "" : StaffLoanRequestAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired 
                + "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy + "")
                + "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn + "")
                + "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy + "")
                + "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted 
                + "&SysRowVersion=" + SysRowVersion 
                + "";
        }
        
        public string ToStringUrl()
        {
            // Drops '?', then the "&EntryID=" key, then every remaining '&'. With EntryID 5 the
            // result begins "5StaffLoanRequestAttachmentTypeName=Car", so the id is followed
            // directly by the other key=value pairs.
            return ToStringUrlParameters().Replace("?", "").Replace("&EntryID=", "").Replace("&", "");
        }

#endregion

	
	
	public virtual async Task<ICollection<StaffLoanRequestAttachment>> StaffLoanRequestAttachmentAttachmentTypes(string sqlFilter = "")
    {
       // Builds a select on AttachmentTypeID equal to this EntryID and passes it to
       // DTO.StaffLoanRequestAttachment. A null or whitespace filter adds nothing; otherwise it is
       // wrapped in parentheses, so EntryID 7 with "IsDeleted=0" yields "... where
       // AttachmentTypeID=7 and (IsDeleted=0)".
       return await DTO.StaffLoanRequestAttachment(" select * from tbStaffLoanRequestAttachment where AttachmentTypeID=" + this.EntryID + ((sqlFilter == null || sqlFilter.Trim().Length == 0) ? "" : (" and (" + sqlFilter + ")")));
    }
	
	    #region "Static utilities for current record"
            /// <summary>
            /// Being static, one value is shared by every caller in the process, so setting it for
            /// one request changes the procedure that all later builders name.
            /// </summary>
            private static string _SysDataSP = "";
            /// <summary>
            /// Stored Procedure Name
            /// </summary>
            public static string SysDataSP { private get {return _SysDataSP; } set { _SysDataSP = value; } }

            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                // The procedure receives the session user id, the session id passed through
                // SingleQuotesExceptNull, the search text passed through valNull, then page number
                // and size. Formatting with the invariant culture keeps the numbers as plain
                // digits, so ALL("", 2, 25) ends in ", 2, 25".
                return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            public static string RowFirst(int id, string search = "")
            {
                // Same argument order as ALL up to the search text, but the single id replaces the
                // page number and size.
                return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            public static string RowLast(int id, string search = "")
            {
                // The text is built exactly as in RowFirst, so which row comes back depends only
                // on the procedure set in SysDataSP.
                return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            public static string RowPrevious(int id, string search = "")
            {
                // Produces the same command text as RowFirst for the same id, search and
                // SysDataSP.
                return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            public static string RowNext(int id, string search = "")
            {
                // Produces the same command text as RowFirst for the same id, search and
                // SysDataSP.
                return "exec [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        #endregion
	}
}
