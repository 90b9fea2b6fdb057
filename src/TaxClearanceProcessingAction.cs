/*
 * Defines the entity model for rows of dbo.tbTaxClearanceProcessingAction: validation and display
 * attributes on each column, lazily loaded related rows, text serializers, and builders of
 * stored-procedure command strings. The four navigation getters fetch a related row through DTO
 * the first time a usable foreign key is read, then cache it in the private fields declared at the
 * top. ToStringUrlParameters is the single serializer. ToString, ToStringJson and ToStringUrl only
 * rewrite its output with string replacements, so any format change there flows into all three.
 * The static builders share the settable SysDataSP prefix, and each call takes the user and
 * session values from Utils.GetSessionValue with a default of "0".
 */
namespace ErpWeb.Services.Models {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Threading.Tasks;

    [Table("tbTaxClearanceProcessingAction", Schema="dbo")]
    public partial class TaxClearanceProcessingAction
    {
        /// <summary>
        /// Caches for the navigation properties below. Each stays null until its getter finds a
        /// row, and none is ever cleared, so a getter keeps returning the cached object after its
        /// foreign key changes.
        /// </summary>
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private TaxClearanceProcessingAction _TaxClearanceProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;

        public TaxClearanceProcessingAction()
        {
        }

        /// <summary>
        /// Identity key assigned by the database. ToStringUrlParameters writes EntryID=&amp; with
        /// an empty value while it is below 1, so an unsaved row with 0 still carries the label.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
    	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Required link read by ProcessingActionProcessingActionFK. Values below 1 make that
        /// getter return null and leave the field out of ToStringUrlParameters output entirely.
        /// </summary>
        [ForeignKey("ProcessingActionProcessingActionFK")]
        [Required]
        [Display(Name = "Processing Action")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ProcessingActionFK { get; set; }

        /// <summary>
        /// Optional link to another row of this same table. Null means no parent; a non-null value
        /// lets TaxClearanceProcessingActionParentFK load that row.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        [Display(Name = "Action By")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ActionBy { get; set; }

        [Display(Name = "Action Required")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        public string ActionRequired { get; set; }

        [Display(Name = "Expected Duration")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExpectedDuration { get; set; }

        /// <summary>
        /// Key into tbFrequency through FrequencyDurationUnit. ExpectedDuration above it is a plain
        /// number and is written as ExpectedDuration=null&amp;&amp; when below 1.
        /// </summary>
        [Display(Name = "Duration Unit")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DurationUnit { get; set; }

        [Display(Name = "Sort Order")]
        [MaxLength(10)]
        public string SortOrder { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form input, and always serialized, even when 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return $"TaxClearanceProcessingAction";
            }
        }

        public string _TableName
        {
            get
            {
                return $"tbTaxClearanceProcessingAction";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Command prefix ending in @EntryID=, so it only becomes a complete command once
                // an id is appended. Unlike the static builders, it does not start with SysDataSP.
                return $"exec spTaxClearanceProcessingActionSelect @EntryID=";
            }
        }

        /// <summary>
        /// For debugging purpose.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Turns each & into a comma and newline, drops the leading ?, and strips every
            // EntryID= label so the key appears bare. For EntryID 5 and ProcessingActionFK 3 the
            // text starts 5,\nProcessingActionFK=3,\n, and each && in the source leaves an empty
            // entry between commas.
            return ToStringUrlParameters()
                .Replace("&", ",\n")
                .Replace("?", "")
                .Replace("EntryID=", "");
        }

        /// <summary>
        /// For returning Json Format.
        /// </summary>
        /// <param name="withParents">True to include Parent Entities</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so related rows are loaded and nested. Existing double
            // quotes are escaped first, then single quotes become double quotes, and only then is
            // #sq# restored to a single quote. In this order, no converted or restored quote is
            // escaped or converted again; swapping any two steps changes the result.
            return ToStringUrlParameters(withParents)
                .Replace("&", ",\n")
                .Replace("?", "")
                .Replace("\"", "\\\"")
                .Replace("'", "\"")
                .Replace("#sq#", "'");
        }

        /// <summary>
        /// Convert an object to Url Get Parameter as a string format with all properties.
        /// </summary>
        /// <param name="withParents">True to include Parent Entities</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes name=value& pairs in column order after a leading ?. Foreign keys below 1, or
            // a null ParentFK, are left out. With withParents true, each key is replaced by the
            // related object's own serialization plus &&, which loads that row through its getter
            // and, for ParentFK, repeats up the parent chain. Empty strings and null or below-1
            // values become name=null&&. Example with withParents false, EntryID 5,
            // ProcessingActionFK 3, ParentFK null and SortOrder A:
            // ?EntryID=5&ProcessingActionFK=3&…SortOrder=A&&IsRequired=True&…
            return $"?" +
                $"{(this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "EntryID=&")}" +
                $"{(this.ProcessingActionFK >= 1 ? ((withParents == false) ? ("ProcessingActionFK=" + this.ProcessingActionFK.ToString() + "&") : ("ProcessingActionProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&&")) : "")}" +
                $"{(!(this.ParentFK == null) ? ((withParents == false) ? ("ParentFK=" + this.ParentFK.ToString() + "&") : ("TaxClearanceProcessingActionParentFK=" + this.TaxClearanceProcessingActionParentFK.ToStringUrlParameters(withParents) + "&&")) : "")}" +
                $"{(this.ActionBy >= 1 ? ((withParents == false) ? ("ActionBy=" + this.ActionBy.ToString() + "&") : ("DepartmentActionBy=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&&")) : "")}" +
                $"{(string.IsNullOrEmpty(this.ActionRequired) ? "ActionRequired=null&&" : "ActionRequired=" + this.ActionRequired + "&")}" +
                $"{(this.ExpectedDuration >= 1 ? "ExpectedDuration=" + this.ExpectedDuration.ToString() + "&" : "ExpectedDuration=null&&")}" +
                $"{(this.DurationUnit >= 1 ? ((withParents == false) ? ("DurationUnit=" + this.DurationUnit.ToString() + "&") : ("FrequencyDurationUnit=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&&")) : "")}" +
                $"{(string.IsNullOrEmpty(this.SortOrder) ? "SortOrder=null&&" : "SortOrder=" + this.SortOrder + "&")}" +
                $"&IsRequired={(this.IsRequired)}&" +
                $"{(this.CreatedBy != null ? "CreatedBy=" + this.CreatedBy.ToString() + "&" : "CreatedBy=null&&")}" +
                $"{(this.CreatedOn != null ? "CreatedOn=" + this.CreatedOn.ToString() + "&" : "CreatedOn=null&&")}" +
                $"{(this.UpdatedBy != null ? "UpdatedBy=" + this.UpdatedBy.ToString() + "&" : "UpdatedBy=null&&")}" +
                $"{(this.UpdatedOn != null ? "UpdatedOn=" + this.UpdatedOn.ToString() + "&" : "UpdatedOn=null&&")}" +
                $"&IsDeleted={(this.IsDeleted)}" +
                $"&SysRowVersion={(this.SysRowVersion)}&" +
                $"{(string.IsNullOrEmpty(this.SysRef) ? "SysRef=null&&" : "SysRef=" + this.SysRef + "&")}" +
                $"&";
        }

