/*
 * Maps one row of dbo.tbBiometricFingerProcessingException for Entity Framework style mapping and
 * MVC forms, with validation and display attributes on each column. Two navigation getters load
 * the parent BiometricFinger and ExceptionType rows through DTO query helpers only when first
 * read, and keep them on the instance. ToStringUrlParameters builds a brace-wrapped key:value
 * text, and ToString, ToStringJson and ToStringUrl rewrite that text by replacing characters.
 * ToStringJson can also nest the parent rows through those getters. Static builders return EXEC
 * text for the paging and first/last/previous/next navigation procedures. Their procedure names
 * come from the shared SysDataSP prefix, and each call carries the current session's user and
 * session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBiometricFingerProcessingException", Schema = "dbo")]
    public partial class BiometricFingerProcessingException
    {
        #region Model Props

        /// <summary>
        /// Identity key assigned by the database. A value below 1 is treated throughout as an
        /// unsaved row, so ToStringUrlParameters writes EntryID:'' for it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property below. A value below 1 makes that
        /// property return null without querying, and it drops the field from ToStringUrlParameters
        /// output.
        /// </summary>
        [ForeignKey("BiometricFingerBiometricFingerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Biometric Finger")]
        [Required]
        public int BiometricFingerFK { get; set; }

        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Date Raised")]
        public DateTime DateRaised { get; set; }

        /// <summary>
        /// Null while the exception is open, and ToStringUrlParameters then writes DateResolved:''.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Resolved")]
        public DateTime? DateResolved { get; set; }

        /// <summary>
        /// Required and capped at 800 characters, the same cap as ResolutionNotes, which is
        /// optional.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(800)]
        [Display(Name = "Exception Notes")]
        public string ExceptionNotes { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Display(Name = "Resolution Notes")]
        public string ResolutionNotes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field, so the value round-trips through an edit post.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL are fixed strings: the class name, the table name,
        /// and a select of every column across the whole table.
        /// </summary>
        public string _ModelName
        {
            get { return "BiometricFingerProcessingException"; }
        }

        public string _TableName
        {
            get { return "tbBiometricFingerProcessingException"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT * FROM [dbo].[tbBiometricFingerProcessingException]"; }
        }

        /// <summary>
        /// Reuses the flat form of ToStringUrlParameters, turns commas into &amp; and strips
        /// quotes, so an empty field prints with nothing after its colon; for EntryID 0 the text
        /// starts {EntryID:&amp;. Commas inside the notes values also become &amp;.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(",", "&").Replace("=", ":").Replace("'", "");
        }

        /// <summary>
        /// Braces, including those of nested parent objects, become square brackets. With
        /// withParents true, each present parent is loaded through its navigation getter, which can
        /// run one database query per parent.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "&").Replace("=", ":").Replace("{", "[").Replace("}", "]").Replace("'", "");
        }

        /// <summary>
        /// Joins the fields in column order as name:value pairs separated by commas. A foreign key
        /// below 1 is left out entirely, and with withParents true the key is replaced by the
        /// parent's own output under the navigation name; if that parent row is not found, the
        /// getter returns null and the nested call throws NullReferenceException. Example: EntryID
        /// 7, BiometricFingerFK 3 and ExceptionTypeFK 0 in flat mode give
        /// {EntryID:7,BiometricFingerFK:3,DateRaised:... with no ExceptionType entry. Values go in
        /// unescaped, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{{" +
        $"EntryID:" +
        (EntryID >= 1 ? "" + this.EntryID + "":"''")
        + $"," +

                (BiometricFingerFK < 1 ? "" : withParents ? $"BiometricFingerBiometricFingerFK:" + BiometricFingerBiometricFingerFK.ToStringUrlParameters(withParents) + "," : $"BiometricFingerFK:" + BiometricFingerFK + ",") +
                (ExceptionTypeFK < 1 ? "" : withParents ? $"ExceptionTypeExceptionTypeFK:" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "," : $"ExceptionTypeFK:" + ExceptionTypeFK + ",") +
                $"DateRaised:" +
                DateRaised + "" + $"," +

                (!DateResolved.HasValue ? $"DateResolved:''," : $"DateResolved:" + DateResolved + "" + $",")
                + (string.IsNullOrEmpty(ExceptionNotes) ? $"ExceptionNotes:'',": $"ExceptionNotes:" + ExceptionNotes + "" + $",")
                + (string.IsNullOrEmpty(ResolutionNotes) ? $"ResolutionNotes:'',": $"ResolutionNotes:" + ResolutionNotes + "" + $",")
                + (!CreatedBy.HasValue ? $"CreatedBy:'',": $"CreatedBy:" + CreatedBy + "" + $",")
                + (!CreatedOn.HasValue ? $"CreatedOn:'',": $"CreatedOn:" + CreatedOn + "" + $",")
                + (!UpdatedBy.HasValue ? $"UpdatedBy:'',": $"UpdatedBy:" + UpdatedBy + "" + $",")
                + (!UpdatedOn.HasValue ? $"UpdatedOn:'',": $"UpdatedOn:" + UpdatedOn + "" + $",")
                + $"IsDeleted:" +
                IsDeleted + "" + $"," +
                $"SysRowVersion:" +
                SysRowVersion + "" + $"," +

                (string.IsNullOrEmpty(SysRef) ? $"SysRef:''": $"SysRef:" + SysRef + "" + $",")
                + $"}}";
        }

        /// <summary>
        /// Flat output with the quotes and both braces removed, leaving comma-joined pairs such as
        /// EntryID:7,BiometricFingerFK:3,...
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
            .Replace("'", "")
            .Replace("}", "")
            .Replace("{", "");
        }

        #endregion

        #region Model Relationships

        /// <summary>
        /// Holds the parent row and stays null until the getter first loads it.
        /// </summary>
        private BiometricFinger _BiometricFingerBiometricFingerFK;

        [ForeignKey("BiometricFingerFK")]
        [InverseProperty("BiometricFingerProcessingExceptionBiometricFingerFKs")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Example code.")]
        public virtual BiometricFinger BiometricFingerBiometricFingerFK
        {
            get
            {
            	// The ?? assignment stores the first query result, so a found parent is loaded
            	// only once per instance. FirstOrDefault leaves null when no row matches, so a
            	// missing parent is queried again on the next read. A stored parent is kept even
            	// if BiometricFingerFK changes afterwards.
            	if (BiometricFingerFK >= 1) { return _BiometricFingerBiometricFingerFK ?? (_BiometricFingerBiometricFingerFK = DTO.BiometricFinger_X("SELECT * FROM tbBiometricFinger WHERE EntryID=" + BiometricFingerFK).FirstOrDefault()); }
            	else { return null; }
            }
        }

        private ExceptionType _ExceptionTypeExceptionTypeFK;

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("BiometricFingerProcessingExceptionExceptionTypeFKs")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Example code.")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
            	// Same load-once behaviour as the BiometricFinger getter, here against
            	// tbExceptionType keyed by ExceptionTypeFK.
            	if (ExceptionTypeFK >= 1) { return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault()); }
            	else { return null; }
            }
        }

        #endregion

        #region Model Stored Procedures
        /// <summary>
        /// Static, so the prefix is shared by every instance and thread, and procedure names are
        /// built from it at call time.
        /// </summary>
        private static string _SysDataSP = "sp_data_";
        public static string SysDataSP
        {
            // The getter is private so that only the builders below read the prefix, while any
            // caller can replace it.
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// Formats the value with the invariant culture and doubles single quotes so it stays
        /// inside its quoted SQL literal, e.g. a'b becomes a''b. A null value comes back as an
        /// empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture)?.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC dbo.{SysDataSP}_rows @UserEntryID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))}',@SessionID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}',@tSearch='{search?.Replace("'", "''")}',@pageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Sends the same session parameters and search as ALL, but passes the current row id
        /// instead of paging values; the _row_first suffix selects the procedure.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC dbo.{SysDataSP}_row_first @UserEntryID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))}',@SessionID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}',@tSearch='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Differs from RowFirst only in the _row_last suffix.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC dbo.{SysDataSP}_row_last @UserEntryID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))}',@SessionID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}',@tSearch='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Differs from RowFirst only in the _row_prev suffix, with id marking the row to step back
        /// from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC dbo.{SysDataSP}_row_prev @UserEntryID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))}',@SessionID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}',@tSearch='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Differs from RowFirst only in the _row_next suffix, with id marking the row to step
        /// forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC dbo.{SysDataSP}_row_next @UserEntryID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))}',@SessionID='{SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}',@tSearch='{search?.Replace("'", "''")}',@id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
    }
}
