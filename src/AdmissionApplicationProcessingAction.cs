/*
 * Maps one row of tbAdmissionApplicationProcessingAction to a model and builds the text used to
 * move it around. Scalar properties hold the row's columns, and read-only navigation properties
 * fetch the related ProcessingAction, parent action, Department and Frequency rows through DTO on
 * first read, then cache them. ToStringUrlParameters writes a JSON-like string that ToString,
 * ToStringJson and ToStringUrl reshape with text replacements. Static methods build exec
 * statements for the SysDataSP stored procedure, adding the session user and session id to paging,
 * search and row-navigation requests.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbAdmissionApplicationProcessingAction", Schema = "dbo")]
    public class AdmissionApplicationProcessingAction
    {
        public AdmissionApplicationProcessingAction()
        {
        }

        /// <summary>
        /// Shared by every instance and used as the prefix of every statement built below. It can
        /// be replaced from outside, but only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "exec sys.[spAdmissionApplicationProcessingAction] ";

        [Key()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        public string PAPA_STATUS { get; set; }
        public string PAPA_APPROVALMANDATORY { get; set; }
        public string PAPA_NOTIFYAPPLICANTEMAIL { get; set; }


        [ForeignKey("ProcessingActionProcessingActionFK")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Processing Action")]
        public int ProcessingActionFK {get;set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK {get;set;}
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Action By")]
        public int ActionBy {get;set;}
        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = "Action Required")]
        public string ActionRequired {get;set;}
        [Display(Name = "Expected Duration")]
        [Required()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExpectedDuration {get;set;}
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Duration Unit")]
        [Required()]
        public int DurationUnit {get;set;}
        [Display(Name = "Sort Order")]
        [MaxLength(10)]
        public string SortOrder {get;set;}
        [Display(Name = "Required?")]
        [Required()]
        public bool IsRequired {get;set;}
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {get;set;}
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn {get;set;}
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get;set;}
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn {get;set;}
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted {get;set;}
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion {get;set;}
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get;set;}

        public string _ModelName => "AdmissionApplicationProcessingAction";
        public string _TableName => "tbAdmissionApplicationProcessingAction";
        /// <summary>
        /// The column list leaves out the PAPA_ properties and the four properties at the end of
        /// the class.
        /// </summary>
        public string _SelectSQL => "SELECT EntryID, ProcessingActionFK, ParentFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [dbo].[tbAdmissionApplicationProcessingAction] ";

        public override string ToString()
        {
            // Turns the pairs into key=value joined by & and strips quotes, but the {d:[ ... ]}
            // wrapper stays. For example, "EntryID":"5","ProcessingActionFK":"3", becomes
            // EntryID=5&ProcessingActionFK=3.
            return ToStringUrlParameters().Replace("\":\"","=").Replace("\",\"","&").Replace("\"","");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Unlike the other formatters, this defaults to withParents = true. Each related row
            // that is loaded is therefore nested inside ' + { + ' markers, and quotes are doubled
            // rather than removed.
            return ToStringUrlParameters(withParents).Replace("\":\"","=").Replace("\",\"","&").Replace("\"",@"""""").Replace(":",@"':'").Replace("{",@"'+{+'"); 
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Int keys below 1 are left out entirely. Empty strings and missing nullable values
            // are written as "Name":null. ExpectedDuration below 1 is also written as null, so 0
            // and an unset value look the same. IsRequired, IsDeleted and SysRowVersion are always
            // written. When withParents is true, each key id is swapped for the related row's own
            // string, built the same way. Each of those reads the navigation property, which can
            // query the database. Through ParentFK this repeats up the chain of parent actions.
            return "{\"d\":["+ 
                  (EntryID < 1 ? "" : "\"EntryID\":\"" + EntryID.ToString() + "\",")+
                  (ProcessingActionFK < 1 ? "" : (!withParents ? "\"ProcessingActionFK\":\"" + ProcessingActionFK.ToString() + "\"," : "\"ProcessingActionProcessingActionFK\":{" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "},")) +
                  (!ParentFK.HasValue ? "" : withParents ? "\"AdmissionApplicationProcessingActionParentFK\":{" + AdmissionApplicationProcessingActionParentFK.ToStringUrlParameters(withParents) + "}," : "\"ParentFK\":\"" + ParentFK.ToString() + "\",")+
                  (ActionBy < 1 ? "" : withParents ? "\"DepartmentActionBy\":{" + DepartmentActionBy.ToStringUrlParameters(withParents) + "}," : "\"ActionBy\":\"" + ActionBy.ToString() + "\",")+
                  (String.IsNullOrEmpty(ActionRequired) ? @"""ActionRequired"":null," : "\"ActionRequired\":\"" + ActionRequired + "\",")+
                  (this.ExpectedDuration < 1 ? @"""ExpectedDuration"":null," : "\"ExpectedDuration\":\"" + this.ExpectedDuration.ToString() + "\",")+
                  (DurationUnit < 1 ? "" : withParents ? "\"FrequencyDurationUnit\":{" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}," : "\"DurationUnit\":\"" + DurationUnit.ToString() + "\",")+
                  (String.IsNullOrEmpty(SortOrder) ? @"""SortOrder"":null," : "\"SortOrder\":\"" + SortOrder + "\",")+
                  "\"IsRequired\":\"" + IsRequired.ToString() + "\","+
                  (!CreatedBy.HasValue ? @"""CreatedBy"":null," : "\"CreatedBy\":\"" + CreatedBy.ToString() + "\",")+
                  (!CreatedOn.HasValue ? @"""CreatedOn"":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",")+
                  (!UpdatedBy.HasValue ? @"""UpdatedBy"":null," : "\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\",")+
                  (!UpdatedOn.HasValue ? @"""UpdatedOn"":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",")+
                  "\"IsDeleted\":\"" + IsDeleted.ToString() + "\","+
                  "\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\","+
                  (String.IsNullOrEmpty(SysRef) ? @"""SysRef"":null" : "\"SysRef\":\"" + SysRef + "\",")+
                  "]}";
        }
        public string ToStringUrl()
        {
            // Removes the wrapper and the quotes but keeps the colons. A row with EntryID 5 and
            // ProcessingActionFK 3 therefore starts EntryID:5,ProcessingActionFK:3, and every
            // field in ToStringUrlParameters follows in the same way.
            return ToStringUrlParameters().Replace("{\"d\":[","").Replace("]}","").Replace("\"","");
        }

    
        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("AdmissionApplicationProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK {
            // A key below 1 returns null with no query. Otherwise the first matching row is stored
            // in the backing field and returned on later reads. If no row matches, the field stays
            // null, so every read queries again. Changing ProcessingActionFK after a row is cached
            // does not clear the cached row.
            get { return ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault()); }
        }
        /// <summary>
        /// Backing cache for ProcessingActionProcessingActionFK. It is written only by that getter.
        /// </summary>
        ProcessingAction _ProcessingActionProcessingActionFK;

        [ForeignKey("ParentFK")]
        [InverseProperty("AdmissionApplicationProcessingActionParentFKs")]
        public virtual AdmissionApplicationProcessingAction AdmissionApplicationProcessingActionParentFK {
            // The check here is HasValue, not a value below 1, so a ParentFK of 0 still runs the
            // query. A result is cached the same way as the other navigation properties.
            get { return ParentFK.HasValue ? _AdmissionApplicationProcessingActionParentFK ?? (_AdmissionApplicationProcessingActionParentFK = DTO.AdmissionApplicationProcessingAction_X("SELECT * FROM tbAdmissionApplicationProcessingAction WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()) : null; }
        }
        AdmissionApplicationProcessingAction _AdmissionApplicationProcessingActionParentFK;

        [ForeignKey("ActionBy")]
        [InverseProperty("AdmissionApplicationProcessingActionActionBys")]
        public virtual Department DepartmentActionBy {
            // Looks up the Department whose EntryID equals ActionBy. A value below 1 gives null,
            // and a found row is kept in _DepartmentActionBy.
            get { return ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault()); }
        }
        Department _DepartmentActionBy;

        [ForeignKey("DurationUnit")]
        [InverseProperty("AdmissionApplicationProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit {
            // DurationUnit is read as the EntryID of a tbFrequency row. The rule for values below
            // 1 and the caching match the other navigation properties.
            get { return DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit.ToString()).FirstOrDefault()); }
        }
        Frequency _FrequencyDurationUnit;
        /// <summary>
        /// Lists processing rows that point at this action. sqlFilter is added directly after the
        /// EntryID with no separator, so a filter must begin with its own leading space and
        /// keyword, such as " AND ...". The method is marked async, but the query runs before the
        /// task is returned.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationProcessing>> AdmissionApplicationProcessingAdmissionApplicationProcessingActionFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationProcessing_X("SELECT * FROM tbAdmissionApplicationProcessing WHERE AdmissionApplicationProcessingActionFK = " + this.EntryID + sqlFilter);
        }
        /// <summary>
        /// Child actions are the rows whose ParentFK equals this EntryID. sqlFilter is appended the
        /// same way as in the method above.
        /// </summary>
        public virtual async Task<ICollection<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingActionParentFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplicationProcessingAction_X("SELECT * FROM tbAdmissionApplicationProcessingAction WHERE ParentFK = " + this.EntryID + sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SET NOCOUNT ON; " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   "', @Search = " + Utils.valNull(search) +
                   ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                   ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "SET NOCOUNT ON; " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   "', @Search = " + Utils.valNull(search) +
                   ", @Navigate = 'First', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "SET NOCOUNT ON; " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   "', @Search = " + Utils.valNull(search) +
                   ", @Navigate = 'Last', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SET NOCOUNT ON; " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   "', @Search = " + Utils.valNull(search) +
                   ", @Navigate = 'Previous', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "SET NOCOUNT ON; " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                   ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                   "', @Search = " + Utils.valNull(search) +
                   ", @Navigate = 'Next', @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// These four properties are not in _SelectSQL, and none of the formatters above write
        /// them.
        /// </summary>
        public string ActionComment { get; set; }
        public string ProcessingActionName { get; set; }
        public DateTime? TimeStamp { get; set; }
        public string ActionedBy { get; set; }
    }
}