        /// <summary>
        /// For using with js functions.
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Removes the ? and every &, leaving the pairs run together with no separator, for
            // example EntryID=5ProcessingActionFK=3.
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "")
                .Replace("&", "");
        }

        /// <summary>
        /// Returns whatever DTO.TaxClearanceProcessing yields for sqlFilter. Nothing from this row
        /// is added to the filter here, so the caller's sqlFilter alone decides which rows come
        /// back.
        /// </summary>
        public virtual async Task<ICollection<TaxClearanceProcessing>> TaxClearanceProcessingTaxClearanceProcessingActionFKs(string sqlFilter = "")
        {
            return await DTO.TaxClearanceProcessing(sqlFilter);
        }

        /// <summary>
        /// Same pattern for rows of this table: the result depends only on the sqlFilter passed
        /// through to DTO.TaxClearanceProcessingAction.
        /// </summary>
        public virtual async Task<ICollection<TaxClearanceProcessingAction>> TaxClearanceProcessingActionParentFKs(string sqlFilter = "")
        {
            return await DTO.TaxClearanceProcessingAction(sqlFilter);
        }

        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("TaxClearanceProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            // Loads on read only when ProcessingActionFK is at least 1, selecting by EntryID
            // through DTO.ProcessingAction_X and keeping the first row. If no row matches,
            // FirstOrDefault gives null, the cache stays null, and the next read queries again.
            get => ProcessingActionFK >= 1 ? _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault()) : null;
        }

        [ForeignKey("ParentFK")]
        [InverseProperty("TaxClearanceProcessingActionParentFKs")]
        public virtual TaxClearanceProcessingAction TaxClearanceProcessingActionParentFK
        {
            // Same lazy load for the parent row, but it is triggered by ParentFK being non-null
            // rather than at least 1. Each ancestor caches its own parent, so walking the chain
            // costs one query per level on first use.
            get => ParentFK != null ? _TaxClearanceProcessingActionParentFK ?? (_TaxClearanceProcessingActionParentFK = DTO.TaxClearanceProcessingAction_X("SELECT * FROM tbTaxClearanceProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault()) : null;
        }

        [ForeignKey("ActionBy")]
        [InverseProperty("TaxClearanceProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            // Department for ActionBy, loaded and cached the same way when ActionBy is at least 1.
            get => ActionBy >= 1 ? _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault()) : null;
        }

        [ForeignKey("DurationUnit")]
        [InverseProperty("TaxClearanceProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            // Frequency for DurationUnit, loaded and cached the same way when DurationUnit is at
            // least 1.
            get => DurationUnit >= 1 ? _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault()) : null;
        }

        /// <summary>
        /// Prefix placed before every procedure name built by the static methods below. Because it
        /// is static, a change through SysDataSP affects every later build in the process.
        /// </summary>
        static string sysDataSP = "exec ";

        /// <summary>
        /// SP Execute Storedprocedure from sql. 
        /// </summary>
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        // ALL 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the paged-list command. Page number and size are formatted with the invariant
            // culture, so the text does not depend on the thread culture. With the defaults the
            // command ends @PageNumber=1, @PageSize=25.
            return $"{SysDataSP}spTaxClearanceProcessingActionSelectAllPaged " +
                $"@LUserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@LSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, " +
                $"@SearchWord={ErpWeb.Services.MyCode.Utils.valNull(search)}, " +
                $"@PageNumber={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, " +
                $"@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        // GET FIRST
        public static string RowFirst(int id, string search = "")
        {
            // Same procedure without paging arguments, passing id as @EntryID so it selects by
            // that key.
            return $"{SysDataSP}spTaxClearanceProcessingActionSelectAllPaged " +
                $"@LUserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@LSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, " +
                $"@SearchWord={ErpWeb.Services.MyCode.Utils.valNull(search)}, " +
                $"@EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        // GET LAST
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP}spTaxClearanceProcessingActionSelectAllPaged " +
                $"@LUserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@LSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, " +
                $"@SearchWord={ErpWeb.Services.MyCode.Utils.valNull(search)}, " +
                $"@EntryIDPrevious={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        // GET Previous
        public static string RowPrevious(int id, string search = "")
        {
            // Passes id as @EntryIDPrevious; which row comes back is decided by the procedure, not
            // here.
            return $"{SysDataSP}spTaxClearanceProcessingActionSelectAllPaged " +
                $"@LUserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@LSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, " +
                $"@SearchWord={ErpWeb.Services.MyCode.Utils.valNull(search)}, " +
                $"@EntryIDPrevious={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        // GET NEXT
        public static string RowNext(int id, string search = "")
        {
            // Passes id as @EntryIDNext. The session and search parameters are built exactly as in
            // the other row builders.
            return $"{SysDataSP}spTaxClearanceProcessingActionSelectAllPaged " +
                $"@LUserID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, " +
                $"@LSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, " +
                $"@SearchWord={ErpWeb.Services.MyCode.Utils.valNull(search)}, " +
                $"@EntryIDNext={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

    }
}
