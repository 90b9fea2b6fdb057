using A;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class LeaveSchedule_Search
	{

		#region "Properties"

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _EntryID_1;
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _EmployeeFK_1;
		[Display(Name = "EmployeeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 {
            get { return _EmployeeFK_1; }
            set { _EmployeeFK_1 = value; }
        }

     [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _LeaveTypeFK_1;
		[Display(Name = "LeaveTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaveTypeFK_1 {
            get { return _LeaveTypeFK_1; }
            set { _LeaveTypeFK_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private System.DateTime? _ScheduledDate_1;
		[Display(Name = "ScheduledDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public System.DateTime? ScheduledDate_1 {
            get { return _ScheduledDate_1; }
            set { _ScheduledDate_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private Int16? _RelatedYear_1;
		[Display(Name = "RelatedYear"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int16? RelatedYear_1 {
            get { return _RelatedYear_1; }
            set { _RelatedYear_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private byte? _LeaveDays_1;
		[Display(Name = "LeaveDays"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? LeaveDays_1 {
            get { return _LeaveDays_1; }
            set { _LeaveDays_1 = value; }
        }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _ProposedReliefStaff_1;
		[Display(Name = "ProposedReliefStaff"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProposedReliefStaff_1 {
            get { return _ProposedReliefStaff_1; }
            set { _ProposedReliefStaff_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private string _Notes_1;

		[Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private bool? _IsApprovalComplete_1;
		[Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_1 {
            get { return _IsApprovalComplete_1; }
            set { _IsApprovalComplete_1 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _EntryID_2;

		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _EmployeeFK_2;

		[Display(Name = "EmployeeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="EmployeeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 {
            get { return _EmployeeFK_2; }
            set { _EmployeeFK_2 = value; }
        }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _LeaveTypeFK_2;

		[Display(Name = "LeaveTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="LeaveTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? LeaveTypeFK_2 {
            get { return _LeaveTypeFK_2; }
            set { _LeaveTypeFK_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private System.DateTime? _ScheduledDate_2;

		[Display(Name = "ScheduledDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(CompareToPropertyName="ScheduledDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public System.DateTime? ScheduledDate_2 {
            get { return _ScheduledDate_2; }
            set { _ScheduledDate_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private Int16? _RelatedYear_2;

		[Display(Name = "RelatedYear"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="RelatedYear_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Int16? RelatedYear_2 {
            get { return _RelatedYear_2; }
            set { _RelatedYear_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private byte? _LeaveDays_2;

		[Display(Name = "LeaveDays"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="LeaveDays_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public byte? LeaveDays_2 {
            get { return _LeaveDays_2; }
            set { _LeaveDays_2 = value; }
        }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private int? _ProposedReliefStaff_2;

		[Display(Name = "ProposedReliefStaff"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="ProposedReliefStaff_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProposedReliefStaff_2 {
            get { return _ProposedReliefStaff_2; }
            set { _ProposedReliefStaff_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private string _Notes_2;

		[Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }
        
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
		private bool? _IsApprovalComplete_2;
		[Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_2 {
            get { return _IsApprovalComplete_2; }
            set { _IsApprovalComplete_2 = value; }
        }
        
        private string _SysDataSP = A.OTWB.B(468102);

        /// <summary>
        /// Sql SP that lists Employee Leave Schedules for the logged on user
        /// </summary>
        #if REPEAT // built in LeaveSchedule_Search.cs
        public string SysDataSP {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }
        #endif

		#endregion
		
		#region Custom Code

        #if REPEAT // built in LeaveSchedule_Search.Query.cs
        public string Search()
        {

            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + ((!EntryID_2.HasValue) ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + ((!EmployeeFK_1.HasValue) ? "" : OTWB.B(203252) + Utils.valNull(EmployeeFK_1.ToString(), true)) + ((!EmployeeFK_2.HasValue) ? "" : OTWB.B(203289) + Utils.valNull(EmployeeFK_2.ToString(), true)) + ((!LeaveTypeFK_1.HasValue) ? "" : OTWB.B(467478) + Utils.valNull(LeaveTypeFK_1.ToString(), true)) + ((!LeaveTypeFK_2.HasValue) ? "" : OTWB.B(467517) + Utils.valNull(LeaveTypeFK_2.ToString(), true)) + ((!ScheduledDate_1.HasValue) ? "" : OTWB.B(468141) + Utils.valNull(Utils.ToDateString(ScheduledDate_1))) + ((!ScheduledDate_2.HasValue) ? "" : OTWB.B(468184) + Utils.valNull(Utils.ToDateString(ScheduledDate_2))) + ((!RelatedYear_1.HasValue) ? "" : OTWB.B(468227) + Utils.valNull(RelatedYear_1.ToString(), true)) + ((!RelatedYear_2.HasValue) ? "" : OTWB.B(468266) + Utils.valNull(RelatedYear_2.ToString(), true)) + ((!LeaveDays_1.HasValue) ? "" : OTWB.B(468305) + Utils.valNull(LeaveDays_1.ToString(), true)) + ((!LeaveDays_2.HasValue) ? "" : OTWB.B(468340) + Utils.valNull(LeaveDays_2.ToString(), true)) + ((!ProposedReliefStaff_1.HasValue) ? "" : OTWB.B(468375) + Utils.valNull(ProposedReliefStaff_1.ToString(), true)) + ((!ProposedReliefStaff_2.HasValue) ? "" : OTWB.B(468430) + Utils.valNull(ProposedReliefStaff_2.ToString(), true)) + ((!(Notes_1 == null)) ? OTWB.B(17503) + Utils.valNull(Notes_1, false) : "") + ((!IsApprovalComplete_1.HasValue) ? "" : OTWB.B(448605) + Utils.valNull(IsApprovalComplete_1.ToString(), true));
        }
        #endif
        #endregion

    }
}
