using System.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    /// <summary>Application Names that required approval for renewal  Appn - Application</summary>
    [Table("tbVesselNameAppnProcessingAction", Schema = "dbo")]
    public partial class VesselNameAppnProcessingAction
    {
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private VesselNameAppnProcessingAction _VesselNameAppnProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;
        private static string _SysDataSP = "spweb_VesselNameAppnProcessingAction";
        /// <summary>Get Model Name</summary>
        public string _ModelName => "VesselNameAppnProcessingAction";
        /// <summary>Get table name</summary>
        public string _TableName => "tbVesselNameAppnProcessingAction";
        /// <summary>Get SQL Select statement</summary>
        public string _SelectSQL => "SELECT * FROM tbVesselNameAppnProcessingAction";
        /// <summary>Get/Set Stored Procedure's name</summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public override string ToString() => ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ": ");

        public string ToStringJson(bool withParents = true) => 
            ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("[", @"\[").Replace("{", @"\{");

        public string ToStringUrlParameters(bool withParents = false) => "?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
            (ProcessingActionFK < 1 ? "" : withParents ? "ProcessingActionFK=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "ProcessingActionFK=" + ProcessingActionFK + "&") +
            (ParentFK == null ? "" : withParents ? "ParentFK=" + VesselNameAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK + "&") +
            (ActionBy < 1 ? "" : withParents ? "ActionBy=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "ActionBy=" + ActionBy + "&") +
            (string.IsNullOrEmpty(ActionRequired) ? "ActionRequired=&" : "ActionRequired=" + ActionRequired + "&") +
            (ExpectedDuration < 1 ? "ExpectedDuration=&" : "ExpectedDuration=" + ExpectedDuration + "&") +
            (DurationUnit < 1 ? "" : withParents ? "DurationUnit=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "DurationUnit=" + DurationUnit + "&") +
            (string.IsNullOrEmpty(SortOrder) ? "SortOrder=&" : "SortOrder=" + SortOrder + "&") +
            "IsRequired=" + IsRequired + "&" +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
            "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + SysRowVersion + "&" +
            (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
        "";

        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("&", "");

        /// <summary>One(0) is related to many(M) ones</summary>
        public virtual async Task<ICollection<VesselNameAppnProcessing>> VesselNameAppnProcessingVesselNameAppnProcessingActionFKs(string sqlFilter = "") => await DTO.VesselNameAppnProcessing(
            "SELECT * FROM tbVesselNameAppnProcessing WHERE VesselNameAppnProcessingActionFK=" + EntryID + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND " + (ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter) ? sqlFilter : throw new Exception("Invalid filter"))));
        /// <summary>One(0) is related to many(M) ones</summary>
        public virtual async Task<ICollection<VesselNameAppnProcessingAction>> VesselNameAppnProcessingActionParentFKs(string sqlFilter = "") => await DTO.VesselNameAppnProcessingAction(
            "SELECT * FROM tbVesselNameAppnProcessingAction WHERE ParentFK=" + EntryID + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND " + (ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter) ? sqlFilter : throw new Exception("Invalid filter"))));

        /// <summary>Many(M) is related to one(1) of these ones</summary>
        [ForeignKey(nameof(ProcessingActionFK))]
        [InverseProperty(nameof(ProcessingAction.VesselNameAppnProcessingActionProcessingActionFKs))]
        public virtual ProcessingAction ProcessingActionProcessingActionFK => ProcessingActionFK < 1 ? null : _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID=" + ProcessingActionFK).FirstOrDefault());
        /// <summary>Many(M) is related to one(1) of these ones</summary>
        [ForeignKey(nameof(ParentFK))]
        [InverseProperty(nameof(VesselNameAppnProcessingAction.VesselNameAppnProcessingActionParentFKs))]
        public virtual VesselNameAppnProcessingAction VesselNameAppnProcessingActionParentFK => !ParentFK.HasValue ? null : _VesselNameAppnProcessingActionParentFK ?? (_VesselNameAppnProcessingActionParentFK = DTO.VesselNameAppnProcessingAction_X("SELECT * FROM tbVesselNameAppnProcessingAction WHERE EntryID=" + ParentFK).FirstOrDefault());
        /// <summary>Many(M) is related to one(1) of these ones</summary>
        [ForeignKey(nameof(ActionBy))]
        [InverseProperty(nameof(Department.VesselNameAppnProcessingActionActionBys))]
        public virtual Department DepartmentActionBy => ActionBy < 1 ? null : _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + ActionBy).FirstOrDefault());
        /// <summary>Many(M) is related to one(1) of these ones</summary>
        [ForeignKey(nameof(DurationUnit))]
        [InverseProperty(nameof(Frequency.VesselNameAppnProcessingActionDurationUnits))]
        public virtual Frequency FrequencyDurationUnit => DurationUnit < 1 ? null : _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + DurationUnit).FirstOrDefault());

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>First record</summary>
        public static string RowFirst(int id, string search = "") =>
            "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>Last record</summary>
        public static string RowLast(int id, string search = "") =>
            "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>Previous record</summary>
        public static string RowPrevious(int id, string search = "") =>
            "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>Next record</summary>
        public static string RowNext(int id, string search = "") =>
            "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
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
        public string Remarks { get; set; }
        public string SortOrder { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UniqueNo { get; set; }
    }
    /// <summary>Application Names that required approval for renewal  Appn - Application</summary>
    public partial class VesselNameAppnProcessingAction_Search
    {
        private string _SysDataSP = "spweb_VesselNameAppnProcessingAction";
        /// <summary>Get/Set Stored Procedure's name</summary>
        #if REPEAT // built in VesselNameAppnProcessingAction_Search.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif
        /// <summary>SP Search function</summary>
        public string Search() => "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ("" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!ProcessingActionFK_1.HasValue ? "" : ", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
            (!ProcessingActionFK_2.HasValue ? "" : ", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
            (!ParentFK_1.HasValue ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)) +
            (!ParentFK_2.HasValue ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)) +
            (!ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) +
            (!ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) +
            (ActionRequired_1 == null ? "" : ", @ActionRequired_1=" + Utils.valNull(ActionRequired_1)) +
            (!ExpectedDuration_1.HasValue ? "" : ", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
            (!ExpectedDuration_2.HasValue ? "" : ", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
            (!DurationUnit_1.HasValue ? "" : ", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true)) +
            (!DurationUnit_2.HasValue ? "" : ", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true)) +
            (SortOrder_1 == null ? "" : ", @SortOrder_1=" + Utils.valNull(SortOrder_1)) +
            (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true)) +
            "");
    }
}
