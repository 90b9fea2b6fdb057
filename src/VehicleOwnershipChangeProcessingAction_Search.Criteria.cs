using System;
using System.Data.SqlClient;
using ErpWeb.Services.Controllers;
using System.Diagnostics;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleOwnershipChangeProcessingAction_Search
    {

    #region Search properties
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ProcessingActionFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ParentFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ActionBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ActionRequired_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ExpectedDuration_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _DurationUnit_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SortOrder_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Boolean> _IsRequired_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ProcessingActionFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ParentFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ActionBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ActionRequired_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _ExpectedDuration_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _DurationUnit_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SortOrder_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.Boolean> _IsRequired_2;

    #endregion Search properties
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Nullable<System.Int32> EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public System.Nullable<System.Int32> ProcessingActionFK_1 { get => _ProcessingActionFK_1; set => _ProcessingActionFK_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public System.Nullable<System.Int32> ParentFK_1 { get => _ParentFK_1; set => _ParentFK_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public System.Nullable<System.Int32> ActionBy_1 { get => _ActionBy_1; set => _ActionBy_1 = value; }

    /// <summary>
    /// Maximum length: 500
    /// </summary>
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get => _ActionRequired_1; set => _ActionRequired_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public System.Nullable<System.Int32> ExpectedDuration_1 { get => _ExpectedDuration_1; set => _ExpectedDuration_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public System.Nullable<System.Int32> DurationUnit_1 { get => _DurationUnit_1; set => _DurationUnit_1 = value; }

    /// <summary>
    /// Maximum length: 10
    /// </summary>
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get => _SortOrder_1; set => _SortOrder_1 = value; }

        [Display(Name = "IsRequired")]
        public System.Nullable<System.Boolean> IsRequired_1 { get => _IsRequired_1; set => _IsRequired_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public System.Nullable<System.Int32> EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProcessingActionFK")]
        public System.Nullable<System.Int32> ProcessingActionFK_2 { get => _ProcessingActionFK_2; set => _ProcessingActionFK_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public System.Nullable<System.Int32> ParentFK_2 { get => _ParentFK_2; set => _ParentFK_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActionBy")]
        public System.Nullable<System.Int32> ActionBy_2 { get => _ActionBy_2; set => _ActionBy_2 = value; }

    /// <summary>
    /// Maximum length: 500
    /// </summary>
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get => _ActionRequired_2; set => _ActionRequired_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpectedDuration")]
        public System.Nullable<System.Int32> ExpectedDuration_2 { get => _ExpectedDuration_2; set => _ExpectedDuration_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DurationUnit")]
        public System.Nullable<System.Int32> DurationUnit_2 { get => _DurationUnit_2; set => _DurationUnit_2 = value; }

    /// <summary>
    /// Maximum length: 10
    /// </summary>
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get => _SortOrder_2; set => _SortOrder_2 = value; }

        [Display(Name = "IsRequired")]
        public System.Nullable<System.Boolean> IsRequired_2 { get => _IsRequired_2; set => _IsRequired_2 = value; }

        private string _SysDataSP = "FollowingReportSelectPaging";
        ///<summary>
        /// Stored procedure name for Search
        ///</summary> 
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in VehicleOwnershipChangeProcessingAction_Search.cs
        public string Search()
        {
            return $"{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}'," +
                $"'{Utils.GetSessionValue(Sessions.SessionID)}'" +
                $"{(EntryID_1 == null ? ",NULL" : $",{ Utils.valNull(EntryID_1.ToString(), true)}" )}" +
                $"{(EntryID_2 == null ? ",NULL" : $",{ Utils.valNull(EntryID_2.ToString(), true)}" )}" +
                $"{(ProcessingActionFK_1 == null ? ",NULL" : $",{ Utils.valNull(ProcessingActionFK_1.ToString(), true)}" )}" +
                $"{(ProcessingActionFK_2 == null ? ",NULL" : $",{ Utils.valNull(ProcessingActionFK_2.ToString(), true)}" )}" +
                $"{(ParentFK_1 == null ? ",NULL" : $",{ Utils.valNull(ParentFK_1.ToString(), true)}" )}" +
                $"{(ParentFK_2 == null ? ",NULL" : $",{ Utils.valNull(ParentFK_2.ToString(), true)}" )}" +
                $"{(ActionBy_1 == null ? ",NULL" : $",{ Utils.valNull(ActionBy_1.ToString(), true)}" )}" +
                $"{(ActionBy_2 == null ? ",NULL" : $",{ Utils.valNull(ActionBy_2.ToString(), true)}" )}" +
                $"{(ActionRequired_1 == null ? ",NULL" : $",{ Utils.valNull(ActionRequired_1, false)}" )}" +
                $"{(ExpectedDuration_1 == null ? ",NULL" : $",{ Utils.valNull(ExpectedDuration_1.ToString(), true)}" )}" +
                $"{(ExpectedDuration_2 == null ? ",NULL" : $",{ Utils.valNull(ExpectedDuration_2.ToString(), true)}" )}" +
                $"{(DurationUnit_1 == null ? ",NULL" : $",{ Utils.valNull(DurationUnit_1.ToString(), true)}" )}" +
                $"{(DurationUnit_2 == null ? ",NULL" : $",{ Utils.valNull(DurationUnit_2.ToString(), true)}" )}" +
                $"{(SortOrder_1 == null ? ",NULL" : $",{ Utils.valNull(SortOrder_1, false)}" )}" +
                $"{(IsRequired_1 == null ? ",NULL" : $",{ Utils.valNull(IsRequired_1.ToString(), true)}" )}"
                ;
        }
        #endif
    }


}
