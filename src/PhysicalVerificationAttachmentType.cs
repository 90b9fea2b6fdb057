/*
 * Describes one attachment-type record as a validated model bound to the
 * dbo.tbPhysicalVerificationAttachmentType table. It also builds the text forms of that record and
 * the exec strings that read it through a single data procedure. Every read builder starts with
 * the procedure name held in a static field, so changing SysDataSP through its setter redirects
 * all of them, for every caller in the process. The session user and session ID are read each time
 * a string is built, so the result depends on the current session.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute is read at run time: _TableName gets its Name by reflection, so renaming
    /// the table here also changes what INSERT and UPDATE return.
    /// </summary>
    [Table("tbPhysicalVerificationAttachmentType", Schema = "dbo")]
    public class PhysicalVerificationAttachmentType
    {
        #region Public Properties
        
        /// <summary>
        /// Static and mutable, shared by every instance and caller; SysDataSP reads and replaces
        /// it, and the builders read it each time they run.
        /// </summary>
        private static string _DefaultLoadDataSP = "PhysicalVerificationAttachmentTypeGetData";

        /// <summary>
        /// The key is database-generated, and ToStringUrlParameters treats any value below 1 as
        /// unset, so a new record with 0 is written as EntryID=null.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID { get; set; }
        [Required]
        [Display(Name = "Physical Verification Attachment Type Name")]
        [MaxLength(150)]
        public String PhysicalVerificationAttachmentTypeName { get; set; }
        [Required]
        [Display(Name = "Required?")]
        public Boolean IsRequired { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show the same text as
        /// display views.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",  ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",  ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        /// <summary>
        /// A hidden input, so the value goes back with a posted form; it is also the last pair in
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public Int64 SysRowVersion { get; set; }
        #endregion

        #region Model Info

        /// <summary>
        /// If the type is nested, this returns the enclosing type's name; here it is not, so it
        /// yields PhysicalVerificationAttachmentType.
        /// </summary>
        public string _ModelName { get { return (this.GetType().DeclaringType == null ? GetType() : this.GetType().DeclaringType).Name; } }
        /// <summary>
        /// First() throws when no Table attribute exists; for this class it returns
        /// tbPhysicalVerificationAttachmentType.
        /// </summary>
        public string _TableName { get { return this.GetType().GetCustomAttributes(typeof(TableAttribute), true).Cast<TableAttribute>().First().Name; } }
        /// <summary>The table that the save helpers (Utils.I, Utils.K) write on insert and update (CRUD.PhysicalVerificationAttachmentType.cs).</summary>
        public static string INSERT() { return new PhysicalVerificationAttachmentType()._TableName; }
        /// <summary>
        /// This creates a throwaway instance only to read the attribute, so it always returns the
        /// same name as INSERT.
        /// </summary>
        public static string UPDATE() { return new PhysicalVerificationAttachmentType()._TableName; }
        /// <summary>
        /// The two angle-bracket tokens are kept as literal text and are not filled in here; only
        /// the procedure name changes, through SysDataSP.
        /// </summary>
        public string _SelectSQL { get { return "exec " + SysDataSP + " 'Detail', '<ROWVERSIONPROPERTY>', '<EntryID>'"; } }
        #endregion

        #region ToString

        /// <summary>
        /// Doubles single quotes first, then turns the leading '?' into a quote and each '&amp;'
        /// into a quote and a comma, e.g. ?EntryID=5&amp;IsRequired=True becomes
        /// 'EntryID=5',IsRequired=True; the replacements also reach field values.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("'", "''").Replace("?", "'").Replace("&", "',"); }
        /// <summary>
        /// This runs the same chain plus '=' to ':' and quoting around braces; withParents is
        /// passed on unchanged.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("'", "''").Replace("?", "'").Replace("=", "':'").Replace("{", "{'").Replace("}", "'}"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Pairs always come in this fixed order, and every pair ends in '&' except the last.
            // An empty or null name drops its whole pair, while the other nullable fields are
            // written as null. Dates use the current culture's ToString.
            return "?" +
              (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID.ToString() + "&") +
              ( !string.IsNullOrEmpty(PhysicalVerificationAttachmentTypeName) ? "PhysicalVerificationAttachmentTypeName=" + PhysicalVerificationAttachmentTypeName + "&" : "") + 
              "IsRequired=" + IsRequired.ToString() + "&" +
              (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
              (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
              (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
              (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
              "IsDeleted=" + IsDeleted.ToString() + "&" +
              "SysRowVersion=" + SysRowVersion.ToString() 
              ;
        }

        public string ToStringUrl()
        {
            // Drops the '?' and turns each '&' into '/', e.g.
            // EntryID=5/IsRequired=True/…/SysRowVersion=0.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/");
            
        }
        #endregion

        #region Navigation Properties

        public virtual async Task<ICollection<PhysicalVerificationAttachment>> PhysicalVerificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Adds the key condition to any filter the caller gives, e.g. "IsDeleted=0" becomes
            // "IsDeleted=0 AND AttachmentTypeEntryID=7", and an empty filter gives just
            // "AttachmentTypeEntryID=7".
            return await DTO.PhysicalVerificationAttachmentAsync(sqlFilter + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND ") + "AttachmentTypeEntryID=" + EntryID.ToString());
        }
        #endregion

        #region DB Read

        /// <summary>
        /// The getter is private, so other code can only replace the procedure name; the new value
        /// stays in place for all later calls.
        /// </summary>
        public static string SysDataSP { private get { return PhysicalVerificationAttachmentType._DefaultLoadDataSP; } set { PhysicalVerificationAttachmentType._DefaultLoadDataSP = value; } }
        /// <summary>
        /// With the defaults this gives Exec PhysicalVerificationAttachmentTypeGetData 'SELECT',
        /// user, session, search, 1, 25. InvariantCulture keeps the numbers as plain digits in any
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return  "Exec " + SysDataSP + " 'SELECT', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The FIRST, LAST, PREVIOUS and NEXT builders share this argument list, with the record id
        /// in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return  "Exec " + SysDataSP + " 'FIRST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return  "Exec " + SysDataSP + " 'LAST', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return  "Exec " + SysDataSP + " 'PREVIOUS', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return  "Exec " + SysDataSP + " 'NEXT', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        #endregion
    }
}
