/*
 * Represents one row of tbTaxAgentRating and turns it into text: a query-string of its columns,
 * display and JSON variants of that string, and parent rows loaded on demand through the DTO
 * readers. The static builders return exec statements for the stored procedure named in the shared
 * SysDataSP, passing the session user and session IDs plus either a search with paging or a first,
 * last, previous or next request. Each builder concatenates SysDataSP as the procedure name, so it
 * has to hold a name before any of them is called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAgentRating", Schema = "dbo")]
    public partial class TaxAgentRating
    {
        /// <summary>
        /// Caches for the three parent getters. Each stays null until its property is first read
        /// with a positive key, and then keeps the row found. A later change to the key field does
        /// not reload it, and a lookup that finds nothing is run again on the next read.
        /// </summary>
        private TaxAuditTeamAgent _TaxAuditTeamAgentTaxAuditTeamAgentFK;
        private Employee _EmployeeRatedBy;
        private TaxAgentCriteria _TaxAgentCriteriaCriteriaFK;

        #region db Table Details

        public string _ModelName { get { return "TaxAgentRating"; } }
        public string _TableName { get { return "tbTaxAgentRating"; } }
        /// <summary>
        /// Column list in table order, matching the properties declared at the end of the class.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT [EntryID] ,[TaxAuditTeamAgentFK] ,[RatedBy] ,[CriteriaFK] ,[Score] ,[Notes] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] ,[SysRef] FROM [dbo].[tbTaxAgentRating]"; } }
        #endregion 


        #region Controller Urls

        /// <summary>
        /// Dropping "?" and every "&amp;" runs the pairs together, so EntryID 5 with Score 3 starts
        /// "EntryID=5Score=3".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "").Replace("&", ""); }
        /// Json url string of this entry.
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "").Replace("\r", "<br/>").Replace("~", "'").Replace("%E2%80%9C", "&allquot;"); }
        /// urlParameters for the website address of this entry. Including foreign key fields objects. To Show User nice words in textboxes.
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys, EntryID and Score below 1, and empty text, leave out the whole pair, while
            // IsDeleted and SysRowVersion always appear. With withParents, each positive key is
            // replaced by the parent's own parameter string followed by "&". Example without
            // parents: EntryID 7, CriteriaFK 2, SysRowVersion 9, other values zero or null gives
            // "?&EntryID=7&CriteriaFK=2&IsDeleted=False&SysRowVersion=9&". A set SysRef then
            // follows as "&&SysRef=…".
            return "?"
            + (EntryID < 1 ? "" : ("&EntryID=" + EntryID.ToString() + ""))
            + (TaxAuditTeamAgentFK < 1 ? "" : withParents ? ("&TaxAuditTeamAgentFK=" + TaxAuditTeamAgentTaxAuditTeamAgentFK.ToStringUrlParameters(withParents) + "&") : ("&TaxAuditTeamAgentFK=" + TaxAuditTeamAgentFK.ToString() + ""))
            + (RatedBy < 1 ? "" : withParents ? ("&RatedBy=" + EmployeeRatedBy.ToStringUrlParameters(withParents) + "&") : ("&RatedBy=" + RatedBy.ToString() + ""))
            + (CriteriaFK < 1 ? "" : withParents ? ("&CriteriaFK=" + TaxAgentCriteriaCriteriaFK.ToStringUrlParameters(withParents) + "&") : ("&CriteriaFK=" + CriteriaFK.ToString() + ""))
            + (Score < 1 ? "" : ("&Score=" + Score.ToString() + ""))
            + (string.IsNullOrEmpty(Notes) ? "" : ("&Notes=" + Notes + ""))
            + (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy.ToString() + ""))
            + (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn.ToString() + ""))
            + (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + ""))
            + (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + ""))
            + "&IsDeleted=" + IsDeleted.ToString() + ""
            + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + ""))
            + ""
            ;
        }
        /// URL-friendly string.
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endregion

        #region Parent foreign keys
        /// [tbTaxAuditTeamAgent] is the parent in this relationship being used.
        [ForeignKey("TaxAuditTeamAgentFK")]
        [InverseProperty("TaxAgentRatingTaxAuditTeamAgentFKs")]
        public virtual TaxAuditTeamAgent TaxAuditTeamAgentTaxAuditTeamAgentFK
        {
            get
            {
                // A key below 1 means no parent, so null is returned without a query. Otherwise
                // the first row whose EntryID equals the key is read once and cached.
                if (TaxAuditTeamAgentFK < 1)
                    return null;
                else
                    return _TaxAuditTeamAgentTaxAuditTeamAgentFK ?? (_TaxAuditTeamAgentTaxAuditTeamAgentFK = DTO.TaxAuditTeamAgent_X("SELECT * FROM tbTaxAuditTeamAgent WHERE tbTaxAuditTeamAgent.EntryID = "+TaxAuditTeamAgentFK.ToString()).FirstOrDefault());
            }
        }

        /// Search by exact Employee for [tbTaxAgentRating].[RatedBy] 
        [ForeignKey("RatedBy")]
        [InverseProperty("TaxAgentRatingRatedBys")]
        public virtual Employee EmployeeRatedBy
        {
            get
            {
                // Same pattern as the agent getter, keyed by RatedBy into tbEmployee.
                if (RatedBy < 1)
                    return null;
                else
                    return _EmployeeRatedBy ?? (_EmployeeRatedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE tbEmployee.EntryID = " + RatedBy.ToString()).FirstOrDefault());
            }
        }

        /// Search by exact TaxAgentCriteria for [tbTaxAgentRating].[CriteriaFK] 
        [ForeignKey("CriteriaFK")]
        [InverseProperty("TaxAgentRatingCriteriaFKs")]
        public virtual TaxAgentCriteria TaxAgentCriteriaCriteriaFK
        {
            get
            {
                // Same pattern, keyed by CriteriaFK into tbTaxAgentCriteria.
                if (CriteriaFK < 1)
                    return null;
                else
                    return _TaxAgentCriteriaCriteriaFK ?? (_TaxAgentCriteriaCriteriaFK = DTO.TaxAgentCriteria_X("SELECT * FROM tbTaxAgentCriteria WHERE tbTaxAgentCriteria.EntryID = "+CriteriaFK.ToString()).FirstOrDefault());
            }
        }
        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // A missing session value becomes the text null. Only the session ID passes through
            // SingleQuotesExceptNull.
            return "exec "+ SysDataSP +" "
            + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
            + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
            + "@search = " + Utils.valNull(search) + ","
            + "@_pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
            + "@_pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
            + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
            + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
            + "@search = " + Utils.valNull(search) + ","
            + "@toFind=first, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=last, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }   
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=previous, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }   
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ","
                + "@_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ","
                + "@search = " + Utils.valNull(search) + ","
                + "@toFind=next, @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Key into tbTaxAgentCriteria. Values below 1 are treated as no parent by both the getter
        /// and the parameter string.
        /// </summary>
        public int CriteriaFK { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Key into tbEmployee, with the same below-1 rule.
        /// </summary>
        public int RatedBy { get; set; }
        /// <summary>
        /// Zero or negative scores are left out of the parameter string.
        /// </summary>
        public int Score { get; set; }
        /// <summary>
        /// Appended after the trailing "&amp;", so it is preceded by a doubled "&amp;&amp;".
        /// </summary>
        public string SysRef { get; set; }
        /// <summary>
        /// Written into the parameter string even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Key into tbTaxAuditTeamAgent, with the same below-1 rule as the other keys.
        /// </summary>
        public int TaxAuditTeamAgentFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

}
