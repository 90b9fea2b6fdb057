/*
 * Maps one row of dbo.tbBiometricFingerProcessingAction to an entity with validation and display
 * attributes, and turns it into text. One ampersand-joined key=value string is the base for the
 * plain, JSON-like and URL forms. Foreign keys load their parent objects lazily through DTO
 * queries, each cached in a private field after the first read. Child rows are queried on demand
 * by filtering on this row's EntryID. Static helpers build EXEC statements for a configurable
 * stored procedure, passing the session user and session identifiers, the model name, a filter and
 * paging values.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
    {
    /// <summary>
    /// The table name here is repeated as literals in _TableName, _SelectSQL and the child and
    /// parent queries below, so all of them must change together.
    /// </summary>
    [Table("tbBiometricFingerProcessingAction", Schema = "dbo")]
    public class BiometricFingerProcessingAction
    {
        // Primary Key
        [Display(Name = "Id"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }


        /// <summary>
        /// Names the ProcessingActionProcessingActionFK navigation property, which only queries
        /// when this key is 1 or more.
        /// </summary>
        [Display(Name = "Processing Action"), Required, ForeignKey("ProcessingActionProcessingActionFK")                  , RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int ProcessingActionFK { get; set; }

        /// <summary>
        /// A null value means this row has no parent. Otherwise it holds the EntryID of another row
        /// in the same table, and that row's BiometricFingerProcessingActionParentFKs lists this
        /// one.
        /// </summary>
        [Display(Name = "Parent"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ParentFK { get; set; }

        /// <summary>
        /// Holds a Department EntryID, resolved by DepartmentActionBy. A value below 1 gives a null
        /// department and is left out of the URL string.
        /// </summary>
        [Display(Name = "Action By"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int ActionBy { get; set; }

        [Display(Name = "Action Required"), DataType(DataType.MultilineText), MaxLength(500)]
    public string ActionRequired { get; set; }

        /// <summary>
        /// A count in the unit that DurationUnit names, where DurationUnit is a Frequency EntryID.
        /// A value below 1 is written as Null in the URL string.
        /// </summary>
        [Display(Name = "Expected Duration"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int ExpectedDuration { get; set; }

        [Display(Name = "Duration Unit"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int DurationUnit { get; set; }

        /// <summary>
        /// Stored as text of up to 10 characters, so any ordering by it compares strings, not
        /// numbers.
        /// </summary>
        [Display(Name = "Sort Order"), MaxLength(10)]
    public string SortOrder { get; set; }

        [Display(Name = "Required?"), Required]
    public bool IsRequired { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)]
    public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
    public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps the value in edit forms so it comes back on post. It is written into
        /// the URL string unconditionally.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
    public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
    public string SysRef { get; set; }


        #region Utils ---------------------------------------------------------------------
        public string _ModelName { get { return "BiometricFingerProcessingAction"; } }
        public string _TableName { get { return "tbBiometricFingerProcessingAction"; } }
        /// <summary>
        /// Unfiltered select of every column and row of the table.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"SELECT * FROM dbo.tbBiometricFingerProcessingAction ";
            }
        }

        /// <summary>
        /// Removing Null turns markers such as &amp;SortOrder=Null into &amp;SortOrder=, and
        /// swapping brackets for braces affects only text in the values.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("[", "{").Replace("]", "}").Replace("Null", "");
        }

        /// <summary>
        /// Embeds parent objects by default and converts the HTML entities for a non-breaking space
        /// and an apostrophe into a JSON escape and a literal quote.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("[", "{").Replace("]", "}").Replace(" Null", " ").Replace("&nbsp;", "\\u00A0").Replace("&#39;", "'");
        }

        /// <summary>
        /// Builds the string field by field in a fixed order. EntryID 0 gives &amp;EntryID=Null,
        /// but foreign keys below 1, or a null ParentFK, are left out entirely. With withParents
        /// true, each key is replaced by the parent's own string, built recursively: every read
        /// triggers that parent's lazy query, and a ParentFK chain walks up through all ancestors.
        /// Example with withParents false: EntryID 7 and ProcessingActionFK 3 start the result
        /// &amp;EntryID=7&amp;ProcessingActionFK=3.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                (this.EntryID < 1 ? "&EntryID=Null" : "&EntryID=" + this.EntryID + "")
                + (this.ProcessingActionFK >= 1 ? (!withParents ? "&ProcessingActionFK=" + this.ProcessingActionFK + "" : "&ProcessingActionProcessingActionFK=" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "") : "")
                + (!this.ParentFK.HasValue ? "" : (withParents ? "&tbBiometricFingerProcessingAction=" + this.BiometricFingerProcessingActionParentFK.ToStringUrlParameters(withParents) + "" : "&ParentFK=" + ParentFK.ToString() + ""))
                + (this.ActionBy < 1 ? "" : (withParents ? "&tbDepartment=" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "" : "&ActionBy=" + ActionBy.ToString() + ""))
                + (string.IsNullOrEmpty(ActionRequired) ? "&ActionRequired=Null" : "&ActionRequired=" + ActionRequired + "")
                + (this.ExpectedDuration < 1 ? "&ExpectedDuration=Null" : "&ExpectedDuration=" + this.ExpectedDuration + "")
                + (this.DurationUnit < 1 ? "" : (withParents ? "&tbFrequency=" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "" : "&DurationUnit=" + DurationUnit.ToString() + ""))
                + (string.IsNullOrEmpty(SortOrder) ? "&SortOrder=Null" : "&SortOrder=" + SortOrder + "")
                + "&IsRequired=" + IsRequired + ""
                + (!this.CreatedBy.HasValue ? "&CreatedBy=Null" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!this.CreatedOn.HasValue ? "&CreatedOn=Null" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!this.UpdatedBy.HasValue ? "&UpdatedBy=Null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!this.UpdatedOn.HasValue ? "&UpdatedOn=Null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=Null" : "&SysRef=" + SysRef + "")
                + ""
            ;
        }

        /// <summary>
        /// Example trace: &amp;EntryID=7&amp;IsRequired=True loses &amp;EntryID= and each &amp;,
        /// then = becomes /, giving 7IsRequired/True.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("&", "").Replace("=", "/");
        }
        #endregion



        // Child Tables ---------------------------------------------------------------------
        public virtual async Task<ICollection<BiometricFingerProcessing>> BiometricFingerProcessingBiometricFingerProcessingActionFKs(string sqlFilter = "")   
        {
            // The optional filter is appended inside parentheses after AND, so an OR in it stays
            // scoped to this row's children. The query runs synchronously, and Task.FromResult
            // only wraps the finished collection.
            return await Task.FromResult<ICollection<BiometricFingerProcessing>>(DTO.BiometricFingerProcessing_X("SELECT * FROM tbBiometricFingerProcessing WHERE BiometricFingerProcessingActionFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));  
        }
        /// <summary>
        /// Returns only direct children, meaning rows whose ParentFK equals this EntryID.
        /// Grandchildren need further calls.
        /// </summary>
        public virtual async Task<ICollection<BiometricFingerProcessingAction>> BiometricFingerProcessingActionParentFKs(string sqlFilter = "")   
        {
            return await Task.FromResult<ICollection<BiometricFingerProcessingAction>>(DTO.BiometricFingerProcessingAction_X("SELECT * FROM tbBiometricFingerProcessingAction WHERE ParentFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")));  
        }

        // Parent Tables --------------------------------------------------------------------- 
        private ProcessingAction _ProcessingActionProcessingActionFK;
        /// <summary>
        /// These caches are never cleared, so changing a key after its parent has been read keeps
        /// returning the earlier object.
        /// </summary>
        private BiometricFingerProcessingAction _BiometricFingerProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;

        [ForeignKey("ProcessingActionFK"), InverseProperty("BiometricFingerProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // With ProcessingActionFK 0, this returns null without a query. With 3, it queries
                // once and caches the result. If no row matches, FirstOrDefault yields null,
                // nothing is cached, and the query repeats on every read.
                return (this.ProcessingActionFK >= 1 ? _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK).FirstOrDefault()) : null);
            }
        }

        [ForeignKey("ParentFK"), InverseProperty("BiometricFingerProcessingActionParentFKs")]
        public virtual BiometricFingerProcessingAction BiometricFingerProcessingActionParentFK
        {
            get
            {
                // The same lazy pattern as above, with HasValue as the guard instead of a minimum
                // value, so a ParentFK of 0 still queries.
                return (this.ParentFK.HasValue ? _BiometricFingerProcessingActionParentFK ?? (_BiometricFingerProcessingActionParentFK = DTO.BiometricFingerProcessingAction_X("SELECT * FROM tbBiometricFingerProcessingAction WHERE EntryID = " + ParentFK).FirstOrDefault()) : null);
            }
        }

        [ForeignKey("ActionBy"), InverseProperty("BiometricFingerProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                // Uses the same guard of 1 or more as ActionBy's test in the URL string.
                return (this.ActionBy >= 1 ? _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy).FirstOrDefault()) : null);
            }
        }

        [ForeignKey("DurationUnit"), InverseProperty("BiometricFingerProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // Resolves DurationUnit to its Frequency row with the same lazy caching pattern.
                return (this.DurationUnit >= 1 ? _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit).FirstOrDefault()) : null);
            }
        }
        #region SPs -------------------------------------------------------------------------
        /// <summary>
        /// Static, so setting SysDataSP changes the procedure for every caller in the process. The
        /// private getter leaves reading to this class alone.
        /// </summary>
        private static string _SysDataSP = @"SEC_UserData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',"
                    + " @ModelName='BiometricFingerProcessingAction', "
                    + @" @filter = N" + Utils.valNull(search) + ","
                    + " @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The EntryID condition is appended directly after the text that Utils.valNull returns for
        /// the search value.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',"
                    + " @ModelName='BiometricFingerProcessingAction', "
                    + @" @filter = N" + Utils.valNull(search) + " AND EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',"
                    + " @ModelName='BiometricFingerProcessingAction', "
                    + @" @filter = N" + Utils.valNull(search) + ""
                    + " @pageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',"
                    + " @ModelName='BiometricFingerProcessingAction', "
                    + @" @filter = N" + Utils.valNull(search) + ","
                    + " @pageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces the same text as RowPrevious for the same arguments.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "',"
                    + " @ModelName='BiometricFingerProcessingAction', "
                    + @" @filter = N" + Utils.valNull(search) + ","
                    + " @pageNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// DefaultStatusFK, Text and Value carry no mapping attributes and appear in none of the
        /// strings built above.
        /// </summary>
        public int? DefaultStatusFK { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
