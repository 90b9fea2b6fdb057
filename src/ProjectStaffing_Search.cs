using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace ErpWeb.Services.Models
{
    public partial class ProjectStaffing_Search
    {
        #region Data Fields
        // **************************************************

        #if REPEAT // built in ProjectStaffing_Search.Criteria.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _ProjectFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _ProjectFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AssignedPersonFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AssignedPersonFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateAssigned_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateAssigned_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateLeft_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateLeft_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AssignedTaskFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _AssignedTaskFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _TargetCompletionDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _TargetCompletionDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _ActualCompletionDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _ActualCompletionDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateTested_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private DateTime? _DateTested_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _TestedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _TestedBy_2;
        #endif
        private string _ModelName = "ProjectStaffing";

        #if REPEAT // built in ProjectStaffing_Search.Criteria.cs
        public string Search()
        {
            // range_search_do_not_include_cols: IsDeleted, SysRowVersion, SysRef
            return @"EXECUTE "+ SysDataSP +" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (!EntryID_1.HasValue ? "" : @",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : @",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!ProjectFK_1.HasValue ? "" : @",@ProjectFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_1.ToString(), true)) +
                (!ProjectFK_2.HasValue ? "" : @",@ProjectFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_2.ToString(), true)) +
                (!AssignedPersonFK_1.HasValue ? "" : @",@AssignedPersonFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedPersonFK_1.ToString(), true)) +
                (!AssignedPersonFK_2.HasValue ? "" : @",@AssignedPersonFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedPersonFK_2.ToString(), true)) +
                (!DateAssigned_1.HasValue ? "" : @",@DateAssigned_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAssigned_1))) +
                (!DateAssigned_2.HasValue ? "" : @",@DateAssigned_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAssigned_2))) +
                (!DateLeft_1.HasValue ? "" : @",@DateLeft_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateLeft_1))) +
                (!DateLeft_2.HasValue ? "" : @",@DateLeft_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateLeft_2))) +
                (!AssignedTaskFK_1.HasValue ? "" : @",@AssignedTaskFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedTaskFK_1.ToString(), true)) +
                (!AssignedTaskFK_2.HasValue ? "" : @",@AssignedTaskFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedTaskFK_2.ToString(), true)) +
                (!TargetCompletionDate_1.HasValue ? "" : @",@TargetCompletionDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_1))) +
                (!TargetCompletionDate_2.HasValue ? "" : @",@TargetCompletionDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_2))) +
                (!ActualCompletionDate_1.HasValue ? "" : @",@ActualCompletionDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_1))) +
                (!ActualCompletionDate_2.HasValue ? "" : @",@ActualCompletionDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_2))) +
                (!DateTested_1.HasValue ? "" : @",@DateTested_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTested_1))) +
                (!DateTested_2.HasValue ? "" : @",@DateTested_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTested_2))) +
                (!TestedBy_1.HasValue ? "" : @",@TestedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(TestedBy_1.ToString(), true)) +
                (!TestedBy_2.HasValue ? "" : @",@TestedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(TestedBy_2.ToString(), true));
        }
        #endif


        // **************************************************
        #endregion
    }
}
