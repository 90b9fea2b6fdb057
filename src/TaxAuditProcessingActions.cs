using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;
using System.Collections;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuditProcessingAction", Schema = "dbo")]
    public class TaxAuditProcessingAction
    {
        #region Properties

        public string _ModelName { get { return "TaxAuditProcessingAction"; } }
        public string _TableName { get { return "tbTaxAuditProcessingAction"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vTaxAuditProcessingActions]"; } }

        #endregion

        #region ToString


        public override string ToString()
        {

            return ToStringUrlParameters().Replace("{", "Action!Required!").Replace("}", "Action!Required!").Replace(@"""", "");

        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "Action!Required!!")
                .Replace("}", "Action!Required!!")
                .Replace(@"\", "Action!Required!")
                .Replace(@"""", @"!Action!Required!!Action!Required!")
                .Replace("Action!Required!::", "Action!Required!!::");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
                + (EntryID < 1 ? @"""EntryID"":null" : @"""EntryID"":""" + EntryID.ToString() + @"""")

                + (ProcessingActionFK >= 1 ? (withParents ? @","""+"Processing Action"+@""":" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "" : @","""+"Processing Action FK"+@""":""" + ProcessingActionFK.ToString() + @"""") : "")

                + (ParentFK == null ? "" : withParents ? @","""+"Parent"+@""":" + TaxAuditProcessingActionParentFK.ToStringUrlParameters(withParents) + "" : @","""+"Parent FK"+@""":""" + ParentFK.ToString() + @"""")

                + (ActionBy < 1 ? "" : withParents ? @","""+"Action By"+@""":" + DepartmentActionBy.ToStringUrlParameters(withParents) + "" : @","""+"Action By FK"+@""":""" + ActionBy.ToString() + @"""")

                + (string.IsNullOrEmpty(ActionRequired) ? @","""+"Action Required"+@""":null" : @","""+"Action Required"+@""":""" + ActionRequired + @"""")

                + (ExpectedDuration < 1 ? @","""+"Expected Duration"+@""":null" : @","""+"Expected Duration"+@""":""" + ExpectedDuration.ToString() + @"""")

                + (DurationUnit < 1 ? "" : withParents ? @","""+"Duration Unit"+@""":" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "" : @","""+"Duration Unit"+@""":""" + DurationUnit.ToString() + @"""")

                + (string.IsNullOrEmpty(SortOrder) ? @","""+"Sort Order"+@""":null" : @","""+"Sort Order"+@""":""" + SortOrder + @"""")

                + @","""+"Is Required"+@""":""" + IsRequired.ToString() + @""""

                + (CreatedBy == null ? @","""+"Created By"+@""":null" : @","""+"Created By"+@""":""" + CreatedBy.ToString() + @"""")

                + (CreatedOn == null ? @","""+"Created On"+@""":null" : @","""+"Created On"+@""":""" + CreatedOn + @"""")

                + (UpdatedBy == null ? @","""+"Updated By"+@""":null" : @","""+"Updated By"+@""":""" + UpdatedBy.ToString() + @"""")

                + (UpdatedOn == null ? @","""+"Updated On"+@""":null" : @","""+"Updated On"+@""":""" + UpdatedOn + @"""")

                + @","""+"Is Deleted"+@""":""" + IsDeleted.ToString()

                + @""","""+"Sys Row Version"+@""":""" + SysRowVersion.ToString() + @""""

                + (string.IsNullOrEmpty(SysRef) ? @","""+"Ref #"+@""":null" : @","""+"Ref #"+@""":""" + SysRef + @"""")

                + "}";

        }

        public string ToStringUrl()
        {

            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(@"""", "");

        }

        #endregion

        #region Nav properties


        public async virtual Task<ICollection<TaxAuditProcessing>> TaxAuditProcessingTaxAuditProcessingActionFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.TaxAuditProcessing_X("SELECT t0.* FROM [dbo].[vTaxAuditProcessings] t0 WHERE 0= 0 AND t0.TaxAuditProcessingActionFK = " + this.EntryID + " " + sqlFilter));
        }


        public async virtual Task<ICollection<TaxAuditProcessingAction>> TaxAuditProcessingActionParentFKs(string sqlFilter = "")
        {
            return await Task.Run(() => DTO.TaxAuditProcessingAction_X("SELECT t0.* FROM [dbo].[vTaxAuditProcessingActions] t0 WHERE 0= 0 AND t0.ParentFK = " + this.EntryID + " " + sqlFilter));
        }

        [InverseProperty("TaxAuditProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                if (ProcessingActionFK < 1)
                    return null;

                return _ProcessingActionProcessingActionFK = _ProcessingActionProcessingActionFK ?? DTO.ProcessingAction_X("SELECT t0.* FROM [dbo].[vProcessingActions] t0 WHERE t0.EntryID = " + ProcessingActionFK).FirstOrDefault();
            }
        }


        [InverseProperty("TaxAuditProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual TaxAuditProcessingAction TaxAuditProcessingActionParentFK
        {
            get
            {
                if (ParentFK == null)
                    return null;

                return _TaxAuditProcessingActionParentFK = _TaxAuditProcessingActionParentFK ?? DTO.TaxAuditProcessingAction_X("SELECT t0.* FROM [dbo].[vTaxAuditProcessingActions] t0 WHERE t0.EntryID = " + ParentFK).FirstOrDefault();
            }
        }

        [InverseProperty("TaxAuditProcessingActionActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Department DepartmentActionBy
        {
            get
            {
                if (ActionBy < 1)
                    return null;

                return _DepartmentActionBy = _DepartmentActionBy ?? DTO.Department_X("SELECT t0.* FROM [dbo].[vDepartments] t0 WHERE t0.EntryID = " + ActionBy).FirstOrDefault();
            }
        }

        [InverseProperty("TaxAuditProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]
        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                if (DurationUnit < 1)
                    return null;

                return _FrequencyDurationUnit = _FrequencyDurationUnit ?? DTO.Frequency_X("SELECT t0.* FROM [dbo].[vFrequencys] t0 WHERE t0.EntryID = " + DurationUnit).FirstOrDefault();
            }
        }

        #endregion

        #region Data properties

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

        public System.DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public System.DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        #endregion Data properties

        #region Calls

        private ProcessingAction _ProcessingActionProcessingActionFK;
        private TaxAuditProcessingAction _TaxAuditProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;

        private static string SysDataSP = "TaxAuditProcessingAction_SysDataSP";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                @SearchKeywords_ = " + Utils.valNull(search) + @"
                , @PageNo_ = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
                , @PageSize_ = " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                @SearchKeywords_ = " + Utils.valNull(search) + @",
                @FirstRowOfEntryID_ = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                @SearchKeywords_ = " + Utils.valNull(search) + @",
                @LastRowOfEntryID_ = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                @SearchKeywords_ = " + Utils.valNull(search) + @",
                @PreviousRowOfEntryID_ = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
                @SearchKeywords_ = " + Utils.valNull(search) + @",
                @NextRowOfEntryID_ = " + id.ToString(CultureInfo.InvariantCulture);
        }



        #endregion
        // Columns BusinessLogic.TaxAudit.cs reads on TaxAuditProcessingAction.
        public string OfficerAssigned { get; set; }
        public string OfficerActingEmail { get; set; }
        public string ActionStatus { get; set; }
        public string ActionDetails { get; set; }
    }


    public partial class TaxAuditProcessingAction_Search
    {
        #region Search properties

        #if REPEAT // built in TaxAuditProcessingAction_Search.cs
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
        #endregion

        #if REPEAT // built in TaxAuditProcessingAction_Search.cs
        private string SysDataSP = "TaxAuditProcessingAction_SysDataSP";
        #endif

        #if REPEAT // built in TaxAuditProcessingAction_Search.cs
        public string Search()
        {
            return @"exec " + SysDataSP + @" 
                @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
                @SessionID_ = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1.HasValue ? @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProcessingActionFK_1.HasValue ? @",@ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
                + (ProcessingActionFK_2.HasValue ? @",@ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
                + (ParentFK_1.HasValue ? @",@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2.HasValue ? @",@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (ActionBy_1.HasValue ? @",@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) : "")
                + (ActionBy_2.HasValue ? @",@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) : "")
                + (ActionRequired_1 != null ? @",@ActionRequired_1 = " + Utils.valNull(ActionRequired_1) : "")
                + (ExpectedDuration_1.HasValue ? @",@ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
                + (ExpectedDuration_2.HasValue ? @",@ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
                + (DurationUnit_1.HasValue ? @",@DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true) : "")
                + (DurationUnit_2.HasValue ? @",@DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true) : "")
                + (SortOrder_1 != null ? @",@SortOrder_1 = " + Utils.valNull(SortOrder_1) : "")
                + (IsRequired_1.HasValue ? @",@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
        #endif
    }
}
