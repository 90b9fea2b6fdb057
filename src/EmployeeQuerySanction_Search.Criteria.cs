/*
 * Holds optional start and end bounds for an employee query sanction search and turns the ones
 * that are set into a single command string. Each criterion comes as a _1 start value and a _2 end
 * value. Data annotations validate them after model binding, and the _2 attributes compare each
 * end with its start. Search reads the user and session ids from the session and adds every bound
 * that has a value, in a fixed order, as quoted name/value pairs after EXEC and the procedure name
 * in SysDataSP. Bounds left null are left out entirely rather than sent empty.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class EmployeeQuerySanction_Search
    {
        /// <summary>
        /// The _1 properties are lower bounds. The digits-only pattern is matched against the
        /// value's text, so a negative number such as -3 fails it, while null passes and drops the
        /// bound from Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeQueriesFK_1 { get; set; }

        [Display(Name = "EmployeeTerminatedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeTerminatedFK_1 { get; set; }

        [Display(Name = "EmployeeSuspendedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeSuspendedFK_1 { get; set; }

        /// <summary>
        /// Shown and edited with four decimals, so 12.5 appears as 12.5000. Search sends the value
        /// itself, not this formatted text.
        /// </summary>
        [Display(Name = "PayDeductionPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayDeductionPercent_1 { get; set; }

        [Display(Name = "PayBalancePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayBalancePercent_1 { get; set; }

        /// <summary>
        /// Each _2 upper bound names its _1 partner by a string literal, so this text must be kept
        /// in step if EntryID_1 is renamed.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeQueriesFK_2 { get; set; }

        [Display(Name = "EmployeeTerminatedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeTerminatedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeTerminatedFK_2 { get; set; }

        [Display(Name = "EmployeeSuspendedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeSuspendedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeSuspendedFK_2 { get; set; }

        [Display(Name = "PayDeductionPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayDeductionPercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PayDeductionPercent_2 { get; set; }

        [Display(Name = "PayBalancePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayBalancePercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PayBalancePercent_2 { get; set; }

        /// <summary>
        /// Holds the procedure name that Search places after EXEC. The class-level Bind exclusion
        /// stops a posted form field of this name from overwriting it.
        /// </summary>
        private string _SysDataSP = "SP_R_EmployeeQuerySanction_Search";
        public string SysDataSP //! dont use. its just lipstick on a pig so that Razor View can pre-fill things.
        {
            // Only this class can read the name, so outside code can set the procedure but cannot
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; } //private vs public does not matter
        }

        public String Search()
        {
            // Each optional piece begins with the quote that closes the previous value. The pieces
            // therefore chain into one string, and the final quote closes whichever value came
            // last.
            string values = "EXEC " + this.SysDataSP + " {\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            // Example: with only EntryID_1 = 5 set, the result is EXEC
            // SP_R_EmployeeQuerySanction_Search {"UserID":" then the user id, then ","SessionID":"
            // and the session id, then ","EntryID_1":" and valNull's text for 5, then a closing
            // quote. Decimals use the invariant culture, so 0.25 is never written as 0,25.
            values += "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + (EntryID_1.HasValue ? "\",\"EntryID_1\":\"" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "\",\"EntryID_2\":\"" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (EmployeeQueriesFK_1.HasValue ? "\",\"EmployeeQueriesFK_1\":\"" + Utils.valNull(EmployeeQueriesFK_1.ToString(), true) : "")
                + (EmployeeQueriesFK_2.HasValue ? "\",\"EmployeeQueriesFK_2\":\"" + Utils.valNull(EmployeeQueriesFK_2.ToString(), true) : "")
                + (EmployeeTerminatedFK_1.HasValue ? "\",\"EmployeeTerminatedFK_1\":\"" + Utils.valNull(EmployeeTerminatedFK_1.ToString(), true) : "")
                + (EmployeeTerminatedFK_2.HasValue ? "\",\"EmployeeTerminatedFK_2\":\"" + Utils.valNull(EmployeeTerminatedFK_2.ToString(), true) : "")
                + (EmployeeSuspendedFK_1.HasValue ? "\",\"EmployeeSuspendedFK_1\":\"" + Utils.valNull(EmployeeSuspendedFK_1.ToString(), true) : "")
                + (EmployeeSuspendedFK_2.HasValue ? "\",\"EmployeeSuspendedFK_2\":\"" + Utils.valNull(EmployeeSuspendedFK_2.ToString(), true) : "")
                + (PayDeductionPercent_1.HasValue ? "\",\"PayDeductionPercent_1\":\"" + Utils.valNull(PayDeductionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (PayDeductionPercent_2.HasValue ? "\",\"PayDeductionPercent_2\":\"" + Utils.valNull(PayDeductionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (PayBalancePercent_1.HasValue ? "\",\"PayBalancePercent_1\":\"" + Utils.valNull(PayBalancePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (PayBalancePercent_2.HasValue ? "\",\"PayBalancePercent_2\":\"" + Utils.valNull(PayBalancePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + "\"";


            // Only the text is returned; nothing is executed here.
            return values;
        }
    }
}
