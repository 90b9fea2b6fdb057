using System;
using System.Data;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluded from model binding so a posted form field cannot replace the stored procedure name
    /// that Search executes.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditTeamAgent_Search
    {
        #region Fields

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditFK_1 { get; set; }

        [Display(Name = "Agent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Agent_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes the edit box show the same dd-MMM-yyyy text as the display.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateEnded_1 { get; set; }

        [Display(Name = "IsTeamLeader")]
        public bool? IsTeamLeader_1 { get; set; }

        /// <summary>
        /// Each _2 property is the upper bound of a range whose lower bound is the matching _1
        /// property. For example, EntryID_1 = 10 with EntryID_2 = 5 fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxAuditFK_2 { get; set; }

        [Display(Name = "Agent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Agent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Agent_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "DateEnded")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateEnded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateEnded_2 { get; set; }

        [Display(Name = "IsTeamLeader")]
        public bool? IsTeamLeader_2 { get; set; }

        #endregion Fields

        #region Sys Data
        private string _sysDataSP = @"TaxAuditTeamAgent_Search";
        public string SysDataSP
        {
            // The getter is private, so the name is read only inside this class, while the setter
            // stays open to code that picks another procedure.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #endregion Sys Data

        #if REPEAT // built in TaxAuditTeamAgent_Search.cs
        public string Search()
        {
            // The user entry ID and session ID go first as positional arguments, because T-SQL
            // does not allow positional arguments after named ones. Each criterion after them is
            // added as a named parameter only when it has a value, so an empty criterion adds
            // nothing to the command.
            string strSearchSQL =
                "exec " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID, SqlDbType.BigInt)
                + ", " + Utils.GetSessionValue(Sessions.SessionID, SqlDbType.BigInt)
                + "" + (EntryID_1.HasValue ? ", " + "@" + Fields.EntryID_1 + " = " + Utils.valNull(EntryID_1.ToString(), blnIsNumeric: true) : "")
+ "" + (EntryID_2.HasValue ? ", " + "@" + Fields.EntryID_2 + " = " + Utils.valNull(EntryID_2.ToString(), blnIsNumeric: true) : "")
+ "" + (TaxAuditFK_1.HasValue ? ", " + "@" + Fields.TaxAuditFK_1 + " = " + Utils.valNull(TaxAuditFK_1.ToString(), blnIsNumeric: true) : "")
+ "" + (TaxAuditFK_2.HasValue ? ", " + "@" + Fields.TaxAuditFK_2 + " = " + Utils.valNull(TaxAuditFK_2.ToString(), blnIsNumeric: true) : "")
+ "" + (Agent_1.HasValue ? ", " + "@" + Fields.Agent_1 + " = " + Utils.valNull(Agent_1.ToString(), blnIsNumeric: true) : "")
+ "" + (Agent_2.HasValue ? ", " + "@" + Fields.Agent_2 + " = " + Utils.valNull(Agent_2.ToString(), blnIsNumeric: true) : "")
+ "" + (DateStarted_1.HasValue ? ", " + "@" + Fields.DateStarted_1 + " = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")
+ "" + (DateStarted_2.HasValue ? ", " + "@" + Fields.DateStarted_2 + " = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")
+ "" + (DateEnded_1.HasValue ? ", " + "@" + Fields.DateEnded_1 + " = " + Utils.valNull(Utils.ToDateString(DateEnded_1)) : "")
+ "" + (DateEnded_2.HasValue ? ", " + "@" + Fields.DateEnded_2 + " = " + Utils.valNull(Utils.ToDateString(DateEnded_2)) : "")
+ "" + (IsTeamLeader_1.HasValue ? ", " + "@" + Fields.IsTeamLeader_1 + " = " + Utils.valNull(IsTeamLeader_1.ToString(), blnIsNumeric: true) : "");

            // Returns the command text only; the caller runs it.
            return strSearchSQL;
        }
        #endif
    }
}
