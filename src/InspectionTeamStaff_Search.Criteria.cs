using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #region *** InspectionTeamStaff_Search ***
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InspectionTeamStaff_Search
    {
        #region *** Properties ***        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get { return this.entryID_1; } set { this.entryID_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> inspectionFK_1;
        [Display(Name = "InspectionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> InspectionFK_1 { get { return inspectionFK_1; } set { this.inspectionFK_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> employeeFK_1;
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmployeeFK_1 { get { return this.employeeFK_1; } set { this.employeeFK_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> dateStarted_1;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> DateStarted_1 { get { return this.dateStarted_1; } set { this.dateStarted_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> dateEnded_1;
        [Display(Name = "DateEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> DateEnded_1 { get { return this.dateEnded_1; } set { this.dateEnded_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> isTeamLeader_1;
        [Display(Name = "IsTeamLeader")]
        public Nullable<bool> IsTeamLeader_1 { get { return this.isTeamLeader_1; } set { this.isTeamLeader_1 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_2;
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get { return this.entryID_2; } set { this.entryID_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> inspectionFK_2;
        [Display(Name = "InspectionFK")]
        [GenericCompare(CompareToPropertyName = "InspectionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> InspectionFK_2 { get { return inspectionFK_2; } set { this.inspectionFK_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> employeeFK_2;
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmployeeFK_2 { get { return this.employeeFK_2; } set { this.employeeFK_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> dateStarted_2;
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateStarted_2 { get { return this.dateStarted_2; } set { this.dateStarted_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> dateEnded_2;
        [Display(Name = "DateEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateEnded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateEnded_2 { get { return this.dateEnded_2; } set { this.dateEnded_2 = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<bool> isTeamLeader_2;
        [Display(Name = "IsTeamLeader")]
        public Nullable<bool> IsTeamLeader_2 { get { return this.isTeamLeader_2; } set { this.isTeamLeader_2 = value; } }
        private string sysdataSP = "sp_Model_InspectionTeamStaff";
        public string SysDataSP { private get { return sysdataSP; } set { sysdataSP = value; } }
        #endregion
        #region *** Search SP ***
        #if REPEAT // built in InspectionTeamStaff_Search.cs
        public string Search()
        {
            return  "EXEC "+SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ((!EntryID_1.HasValue) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                    + ((!EntryID_2.HasValue) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                    + ((!InspectionFK_1.HasValue) ? "" : ",@InspectionFK_1=" + Utils.valNull(InspectionFK_1.ToString(), true))
                    + ((!InspectionFK_2.HasValue) ? "" : ",@InspectionFK_2=" + Utils.valNull(InspectionFK_2.ToString(), true))
                    + ((!EmployeeFK_1.HasValue) ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
                    + ((!EmployeeFK_2.HasValue) ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
                    + ((!DateStarted_1.HasValue) ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                    + ((!DateStarted_2.HasValue) ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                    + ((!DateEnded_1.HasValue) ? "" : ",@DateEnded_1=" + Utils.valNull(Utils.ToDateString(DateEnded_1)))
                    + ((!DateEnded_2.HasValue) ? "" : ",@DateEnded_2=" + Utils.valNull(Utils.ToDateString(DateEnded_2)))
                    + ((!IsTeamLeader_1.HasValue) ? "" : ",@IsTeamLeader_1=" + Utils.valNull(IsTeamLeader_1.ToString(), true))
                    ;
        }
        #endif
        #endregion
    }
    #endregion
}
