/*
 * Describes one row of dbo.tbBiometricFaceProcessing, with Entity Framework mapping and MVC
 * display and validation attributes on each column. ToStringUrlParameters writes the fields as an
 * ampersand-delimited name=value string, and ToString, ToStringJson and ToStringUrl reshape that
 * string with plain text replacements. Three navigation properties load the parent BiometricFace,
 * BiometricFaceProcessingAction and Employee rows through DTO queries keyed on the integer foreign
 * keys, and cache them in private fields. Static helpers build query strings addressed to
 * SysDataSP, carrying session user and session IDs for paging and for first, last, previous and
 * next row moves.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    [Table(@"tbBiometricFaceProcessing", Schema = "dbo")]
    public class BiometricFaceProcessing {

        public BiometricFaceProcessing() { }

        /// <summary>
        /// Identity key set by the database; any value below 1 is written as -1 by
        /// ToStringUrlParameters.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Names BiometricFaceBiometricFaceFK as its navigation property; a value below 1 makes
        /// that property return null and drops this field from the parameter string.
        /// </summary>
        [Display(Name = "Biometric Face")]
        [ForeignKey("BiometricFaceBiometricFaceFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BiometricFaceFK { get; set; }

        [Display(Name = "Biometric Face Processing Action")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BiometricFaceProcessingActionFK { get; set; }

        /// <summary>
        /// Although it has no ForeignKey attribute here, EmployeeActionBy uses it as the key for
        /// the Employee lookup.
        /// </summary>
        [Display(Name = "Action By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ActionBy { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
        /// </summary>
        [Display(Name = "Date Started")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [DataType(DataType.Date)]
        public DateTime DateStarted { get; set; }

        [Display(Name = "Date Completed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field rather than an
        /// editable box.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed identifiers; _TableName repeats the name given in the Table attribute.
        /// </summary>
        public string _ModelName { get { return "BiometricFaceProcessing"; } }

        public string _TableName { get { return "tbBiometricFaceProcessing"; } }

        public string _SelectSQL { get { return "BiometricFaceProcessing_s"; } }

        public override string ToString()
        {
            // Every "null" is removed, including any inside Notes or SysRef text, so a null field
            // ends up with nothing after its "=".
            return ToStringUrlParameters().Replace("%3", " ").Replace("%2F", " ").Replace("null", "");
        } // ToString

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent rows are nested inside parentheses.
            // Example: "&entryID=5&biometricFaceFK(FK)=7&" becomes
            // "\"EntryID\":\"5&biometricFaceFK(FK)=7&", then
            // "\"EntryID\":\"5\",biometricFaceFK(FK)=7\",", then
            // "\"EntryID\":\"5\",biometricFaceFK(FK):\"7\",". The & replacement must run before
            // the = replacement. Only EntryID gets a quoted key, and the result has no braces.
            return ToStringUrlParameters(withParents).Replace("%3", " ").Replace("%2F", " ").Replace("&entryID=", "\"EntryID\":\"").Replace("&", "\",").Replace("=", ":\"");
        } // ToStringJson


        /// <summary>
        /// The string starts with "&amp;" and each field adds "name=value&amp;". A foreign key
        /// below 1 is left out entirely, and the others get a "(FK)" suffix on their name. With
        /// withParents set, the parent's own parameter string, built with the same flag, goes
        /// inside parentheses in place of the key number. Nullable fields are written as the
        /// literal "null". Dates and bools use their default ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // important, if adding a field to url, use the ToString() if a Date , Int, etc. type instead of FldName directly.
            return "&" +
                "entryID" + "=" + ((EntryID < 1) ? "-1" : EntryID.ToString()) + "&" +
                ((BiometricFaceFK < 1) ? "" : "biometricFaceFK" + "(FK)=" + ((withParents) ? "(" + BiometricFaceBiometricFaceFK.ToStringUrlParameters(withParents) + ")" : BiometricFaceFK.ToString()) + "&") +
                ((BiometricFaceProcessingActionFK < 1) ? "" : "biometricFaceProcessingActionFK" + "(FK)=" + ((withParents) ? "(" + BiometricFaceProcessingActionBiometricFaceProcessingActionFK.ToStringUrlParameters(withParents) + ")" : BiometricFaceProcessingActionFK.ToString()) + "&") +
                ((ActionBy < 1) ? "" : "actionBy" + "(FK)=" + ((withParents) ? "(" + EmployeeActionBy.ToStringUrlParameters(withParents) + ")" : ActionBy.ToString()) + "&") +
                "dateStarted" + "=" + DateStarted.ToString() + "&" +
                "dateCompleted" + "=" + ((DateCompleted == null) ? "null" : DateCompleted.ToString()) + "&" +
                "notes" + "=" + ((string.IsNullOrEmpty(Notes)) ? "" : Notes) + "&" +
                "createdBy" + "=" + ((CreatedBy == null) ? "null" : CreatedBy.ToString()) + "&" +
                "createdOn" + "=" + ((CreatedOn == null) ? "null" : CreatedOn.ToString()) + "&" +
                "updatedBy" + "=" + ((UpdatedBy == null) ? "null" : UpdatedBy.ToString()) + "&" +
                "updatedOn" + "=" + ((UpdatedOn == null) ? "null" : UpdatedOn.ToString()) + "&" +
                "isDeleted" + "=" + IsDeleted.ToString() + "&" +
                "sysRowVersion" + "=" + SysRowVersion.ToString() + "&" +
                "sysRef" + "=" + ((string.IsNullOrEmpty(SysRef)) ? "" : SysRef) + "&" +
                "";
        } // ToStringUrlParameters

        /// <summary>
        /// Removes every ampersand, so "&amp;entryID=5&amp;notes=x&amp;" becomes "entryID=5notes=x"
        /// with no separators between fields.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        } // ToStringUrl

        #region generate properties of parents

        /// <summary>
        /// Returns null when BiometricFaceFK is below 1. Otherwise the first read runs the DTO
        /// query and caches the first row, and later reads reuse that cached row even if the key
        /// has changed since. When the query returns no rows, FirstOrDefault gives null, nothing is
        /// cached and the next read queries again.
        /// </summary>
        [InverseProperty("BiometricFaceProcessingBiometricFaceFKs")]
        [ForeignKey("BiometricFaceFK")]
        public virtual BiometricFace BiometricFaceBiometricFaceFK
        {
            get
            {
                return (BiometricFaceFK < 1)
                    ? null
                    : _BiometricFaceBiometricFaceFK ??
                      (_BiometricFaceBiometricFaceFK = DTO.BiometricFace_X("SELECT * FROM tbBiometricFace WHERE EntryID=" + BiometricFaceFK.ToString()).FirstOrDefault()); // if _ prev Null then create it
            } // get
        } // BiometricFaceBiometricFaceFK

        /// <summary>
        /// Same lazy, cached lookup as above, against tbBiometricFaceProcessingAction and keyed on
        /// BiometricFaceProcessingActionFK.
        /// </summary>
        [InverseProperty("BiometricFaceProcessingBiometricFaceProcessingActionFKs")]
        [ForeignKey("BiometricFaceProcessingActionFK")]
        public virtual BiometricFaceProcessingAction BiometricFaceProcessingActionBiometricFaceProcessingActionFK
        {
            get
            {
                return (BiometricFaceProcessingActionFK < 1)
                    ? null
                    : _BiometricFaceProcessingActionBiometricFaceProcessingActionFK ??
                      (_BiometricFaceProcessingActionBiometricFaceProcessingActionFK = DTO.BiometricFaceProcessingAction_X("SELECT * FROM tbBiometricFaceProcessingAction WHERE EntryID=" + BiometricFaceProcessingActionFK.ToString()).FirstOrDefault()); // if _ prev Null then create it
            } // get
        } // BiometricFaceProcessingActionBiometricFaceProcessingActionFK

        /// <summary>
        /// Same lazy, cached lookup, against tbEmployee and keyed on ActionBy.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("BiometricFaceProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                return (ActionBy < 1)
                    ? null
                    : _EmployeeActionBy ??
                      (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault()); // if _ prev Null then create it
            } // get
        } // EmployeeActionBy

        #endregion

        #region add methods to your class here..
        /// <summary>
        /// Backing caches for the three navigation properties; they are filled on first successful
        /// read and are not cleared when the matching key changes.
        /// </summary>
        private BiometricFace _BiometricFaceBiometricFaceFK;
        private BiometricFaceProcessingAction _BiometricFaceProcessingActionBiometricFaceProcessingActionFK;
        private Employee _EmployeeActionBy;
        #region standard functions

        /// <summary>
        /// A static value shared by every instance. Its getter is private, so only this class can
        /// read it, while any code can reassign it.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"SysData_ts";

        /// <summary>
        /// The result looks like
        /// "SysData_ts?t=log&amp;userEntryID=…&amp;sessionID=…&amp;search=…&amp;pageNo=2&amp;pageSize=10".
        /// Search is URL-encoded after passing through Utils.valNull, and the numbers use invariant
        /// culture so no culture-specific digit grouping appears.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP}?t=log&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "-1")}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Uses the same prefix as ALL, ending in "first=" plus the given id instead of paging
        /// values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP}?t=log&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "-1")}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&first={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same prefix, ending in "last=" plus the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP}?t=log&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "-1")}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&last={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same prefix, ending in "previous=" plus the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP}?t=log&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "-1")}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&previous={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Same prefix, ending in "next=" plus the id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP}?t=log&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}&sessionID={Utils.GetSessionValue(Sessions.SessionID, "-1")}&search={HttpUtility.UrlEncode(Utils.valNull(search))}&next={id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion

        #endregion

        /// <summary>
        /// Has no attributes and is not written by ToStringUrlParameters, so none of the string
        /// forms include it.
        /// </summary>
        public string Remarks { get; set; }
    } // BiometricFaceProcessing

} // ErpWeb.Services.Models
