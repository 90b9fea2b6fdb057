using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [Table(@"tbVacancyProcessingAction", Schema = @"dbo")]
    public partial class VacancyProcessingAction
    {
        public string _ModelName { get { return@"VacancyProcessingAction"; } }
        public string _TableName { get { return@"tbVacancyProcessingAction"; } }
        public string _SelectSQL { get { return @"SELECT VacancyProcessingAction.* from VacancyProcessingAction "; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"[]", @"''").Replace("=&", "='*'&").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"[]", @"''").Replace("=&", "='*'&").Replace("&", "\",").Replace("=", ":\"").Replace("?", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"" +
                "&EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "")
                + ((ProcessingActionFK < 1) ? "" : (withParents) ? "&ProcessingActionProcessingActionFK." + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "" : "&ProcessingActionFK=" + ProcessingActionFK.ToString() + "")
                + ((this.ParentFK == null) ? "" : (withParents) ? "&VacancyProcessingActionParentFK." + VacancyProcessingActionParentFK.ToStringUrlParameters(withParents) + "" : "&ParentFK=" + ParentFK.ToString() + "")
                + ((ActionBy < 1) ? "" : (withParents) ? "&DepartmentActionBy." + DepartmentActionBy.ToStringUrlParameters(withParents) + "" : "&ActionBy=" + ActionBy.ToString() + "")
                + (string.IsNullOrEmpty(ActionRequired) ? "&ActionRequired=" : "&ActionRequired=" + ActionRequired + "")
                + ((this.ExpectedDuration < 1) ? "&ExpectedDuration=" : "&ExpectedDuration=" + this.ExpectedDuration.ToString() + "")
                + ((DurationUnit < 1) ? "" : (withParents) ? "&FrequencyDurationUnit." + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "" : "&DurationUnit=" + DurationUnit.ToString() + "")
                + (string.IsNullOrEmpty(SortOrder) ? "&SortOrder=" : "&SortOrder=" + SortOrder + "")
                + "&IsRequired=" + IsRequired + ""
                + ((CreatedBy == null) ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + ((CreatedOn == null) ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + ((UpdatedBy == null) ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + ((UpdatedOn == null) ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
                + "&";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&", @"").Replace(@"=", @"");
        }




        /// <summary> returns list of VacancyProcessing for the child property VacancyProcessingVacancyProcessingActionFK
        /// query: GET _ResourceURL + VacancyProcessing_ByVacancyProcessingActionFK?sqlfilter= <para />
        ///   url parameters: [sqlFilter]
        /// </summary>
        public virtual async Task<ICollection<VacancyProcessing>> VacancyProcessingVacancyProcessingActionFKs(string sqlFilter = "")
        {
            string typeName = this.GetType().Name + @"VacancyProcessingVacancyProcessingActionFKs";
            List<VacancyProcessing> res = await DTO.VacancyProcessing_ByVacancyProcessingActionFK(EntryID, sqlFilter);
#if !(__MOBILE__)
            return trackObject(null, res);
#else
            return res;
#endif  
        }

        /// <summary> returns list of VacancyProcessingAction for the child property VacancyProcessingActionParentFK
        /// query: GET _ResourceURL + VacancyProcessingAction_ByParentFK?sqlfilter= <para />
        ///   url parameters: [sqlFilter]
        /// </summary>
        public virtual async Task<ICollection<VacancyProcessingAction>> VacancyProcessingActionParentFKs(string sqlFilter = "")
        {
            string typeName = this.GetType().Name + @"VacancyProcessingActionParentFKs";
            List<VacancyProcessingAction> res = await DTO.VacancyProcessingAction_ByParentFK(EntryID, sqlFilter);
#if !(__MOBILE__)
            return trackObject(null, res);
#else
            return res;
#endif  
        }

        /// <summary> hands back the child list it is given, as the collection the child properties return (tracker: none here) </summary>
        static ICollection<T> trackObject<T>(object tracker, List<T> list)
        {
            return list;
        }

        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("VacancyProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get {
                if (ProcessingActionFK < 1) return null;
                return _processingActionProcessingActionFK ?? (_processingActionProcessingActionFK = DTO.ProcessingAction_X($"SELECT * FROM tbProcessingAction WHERE EntryID = {ProcessingActionFK}").FirstOrDefault());
            }
        }

        ProcessingAction _processingActionProcessingActionFK;

        [ForeignKey("ParentFK")]
        [InverseProperty("VacancyProcessingActionParentFKs")]
        public virtual VacancyProcessingAction VacancyProcessingActionParentFK
        {
            get {
                if (ParentFK == null) return null;
                return _vacancyProcessingActionParentFK ?? (_vacancyProcessingActionParentFK = DTO.VacancyProcessingAction_X($"SELECT * FROM tbVacancyProcessingAction WHERE EntryID = {ParentFK}").FirstOrDefault());
            }
        }

        VacancyProcessingAction _vacancyProcessingActionParentFK;

        [ForeignKey("ActionBy")]
        [InverseProperty("VacancyProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get {
                if (ActionBy < 1) return null;
                return _departmentActionBy ?? (_departmentActionBy = DTO.Department_X($"SELECT * FROM tbDepartment WHERE EntryID = {ActionBy}").FirstOrDefault());
            }
        }

        Department _departmentActionBy;

        [ForeignKey("DurationUnit")]
        [InverseProperty("VacancyProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get {
                if (DurationUnit < 1) return null;
                return _frequencyDurationUnit ?? (_frequencyDurationUnit = DTO.Frequency_X($"SELECT * FROM tbFrequency WHERE EntryID = {DurationUnit}").FirstOrDefault());
            }
        }

        Frequency _frequencyDurationUnit;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search))
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _entryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _processingActionFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _parentFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _actionBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _actionRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _expectedDuration;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _durationUnit;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _sortOrder;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _isRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _createdBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _createdOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _updatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _updatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _isDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _sysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _sysRef;

        static string _sysDataSP = default;
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    #region Class VacancyProcessingAction_Search

    /// <summary>
    /// search object for VacancyProcessingAction
    /// </summary>
    public partial class VacancyProcessingAction_Search
    {

        #region fields

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _entryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _processingActionFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _parentFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _actionBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _actionRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _expectedDuration_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _durationUnit_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _sortOrder_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _isRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _entryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _processingActionFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _parentFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _actionBy_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _actionRequired_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _expectedDuration_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _durationUnit_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _sortOrder_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool? _isRequired_2;

        string _sysDataSP = default;

        #endregion

        #region "search ToString"


        /// <summary>
        /// translates VacancyProcessingAction_Search into url parameters for the search query
        /// </summary>
        public string Search()
        {
            return "&SP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                + (EntryID_1.HasValue ? "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "&EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProcessingActionFK_1.HasValue ? "&ProcessingActionFK=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
                + (ProcessingActionFK_2.HasValue ? "&ProcessingActionFK=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
                + (ParentFK_1.HasValue ? "&ParentFK=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2.HasValue ? "&ParentFK=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (ActionBy_1.HasValue ? "&ActionBy=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "")
                + (ActionBy_2.HasValue ? "&ActionBy=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "")
                + (ActionRequired_1 == null ? "" : "&ActionRequired=" + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false))
                + (ExpectedDuration_1.HasValue ? "&ExpectedDuration=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
                + (ExpectedDuration_2.HasValue ? "&ExpectedDuration=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
                + (DurationUnit_1.HasValue ? "&DurationUnit=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true) : "")
                + (DurationUnit_2.HasValue ? "&DurationUnit=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true) : "")
                + (SortOrder_1 == null ? "" : "&SortOrder=" + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false))
                + (IsRequired_1.HasValue ? "&IsRequired=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");
        }

        #endregion
    }

    #endregion

}
