using System.Linq;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table(@"tbDataChangeRequestProcessingAction", Schema = "dbo")]
    public partial class DataChangeRequestProcessingAction
    {

        public DataChangeRequestProcessingAction()
        {
        }

        public string _ModelName => @"DataChangeRequestProcessingAction";

        public string _TableName => @"tbDataChangeRequestProcessingAction";

        public string _SelectSQL => @"SELECT EntryID, ProcessingActionFK, ParentFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM dbo.tbDataChangeRequestProcessingAction";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@"""", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"{", "").Replace(@"}", "").Replace(@":", @":""").Replace(@"\0", @""",").Replace(@",", @""",");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{" + 
                    (EntryID < 1 ? @"" : @"""@EntryID"":" + EntryID + @",") + 
                    (ProcessingActionFK < 1 ? @"" : @"""@ProcessingActionFK"":" + (withParents ? ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + @"," : ProcessingActionFK + @",")) + 
                    (!ParentFK.HasValue ? @"" : @"""@ParentFK"":" + (withParents ? DataChangeRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + @"," : ParentFK + @",")) + 
                    (ActionBy < 1 ? @"" : @"""@ActionBy"":" + (withParents ? DepartmentActionBy.ToStringUrlParameters(withParents) + @"," : ActionBy + @",")) + 
                    (string.IsNullOrEmpty(ActionRequired) ? @"" : @"""@ActionRequired"":""" + ActionRequired + @""",") + 
                    (ExpectedDuration < 1 ? @"" : @"""@ExpectedDuration"":" + ExpectedDuration + @",") + 
                    (DurationUnit < 1 ? @"" : @"""@DurationUnit"":" + (withParents ? FrequencyDurationUnit.ToStringUrlParameters(withParents) + @"," : DurationUnit + @",")) + 
                    (string.IsNullOrEmpty(SortOrder) ? @"" : @"""@SortOrder"":""" + SortOrder + @""",") + 
                    @"""@IsRequired"":" + IsRequired + @"," + 
                    (!CreatedBy.HasValue ? @"" : @"""@CreatedBy"":" + CreatedBy + @",") + 
                    (!CreatedOn.HasValue ? @"" : @"""@CreatedOn"":" + CreatedOn + @",") + 
                    (!UpdatedBy.HasValue ? @"" : @"""@UpdatedBy"":" + UpdatedBy + @",") + 
                    (!UpdatedOn.HasValue ? @"" : @"""@UpdatedOn"":" + UpdatedOn + @",") + 
                    @"""@IsDeleted"":" + IsDeleted + @"," + 
                    @"""@SysRowVersion"":" + SysRowVersion  + @"," + 
                    (string.IsNullOrEmpty(SysRef) ? @"" : @"""@SysRef"":""" + SysRef + @""",") + 
                    @"}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@"""", "");
        }

        public virtual async Task<ICollection<DataChangeRequestProcessing>> DataChangeRequestProcessingDataChangeRequestProcessingActionFKs(string sqlFilter = @"")
        {
            return DTO.DataChangeRequestProcessing_X(@"SELECT * FROM tbDataChangeRequestProcessing WHERE DataChangeRequestProcessingActionFK = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async Task<ICollection<DataChangeRequestProcessingAction>> DataChangeRequestProcessingActionParentFKs(string sqlFilter = @"")
        {
            return DTO.DataChangeRequestProcessingAction_X(@"SELECT * FROM tbDataChangeRequestProcessingAction WHERE ParentFK = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }


        [ForeignKey(@"ProcessingActionFK"), InverseProperty(@"DataChangeRequestProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                return ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X(@"SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK).FirstOrDefault());
            }
        }
        [ForeignKey(@"ParentFK"), InverseProperty(@"DataChangeRequestProcessingActionParentFKs")]
        public virtual DataChangeRequestProcessingAction DataChangeRequestProcessingActionParentFK
        {
            get
            {
                return !ParentFK.HasValue ? null : _DataChangeRequestProcessingActionParentFK ?? (_DataChangeRequestProcessingActionParentFK = DTO.DataChangeRequestProcessingAction_X(@"SELECT * FROM tbDataChangeRequestProcessingAction WHERE EntryID = " + ParentFK).FirstOrDefault());
            }
        }
        [ForeignKey(@"ActionBy"), InverseProperty(@"DataChangeRequestProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                return ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X(@"SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy).FirstOrDefault());
            }
        }
        [ForeignKey(@"DurationUnit"), InverseProperty(@"DataChangeRequestProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                return DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X(@"SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit).FirstOrDefault());
            }
        }
        
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private DataChangeRequestProcessingAction _DataChangeRequestProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;

        public static string SysDataSP { private get; set; } = "SP_DataChangeRequestProcessingAction";
        
        public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25) {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    ",Search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                    ",PageNo:" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",PageSize:" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = @"") {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    ",Search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                    ",IDFirst:" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = @"") {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    ",Search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                    ",IDLast:" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = @"") {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    ",Search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                    ",IDPrevious:" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = @"") {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    ",Search:" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                    ",IDNext:" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DataChangeRequestProcessingActionID { get; set; }
        public DateTime? DateResolved { get; set; }
        public int DurationUnit { get; set; }
        public int EntryID { get; set; }
        public int ExpectedDuration { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public string Message { get; set; }
        public int? ParentFK { get; set; }
        public int ProcessingActionFK { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string ActionType { get; set; }
        public string ResolvedBy { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DataChangeRequestProcessingAction_Search
    {
        public string SysDataSP { private get; set; } = "SP_DataChangeRequestProcessingAction";

        #if REPEAT // built in DataChangeRequestProcessingAction_Search.cs
        public string Search() {
            return 
                    "{'SP':" + SysDataSP +
                    ",EntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                    (!EntryID_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@EntryID_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)))) +
                    (!EntryID_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@EntryID_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))) +
                    (!ProcessingActionFK_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ProcessingActionFK_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)))) +
                    (!ProcessingActionFK_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ProcessingActionFK_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)))) +
                    (!ParentFK_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ParentFK_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)))) +
                    (!ParentFK_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ParentFK_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)))) +
                    (!ActionBy_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ActionBy_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)))) +
                    (!ActionBy_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ActionBy_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)))) +
                    (ActionRequired_1 == null ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ActionRequired_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)))) +
                    (!ExpectedDuration_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ExpectedDuration_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)))) +
                    (!ExpectedDuration_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@ExpectedDuration_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)))) +
                    (!DurationUnit_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@DurationUnit_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)))) +
                    (!DurationUnit_2.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@DurationUnit_2':{0}", ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)))) +
                    (SortOrder_1 == null ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@SortOrder_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)))) +
                    (!IsRequired_1.HasValue ? "" : ("," + string.Format(CultureInfo.InvariantCulture, "{{'@IsRequired_1':{0}", ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))));
        }
        #endif
    }
}
