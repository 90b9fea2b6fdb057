namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;

    [Table(@"tbTaxFilingProcessingAction", Schema = @"dbo")]
    public partial class TaxFilingProcessingAction {

        #region Model Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ProcessingActionFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ActionBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ActionRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ExpectedDuration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DurationUnit;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SortOrder;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #endregion

        #region Reader Properties

        private ProcessingAction _ProcessingActionProcessingActionFK;
        private TaxFilingProcessingAction _TaxFilingProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;
        #endregion

        #region Model Extra

        private static string _DefaultSelectSQL = $"SELECT * FROM [vwTaxFilingProcessingAction]";

        public string _ModelName { get { return @"TaxFilingProcessingAction"; } }

        public string _TableName { get { return @"vwTaxFilingProcessingAction"; } }

        public string _SelectSQL { get { return $"SELECT * FROM [vwTaxFilingProcessingAction]"; } }

        public override string ToString() {
            return ToStringUrlParameters(false).Replace(@"Model.", @"").Replace(@"TaxFilingProcessingAction", @"").Replace(@"?", @"");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                .Replace(@"Model.", @"")
                .Replace(@"TaxFilingProcessingAction", @"")
                .Replace(@"?", @"{")
                .Replace(@"&", @",")
                .Replace(@"-.-.-", @"}");
        }
        public string ToStringUrlParameters(bool withParents = false) { 
            return 
                    @"?"
                    + (EntryID < 1 ? "" : @"&Model.EntryID=" + EntryID.ToString() + @"")
                    + (ProcessingActionFK < 1 ? "" : withParents == false ? @"&Model.ProcessingActionFK=" + ProcessingActionFK.ToString() + @"" : @"&Model.ProcessingActionProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + @"-.-.-")
                    + (!ParentFK.HasValue ? "" : withParents == false ? @"&Model.ParentFK=" + ParentFK.ToString() + @"" : @"&Model.TaxFilingProcessingActionParentFK=" + TaxFilingProcessingActionParentFK.ToStringUrlParameters(withParents) + @"-.-.-")
                    + (ActionBy < 1 ? "" : withParents == false ? @"&Model.ActionBy=" + ActionBy.ToString() + @"" : @"&Model.DepartmentActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + @"-.-.-")
                    + (string.IsNullOrEmpty(ActionRequired) ? "" : @"&Model.ActionRequired=" + ActionRequired + @"")
                    + (ExpectedDuration < 1 ? "" : @"&Model.ExpectedDuration=" + ExpectedDuration.ToString() + @"")
                    + (DurationUnit < 1 ? "" : withParents == false ? @"&Model.DurationUnit=" + DurationUnit.ToString() + @"" : @"&Model.FrequencyDurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + @"-.-.-")
                    + (string.IsNullOrEmpty(SortOrder) ? "" : @"&Model.SortOrder=" + SortOrder + @"")
                    + @"&Model.IsRequired=" + IsRequired.ToString() + @""
                    + (!CreatedBy.HasValue ? "" : @"&Model.CreatedBy=" + CreatedBy.ToString() + @"")
                    + (!CreatedOn.HasValue ? "" : @"&Model.CreatedOn=" + CreatedOn.ToString() + @"")
                    + (!UpdatedBy.HasValue ? "" : @"&Model.UpdatedBy=" + UpdatedBy.ToString() + @"")
                    + (!UpdatedOn.HasValue ? "" : @"&Model.UpdatedOn=" + UpdatedOn.ToString() + @"")
                    + @"&Model.IsDeleted=" + IsDeleted.ToString() + @""
                    + @"&Model.SysRowVersion=" + SysRowVersion.ToString() + @""
                    + (string.IsNullOrEmpty(SysRef) ? "" : @"&Model.SysRef=" + SysRef + @"")
                    + @"";

        }

        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace(@"?", "").Replace(@"&", "");
        }

        /// <summary>
        /// On Save more validations can be done here before the record save, validations should be returned as a collection of strings in an array.
        /// return empty array if all validations are ok.
        /// </summary>
        public string[] Validate(ref string sqlFilterForDuplicates) {
            List<string> validationMessages = new List<string>();

            int duplicateEntryID = 0;
            Utils.CheckForDuplicate($"SELECT EntryID FROM [dbo].[vwTaxFilingProcessingAction] WHERE {sqlFilterForDuplicates}", out duplicateEntryID);

            if(duplicateEntryID > 0) {
                if(duplicateEntryID != this.EntryID) {
                    validationMessages.Add($"This record is already registered - EntryID - {duplicateEntryID.ToString()}");
                }
            }

            return validationMessages.ToArray();
        }

        #endregion

        #region URL Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                +@", @ModelName='ALL', @Search=" + Utils.valNull(search) + @", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }

        public static string RowFirst(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                +@", @ModelName='ROW_FIRST', @Search=" + Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }

        public static string RowLast(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                +@", @ModelName='ROW_LAST', @Search=" + Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }

        public static string RowPrevious(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                +@", @ModelName='ROW_PREVIOUS', @Search=" + Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }

        public static string RowNext(int id, string search = "") {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                +@", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                +@", @ModelName='ROW_NEXT', @Search=" + Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        #endregion

        #region Model db context operations (Async)

        /// <summary>
        /// Navigation property for related links
        /// </summary>
        [ForeignKey(@"ProcessingActionFK")]
        [InverseProperty("TaxFilingProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK {
            get {
                return ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK == null ? _ProcessingActionProcessingActionFK = DTO.ProcessingAction_X(@"EXEC SELECT * FROM [vwProcessingAction] WHERE EntryID = " + ProcessingActionFK.ToString() + @"").FirstOrDefault() : _ProcessingActionProcessingActionFK;             }
        }
        
        /// <summary>
        /// Navigation property for related links
        /// </summary>
        [ForeignKey(@"ParentFK")]
        [InverseProperty("TaxFilingProcessingActionParentFKs")]
        public virtual TaxFilingProcessingAction TaxFilingProcessingActionParentFK {
            get {
                return ParentFK == null ? null : _TaxFilingProcessingActionParentFK == null ? _TaxFilingProcessingActionParentFK = DTO.TaxFilingProcessingAction_X(@"EXEC SELECT * FROM [vwTaxFilingProcessingAction] WHERE EntryID = " + ParentFK.ToString() + @"").FirstOrDefault() : _TaxFilingProcessingActionParentFK;             }
        }
        
        /// <summary>
        /// Navigation property for related links
        /// </summary>
        [ForeignKey(@"ActionBy")]
        [InverseProperty("TaxFilingProcessingActionActionBys")]
        public virtual Department DepartmentActionBy {
            get {
                return ActionBy < 1 ? null : _DepartmentActionBy == null ? _DepartmentActionBy = DTO.Department_X(@"EXEC SELECT * FROM [vwDepartment] WHERE EntryID = " + ActionBy.ToString() + @"").FirstOrDefault() : _DepartmentActionBy;             }
        }
        
        /// <summary>
        /// Navigation property for related links
        /// </summary>
        [ForeignKey(@"DurationUnit")]
        [InverseProperty("TaxFilingProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit {
            get {
                return DurationUnit < 1 ? null : _FrequencyDurationUnit == null ? _FrequencyDurationUnit = DTO.Frequency_X(@"EXEC SELECT * FROM [vwFrequency] WHERE EntryID = " + DurationUnit.ToString() + @"").FirstOrDefault() : _FrequencyDurationUnit;             }
        }
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        public string ActionRequired { get { return _ActionRequired; } set { _ActionRequired = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int DurationUnit { get { return _DurationUnit; } set { _DurationUnit = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string TaxFilingProcessingActionName { get; set; }
        public string CustomerContactProcessingActionByFKofTaxFilingProcessingActionName { get; set; }
        public int TaxFilingProcessingActionFK { get; set; }
        public DateTime ActionDate { get; set; }
        // Read by BusinessLogic.TaxClassification-TaxFilingAttachment.cs; not columns of this table
        public string TaskName { get; set; }
        public string AssignedToUserName { get; set; }
        public int? StatusFK { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public int ExpectedDuration { get { return _ExpectedDuration; } set { _ExpectedDuration = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public int ProcessingActionFK { get { return _ProcessingActionFK; } set { _ProcessingActionFK = value; } }
        public string SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    public partial class TaxFilingProcessingAction_Search {

        private string _SelectSQL = $"SELECT " + (200) + $" [EntryID],[ProcessingActionFK],[ParentFK],[ActionBy],[ActionRequired],[ExpectedDuration],[DurationUnit],[SortOrder],[IsRequired] FROM [vwTaxFilingProcessingAction]";

        #region Search Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProcessingActionFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ProcessingActionFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ActionBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ActionBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ActionRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ActionRequired_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ExpectedDuration_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ExpectedDuration_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DurationUnit_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DurationUnit_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SortOrder_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SortOrder_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;

        #endregion

        #region Search Constructor

        public TaxFilingProcessingAction_Search() {
        }

        #endregion

        #region Search Methods

        #if REPEAT // built in TaxFilingProcessingAction_Search.cs
        public string Search() {
            return @"EXEC " + SysDataSP + @" @UserID="  + Utils.GetSessionValue(Sessions.UserEntryID, @"1")
                + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, @"1")
                + (!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), fieldIsNumber:true))
                + (!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), fieldIsNumber:true))
                + (!ProcessingActionFK_1.HasValue ? "" : @", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), fieldIsNumber:true))
                + (!ProcessingActionFK_2.HasValue ? "" : @", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), fieldIsNumber:true))
                + (!ParentFK_1.HasValue ? "" : @", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), fieldIsNumber:true))
                + (!ParentFK_2.HasValue ? "" : @", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), fieldIsNumber:true))
                + (!ActionBy_1.HasValue ? "" : @", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), fieldIsNumber:true))
                + (!ActionBy_2.HasValue ? "" : @", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), fieldIsNumber:true))
                + (ActionRequired_1 == null ? "" : @", @ActionRequired_1=" + Utils.valNull(ActionRequired_1, fieldIsNumber:false))
                + (!ExpectedDuration_1.HasValue ? "" : @", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), fieldIsNumber:true))
                + (!ExpectedDuration_2.HasValue ? "" : @", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), fieldIsNumber:true))
                + (!DurationUnit_1.HasValue ? "" : @", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), fieldIsNumber:true))
                + (!DurationUnit_2.HasValue ? "" : @", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), fieldIsNumber:true))
                + (SortOrder_1 == null ? "" : @", @SortOrder_1=" + Utils.valNull(SortOrder_1, fieldIsNumber:false))
                + (!IsRequired_1.HasValue ? "" : @", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), fieldIsNumber:true));
        }
        #endif
        #endregion

    }
}
