/*
 * Maps one row of dbo.tbBiometricIrisProcessingAction to a class with validation and display
 * attributes, and adds helpers around that row. Related ProcessingAction, parent, Department and
 * Frequency rows are fetched lazily on the first property read and kept in private backing fields
 * for the life of the instance. ToStringUrlParameters writes the fields as one slash-bracketed,
 * ampersand-delimited string, and ToString, ToStringJson and ToStringUrl each rewrite that string
 * with different character replacements. Static methods build EXECUTE text for the stored
 * procedure named in SysDataSP, adding session values for paging and row navigation, and
 * ForFK_BiometricIrisProcessingActionParentFK loads child rows by ParentFK.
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
        
    [Table("tbBiometricIrisProcessingAction", Schema = "dbo")]
    public partial class BiometricIrisProcessingAction
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? biometric_iris_processing_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string biometric_iris_processing_name { get; set; }

        public BiometricIrisProcessingAction()
        {
        }
                
        /// <summary>
        /// Default procedure name for every paging builder below. Because it is static, setting
        /// SysDataSP changes it for all callers in the process.
        /// </summary>
        private static string sysDataSP = "spSysDataBiometricIrisProcessingAction";
        /// <summary>
        /// Values below 1 are treated as absent, so ToStringUrlParameters leaves out the URL1 field
        /// entirely for an unsaved row.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// Cache for ProcessingActionProcessingActionFK. It is filled on the first read and
        /// returned afterwards, even if ProcessingActionFK changes later.
        /// </summary>
        private ProcessingAction ProcessingActionProcessingActionFK_;
        
        [Display(Name = "Processing Action")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ProcessingActionProcessingActionFK")]
        [Required]
        public int ProcessingActionFK { get; set; }
        /// <summary>
        /// Cache for the parent row. It follows the same fill-once rule as the other backing
        /// fields.
        /// </summary>
        private BiometricIrisProcessingAction BiometricIrisProcessingActionParentFK_;
        
        /// <summary>
        /// Null stops the parent chain: the parent getter returns null, and the URL string leaves
        /// out URLParentFK.
        /// </summary>
        [Display(Name = "Parent")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ParentFK { get; set; }
        /// <summary>
        /// Cache for DepartmentActionBy, filled on the first read.
        /// </summary>
        private Department DepartmentActionBy_;
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Action By")]
        public int ActionBy { get; set; }
        
        [Display(Name = "Action Required")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public String ActionRequired { get; set; }
        
        [Display(Name = "Expected Duration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ExpectedDuration { get; set; }
        /// <summary>
        /// Cache for FrequencyDurationUnit, filled on the first read.
        /// </summary>
        private Frequency FrequencyDurationUnit_;
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Duration Unit")]
        public int DurationUnit { get; set; }
        
        [Display(Name = "Sort Order")]
        [MaxLength(10)]
        public String SortOrder { get; set; }
        
        [Required]
        [Display(Name = "Required?")]
        public Boolean IsRequired { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        
        /// <summary>
        /// Always written into the URL string, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        // Columns used by the callers (BusinessLogic.BiometricFingerProcessing-BiometricIris.cs, BusinessLogic.BiometricIrisProcessing.cs) that no file declared.
        public String ActionCode { get; set; }
        public String Description { get; set; }
                
        public String _ModelName
        {
            get { return "BiometricIrisProcessingAction"; }
        }
        public String _TableName 
        {
            get { return "tbBiometricIrisProcessingAction"; }
        }
        /// <summary>
        /// The spr alias lets ForFK_BiometricIrisProcessingActionParentFK append "WHERE
        /// spr.ParentFK" directly to this text.
        /// </summary>
        public String _SelectSQL
        {
            get { return "SELECT spr.* FROM dbo.tbBiometricIrisProcessingAction spr"; }
        }

        /// <summary>
        /// Replaces "~" first, so the "%7E" it inserts is not touched by later steps. The "/"
        /// replacement also turns the start and end markers into %2F, and each "&amp;" becomes the
        /// token CCRLF. Example: "/URL1=5&amp;/" becomes "%2FURL1=5CCRLF%2F".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("~", "%7E").Replace("/", "%2F").Replace("&", "CCRLF");            
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each foreign key that is set embeds the
            // related row's own string. Through ParentFK this recurses up the chain until it
            // reaches a row with no parent, and each level may run a lookup query. Ampersands stay
            // as they are, "<" and ">" are encoded, and "*CCDASHDASH" is turned back into "--".
            return ToStringUrlParameters(withParents).Replace("~", "%7E").Replace("/", "%2F").Replace("<", "%3C").Replace(">", "%3E").Replace("*CCDASHDASH", "--"); 
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key fields below 1, and a null ParentFK, are left out entirely, while text, date and
            // audit fields are always written, with an empty value when unset. ExpectedDuration 0
            // is also written empty. Booleans appear as True or False, and dates use the current
            // culture's DateTime.ToString. With withParents true, a lookup that finds no row
            // throws a NullReferenceException on the null result. Example: ProcessingActionFK 4,
            // ActionBy 2, EntryID 0, ParentFK null gives
            // "/URLProcessingActionFK=4&URLActionBy=2&URLActionRequired=&...".
            return "/" 
            + (EntryID < 1 ? "" : "URL" + (1).ToString() + "=" + EntryID.ToString() + "&")
            + (ProcessingActionFK < 1 ? "" : withParents ? "URLProcessingActionFK" + "=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "URLProcessingActionFK" + "=" + ProcessingActionFK.ToString() + "&")
            + (!ParentFK.HasValue ? "" : withParents ? "URLParentFK" + "=" + BiometricIrisProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "URLParentFK" + "=" + ParentFK.ToString() + "&")
            + (ActionBy < 1 ? "" : withParents ? "URLActionBy" + "=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "URLActionBy" + "=" + ActionBy.ToString() + "&")
            + (String.IsNullOrEmpty(ActionRequired) ? "URLActionRequired=&" : "URLActionRequired=" + ActionRequired + "&")
            + (this.ExpectedDuration < 1 ? "URLExpectedDuration=&" : "URLExpectedDuration=" + this.ExpectedDuration.ToString() + "&")
            + (DurationUnit < 1 ? "" : withParents ? "URLDurationUnit" + "=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "URLDurationUnit" + "=" + DurationUnit.ToString() + "&")
            + (String.IsNullOrEmpty(SortOrder) ? "URLSortOrder=&" : "URLSortOrder=" + SortOrder + "&")
            + "URLIsRequired" + "=" + IsRequired + "&"
            + (!CreatedBy.HasValue ? "URLCreatedBy=&" : "URLCreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "URLCreatedOn=&" : "URLCreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "URLUpdatedBy=&" : "URLUpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "URLUpdatedOn=&" : "URLUpdatedOn=" + UpdatedOn.ToString() + "&")
            + "URLIsDeleted" + "=" + IsDeleted + "&"
            + "URLSysRowVersion" + "=" + SysRowVersion.ToString() + "&"
            + (String.IsNullOrEmpty(SysRef) ? "URLSysRef=&" : "URLSysRef=" + SysRef + "&") 
            + "/";            
        }

        /// <summary>
        /// The first Replace already removes every slash, including any inside values such as
        /// dates. Removing "&amp;" joins the fields into one run, for example
        /// "URL1=5URLProcessingActionFK=4".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/", "").Replace("/", "").Replace("&", ""); //Exclude the start/end markers, and All the "&"s that delimit the fields, to make a URL string fragment that can be reliably deconstructed.
        }

        //Navigation 
        public virtual async Task<ICollection<BiometricIrisProcessing>> BiometricIrisProcessingBiometricIrisProcessingActionFKs(string sqlFilter = "") { return await BiometricIrisProcessing.ForFK_BiometricIrisProcessingActionFK(EntryID, sqlFilter); }
        /// <summary>
        /// Returns rows whose ParentFK equals this EntryID. A non-empty sqlFilter is added inside
        /// "AND (...)".
        /// </summary>
        public virtual async Task<ICollection<BiometricIrisProcessingAction>> BiometricIrisProcessingActionParentFKs(string sqlFilter = "") { return await BiometricIrisProcessingAction.ForFK_BiometricIrisProcessingActionParentFK(EntryID, sqlFilter); }

        
        /// <summary>
        /// Returns null without a query when the key is below 1. Otherwise it runs one query per
        /// instance and takes FirstOrDefault, so a missing row yields null and is queried again on
        /// the next read.
        /// </summary>
        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("BiometricIrisProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get { return this.ProcessingActionFK < 1 ? null : ProcessingActionProcessingActionFK_ ?? (ProcessingActionProcessingActionFK_ = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + this.ProcessingActionFK).FirstOrDefault()); }
        }

        [ForeignKey("ParentFK")]
        [InverseProperty("BiometricIrisProcessingActionParentFKs")]
        public virtual BiometricIrisProcessingAction BiometricIrisProcessingActionParentFK
        {
            // The null check takes the place of the "< 1" test used by the other lookups, because
            // ParentFK is nullable.
            get { return this.ParentFK == null ? null : BiometricIrisProcessingActionParentFK_ ?? (BiometricIrisProcessingActionParentFK_ = DTO.BiometricIrisProcessingAction_X("SELECT * FROM tbBiometricIrisProcessingAction WHERE EntryID = " + this.ParentFK).FirstOrDefault()); }
        }

        [InverseProperty("BiometricIrisProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            // Same lazy pattern as the other lookups, keyed on ActionBy against tbDepartment.
            get { return this.ActionBy < 1 ? null : DepartmentActionBy_ ?? (DepartmentActionBy_ = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.ActionBy).FirstOrDefault()); }
        }

        [ForeignKey("DurationUnit")]
        [InverseProperty("BiometricIrisProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            // DurationUnit is resolved against tbFrequency using the same fill-once cache.
            get { return this.DurationUnit < 1 ? null : FrequencyDurationUnit_ ?? (FrequencyDurationUnit_ = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + this.DurationUnit).FirstOrDefault()); }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and doubling single quotes keeps the
        /// value inside its quoted literal. Example: "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP + " @PageMode = 'ALL',@Me ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search ='" + EscapeSql(search) + "',@CurrentPage =" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize =" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @PageMode = 'ALL',@Me ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search ='" + EscapeSql(search) + "',@First =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @PageMode = 'ALL',@Me ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search ='" + EscapeSql(search) + "',@Last =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @PageMode = 'ALL',@Me ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search ='" + EscapeSql(search) + "',@Previous =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP + " @PageMode = 'ALL',@Me ='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',@SessionID ='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search ='" + EscapeSql(search) + "',@Next =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back.
        /// </summary>
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        /// <summary>
        /// parentFK is sent as a SqlParameter, while sqlFilter is placed as given inside "AND
        /// (...)". The rows returned are converted to model objects by
        /// DTO.BiometricIrisProcessingAction.
        /// </summary>
        public static async Task<List<BiometricIrisProcessingAction>> ForFK_BiometricIrisProcessingActionParentFK(int parentFK, string sqlFilter = "")
        {
            return DTO.BiometricIrisProcessingAction(await Utils.V(new BiometricIrisProcessingAction()._SelectSQL + " WHERE spr.ParentFK = @ParentFK" + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@ParentFK", parentFK)));
        }
    }
}
