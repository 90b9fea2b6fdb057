/*
 * Maps one row of dbo.tbInvoiceRequestProcessingAction to an object and builds the text forms and
 * stored-procedure calls used for it. The column properties hold the row values. Four navigation
 * properties fetch the related ProcessingAction, parent InvoiceRequestProcessingAction, Department
 * and Frequency rows by key through DTO query helpers, then keep the result in private fields.
 * ToStringUrlParameters builds a numbered list of fields, and ToString, ToStringJson and
 * ToStringUrl reshape that list by replacing characters. The static builders return EXEC statement
 * text for the procedure named by SysDataSP, filled with the session's user and session ids, and
 * the caller must run it.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using ErpWeb.Services;
using System.Net.Http;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestProcessingAction", Schema = "dbo")]

    public partial class InvoiceRequestProcessingAction //tbInvoiceRequestProcessingAction
    {
        /// <summary>
        /// These cache fields stay null until their navigation property is first read, then keep
        /// the fetched row, so changing the foreign key afterwards still returns the old row.
        /// </summary>
        private ProcessingAction _ProcessingActionProcessingActionFK;
        private InvoiceRequestProcessingAction _InvoiceRequestProcessingActionParentFK;
        private Department _DepartmentActionBy;
        private Frequency _FrequencyDurationUnit;
        private static string ddd = "";

        public string _ModelName
        {
            get
            {
                return "InvoiceRequestProcessingAction";
            }
        }

        public string _TableName
        {
            get
            {
                return "dbo.tbInvoiceRequestProcessingAction";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT [tbInvoiceRequestProcessingAction].* FROM dbo.tbInvoiceRequestProcessingAction";
            }
        }


        /// <summary>
        /// Turns every "&amp;" separator into a comma, so
        /// "?1eqEntryID=5&amp;2eqProcessingActionFK=3&amp;" becomes
        /// "?1eqEntryID=5,2eqProcessingActionFK=3,".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ",").Replace("?", "?").Replace("&", "");
        }

        /// <summary>
        /// Parents are embedded by default. The replacements run in order: "&amp;" becomes a comma,
        /// each "=" becomes a quote-colon-quote, and then each comma becomes a quote-comma-quote.
        /// So "1eqEntryID=5&amp;" ends up as 1eqEntryID":"5",".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "?").Replace(":", "\":\"").Replace("=", "\":\"").Replace(",", "\",\"");
        }

        /// <summary>
        /// Writes each field as its position number, "eq" and the value. A foreign key below 1, or
        /// a null ParentFK, drops the field entirely. Empty strings, null dates and an
        /// ExpectedDuration below 1 are written as "null". With withParents the related row's own
        /// parameter string replaces the key, which reads the navigation properties and may query
        /// the database. The parent link recurses until it reaches a row whose ParentFK is null.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?"
                + (((EntryID >= 1) ? "1eqEntryID=" + EntryID.ToString() + "&" : "Error"))
                + ((ProcessingActionFK < 1) ? "" : (withParents) ? "2eqProcessingAction=" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "2eqProcessingActionFK=" + ProcessingActionFK.ToString() + "&" )
                + ((ParentFK == null) ? "" : (withParents) ? "3eqInvoiceRequestProcessingAction=" + InvoiceRequestProcessingActionParentFK.ToStringUrlParameters(withParents) + "&" : "3eqParentFK=" + ParentFK.ToString() + "&" )
                + ((ActionBy < 1) ? "" : (withParents) ? "4eqDepartment=" + DepartmentActionBy.ToStringUrlParameters(withParents) + "&" : "4eqActionBy=" + ActionBy.ToString() + "&" )
                + ((string.IsNullOrEmpty(ActionRequired)) ? "5eqnull&" : "5eq" + ActionRequired + "&")
                + ((this.ExpectedDuration < 1) ? "6eqnull&" : "6eq" + this.ExpectedDuration.ToString() + "&")
                + ((DurationUnit < 1) ? "" : (withParents) ? "7eqFrequency=" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "&" : "7eqDurationUnit=" + DurationUnit.ToString() + "&" )
                + ((string.IsNullOrEmpty(SortOrder)) ? "8eqnull&" : "8eq" + SortOrder + "&")
                + "9eqtrue&"
                + "10eq" + IsRequired
                + "&"
                + ((CreatedBy == null) ? "11eqnull&" : "11eq" + CreatedBy.ToString() + "&")
                + ((CreatedOn == null) ? "12eqnull&" : "12eq" + CreatedOn.ToString() + "&")
                + ((UpdatedBy == null) ? "13eqnull&" : "13eq" + UpdatedBy.ToString() + "&")
                + ((UpdatedOn == null) ? "14eqnull&" : "14eq" + UpdatedOn.ToString() + "&")
                + "15eqfalse&"
                + "16eq" + IsDeleted
                + "&"
                + "17eq" + SysRowVersion
                + "&"
                + ((String.IsNullOrEmpty(SysRef)) ? "18eqnull" : "18eq" + SysRef + "&")
                + "&";
        }

        /// <summary>
        /// Strips "?" and every "&amp;", so the fields run together, for example
        /// "1eqEntryID=52eqProcessingActionFK=3".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
        }

        [InverseProperty("InvoiceRequestProcessingActionProcessingActionFKs")]
        [ForeignKey("ProcessingActionFK")]

        public virtual ProcessingAction ProcessingActionProcessingActionFK
        {
            get
            {
                // A key below 1 returns null without a query. If the lookup finds no row, the
                // cache keeps null, so the next read queries again.
                return (ProcessingActionFK >= 1) ? _ProcessingActionProcessingActionFK ?? (_ProcessingActionProcessingActionFK = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK.ToString()).FirstOrDefault()) : null;
            }
        }
        [InverseProperty("InvoiceRequestProcessingActionParentFKs")]
        [ForeignKey("ParentFK")]

        public virtual InvoiceRequestProcessingAction InvoiceRequestProcessingActionParentFK
        {
            get
            {
                // Only a null ParentFK skips the lookup, so a ParentFK of 0 still runs a query.
                return (ParentFK != null) ? _InvoiceRequestProcessingActionParentFK ?? (_InvoiceRequestProcessingActionParentFK = DTO.InvoiceRequestProcessingAction_X("SELECT * FROM tbInvoiceRequestProcessingAction WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()) : null;
            }
        }
        [InverseProperty("InvoiceRequestProcessingActionActionBys")]
        [ForeignKey("ActionBy")]

        public virtual Department DepartmentActionBy
        {
            get
            {
                // Follows the same pattern against tbDepartment, keyed by ActionBy.
                return (ActionBy >= 1) ? _DepartmentActionBy ?? (_DepartmentActionBy = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy.ToString()).FirstOrDefault()) : null;
            }
        }
        [InverseProperty("InvoiceRequestProcessingActionDurationUnits")]
        [ForeignKey("DurationUnit")]

        public virtual Frequency FrequencyDurationUnit
        {
            get
            {
                // Follows the same pattern against tbFrequency, keyed by DurationUnit.
                return (DurationUnit >= 1) ? _FrequencyDurationUnit ?? (_FrequencyDurationUnit = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit.ToString()).FirstOrDefault()) : null;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Method='ALL'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@SysTableID=" + 168            
            + ",@Search=" + MyCode.Utils.valNull(search)
            + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Method='ROW','I'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@SysTableID=" + 168
            + ",@Search=" + MyCode.Utils.valNull(search)
            + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Method='ROW','L'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@SysTableID=" + 168
            + ",@Search=" + MyCode.Utils.valNull(search)
            + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Method='ROW','P'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@SysTableID=" + 168
            + ",@Search=" + MyCode.Utils.valNull(search)
            + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Method='ROW','N'"
            + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + ",@SysTableID=" + 168
            + ",@Search=" + MyCode.Utils.valNull(search)
            + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// ActionBy, DurationUnit and ProcessingActionFK are plain ints. The string builders and
        /// navigation getters treat any value below 1 as "no related row".
        /// </summary>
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
        public string SortOrder { get; set; }
        /// <summary>
        /// This static value is shared by every instance and every builder, and it must hold the
        /// procedure name before any EXEC text is built.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// None of the properties from here down appear in ToStringUrlParameters.
        /// </summary>
        public DateTime? ActionDate { get; set; }
        public int? InvoiceRequestProcessingActionFK { get; set; }
        public string ActionRemarks { get; set; }
        public string ActionerType { get; set; }
        public string ApplicationUser { get; set; }
        public string ActionerPosition { get; set; }
    }
}
