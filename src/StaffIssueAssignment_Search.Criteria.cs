using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filter with a "_1" (from) and "_2" (to) property for each id and date field. Every
    /// field is nullable, and a field left empty adds nothing to the procedure call.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffIssueAssignment_Search
    {
        public StaffIssueAssignment_Search()
        {
        }

        #region Properties

        #region Search Properties From
        private int? _entryid1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _entryid1; }
            set { _entryid1 = value; }
        }

        private int? _staffreportissuesfk1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffReportIssuesFK")]
        public int? StaffReportIssuesFK_1
        {
            get { return _staffreportissuesfk1; }
            set { _staffreportissuesfk1 = value; }
        }

        private int? _assignedpersonfk1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedPersonFK")]
        public int? AssignedPersonFK_1
        {
            get { return _assignedpersonfk1; }
            set { _assignedpersonfk1 = value; }
        }

        private int? _assignedtaskfk1;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AssignedTaskFK")]
        public int? AssignedTaskFK_1
        {
            get { return _assignedtaskfk1; }
            set { _assignedtaskfk1 = value; }
        }

        private DateTime? _dateassigned1;
        /// <summary>
        /// With ApplyFormatInEditMode, the dd-MMM-yyyy format also applies to edit inputs, not only
        /// to display. Changing the format string changes the text the user sees when editing.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateAssigned")]
        public DateTime? DateAssigned_1
        {
            get { return _dateassigned1; }
            set { _dateassigned1 = value; }
        }

        private DateTime? _dateleft1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateLeft")]
        public DateTime? DateLeft_1
        {
            get { return _dateleft1; }
            set { _dateleft1 = value; }
        }

        private DateTime? _targetcompletiondate1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "TargetCompletionDate")]
        public DateTime? TargetCompletionDate_1
        {
            get { return _targetcompletiondate1; }
            set { _targetcompletiondate1 = value; }
        }

        private DateTime? _actualcompletiondate1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualCompletionDate")]
        public DateTime? ActualCompletionDate_1
        {
            get { return _actualcompletiondate1; }
            set { _actualcompletiondate1 = value; }
        }
        #endregion

        #region Search Properties To
        private int? _entryid2;
        /// <summary>
        /// Each "_2" end is checked against its "_1" start by property name, given as a string.
        /// Renaming a "_1" property without updating its CompareToPropertyName breaks this check,
        /// and the compiler will not catch it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _entryid2; }
            set { _entryid2 = value; }
        }

        private int? _staffreportissuesfk2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffReportIssuesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StaffReportIssuesFK")]
        public int? StaffReportIssuesFK_2
        {
            get { return _staffreportissuesfk2; }
            set { _staffreportissuesfk2 = value; }
        }

        private int? _assignedpersonfk2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssignedPersonFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AssignedPersonFK")]
        public int? AssignedPersonFK_2
        {
            get { return _assignedpersonfk2; }
            set { _assignedpersonfk2 = value; }
        }

        private int? _assignedtaskfk2;
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssignedTaskFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AssignedTaskFK")]
        public int? AssignedTaskFK_2
        {
            get { return _assignedtaskfk2; }
            set { _assignedtaskfk2 = value; }
        }

        private DateTime? _dateassigned2;
        /// <summary>
        /// Date range ends carry the same GreaterThanOrEqual rule as the id ends. An end date equal
        /// to its start date is allowed.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateAssigned_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateAssigned")]
        public DateTime? DateAssigned_2
        {
            get { return _dateassigned2; }
            set { _dateassigned2 = value; }
        }

        private DateTime? _dateleft2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateLeft_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateLeft")]
        public DateTime? DateLeft_2
        {
            get { return _dateleft2; }
            set { _dateleft2 = value; }
        }

        private DateTime? _targetcompletiondate2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TargetCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TargetCompletionDate")]
        public DateTime? TargetCompletionDate_2
        {
            get { return _targetcompletiondate2; }
            set { _targetcompletiondate2 = value; }
        }

        private DateTime? _actualcompletiondate2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActualCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActualCompletionDate")]
        public DateTime? ActualCompletionDate_2
        {
            get { return _actualcompletiondate2; }
            set { _actualcompletiondate2 = value; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Default procedure run by Search. The setter can replace it. The name is bracketed before
        /// use, so a name given here with or without brackets gives the same EXEC text.
        /// </summary>
        private string _sysDataSP = "ErpStaffActivity_SP";

        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure name but cannot read it
            // back.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Brackets each dot-separated part of a procedure name so it is read as an identifier. For
        /// example, "dbo.[My Proc]" becomes "[dbo].[My Proc]". A null or empty name is returned
        /// unchanged.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var builder = new SqlCommandBuilder();
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // Spaces around a dot are dropped, so "dbo . proc" quotes the same as "dbo.proc".
                string part = parts[i].Trim();
                // A part already in brackets is unquoted first so it is not wrapped twice.
                // QuoteIdentifier doubles any "]" inside the name. The length check keeps a lone
                // "[" from being treated as a bracketed part.
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = builder.UnquoteIdentifier(part);
                parts[i] = builder.QuoteIdentifier(part);
            }
            return string.Join(".", parts);
        }

        #if REPEAT // built in StaffIssueAssignment_Search.cs
        public string Search()
        {
            // Builds the EXEC text for the search procedure. The current user id and session id
            // always come first, so every optional clause starts with ", ". A range end whose
            // value is null adds no clause at all, which leaves that procedure parameter at its
            // own default rather than passing NULL.
            return "Exec " + QuoteProcedureName(SysDataSP) + " @UserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "int32") + ", @SessionId = " + Utils.GetSessionValue(Sessions.SessionID, "int32") + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + 
            (StaffReportIssuesFK_1.HasValue ? ", @StaffReportIssuesFK_1 = " + Utils.valNull(StaffReportIssuesFK_1.ToString(), true) : "") + (StaffReportIssuesFK_2.HasValue ? ", @StaffReportIssuesFK_2 = " + Utils.valNull(StaffReportIssuesFK_2.ToString(), true) : "") + 
 (AssignedPersonFK_1.HasValue ? ", @AssignedPersonFK_1 = " + Utils.valNull(AssignedPersonFK_1.ToString(), true) : "") + (AssignedPersonFK_2.HasValue ? ", @AssignedPersonFK_2 = " + Utils.valNull(AssignedPersonFK_2.ToString(), true) : "") + 
 (AssignedTaskFK_1.HasValue ? ", @AssignedTaskFK_1 = " + Utils.valNull(AssignedTaskFK_1.ToString(), true) : "") + (AssignedTaskFK_2.HasValue ? ", @AssignedTaskFK_2 = " + Utils.valNull(AssignedTaskFK_2.ToString(), true) : "") + 
 (DateAssigned_1.HasValue ? ", @DateAssigned_1 = " + Utils.valNull(Utils.ToDateString(DateAssigned_1)) : "") + (DateAssigned_2.HasValue ? ", @DateAssigned_2 = " + Utils.valNull(Utils.ToDateString(DateAssigned_2)) : "") + 
 (DateLeft_1.HasValue ? ", @DateLeft_1 = " + Utils.valNull(Utils.ToDateString(DateLeft_1)) : "") + (DateLeft_2.HasValue ? ", @DateLeft_2 = " + Utils.valNull(Utils.ToDateString(DateLeft_2)) : "") + 
 (TargetCompletionDate_1.HasValue ? ", @TargetCompletionDate_1 = " + Utils.valNull(Utils.ToDateString(TargetCompletionDate_1)) : "") + (TargetCompletionDate_2.HasValue ? ", @TargetCompletionDate_2 = " + Utils.valNull(Utils.ToDateString(TargetCompletionDate_2)) : "") + 
 (ActualCompletionDate_1.HasValue ? ", @ActualCompletionDate_1 = " + Utils.valNull(Utils.ToDateString(ActualCompletionDate_1)) : "") + (ActualCompletionDate_2.HasValue ? ", @ActualCompletionDate_2 = " + Utils.valNull(Utils.ToDateString(ActualCompletionDate_2)) : "");}
        #endif

    }
}
