/*
 * Maps one processing step of a vacancy to the database table named below and serializes it as a
 * URL parameter string, a JSON string or plain text. ToStringUrlParameters is the base that the
 * other three string methods rewrite, and it can nest linked rows in braces. Linked Vacancy,
 * VacancyProcessingAction and Employee rows are fetched on first access through DTO queries and
 * cached in private fields. The static builders return EXEC strings for the _Select procedure
 * named by SysDataSP; they do not run them.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbVacancyProcessing", Schema = "dbo")]
    public partial class VacancyProcessing
    {
        #region Variables
        /// <summary>
        /// Caches for the lazy link getters; each is filled by its getter only when a query finds a
        /// row.
        /// </summary>
        private Vacancy _V;
        private VacancyProcessingAction _VAC;
        private Employee _E;
        #endregion

        #region Attributes
        public string _ModelName { get { return nameof(VacancyProcessing); } }
        public string _TableName { get { return "dbo.tbVacancyProcessing"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVacancyProcessing"; } }
        #endregion

        #region Common Overrides
        public override string ToString()
        {
            // Uses the parameter string without parents, turns plus signs into %2B and removes the
            // ampersand separators in its last step.
            return ToStringUrlParameters().Replace(Char.ConvertFromUtf32(38), "&amp;").Replace("+", "%2B").Replace("&", "");
        }
        /// <summary>
        /// Creates a single-line JSON string from the object.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to nesting parents, unlike ToStringUrlParameters. For example,
            // "&EntryID=5&VacancyFK={&EntryID=3&&}&&" becomes
            // {"EntryID":"5","VacancyFK":{"EntryID":"3"}}, because inner "{&" and "&&}" are
            // collapsed, "&" becomes "," and "=" becomes ":". Every value ends up as a JSON
            // string.
            return "{\"" + ToStringUrlParameters(withParents).Replace("{&", "{").Replace("&&}", "}").Trim('&').Replace("+", "%2B").Replace("&", "\",\"").Replace("=", "\":\"").Replace("\":\"{", "\":{\"").Replace("}\"", "\"}") + "\"}";
        }
        /// <summary>
        /// Creates a single-line string of parameters from the object.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "&" and every emitted pair ends with "&", so the result always begins
            // with "&" and ends with "&&", a pattern that ToStringJson relies on.
            string S = "&";
            S += ((EntryID < 1) ? "" : (@"EntryID=" + EntryID + @"&"));
            // Keys less than 1 mean no link and are left out. With withParents, the linked row's
            // own parameter string is nested in braces instead of the raw key.
            S += (VacancyFK < 1) ? "" : (withParents ? @"VacancyFK={" + VacancyVacancyFK.ToStringUrlParameters(withParents) + @"}&" : @"VacancyFK=" + VacancyFK + @"&");
            S += (VacancyProcessingActionFK < 1) ? "" : (withParents ? @"VacancyProcessingActionFK={" + VacancyProcessingActionVacancyProcessingActionFK.ToStringUrlParameters(withParents) + @"}&" : @"VacancyProcessingActionFK=" + VacancyProcessingActionFK + @"&");
            S += (ActionBy < 1) ? "" : (withParents ? @"ActionBy={" + EmployeeActionBy.ToStringUrlParameters(withParents) + @"}&" : @"ActionBy=" + ActionBy + @"&");
            // DateStarted, IsDeleted and SysRowVersion are not nullable, so they are always
            // written, even at their default values.
            S += (@"DateStarted=" + DateStarted + @"&");
            S += (DateCompleted == null ? "" : (@"DateCompleted=" + DateCompleted + @"&"));
            S += (String.IsNullOrEmpty(Notes) ? "" : (@"Notes=" + Notes + @"&"));
            S += (CreatedBy == null ? "" : (@"CreatedBy=" + CreatedBy + @"&"));
            S += (CreatedOn == null ? "" : (@"CreatedOn=" + CreatedOn + @"&"));
            S += (UpdatedBy == null ? "" : (@"UpdatedBy=" + UpdatedBy + @"&"));
            S += (UpdatedOn == null ? "" : (@"UpdatedOn=" + UpdatedOn + @"&"));
            S += (@"IsDeleted=" + IsDeleted + @"&");
            S += @"SysRowVersion=" + SysRowVersion + @"&";
            S += String.IsNullOrEmpty(SysRef) ? "" : (@"SysRef=" + SysRef + @"&");
            return S + "&";
        }
        public string ToStringUrl()
        {
            // Strips all separators, so pairs run together, for example "EntryID=5DateStarted=…".
            return ToStringUrlParameters().Replace(Char.ConvertFromUtf32(38), "").Replace("&", "").Replace("&", "");
        }

        #endregion

        #region 2A Linked Entries

        [InverseProperty("VacancyProcessingVacancyFKs")]
        [ForeignKey("VacancyFK")]
        public virtual Vacancy VacancyVacancyFK
        {
            // Returns null for keys below 1. A null query result is not cached, so a missing row
            // is queried again on each access. A found row stays cached even if VacancyFK is later
            // changed, because the auto-property does not clear _V.
            get
            {
                if (VacancyFK < 1) return null;
                if (_V == null) { _V = DTO.Vacancy_X(@"SELECT * FROM tbVacancy WHERE EntryID=" + VacancyFK).FirstOrDefault(); }
                return _V;
            }
        }

        [ForeignKey("VacancyProcessingActionFK")]
        [InverseProperty("VacancyProcessingVacancyProcessingActionFKs")]
        public virtual VacancyProcessingAction VacancyProcessingActionVacancyProcessingActionFK
        {
            // Same lazy pattern as VacancyVacancyFK, keyed on VacancyProcessingActionFK and cached
            // in _VAC.
            get
            {
                if (VacancyProcessingActionFK < 1) return null;
                if (_VAC == null) { _VAC = DTO.VacancyProcessingAction_X(@"SELECT * FROM tbVacancyProcessingAction WHERE EntryID=" + VacancyProcessingActionFK).FirstOrDefault(); }
                return _VAC;
            }
        }

        [ForeignKey("ActionBy")]
        [InverseProperty("VacancyProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            // Same lazy pattern, keyed on ActionBy and cached in _E.
            get
            {
                if (ActionBy < 1) return null;
                if (_E == null) { _E = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault(); }
                return _E;
            }
        }

        #endregion

        #region 2B Stored Procedure Data Source

        /// <summary>
        /// The first two positional arguments are the session's user entry ID and the quoted
        /// session ID. SysDataSP must be set first, or the name interpolates to [dbo].[_Select].
        /// pageNo and pageSize default to the first page of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                                       + $", @Search={Utils.valNull(search)}, @PageNo={pageNo}, @PageSize={pageSize}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                                       + $", @Search={Utils.valNull(search)}, @FirstEntryID={id}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                                       + $", @Search={Utils.valNull(search)}, @LastEntryID={id}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                                       + $", @Search={Utils.valNull(search)}, @PreviousEntryID={id}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC [dbo].[{SysDataSP}_Select] {Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                                       + $", @Search={Utils.valNull(search)}, @NextEntryID={id}";
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime DateStarted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VacancyFK { get; set; }
        public int VacancyProcessingActionFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
