/*
 * Entity model for one row of dbo.tbBailRequestProcessingAction, with validation and display
 * attributes that drive MVC forms. Foreign key integers become related ProcessingAction, parent
 * BailRequestProcessingAction, Department and Frequency objects on first read, through DTO lookups
 * whose result each instance keeps in a private field. ToStringUrlParameters is the only
 * serializer, and ToString, ToStringJson and ToStringUrl just rework its output with string
 * replacements. Static helpers build EXEC text for the App_Data procedure from session values and
 * the static SysDataSP setting, which every call shares.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using static ErpWeb.Services.MyCode.Utils;

    [Table("tbBailRequestProcessingAction", Schema = "dbo")]
    public class BailRequestProcessingAction
    {
        /// <summary>
        /// Identity key set by the database, so a new unsaved row holds 0 and ToStringUrlParameters
        /// then writes an empty "id=".
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        // Read by BusinessLogic.AdmissionApplicationProcessing-BailRequestProcessing.cs; not a column of this table
        public string Action { get; set; }

        /// <summary>
        /// The navigation property ProcessingActionProcessingActionFK loads its object from this
        /// value, and a value below 1 makes that property null.
        /// </summary>
        [Required]
        [ForeignKey("ProcessingActionProcessingActionFK")]
        [Display(Name="Processing Action")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ProcessingActionFK { get; set; }

        /// <summary>
        /// Nullable self-reference: a null value ends the parent chain that ToStringUrlParameters
        /// walks when withParents is true.
        /// </summary>
        [Display(Name="Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK { get; set; }

        [Required]
        [Display(Name="Action By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ActionBy { get; set; }

        [Display(Name="Action Required")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string ActionRequired { get; set; }

        [Required]
        [Display(Name="Expected Duration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExpectedDuration { get; set; }

        [Required]
        [Display(Name="Duration Unit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DurationUnit { get; set; }

        [Display(Name="Sort Order")]
        [MaxLength(10)]
        public string SortOrder { get; set; }

        [Required]
        [Display(Name="Required?")]
        public bool IsRequired { get; set; }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always written to ToStringUrlParameters output, even when 0, unlike the foreign keys,
        /// which are left out below 1.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "BailRequestProcessingAction"; }
        }
        public string _TableName
        {
            get { return "tbBailRequestProcessingAction"; }
        }
        public string _SelectSQL
        {
            // Has no WHERE clause, so the text selects every row of the table, deleted ones
            // included.
            get { return "SELECT * FROM " + _TableName; }
        }
        public override string ToString()
        {
            // Replacement order matters: "/?" is removed first, so the "/?" that stands in for the
            // trailing "Json=1" is kept. Example: "/?&id=5&ProcessingActionFK=3&..." becomes
            // "id=5ProcessingActionFK=3...", ending in "/?".
            return ToStringUrlParameters().Replace("/?", "").Replace("Json=1", "/?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so parent objects are embedded and may be loaded from
            // the database. String.Replace matches these percent sequences as literal text, so
            // only output holding them exactly as written changes.
            return ToStringUrlParameters(withParents).Replace("/?", "").Replace("Json=1", "/?").Replace("/%27%22/g", "'").Replace("/%22%27/g", "'").Replace("/%22/g", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Foreign keys below 1 and a null ParentFK are left out entirely, while empty text,
            // nullable values and ExpectedDuration below 1 still write "Name=&". With withParents
            // set, each foreign key is replaced by the related object's own parameter string, so
            // one call can recurse up the ParentFK chain. Only ActionRequired is escaped with
            // Uri.EscapeDataString, and dates and booleans use their default ToString, such as
            // "True".
            return "/?"
                + "&id=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + (ProcessingActionFK < 1 ? "" : (ProcessingActionFK < 1 ? "" : (!withParents ? "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&" : "ProcessingActionProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "/")))
                + (!ParentFK.HasValue ? "" : (withParents ? "BailRequestProcessingActionParentFK=" + BailRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + "/&" : "ParentFK=" + ParentFK.ToString() + "&"))
                + (ActionBy < 1 ? "" : (withParents ? "DepartmentActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "/&" : "ActionBy=" + ActionBy.ToString() + "&"))
                + (string.IsNullOrEmpty(ActionRequired) ? "ActionRequired=&" : "ActionRequired=" + Uri.EscapeDataString(ActionRequired) + "&")
                + (this.ExpectedDuration < 1 ? "ExpectedDuration=&" : "ExpectedDuration=" + this.ExpectedDuration.ToString() + "&")
                + (DurationUnit < 1 ? "" : (withParents ? "FrequencyDurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "/&" : "DurationUnit=" + DurationUnit.ToString() + "&"))
                + (string.IsNullOrEmpty(SortOrder) ? "SortOrder=&" : "SortOrder=" + SortOrder.ToString() + "&")
                + "IsRequired=" + IsRequired.ToString() + "&"
                + (CreatedBy.HasValue ? "CreatedBy=" + CreatedBy.ToString() + "&" : "CreatedBy=&")
                + (CreatedOn.HasValue ? "CreatedOn=" + CreatedOn.ToString() + "&" : "CreatedOn=&")
                + (UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy.ToString() + "&" : "UpdatedBy=&")
                + (UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn.ToString() + "&" : "UpdatedOn=&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                + "Json=1";
        }
        public string ToStringUrl()
        {
            // Same cleanup as ToString, except that "Json=1" is removed instead of turned into
            // "/?".
            return ToStringUrlParameters().Replace("/?", "").Replace("Json=1", "").Replace("&", "");
        }
        public virtual async Task<ICollection<BailRequestProcessing>> BailRequestProcessingBailRequestProcessingActionFKs(string sqlFilter = "")
        {
            // sqlFilter is placed directly before the key condition with no separator. With an
            // empty filter and EntryID 7, the filter passed is "BailRequestProcessingActionFK=7".
            var data = await DTO.BailRequestProcessing(sqlFilter + "BailRequestProcessingActionFK=" + this.EntryID.ToString());
            return data;
        }

        public virtual async Task<ICollection<BailRequestProcessingAction>> BailRequestProcessingActionParentFKs(string sqlFilter = "")
        {
            // Lists the children whose ParentFK points at this row. For example, EntryID 7 with an
            // empty filter gives "ParentFK=7".
            var data = await DTO.BailRequestProcessingAction(sqlFilter + "ParentFK=" + this.EntryID.ToString());
            return data;
        }


        private ProcessingAction _ProcessingActionProcessingActionFK;
        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("BailRequestProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK 
        {
            get
            {
                // Loads the object once and keeps it, so a later change to ProcessingActionFK does
                // not refresh it. If the lookup finds no row, the field stays null and every later
                // read queries again.
                return (ProcessingActionFK < 1) ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X(sql: "EntryId=" + ProcessingActionFK.ToString()).FirstOrDefault());
            }
        }

    
        private BailRequestProcessingAction _BailRequestProcessingActionParentFK;
        [ForeignKey("ParentFK")]
        [InverseProperty("BailRequestProcessingActionParentFKs")]
        public virtual BailRequestProcessingAction BailRequestProcessingActionParentFK 
        {
            get
            {
                // Same caching rule, keyed on ParentFK having a value rather than on a value of at
                // least 1.
                return (!ParentFK.HasValue) ? null : _BailRequestProcessingActionParentFK ?? (_BailRequestProcessingActionParentFK = DTO.BailRequestProcessingAction_X(sql: "EntryId=" + ParentFK.ToString()).FirstOrDefault());
            }
        }

    
        private Department _DepartmentActionBy;
        [ForeignKey("ActionBy")]
        [InverseProperty("BailRequestProcessingActionActionBys")]
        public virtual Department DepartmentActionBy 
        {
            get
            {
                // Resolves ActionBy to a Department by EntryId, caching the first match for this
                // instance.
                return (ActionBy < 1) ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X(sql: "EntryId=" + ActionBy.ToString()).FirstOrDefault());
            }
        }

    
        private Frequency _FrequencyDurationUnit;
        [ForeignKey("DurationUnit")]
        [InverseProperty("BailRequestProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit 
        {
            get
            {
                // Resolves DurationUnit to a Frequency by EntryId, caching the first match for
                // this instance.
                return (DurationUnit < 1) ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X(sql: "EntryId=" + DurationUnit.ToString()).FirstOrDefault());
            }
        }

  
        /// <summary>
        /// Static field, so a value set through SysDataSP changes the first argument for every
        /// instance and every later query string.
        /// </summary>
        private static string _SysDataSP = "[dbo].[App_Data]";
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
        private static string QuoteLiteral(string value)
        {
            // Doubles each single quote so the text fits inside the quoted SQL literal built
            // below. Null stays null and then concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The procedure run is always [dbo].[App_Data]. SysDataSP goes only into the first
            // quoted argument, followed by the unquoted model name, the session user id, the
            // quoted session id, the search text, the page number and the page size. Example:
            // search "O'Neil", page 2, size 25 ends in "'O''Neil', 2, 25".
            return "EXEC [dbo].[App_Data] '" + SysDataSP + "', BailRequestProcessingAction, "
            +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " 
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            + "'" + QuoteLiteral(search) + "', "
            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " 
            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // Fixes the page and size at 1 and adds id as a seventh argument, which the procedure
            // uses to find the row.
            return "EXEC [dbo].[App_Data] '" + SysDataSP + "', BailRequestProcessingAction, "
            +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " 
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            + "'" + QuoteLiteral(search) + "', "
            + "1, 1, "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Builds exactly the same text as RowFirst, so any first-or-last choice is left to the
            // procedure.
            return "EXEC [dbo].[App_Data] '" + SysDataSP + "', BailRequestProcessingAction, "
            +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " 
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            + "'" + QuoteLiteral(search) + "', "
            + "1, 1, "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Builds exactly the same text as RowFirst and RowLast for the same id and search.
            return "EXEC [dbo].[App_Data] '" + SysDataSP + "', BailRequestProcessingAction, "
            +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " 
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            + "'" + QuoteLiteral(search) + "', "
            + "1, 1, "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
           // Builds exactly the same text as the other Row methods for the same id and search.
           return "EXEC [dbo].[App_Data] '" + SysDataSP + "', BailRequestProcessingAction, "
            +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " 
            + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            + "'" + QuoteLiteral(search) + "', "
            + "1, 1, "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This property and the two after it carry no attributes and are not written by
        /// ToStringUrlParameters.
        /// </summary>
        public int? ActionByUserFK { get; set; }
        public DateTime? DateCreated { get; set; }
        public string Remarks { get; set; }
    }
}
