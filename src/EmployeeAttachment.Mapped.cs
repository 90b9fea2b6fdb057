/*
 * Maps one row of tbEmployeeAttachment to an entity with validation and display attributes, and
 * builds the SQL text that callers run for it. ToStringUrlParameters assembles a brace-wrapped
 * list of Name:'value'? pairs, and ToString, ToStringJson and ToStringUrl all post-process that
 * same text with Replace calls. The two navigation properties load the parent employee and
 * attachment type on first read and keep them in private fields, so later reads reuse that result.
 * The static ALL and Row* builders share the static SysDataSP procedure name, so assigning it once
 * changes the text every caller in the process gets.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeAttachment",Schema = "dbo")]	
    public partial class EmployeeAttachment
    {
        public EmployeeAttachment()
        {
            
        }

        /// <summary>
        /// Static, so one procedure name is shared by every EmployeeAttachment and by all the
        /// static query builders; it starts as "Employee_SY" until something assigns SysDataSP.
        /// </summary>
        static string _SysDataSP = "Employee_SY";
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back; only this class's own builders use it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #region member
        int _EntryID;
        /// <summary>
        /// Identity key set by the database; ToStringUrlParameters treats any value below 1 as not
        /// yet saved and leaves it out.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// The ForeignKey attribute names the navigation property EmployeeEmployeeFK. A value below
        /// 1 makes that navigation return null and drops the field from every string form.
        /// </summary>
        int _EmployeeFK;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employee")]
        [Required()]
        [ForeignKey("EmployeeEmployeeFK")]  
        public int EmployeeFK
        {
            get { return _EmployeeFK; }
            set { _EmployeeFK = value; }
        }

        string _Filename;
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [Required()]
        [DataType(DataType.MultilineText)]
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }

        int? _FileSize;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        string _MimeType;
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType
        {
            get { return _MimeType; }
            set { _MimeType = value; }
        }

        string _Notes;
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        /// <summary>
        /// Nullable key of the attachment type; null skips the type lookup and leaves the field out
        /// of the string forms.
        /// </summary>
        int? _AttachmentType;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType
        {
            get { return _AttachmentType; }
            set { _AttachmentType = value; }
        }

        int? _CreatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        DateTime? _CreatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        int? _UpdatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        DateTime? _UpdatedOn;
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        bool _IsDeleted;
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// Rendered as a hidden input so it travels back on post; it is always written into
        /// ToStringUrlParameters, even when it is 0.
        /// </summary>
        long _SysRowVersion;
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        string _SysRef;
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        /// <summary>
        /// Has no attributes and is never read by ToStringUrlParameters, so it appears in none of
        /// the string forms.
        /// </summary>
        string _Base64Data;
        public string Base64Data
        {
            get { return _Base64Data; }
            set { _Base64Data = value; }
        }

        #endregion
        #region utility

        #region model
        public string _ModelName 
        {
            get 
            {
                return "EmployeeAttachment";
            }
        }
        #endregion

        #region Table
        public string _TableName 
        {
            get 
            {
                return "tbEmployeeAttachment";
            }
        }
        #endregion

        #region SQl
        /// <summary>
        /// Selects every column of tbEmployeeAttachment as _A plus Employee_FirstName and
        /// EmployeeAttachmentType_TypeDesc. The LEFT OUTER JOINs keep attachments whose EmployeeFK
        /// or AttachmentType has no match, with those two extra columns NULL. The text ends in
        /// whitespace, so clauses can be appended directly.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return
 
                @"Select  _A.*
                ,_Employee_EmployeeFK.[FirstName] As [Employee_FirstName]
                ,_EmployeeAttachmentType_AttachmentType.[TypeDesc] As [EmployeeAttachmentType_TypeDesc]
                           From [tbEmployeeAttachment] _A 

                LEFT OUTER JOIN [vEmployee] _Employee_EmployeeFK On _A.[EmployeeFK] = _Employee_EmployeeFK.[EntryID]
                LEFT OUTER JOIN [vEmployeeAttachmentType] _EmployeeAttachmentType_AttachmentType On _A.[AttachmentType] = _EmployeeAttachmentType_AttachmentType.[EntryID]
                ";
            }
        }
        #endregion


        #endregion
        #region stringify 
        /// <summary>
        /// Removes every '?', including any inside values, so pairs run together: EntryID 7 and
        /// EmployeeFK 3 give "{EntryID:'7'EmployeeFK:'3'IsDeleted:'False'SysRowVersion:'0'}".
        /// </summary>
        public override string ToString()
        {
            return 
               ToStringUrlParameters()
               .Replace ("data-val-required", "required")
               .Replace("data-val-regex", "pattern")
               .Replace("?", "")
            ;
        }
        
        /// <summary>
        /// Defaults withParents to true, so it reads both navigation properties and may run their
        /// lookups. The '?' separators stay, '=' anywhere in the text becomes ": ", and double
        /// quotes gain a backslash.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                .Replace("data-val-required", "required")
                .Replace("data-val-regex", "pattern")
                .Replace("=", ": ")
                .Replace("'", "\'")
                .Replace("\"", "\\\"");
        }

        /// <summary>
        /// Each present field is written as Name:'value' followed by '?'. Integers below 1, null
        /// nullables and null or empty strings are skipped, while IsDeleted and SysRowVersion are
        /// always written. With withParents, a key is replaced by the parent's own nested text,
        /// prefixed "EmployeeAttachment." or "AttachmentType." and followed by '&amp;'. Dates use
        /// DateTime.ToString, so their form follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{"+
                (EntryID < 1 ? ""               : "EntryID:'"            + EntryID.ToString()              +"'?")  
                + (EmployeeFK < 1 ? "" : (withParents ? "EmployeeAttachment."+ EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK:'" + EmployeeFK.ToString() + "'?"))
                + (string.IsNullOrEmpty(Filename) ? "" : "Filename:'" + Filename + "'?")
                + (FileSize == null ? "" : "FileSize:'" + FileSize.ToString() + "'?")
                + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType:'" + MimeType + "'?")
                + (string.IsNullOrEmpty(Notes) ? ""      : "Notes:'" + Notes + "'?")
                + (AttachmentType == null ? "" : (withParents ? "AttachmentType." + EmployeeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType:'" + AttachmentType.ToString() + "'?"))
                + (CreatedBy == null ? "" : "CreatedBy:'" + CreatedBy.ToString() + "'?")
                + (CreatedOn == null ? "" : "CreatedOn:'" + CreatedOn.ToString() + "'?")
                + (UpdatedBy == null ? "" : "UpdatedBy:'" + UpdatedBy.ToString() + "'?")
                + (UpdatedOn == null ? "" : "UpdatedOn:'" + UpdatedOn.ToString() + "'?")
                + "IsDeleted:'" + IsDeleted.ToString() + "'?"
                + "SysRowVersion:'" + SysRowVersion.ToString() + "'?"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef:'" + SysRef + "'?")
                    + "}";
        }

        /// <summary>
        /// Strips braces and '?' without the attribute-name replacements: EntryID 7 alone gives
        /// "EntryID:'7'IsDeleted:'False'SysRowVersion:'0'".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                    .Replace("{", "")
                    .Replace("}", "")
                    .Replace("?", "");
        }
        #endregion
        
 
        #region joins
        
        #region EmployeeEmployeeFK

        /// <summary>
        /// Cache behind EmployeeEmployeeFK. Nothing clears it, so changing EmployeeFK after the
        /// first read keeps returning the previously loaded employee.
        /// </summary>
        Employee EmployeeAttach;

        [ForeignKey("EmployeeFK")]
        [InverseProperty("EmployeeAttachmentEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {								
                // Returns null without a query when EmployeeFK is below 1. Otherwise the first
                // read runs the query with the key appended as text and stores FirstOrDefault. If
                // no row matches, null is stored, so the next read queries again.
                return EmployeeFK >= 1 ? (EmployeeAttach == null ? EmployeeAttach = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK.ToString()).FirstOrDefault() : EmployeeAttach ) : null;
            }
        }
        #endregion
                
        
        #region EmployeeAttachmentTypeAttachmentType

        /// <summary>
        /// Cache behind EmployeeAttachmentTypeAttachmentType; like the employee cache, it is never
        /// reset when AttachmentType changes.
        /// </summary>
        EmployeeAttachmentType _EmployeeAttachmentTypeAttachmentTypes;

        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeeAttachmentAttachmentTypes")]
        public virtual EmployeeAttachmentType EmployeeAttachmentTypeAttachmentType
        {
            get
            {				
                // Only null skips the lookup. Unlike the employee navigation, an AttachmentType of
                // 0 or below still runs the query, and a miss caches null, so it repeats on each
                // read.
                return AttachmentType == null ? null : (_EmployeeAttachmentTypeAttachmentTypes == null ? _EmployeeAttachmentTypeAttachmentTypes = DTO.EmployeeAttachmentType_X("SELECT * FROM tbEmployeeAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault() : _EmployeeAttachmentTypeAttachmentTypes );
            }
        }
        #endregion
        
        #endregion
        
        #region data
		#region static

        /// <summary>
        /// Returns the text of a call; nothing is executed here. The parts are the leading code 3,
        /// the user and session values, the search passed through valNull, then the page number and
        /// size. Invariant culture keeps digits free of grouping, so the defaults end the text with
        /// ", 1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec "+ SysDataSP + " 3, "+ Sessions.UserEntryID.GetSessionValue() + "," + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", "
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same prefix as ALL with the leading code 4, and the id in the last position instead of
        /// paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 4, " + Sessions.UserEntryID.GetSessionValue() + "," + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the leading code 5.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 5, " + Sessions.UserEntryID.GetSessionValue() + "," + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the leading code 6.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 6, " + Sessions.UserEntryID.GetSessionValue() + "," + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the leading code 7.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 7, " + Sessions.UserEntryID.GetSessionValue() + "," + Sessions.SessionID.GetSessionValue() + ", " + search.valNull() + ", "
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		#endregion

		#endregion
	}
}
