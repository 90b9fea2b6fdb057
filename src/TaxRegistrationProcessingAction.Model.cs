/*
 * Maps a row of dbo.tbTaxRegistrationProcessingAction to a model whose attributes drive MVC
 * validation and display. Static helpers build exec strings for one stored procedure, named by
 * SysDataSP, for paged listing and for first, last, previous and next navigation, each passing the
 * session's user entry ID and session ID. Instance serializers flatten the fields into
 * query-string form and derive slash, JSON-like and compact strings from it. Related
 * ProcessingAction, parent action, Department and Frequency rows are fetched through DTO query
 * helpers on first read and kept in private fields, so later reads on the same instance reuse
 * them.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    // TaxRegistrationProcessingAction
    [Table("tbTaxRegistrationProcessingAction", Schema = "dbo")]
    public class TaxRegistrationProcessingAction
    {
        /// <summary>
        /// Caches for the lazily loaded navigation properties below; each stays null until its
        /// getter finds a matching row.
        /// </summary>
        private ProcessingAction _processingAction;
        private TaxRegistrationProcessingAction _parent;
        private Department _department;
        private Frequency _frequency;

        public TaxRegistrationProcessingAction() { }

        /// <summary>
        /// Static, so a name set here applies to every later ALL and Row* call in the process; the
        /// private getter keeps it readable only inside this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spTaxRegistrationProcessingAction";
        /// <summary>
        /// Builds operation 2 of the procedure with arguments in the order user entry ID, quoted
        /// session ID, search, page number and page size. The numbers use the invariant culture so
        /// they carry no locale separators; page 3 of 50 ends the string with ', 3, 50'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 2, " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share one argument layout and differ only in
        /// the operation number, 5 to 8, with the id passed last after the search value.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 5, " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 6, " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 7, " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 8, " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName { get { return "TaxRegistrationProcessingAction"; } }
        public string _TableName { get { return "tbTaxRegistrationProcessingAction"; } }
        /// <summary>
        /// Adds a constant column EntryIDAlt and a column EntryIDAltURL holding the Details path
        /// for each row; EntryID 42 gives '~/TaxRegistrationProcessingAction/Details/42'.
        /// </summary>
        public string _SelectSQL { get { return "select *, 'EntryID' EntryIDAlt , '~/TaxRegistrationProcessingAction/Details/'+Cast(EntryID as nvarchar(20)) EntryIDAltURL from " + _TableName; } }


        /// <summary>
        /// Assigned by the database as an identity; the digits-only pattern rejects a minus sign,
        /// so negative ids fail validation.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("ProcessingActionProcessingActionFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Processing Action")]
        public int ProcessingActionFK { get; set; }

        /// <summary>
        /// Optional reference to another row of this same table, resolved by
        /// TaxRegistrationProcessingActionParentFK.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }

        /// <summary>
        /// Holds a Department EntryID, resolved by DepartmentActionBy.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Action By")]
        public int ActionBy { get; set; }

        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Action Required")]
        public string ActionRequired { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Expected Duration")]
        public int ExpectedDuration { get; set; }

        /// <summary>
        /// Holds a Frequency EntryID, resolved by FrequencyDurationUnit.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Duration Unit")]
        public int DurationUnit { get; set; }

        [MaxLength(10)]
        [Display(Name = "Sort Order")]
        public string SortOrder { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Display and edit both use day, abbreviated month name and four-digit year.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders the value as a hidden form field, so it comes back with a posted
        /// edit.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        /// <summary>
        /// Uses the flat form and strips '?' and '=' and turns '&amp;' into '/'; EntryID 5 with
        /// ProcessingActionFK 3 and defaults elsewhere gives
        /// 'EntryID5/ProcessingActionFK3/IsRequiredFalse/IsDeletedFalse/SysRowVersion0/SysEof0'.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
        }

        /// <summary>
        /// Defaults to withParents true, so related rows are loaded and nested. '&amp;' becomes
        /// ',', '=' becomes ':' and braces are backslash-escaped; Replace runs over the whole
        /// string, so those characters inside ActionRequired or SysRef values are rewritten too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("{", "\\{").Replace("}", "\\}");
        }

        /// <summary>
        /// Emits only set fields: ints below 1, null nullables and empty strings are skipped, while
        /// IsRequired, IsDeleted and SysRowVersion are always written and 'SysEof=0' always closes
        /// the string. Values are inserted as they are, without escaping. With withParents, each
        /// foreign key is replaced by the related object's own parameters in parentheses, read
        /// through its navigation property; for ParentFK this recurses up the parent chain. If a
        /// set key has no matching row the property returns null and the nested call throws.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (ProcessingActionFK < 1 ? "" : (withParents ? "TaxRegistrationProcessingProcessingActionFK=(" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + ")&" : "ProcessingActionFK=" + ProcessingActionFK.ToString() + "&"))
                + (!ParentFK.HasValue ? "" : (withParents ? "TaxRegistrationProcessingActionParentFK=(" + TaxRegistrationProcessingActionParentFK.ToStringUrlParameters(withParents) + ")&" : "ParentFK=" + (ParentFK).ToString() + "&"))
                + (ActionBy < 1 ? "" : (withParents ? "TaxRegistrationProcessingDepartmentActionBy=(" + DepartmentActionBy.ToStringUrlParameters(withParents) + ")&" : "ActionBy=" + ActionBy.ToString() + "&"))
                + (string.IsNullOrEmpty(ActionRequired) ? "" : "ActionRequired=" + ActionRequired + "&")
                + (ExpectedDuration < 1 ? "" : "ExpectedDuration=" + ExpectedDuration.ToString() + "&")
                + (DurationUnit < 1 ? "" : (withParents ? "TaxRegistrationProcessingFrequencyDurationUnit=(" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + ")&" : "DurationUnit=" + DurationUnit.ToString() + "&"))
                + (string.IsNullOrEmpty(SortOrder) ? "" : "SortOrder=" + SortOrder + "&")
                + "IsRequired=" + IsRequired + "&"
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + (CreatedBy).ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + (CreatedOn).ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + (UpdatedBy).ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + (UpdatedOn).ToString() + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "SysEof=0"
                ;
        }

        /// <summary>
        /// Keeps '=' but drops '?', '&amp;' and the closing marker; the earlier example becomes
        /// 'EntryID=5ProcessingActionFK=3IsRequired=FalseIsDeleted=FalseSysRowVersion=0'.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("SysEof=0", "").Replace("&", "");
        }

        [InverseProperty("TaxRegistrationProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // Returns null without querying when the key is below 1.
                if (ProcessingActionFK < 1)
                    return null;

                // Caches only a found row; when none matches, FirstOrDefault yields null, nothing
                // is stored and the next read queries again.
                if (_processingAction == null)
                {
                    _processingAction = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK.ToString()).FirstOrDefault();
                }
                return _processingAction;
            }
        }
        /// <summary>
        /// Child TaxRegistrationProcessing rows that point at this action's EntryID, queried on
        /// every call with no caching.
        /// </summary>
        public virtual async Task<ICollection<TaxRegistrationProcessing>> TaxRegistrationProcessingTaxRegistrationProcessingActionFKs(string sqlFilter = "")
        {
            return DTO.TaxRegistrationProcessing_X("SELECT * FROM tbTaxRegistrationProcessing WHERE TaxRegistrationProcessingActionFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "," + sqlFilter));
        }

        [InverseProperty("TaxRegistrationProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual TaxRegistrationProcessingAction TaxRegistrationProcessingActionParentFK
        {
            get
            {
                // Tests HasValue rather than a below-1 bound, so ParentFK 0 still issues a query.
                if (!ParentFK.HasValue)
                    return null;

                if (_parent == null)
                {
                    _parent = DTO.TaxRegistrationProcessingAction_X("SELECT * FROM tbTaxRegistrationProcessingAction WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault();
                }
                return _parent;
            }
        }
        /// <summary>
        /// Returns the actions whose ParentFK equals this EntryID, that is, this action's children;
        /// queried on every call.
        /// </summary>
        public virtual async Task<ICollection<TaxRegistrationProcessingAction>> TaxRegistrationProcessingActionParentFKs(string sqlFilter = "")
        {
            return DTO.TaxRegistrationProcessingAction_X("SELECT * FROM tbTaxRegistrationProcessingAction WHERE ParentFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : "," + sqlFilter));
        }

        [InverseProperty("TaxRegistrationProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                // Same lazy pattern as the others: no query for a key below 1, and only a found
                // Department is cached in _department.
                if (ActionBy < 1)
                    return null;

                if (_department == null)
                {
                    _department = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault();
                }
                return _department;
            }
        }

        [InverseProperty("TaxRegistrationProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // DurationUnit below 1 returns null; otherwise the first matching Frequency row is
                // cached in _frequency.
                if (DurationUnit < 1)
                    return null;

                if (_frequency == null)
                {
                    _frequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit.ToString()).FirstOrDefault();
                }
                return _frequency;
            }
        }

    }
}
