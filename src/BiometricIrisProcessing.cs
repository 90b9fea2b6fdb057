/*
 * Entity for one row of dbo.tbBiometricIrisProcessing, linking an iris record, a processing action
 * and the employee who acted, with start and completion dates and audit fields. Parent objects
 * load lazily through DTO queries on first read and stay cached in private fields.
 * ToStringUrlParameters builds a query-string form that ToString, ToStringJson and ToStringUrl
 * rewrite by text replacement. The static helpers only build command text for the A_SysData
 * procedure, carrying the session user and paging or row-navigation options; callers run it.
 */
using System.Linq;
namespace ErpWeb.Services.Models { using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Linq.Expressions;
    using global::System.Reflection;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Web.Mvc;
    using global::ErpWeb.Services.MyCode;using global::ErpWeb.Services.Models;

    [Table("tbBiometricIrisProcessing", Schema = "dbo")]
    public class BiometricIrisProcessing {
      // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
      [System.ComponentModel.DataAnnotations.Schema.NotMapped]
      public int? biometric_iris_processing_id => EntryID;
      [System.ComponentModel.DataAnnotations.Schema.NotMapped]
      public string biometric_iris_processing_name { get; set; }
      [System.ComponentModel.DataAnnotations.Schema.NotMapped]
      public System.DateTime? start_date { get; set; }
      [System.ComponentModel.DataAnnotations.Schema.NotMapped]
      public System.DateTime? stop_date { get; set; }

      /// <summary>
      /// Caches for the lazy parent getters below; each is filled by its first successful lookup
      /// and then reused for the life of the object.
      /// </summary>
      private BiometricIris biometricIris;
      private BiometricIrisProcessingAction biometricIrisProcessingAction;
      private Employee employee;

      public BiometricIrisProcessing() {}
        
        /// <summary>
        /// Identity key assigned by the database, so a new unsaved object holds 0 and its id is
        /// left out of the serialized strings.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute here names the navigation property, tying this key to
        /// BiometricIrisBiometricIrisFK.
        /// </summary>
        [ForeignKey("BiometricIrisBiometricIrisFK")][Display(Name = "Biometric Iris")][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Required] 
        public int BiometricIrisFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Required][Display(Name = "Biometric Iris Processing Action")]
        public int BiometricIrisProcessingActionFK { get; set; }

        /// <summary>
        /// Holds the EntryID of a tbEmployee row, resolved by EmployeeActionBy.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Required][Display(Name = "Action By")]
        public int ActionBy { get; set; }

