using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayRollProcessProcessingAction", Schema = "dbo")]
    public class PayRollProcessProcessingAction
    {
        public string _ModelName { get { return "PayRollProcessProcessingAction"; } }
        public string _TableName { get { return "tbPayRollProcessProcessingAction"; } }
        public string _SelectSQL { get { return "t.* from vPayRollProcessProcessingActionSelectAll(" + Sessions.UserEntryID + @") t "; } }
        public override string ToString() { return ToStringUrlParameters().Replace("&", "!").Replace("=", "~").Replace("?", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "!").Replace("=", "~").Replace(@"""", @"\""").Replace("'","%27").Replace("%", "~~"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (this.ProcessingActionFK < 1 ? "" : !withParents ? "ProcessingActionFK=" + this.ProcessingActionFK.ToString() + "&" : this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&") +
                (this.ParentFK == null ? "" : withParents ? this.PayRollProcessProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + this.ParentFK.ToString() + "&") +
                (this.ActionBy < 1 ? "" : withParents ? this.DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + this.ActionBy.ToString() + "&") +
                (String.IsNullOrEmpty(this.ActionRequired) ? "" : "ActionRequired=" + this.ActionRequired + "&") +
                (this.ExpectedDuration < 1 ? "" : "ExpectedDuration=" + this.ExpectedDuration.ToString() + "&") +
                (this.DurationUnit < 1 ? "" : withParents ? this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "DurationUnit=" + this.DurationUnit.ToString() + "&") +
                (String.IsNullOrEmpty(this.SortOrder) ? "" : "SortOrder=" + this.SortOrder + "&") +
                "IsRequired=" + this.IsRequired + "&" +
                (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted + "&" +
                "SysRowVersion=" + this.SysRowVersion + "&" +
                (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                ""
                ;
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }

        public virtual async Task<ICollection<PayRollProcessProcessing>> PayRollProcessProcessingPayRollProcessProcessingActionFKs(string sqlFilter = "")
        {
            return await DTO.PayRollProcessProcessing("SELECT * FROM [dbo].[tbPayRollProcessProcessing] WHERE ProcessingActionFK=" + this.ProcessingActionFK);
        }
        public virtual async Task<ICollection<PayRollProcessProcessingAction>> PayRollProcessProcessingActionParentFKs(string sqlFilter = "")
        {
            return await DTO.PayRollProcessProcessingAction("SELECT * FROM [dbo].[tbPayRollProcessProcessingAction] WHERE ParentFK=" + this.ParentFK);
        }

        [ForeignKey("ProcessingActionFK"), InverseProperty("PayRollProcessProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get { return this.ProcessingActionFK >= 1 ? _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM [dbo].[tbProcessingAction] WHERE EntryID = " + this.ProcessingActionFK.ToString()).FirstOrDefault()) : null; }
        }
        [ForeignKey("ParentFK"), InverseProperty("PayRollProcessProcessingActionParentFKs")]
        public virtual PayRollProcessProcessingAction PayRollProcessProcessingActionParentFK
        {
            get { return this.ParentFK != null ? _PayRollProcessProcessingActionParentFK ?? (_PayRollProcessProcessingActionParentFK = DTO.PayRollProcessProcessingAction_X("SELECT * FROM [dbo].[tbPayRollProcessProcessingAction] WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault()) : null; }
        }
        [ForeignKey("ActionBy"), InverseProperty("PayRollProcessProcessingActionActionBys")]
        public virtual Department DepartmentActionBy
        {
            get { return this.ActionBy >= 1 ? _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM [dbo].[tbDepartment] WHERE EntryID = " + this.ActionBy.ToString()).FirstOrDefault()) : null; }
        }
        [ForeignKey("DurationUnit"), InverseProperty("PayRollProcessProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit
        {
            get { return this.DurationUnit >= 1 ? _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM [dbo].[tbFrequency] WHERE EntryID = " + this.DurationUnit.ToString()).FirstOrDefault()) : null; }
        }

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(search) + @", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(search) + @", @row_first = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(search) + @", @row_last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(search) + @", @row_previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(search) + @", @row_next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        private static string _SysDataSP = "[dbo].[psmSysGridData]";

        public int EntryID { get; set; }
        public int ProcessingActionFK { get; set; }
        public int? ParentFK { get; set; }
        public int ActionBy { get; set; }
        public string ActionRequired { get; set; }
        public int ExpectedDuration { get; set; }
        public int DurationUnit { get; set; }
        public string SortOrder { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private PayRollProcessProcessingAction _PayRollProcessProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;
        // Columns BusinessLogic.PayItemSchedule-Pensioner.cs reads on PayRollProcessProcessingAction.
        public int? Connection_Error_Num { get; set; }
        public string Exception_Message { get; set; }
        public int? PayRollProcessFK { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayRollProcessProcessingAction_Search
    {
        private string _SysDataSP = "[dbo].[psmSysGridData]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @rUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + @", @rSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"', @param1 = " + Utils.valNull(""
                + (EntryID_1 == null ? "" : " and t.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " and t.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (ProcessingActionFK_1 == null ? "" : " and t.ProcessingActionFK >= " + Utils.valNull(ProcessingActionFK_1.ToString(), true))
                + (ProcessingActionFK_2 == null ? "" : " and t.ProcessingActionFK <= " + Utils.valNull(ProcessingActionFK_2.ToString(), true))
                + (ParentFK_1 == null ? "" : " and t.ParentFK >= " + Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : " and t.ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), true))
                + (ActionBy_1 == null ? "" : " and t.ActionBy >= " + Utils.valNull(ActionBy_1.ToString(), true))
                + (ActionBy_2 == null ? "" : " and t.ActionBy <= " + Utils.valNull(ActionBy_2.ToString(), true))
                + (ActionRequired_1 == null ? "" : " and t.ActionRequired >= " + Utils.valNull(ActionRequired_1, false))
                + (ExpectedDuration_1 == null ? "" : " and t.ExpectedDuration >= " + Utils.valNull(ExpectedDuration_1.ToString(), true))
                + (ExpectedDuration_2 == null ? "" : " and t.ExpectedDuration <= " + Utils.valNull(ExpectedDuration_2.ToString(), true))
                + (DurationUnit_1 == null ? "" : " and t.DurationUnit >= " + Utils.valNull(DurationUnit_1.ToString(), true))
                + (DurationUnit_2 == null ? "" : " and t.DurationUnit <= " + Utils.valNull(DurationUnit_2.ToString(), true))
                + (SortOrder_1 == null ? "" : " and t.SortOrder >= " + Utils.valNull(SortOrder_1, false))
                + (IsRequired_1 == null ? "" : " and t.IsRequired >= " + Utils.valNull(IsRequired_1.ToString(), true))
            );
        }

        #if REPEAT // built in PayRollProcessProcessingAction_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public string ActionRequired_2 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public string SortOrder_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public bool? IsRequired_2 { get; set; }
        #endif
    }

}
