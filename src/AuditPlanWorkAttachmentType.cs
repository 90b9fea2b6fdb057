/*
 * Maps rows of dbo.tbAuditPlanWorkAttachmentType to an entity with validation and display
 * attributes for MVC forms, and builds text forms of a row plus SQL command strings.
 * ToStringUrlParameters is the base text that ToString, ToStringJson and ToStringUrl rewrite by
 * replacing characters. The static ALL and Row methods, and Search on the companion search class,
 * compose "exec" strings for the 'AuditPlanWorkAttachmentType_Select' procedure. They read the
 * session user and session id through Utils each time they are called, and only return text for
 * callers to run. AuditPlanWorkAttachmentAttachmentTypes loads attachment rows through DTO and
 * keeps those belonging to this type.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using ErpWeb;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using static Common;

    /// <summary>
    /// Entity class AuditPlanWorkAttachmentType
    /// </summary>
    [Table("tbAuditPlanWorkAttachmentType", Schema="dbo")]
    public class AuditPlanWorkAttachmentType
    {
        
        /// <summary>
        /// Nothing is set here; the property initializers supply the defaults (EntryID 0, both
        /// flags false, SysRowVersion 0), so a fresh instance counts as unsaved in
        /// ToStringUrlParameters.
        /// </summary>
        public AuditPlanWorkAttachmentType()
        {
        }

        

        /// <summary>
        /// Static, so one value is shared by every instance and thread; assigning SysDataSP changes
        /// every later string built by ALL and the Row methods.
        /// </summary>
        static string _SysDataSP = "set nocount on";
        /// <summary>
        /// Primary Key field EntryID
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Field AuditPlanWorkAttachmentTypeName
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Audit Plan Work Attachment Type Name")]
        [Required]
        public string AuditPlanWorkAttachmentTypeName { get; set; }

        /// <summary>
        /// Field IsRequired
        /// </summary>
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; } = false;

        /// <summary>
        /// Field CreatedBy
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Field CreatedOn
        /// </summary>
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Field UpdatedBy
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Field UpdatedOn
        /// </summary>
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Field IsDeleted
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } = false;

        /// <summary>
        /// Field SysRowVersion
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Fixed fully qualified model name, returned as a constant rather than read by reflection.
        /// </summary>
        public string _ModelName { get { return "ErpWeb.Services.Models.AuditPlanWorkAttachmentType"; } }

        /// <summary>
        /// Same name as the Table attribute above, so the two must be kept in step if the table is
        /// renamed.
        /// </summary>
        public string _TableName { get { return "tbAuditPlanWorkAttachmentType"; } }

        /// <summary>
        /// Adds SysRowVersionValue, the row version cast to bigint with NULL turned into 0, beside
        /// all table columns.
        /// </summary>
        public string _SelectSQL { get { return "SELECT *,isnull(cast(SysRowVersion as bigint),0) SysRowVersionValue from [dbo].[tbAuditPlanWorkAttachmentType]"; }  }


        

        public override string ToString()
        {
            // Example: EntryID 5, name "Memo", other optional fields null gives
            // "_EntryID=5@AuditPlanWorkAttachmentTypeName=Memo@IsRequired=False@IsDeleted=False@SysRowVersion=0@";
            // the leading "/" and any "/" inside the name or dates are removed.
            return this.ToStringUrlParameters().Replace("?", "_").Replace("&", "@").Replace("/", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, slashes are kept, so the result starts with "/"; a zero row version
            // drops its pair, so the tail "@SysRowVersion=0@" becomes "@@".
            return this.ToStringUrlParameters(withParents).Replace("?", "_").Replace("&", "@").Replace("SysRowVersion=0", "").Replace("@ChildNavFilters", "@child.").Replace("@NavFilters", "@child.");
        }

        /// <summary>
        /// Prints variables in Url parameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only EntryID carries the "?", and only when it is 1 or more, so a new row's string
            // starts "/AuditPlan..." with no "?". Null or empty values are skipped, while
            // IsRequired, IsDeleted and SysRowVersion always appear. Every pair ends in "&", and
            // values are concatenated as they are, with dates in the current culture's format.
            return "/"
                +( this.EntryID < 1 ? "" : "?EntryID=" + this.EntryID.ToString() + "&")
                +(string.IsNullOrEmpty(this.AuditPlanWorkAttachmentTypeName )? "" : "AuditPlanWorkAttachmentTypeName=" + this.AuditPlanWorkAttachmentTypeName + "&")
                +"IsRequired=" + this.IsRequired.ToString() + "&"
                +(this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
                +(this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
                +(this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
                +(this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
                +"IsDeleted=" + this.IsDeleted.ToString() + "&"
                +"SysRowVersion=" + this.SysRowVersion.ToString() + "&";
        }

        public string ToStringUrl()
        {
            // Removing all separators runs the pairs together, e.g.
            // "EntryID=5AuditPlanWorkAttachmentTypeName=MemoIsRequired=False...".
            return this.ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Get AuditPlanWorkAttachment child rows where AuditPlanWorkAttachmentType
        /// </summary>
        public virtual async Task<ICollection<AuditPlanWorkAttachment>> AuditPlanWorkAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The WHERE clause is added only for a non-empty filter, so the default "" loads every
            // attachment row from the database.
            IList<AuditPlanWorkAttachment> rows = await DTO.AuditPlanWorkAttachment(new AuditPlanWorkAttachment()._SelectSQL + ((sqlFilter == "") ? "" : " WHERE (" + sqlFilter + ")"));
            // Matching to this type happens in memory after the load, on AttachmentTypeID equal to
            // EntryID; a type with EntryID 0 matches only rows whose AttachmentTypeID is 0.
            return rows.Where(a =>(a.AttachmentTypeID == EntryID)).ToList();
        }

        /// <summary>
        /// The getter is private, so callers can replace the text placed right after "exec " but
        /// cannot read it back.
        /// </summary>
        public static string SysDataSP { private get{ return _SysDataSP; } set{ _SysDataSP = value; } }

        /// <summary>
        /// Arguments in order: procedure name, session user id, quoted session id, search, page
        /// number, page size. Paging is formatted with the invariant culture so numbers carry no
        /// group separators; the defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// The Row methods pass 0, 0 for paging, then a direction word, the table name and the
        /// current id, so the procedure can locate the neighbouring row.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", 0, 0, 'First', 'AuditPlanWorkAttachmentType', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", 0, 0, 'Last', 'AuditPlanWorkAttachmentType', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", 0, 0, 'Previous', 'AuditPlanWorkAttachmentType', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Differs from RowFirst, RowLast and RowPrevious only in the 'Next' literal.
        /// </summary>
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", 0, 0, 'Next', 'AuditPlanWorkAttachmentType', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }


    }

    /// <summary>
    /// Entity class AuditPlanWorkAttachmentType_Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AuditPlanWorkAttachmentType_Search
    {
        

        /// <summary>
        /// An instance field, unlike the static one on the entity, so each search object carries
        /// its own value.
        /// </summary>
        string _SysDataSP = "set nocount on";

        /// <summary>
        /// Search field EntryID_1
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        /// <summary>
        /// Search field AuditPlanWorkAttachmentTypeName_1
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "AuditPlanWorkAttachmentTypeName")]
        public string AuditPlanWorkAttachmentTypeName_1 { get; set; } = null;

        /// <summary>
        /// Search field IsRequired_1
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; } = null;

        /// <summary>
        /// Search field EntryID_2
        /// </summary>
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } = null;

        /// <summary>
        /// Search field AuditPlanWorkAttachmentTypeName_2
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "AuditPlanWorkAttachmentTypeName")]
        public string AuditPlanWorkAttachmentTypeName_2 { get; set; } = null;

        /// <summary>
        /// Search field IsRequired_2
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; } = null;

        /// <summary>
        /// The Bind attribute on the class excludes this property, so MVC model binding never fills
        /// it from request data.
        /// </summary>
        public string SysDataSP { private get{ return _SysDataSP; } set{ _SysDataSP = value; } }

        /// <summary>
        /// Criteria go to the procedure as named parameters after the two positional session
        /// values.
        /// </summary>
        public string Search()
        {
            // Each criterion is appended only when not null, so unset fields leave the procedure's
            // parameter defaults in force. For example, EntryID_1 = 3 with the rest null adds only
            // ",@EntryID_1=" followed by Utils.valNull of "3" with true; the name goes through
            // valNull without that flag.
            return "exec " + SysDataSP + " 'AuditPlanWorkAttachmentType_Select', " +
                Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (this.AuditPlanWorkAttachmentTypeName_1 == null ? "" : ",@AuditPlanWorkAttachmentTypeName_1=" + Utils.valNull(this.AuditPlanWorkAttachmentTypeName_1) ) +
                (this.IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(), true));
        }
    }

}