        [Display(Name = "Date Started")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)][DataType(DataType.Date)][Required]
        public DateTime DateStarted { get; set; }

        [Display(Name = "Date Completed")][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)][DataType(DataType.Date)]
        public DateTime? DateCompleted { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field; it is always written by ToStringUrlParameters, even
        /// when 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }

        public string _ModelName { get { return "BiometricIrisProcessing"; } }

        public string _TableName { get { return "tbBiometricIrisProcessing"; } }

        /// <summary>
        /// The trailing space lets a WHERE clause be appended directly, as
        /// ForFK_BiometricIrisProcessingActionFK does.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbBiometricIrisProcessing] "; } }   
        /// <summary>
        /// Strips "?", turns "&amp;" into ";" and drops "%26"; for EntryID 5 and BiometricIrisFK 3
        /// the text starts ";BiometricIrisProcessingID=5;BiometricIrisFK=3;".
        /// </summary>
        public override string  ToString() { return ToStringUrlParameters().Replace("?","").Replace("&", ";").Replace("%26",""); }
        /// <summary>
        /// Defaults to including parents, so each parent's own string is nested inline; the
        /// replacements then run over the whole text, nested parts included, turning "=" into ":".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?","").Replace("&", ";").Replace("=", ":").Replace("Entry:", "Value:").Replace("EntryID","EntryIDFk"); }
        
        /// <summary>
        /// Each pair ends with "%26"; keys are skipped for key values below 1, null values and
        /// empty strings, while DateStarted, IsDeleted and SysRowVersion always appear. With
        /// withParents, a key's value becomes the parent's own string, which reads the lazy getter
        /// and may query the database. Values are not URL-encoded and dates use the current
        /// culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) { return 
            "?"+ (EntryID < 1?"":"&BiometricIrisProcessingID="+ EntryID.ToString() + "%26") + 
            (BiometricIrisFK < 1?"":(withParents?"&BiometricIrisBiometricIrisFK=" + BiometricIrisBiometricIrisFK.ToStringUrlParameters(withParents) + "%26":"&BiometricIrisFK=" + BiometricIrisFK.ToString() + "%26")) + 
            (BiometricIrisProcessingActionFK < 1?"":(withParents?"&BiometricIrisProcessingActionFK=" + BiometricIrisProcessingActionBiometricIrisProcessingActionFK.ToStringUrlParameters(withParents) + "%26":"&BiometricIrisProcessingActionFK=" + BiometricIrisProcessingActionFK.ToString() + "%26")) + 
            (ActionBy < 1?"":(withParents?"&ActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "%26":"&ActionBy=" + ActionBy.ToString() + "%26")) + 
            "&DateStarted="+ DateStarted.ToString() + "%26" +
            (!DateCompleted.HasValue?"":"&DateCompleted="+ DateCompleted.ToString() + "%26") +
            (string.IsNullOrEmpty(Notes)?"":"&Notes="+ Notes + "%26") +
            (!CreatedBy.HasValue?"":"&CreatedBy="+ CreatedBy.ToString() + "%26") +
            (!CreatedOn.HasValue?"":"&CreatedOn="+ CreatedOn.ToString() + "%26") +
            (!UpdatedBy.HasValue?"":"&UpdatedBy="+ UpdatedBy.ToString() + "%26") +
            (!UpdatedOn.HasValue?"":"&UpdatedOn="+ UpdatedOn.ToString() + "%26") + 
            "&IsDeleted="+ IsDeleted.ToString() + "%26" +
            "&SysRowVersion="+ SysRowVersion.ToString() + "%26" +
            (string.IsNullOrEmpty(SysRef)?"":"&SysRef="+ SysRef + "%26") +
            "";
        }

        /// <summary>
        /// Removes "?", then "&amp;%26", then the remaining "%26", leaving "&amp;"-separated pairs
        /// with a leading "&amp;", for example
        /// "&amp;BiometricIrisProcessingID=5&amp;BiometricIrisFK=3&amp;DateStarted=...".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?","").Replace("&%26","").Replace("%26",""); }
    
        /// <summary>
        /// Returns null when the key is below 1; otherwise the first read runs one SELECT by
        /// EntryID and caches the first row, or null when none matches, in which case a later read
        /// queries again.
        /// </summary>
        [ForeignKey("BiometricIrisFK")]
        [InverseProperty("BiometricIrisProcessingBiometricIrisFKs")]
        public virtual BiometricIris BiometricIrisBiometricIrisFK { get { 
                return BiometricIrisFK < 1 ? null : (biometricIris ?? (biometricIris = DTO.BiometricIris_X("SELECT * FROM tbBiometricIris WHERE EntryID=" + BiometricIrisFK.ToString()).FirstOrDefault())); }}

        /// <summary>
        /// Same lazy pattern as the iris parent, using its own cache field.
        /// </summary>
        [ForeignKey("BiometricIrisProcessingActionFK")]
        [InverseProperty("BiometricIrisProcessingBiometricIrisProcessingActionFKs")]
        public virtual BiometricIrisProcessingAction BiometricIrisProcessingActionBiometricIrisProcessingActionFK { get { 
                return BiometricIrisProcessingActionFK < 1 ? null : (biometricIrisProcessingAction ?? (biometricIrisProcessingAction = DTO.BiometricIrisProcessingAction_X("SELECT * FROM tbBiometricIrisProcessingAction WHERE EntryID=" + BiometricIrisProcessingActionFK.ToString()).FirstOrDefault())); }}

        /// <summary>
        /// Same lazy pattern, resolving ActionBy against tbEmployee.
        /// </summary>
        [InverseProperty("BiometricIrisProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy { get { 
                return ActionBy < 1 ? null : (employee ?? (employee = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault())); }}

        /// <summary>
        /// The key goes in as a SqlParameter; the optional sqlFilter is wrapped in parentheses
        /// after AND so any OR inside it stays within this key's rows. The awaited Utils.V result
        /// is mapped by DTO.BiometricIrisProcessing.
        /// </summary>
        public static async global::System.Threading.Tasks.Task<List<BiometricIrisProcessing>> ForFK_BiometricIrisProcessingActionFK(int biometricIrisProcessingActionFK, string sqlFilter = "") { 
                return DTO.BiometricIrisProcessing(await Utils.V(new BiometricIrisProcessing()._SelectSQL + "WHERE BiometricIrisProcessingActionFK = @BiometricIrisProcessingActionFK" + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new global::System.Data.SqlClient.SqlParameter("@BiometricIrisProcessingActionFK", biometricIrisProcessingActionFK))); }

        /// <summary>
        /// Shared prefix for every command built below; assigning it changes all of them.
        /// </summary>
        public static  string SysDataSP { get; set; } = "EXEC [A_SysData] ";

        /// <summary>
        /// Concatenating with "" turns null into an empty string, then each quote is doubled so the
        /// value can sit inside a '...' literal, e.g. O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value) { return ("" + value).Replace("'", "''"); }

        /// <summary>
        /// Session user and session id fall back to "0" when absent. For pageNo 2 and pageSize 25
        /// the options read N'PageNo=2,PageSize=25'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {  
	        return $"{SysDataSP}@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))},@Table='BiometricIrisProcessing',@FldsSelect='*',@Search='{SqlText(search)}',@Opts=N'PageNo={pageNo},PageSize={pageSize}'";
        }
        
        /// <summary>
        /// Same command as ALL, but the options carry First={id} instead of paging; the procedure
        /// decides what the id means.
        /// </summary>
        public static string RowFirst(int id, string search = "") {  
	        return $"{SysDataSP}@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))},@Table='BiometricIrisProcessing',@FldsSelect='*',@Search='{SqlText(search)}',@Opts=N'First={id}'";
        }
        
        /// <summary>
        /// Options carry Last={id}.
        /// </summary>
        public static string RowLast(int id, string search = "") {  
	        return $"{SysDataSP}@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))},@Table='BiometricIrisProcessing',@FldsSelect='*',@Search='{SqlText(search)}',@Opts=N'Last={id}'";
        }
        
        /// <summary>
        /// Options carry Previous={id}.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {  
	        return $"{SysDataSP}@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))},@Table='BiometricIrisProcessing',@FldsSelect='*',@Search='{SqlText(search)}',@Opts=N'Previous={id}'";
        }
    
        /// <summary>
        /// Options carry Next={id}.
        /// </summary>
        public static string RowNext(int id, string search = "") {  
	        return $"{SysDataSP}@UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))},@Table='BiometricIrisProcessing',@FldsSelect='*',@Search='{SqlText(search)}',@Opts=N'Next={id}'";
        }
}}
