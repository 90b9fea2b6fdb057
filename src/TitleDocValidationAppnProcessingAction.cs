namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json.Linq;
    using ErpWeb.Services.MyCode;

    [Table("tbTitleDocValidationAppnProcessingAction", Schema = "dbo")]
    public partial class TitleDocValidationAppnProcessingAction {

        /// <summary>Column names of the table that the DTO readers name.</summary>
        public static class Cols
        {
            public const string ProcessingActionFK = "ProcessingActionFK";
            public const string ActionBy = "ActionBy";
            public const string ActionRequired = "ActionRequired";
            public const string ExpectedDuration = "ExpectedDuration";
            public const string DurationUnit = "DurationUnit";
            public const string SortOrder = "SortOrder";
            public const string IsRequired = "IsRequired";
        }
        public TitleDocValidationAppnProcessingAction() {

        }

        public string _ModelName { get { return "TitleDocValidationAppnProcessingAction"; } }
        public string _TableName { get { return "tbTitleDocValidationAppnProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.dvTitleDocValidationAppnProcessingAction WHERE "; } }


        public override string ToString() {
            return this.ToStringUrlParameters().Replace("[","").Replace("]","").Replace("\"","");
        }

        public string ToStringJson(bool withParents=true) {
            return this.ToStringUrlParameters(withParents).Replace("[","").Replace("]","").Replace("true", "True").Replace("false", "False").Replace("null", "None");
        }

        public string ToStringUrlParameters(bool withParents=false) {

            return "["
            + "\"EntryID\": " + (EntryID < 1 ? "" : "\"" + EntryID.ToString() + "\", ")
            + (ProcessingActionFK < 1 ? "" : (withParents ? "\"ProcessingActionProcessingActionFK\": {" + this.ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "}, " : "\"ProcessingActionFK\": \"" + ProcessingActionFK.ToString() + "\", "))
            + (!this.ParentFK.HasValue ? "" : (withParents ? "\"TitleDocValidationAppnProcessingActionParentFK\": {" + this.TitleDocValidationAppnProcessingActionParentFK.ToStringUrlParameters(withParents) + "}, " : "\"ParentFK\": \"" + ParentFK.ToString() + "\", "))
            + (ActionBy < 1 ? "" : (withParents ? "\"DepartmentActionBy\": {" + this.DepartmentActionBy.ToStringUrlParameters(withParents) + "}, " : "\"ActionBy\": \"" + ActionBy.ToString() + "\", "))
            + "\"ActionRequired\": " + (String.IsNullOrEmpty(this.ActionRequired) ? "null, " : "\"" + ActionRequired + "\", ")
            + "\"ExpectedDuration\": " + (this.ExpectedDuration < 1 ? "null, " : "\"" + this.ExpectedDuration.ToString() + "\", ")
            + (DurationUnit < 1 ? "" : (withParents ? "\"FrequencyDurationUnit\": {" + this.FrequencyDurationUnit.ToStringUrlParameters(withParents) + "}, " : "\"DurationUnit\": \"" + DurationUnit.ToString() + "\", "))
            + "\"SortOrder\": " + (String.IsNullOrEmpty(this.SortOrder) ? "null, " : "\"" + SortOrder + "\", ")
            + "\"IsRequired\": " + "\"" + IsRequired.ToString() + "\", "
            + "\"CreatedBy\": " + (!CreatedBy.HasValue ? "null, " : "\"" + CreatedBy.ToString() + "\", ")
            + "\"CreatedOn\": " + (!CreatedOn.HasValue ? "null, " : "\"" + CreatedOn + "\", ")
            + "\"UpdatedBy\": " + (!UpdatedBy.HasValue ? "null, " : "\"" + UpdatedBy.ToString() + "\", ")
            + "\"UpdatedOn\": " + (!UpdatedOn.HasValue ? "null, " : "\"" + UpdatedOn + "\", ")
            + "\"IsDeleted\": " + "\"" + IsDeleted.ToString() + "\", "
            + "\"SysRowVersion\": " + "\"" + SysRowVersion.ToString() + "\", "
            + "\"SysRef\": " + (String.IsNullOrEmpty(SysRef) ? "null " : "\"" + SysRef + "\"")
            + "]";
        }

        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("\"", "");
        }


        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int EntryID {get; set;}
        public int ProcessingActionFK {get; set;}
        public int? ParentFK {get; set;}
        public int ActionBy {get; set;}
        [StringLength(50)]
		public string ActionRequired {get; set;}
		public int ExpectedDuration {get; set;}
        public int DurationUnit {get; set;}
        [StringLength(50)]
		public string SortOrder {get; set;}
		public bool IsRequired {get; set;}
        public int? CreatedBy {get; set;}
        public DateTime? CreatedOn {get; set;}
        public int? UpdatedBy {get; set;}
        public DateTime? UpdatedOn {get; set;}
        public bool IsDeleted {get; set;}
		public long SysRowVersion {get; set;}
        [StringLength(100)]
		public string SysRef {get; set;}

        private ProcessingAction _ProcessingActionProcessingActionFK;
		[InverseProperty("TitleDocValidationAppnProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK { 
            get {
                if(this.ProcessingActionFK < 1)
                    return null;
                else if (_ProcessingActionProcessingActionFK == null)
                    _ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE [EntryID]=" + this.ProcessingActionFK).FirstOrDefault();

                return _ProcessingActionProcessingActionFK;

            }
        }

        private TitleDocValidationAppnProcessingAction _TitleDocValidationAppnProcessingActionParentFK;
		[InverseProperty("TitleDocValidationAppnProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual TitleDocValidationAppnProcessingAction TitleDocValidationAppnProcessingActionParentFK { 
            get {
                if(!this.ParentFK.HasValue)
                    return null;
                else if (_TitleDocValidationAppnProcessingActionParentFK == null)
                    _TitleDocValidationAppnProcessingActionParentFK = DTO.TitleDocValidationAppnProcessingAction_X("SELECT * FROM tbTitleDocValidationAppnProcessingAction WHERE [EntryID]=" + this.ParentFK).FirstOrDefault();

                return _TitleDocValidationAppnProcessingActionParentFK;

            }
        }

        private Department _DepartmentActionBy;
		[InverseProperty("TitleDocValidationAppnProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy { 
            get {
                if(this.ActionBy < 1)
                    return null;
                else if (_DepartmentActionBy == null)
                    _DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE [EntryID]=" + this.ActionBy).FirstOrDefault();

                return _DepartmentActionBy;

            }
        }

        private Frequency _FrequencyDurationUnit;
        [ForeignKey("DurationUnit")]
		[InverseProperty("TitleDocValidationAppnProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit { 
            get {
                if(this.DurationUnit < 1)
                    return null;
                else if (_FrequencyDurationUnit == null)
                    _FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE [EntryID]=" + this.DurationUnit).FirstOrDefault();

                return _FrequencyDurationUnit;

            }
        }


        public virtual async System.Threading.Tasks.Task<ICollection<TitleDocValidationAppnProcessing>> TitleDocValidationAppnProcessingTitleDocValidationAppnProcessingActionFKs(string sqlFilter = "")
        {
            return await DTO.TitleDocValidationAppnProcessing("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessing] WHERE TitleDocValidationAppnProcessingActionFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async System.Threading.Tasks.Task<ICollection<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingActionParentFKs(string sqlFilter = "")
        {
            return await DTO.TitleDocValidationAppnProcessingAction("SELECT * FROM [dbo].[tbTitleDocValidationAppnProcessingAction] WHERE ParentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }


        private static string _SysDataSP = "uspSysViewData";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search="", int pageNo=1, int pageSize=25) {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID,"null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                +"@WHERE=" + Utils.valNull(search) + ","
                +"@RowFirst=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                +"@RowLast=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID,"null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@WHERE=" + Utils.valNull(search) + ","
                +"@RowFirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID,"null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@WHERE=" + Utils.valNull(search) + ","
                +"@RowLastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID,"null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@WHERE=" + Utils.valNull(search) + ","
                +"@RowPreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID,"null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@WHERE=" + Utils.valNull(search) + ","
                +"@RowNextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.Notification-AutoSweepSetup.cs reads on TitleDocValidationAppnProcessingAction.
        public string Value { get; set; }
    }
    
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public partial class TitleDocValidationAppnProcessingAction_Search
    {
        public TitleDocValidationAppnProcessingAction_Search() { }

        private string _SysDataSP = "uspSysViewData";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in TitleDocValidationAppnProcessingAction_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProcessingActionFK_1 { get; set; }
        public int? ProcessingActionFK_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public string ActionRequired_1 { get; set; }
        public int? ExpectedDuration_1 { get; set; }
        public int? ExpectedDuration_2 { get; set; }
        public int? DurationUnit_1 { get; set; }
        public int? DurationUnit_2 { get; set; }
        public string SortOrder_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        #endif

        #if REPEAT // built in TitleDocValidationAppnProcessingAction_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                            + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!ProcessingActionFK_1.HasValue ? "" : ", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true))
            + (!ProcessingActionFK_2.HasValue ? "" : ", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true))
            + (!ParentFK_1.HasValue ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true))
            + (!ParentFK_2.HasValue ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true))
            + (!ActionBy_1.HasValue ? "" : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true))
            + (!ActionBy_2.HasValue ? "" : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true))
            + (ActionRequired_1 == null ? "" : ", @ActionRequired_1=" + Utils.valNull(ActionRequired_1, false))
            + (!ExpectedDuration_1.HasValue ? "" : ", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true))
            + (!ExpectedDuration_2.HasValue ? "" : ", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true))
            + (!DurationUnit_1.HasValue ? "" : ", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true))
            + (!DurationUnit_2.HasValue ? "" : ", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true))
            + (SortOrder_1 == null ? "" : ", @SortOrder_1=" + Utils.valNull(SortOrder_1, false))
            + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endif
    }
}
