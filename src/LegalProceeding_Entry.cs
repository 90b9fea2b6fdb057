/*
 * Maps a legal-proceeding row to dbo.tbLegalProceeding and turns it into a query-string form that
 * ToString, ToStringJson and ToStringUrl reshape by replacing characters. Linked parent records
 * (parent proceeding, initiating customer, proceeding type, court, judge) are loaded by key the
 * first time their property is read and then kept in private fields. Child collections are queried
 * again on every call, filtered on this row's EntryID. The static builders return call text for a
 * function named SysDataSP plus "Search", always led by the session's user entry ID and session
 * ID, so SysDataSP and the session must be set before they are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLegalProceeding", Schema = "dbo")]
    public partial class LegalProceeding {

        /// <summary>
        /// Each field holds the record its matching property loaded. Once set, a later change of
        /// the key does not reload it.
        /// </summary>
        private LegalProceeding _LegalProceedingParentFK;
        private Customer _CustomerInitiatedBy;
        private ProceedingType _ProceedingTypeProceedingTypeFK;
        private Court _CourtCourtFK;
        private Noncorporate _NoncorporateJudgeFK;

        private static string LAWTB9Q = "tvLeg_Proceeding_Entry";

        public string _ModelName { get { return "LegalProceeding"; } }
        public string _TableName { get { return "tbLegalProceeding"; } }
        /// <summary>
        /// Reads through the view with the NOLOCK table hint, so it does not wait on or take shared
        /// locks.
        /// </summary>
        public string _SelectSQL { get { return "select * from dbo.tvLeg_Proceeding_Leg_Proceeding WITH (NOLOCK)"; } }

        /// <summary>
        /// Turns the parameter string into a colon-and-comma list. For example,
        /// "?entryid=7&amp;fileref=3&amp;fk_show:0" becomes "entryid:7,fileref:3,fk_show:0".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("?", ""); }
        /// <summary>
        /// Parents are nested by default here. The fk_show:1 and fk_show:0 markers are dropped
        /// after "&amp;" becomes ",", which leaves empty items between commas where a parent was
        /// nested.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("&&&",",").Replace("fk_show:1","").Replace("fk_show:0",""); }

        /// <summary>
        /// Foreign keys appear either as key=value or, with withParents, as the linked record's own
        /// parameter string wrapped in fk_show markers. The ParentFK link can recurse up a chain of
        /// proceedings this way. Unset optional keys are left out entirely, while empty plain
        /// columns still appear as a bare name. For example, EntryID 7, ProceedingTypeFK 2,
        /// InitiatedBy 0 and FileRef 0 give
        /// "?entryid=7&amp;ProceedingTypeFK=2&amp;fileref&amp;Notes...". Values are appended as
        /// they stand, with no encoding.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" + (EntryID < 1 ? "entryid" : "entryid=" + EntryID.ToString() + "")
                + (!ParentFK.HasValue ? "" : (withParents ? "&fk_show:1&" + LegalProceedingParentFK.ToStringUrlParameters(withParents) + "&fk_show:0&" : "&ParentFK=" + ParentFK.ToString() + ""))
                + (InitiatedBy < 1 ? "" : (withParents ? "&fk_show:1&" + CustomerInitiatedBy.ToStringUrlParameters(withParents) + "&fk_show:0&" : "&initiatedBy=" + InitiatedBy.ToString() + ""))
                + (ProceedingTypeFK < 1 ? "" : (withParents ? "&fk_show:1&" + ProceedingTypeProceedingTypeFK.ToStringUrlParameters(withParents) + "&fk_show:0&" : "&ProceedingTypeFK=" + ProceedingTypeFK.ToString() + ""))
                + (!CourtFK.HasValue ? "" : (withParents ? "&fk_show:1&" + CourtCourtFK.ToStringUrlParameters(withParents) + "&fk_show:0&" : "&CourtFK=" + CourtFK.ToString() + ""))
                + (!JudgeFK.HasValue ? "" : (withParents ? "&fk_show:1&" + NoncorporateJudgeFK.ToStringUrlParameters(withParents) + "&fk_show:0&" : "&JudgeFK=" + JudgeFK.ToString() + ""))
                + (FileRef < 1 ? "&fileref" : "&fileref=" + FileRef.ToString() + "")
                + (string.IsNullOrEmpty(Notes) ? "&Notes" : "&Notes=" + Notes + "")
                + (!CreatedBy.HasValue ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "")
                + "&fk_show:0"
                ;
        }
        /// <summary>
        /// Always built without parents, so only the leading "?" and the one closing marker need
        /// removing.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&fk_show:0", "");
        }

        #region FK : (CourtFiling)
        /// <summary>
        /// Lists the court filings whose LegalProceedingFK equals this EntryID. Nothing is cached,
        /// so each call queries again.
        /// </summary>
        public virtual async Task<ICollection<CourtFiling>> CourtFilingLegalProceedingFKs(string sqlFilter = "")
        {
            return (await DTO.CourtFiling("SELECT * FROM [dbo].[tbCourtFiling] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }

        #endregion
        #region FK : (CrimeReporting)
        public virtual async Task<ICollection<CrimeReporting>> CrimeReportingLegalProceedingFKs(string sqlFilter = "")
        {
            return (await DTO.CrimeReporting("SELECT * FROM [dbo].[tbCrimeReporting] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }
        #endregion
        #region FK : (Divorce)
        public virtual async Task<ICollection<Divorce>> DivorceLegalProceedingFKs(string sqlFilter = "")
        {

            return (await DTO.Divorce("SELECT * FROM [dbo].[tbDivorce] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }
        #endregion

        #region FK : (SELF REFERENCING)
        /// <summary>
        /// Child proceedings that point back to this row through ParentFK. This is the inverse of
        /// LegalProceedingParentFK.
        /// </summary>
        public virtual async Task<ICollection<LegalProceeding>> LegalProceedingParentFKs(string sqlFilter = "")
        {
            return (await DTO.LegalProceeding("SELECT * FROM [dbo].[tbLegalProceeding] WHERE ParentFK = " + EntryID)).ToList();
        }
        #endregion
        #region FK : (FKOwned) Parent.Type=tmLegal ProceedingAttachment

        public virtual async Task<ICollection<LegalProceedingAttachment>> LegalProceedingAttachmentLegalProceedingFKs(string sqlFilter = "")
        {
            return (await DTO.LegalProceedingAttachment("SELECT * FROM [dbo].[tbLegalProceedingAttachment] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }

        #endregion
        #region FK : (FKOwned) Parent.Type=tmLegal ProceedingDetails

        public virtual async Task<ICollection<LegalProceedingDetails>> LegalProceedingDetailsLegalProceedingFKs(string sqlFilter = "")
        {
            return (await DTO.LegalProceedingDetails("SELECT * FROM [dbo].[tbLegalProceedingDetails] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }

        #endregion
        #region FK : (FKOwned) Parent.Type=tmLegal ProceedingParty

        public virtual async Task<ICollection<LegalProceedingParty>> LegalProceedingPartyLegalProceedingFKs(string sqlFilter = "")
        {
            return (await DTO.LegalProceedingParty("SELECT * FROM [dbo].[tbLegalProceedingParty] WHERE LegalProceedingFK = " + EntryID)).ToList();
        }

        #endregion
        #region FK : ParentFK
        [InverseProperty("LegalProceedingParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual LegalProceeding LegalProceedingParentFK
        {
            // A null ParentFK returns null with no query. Otherwise the first matching row is
            // cached. If no row exists, null is stored, so the query runs again on every read.
            get { return ParentFK == null ? null : _LegalProceedingParentFK ?? (_LegalProceedingParentFK = DTO.LegalProceeding_X("SELECT * FROM tbLegalProceeding WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()); }
        }
        #endregion
        #region FK : initiatedBy
        [InverseProperty("LegalProceedingInitiatedBys")]
        [ForeignKey("InitiatedBy")]
        public virtual Customer CustomerInitiatedBy
        {
            // InitiatedBy cannot be null, so any value below 1 means "no customer" and skips the
            // lookup.
            get { return InitiatedBy < 1 ? null : _CustomerInitiatedBy ?? (_CustomerInitiatedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + InitiatedBy.ToString()).FirstOrDefault()); }
        }
        #endregion

        #region FK : ProceedingTypeFK
        [ForeignKey("ProceedingTypeFK")]
        [InverseProperty("LegalProceedingProceedingTypeFKs")]
        public virtual ProceedingType ProceedingTypeProceedingTypeFK
        {
            // Like InitiatedBy, a ProceedingTypeFK below 1 counts as unset.
            get { return ProceedingTypeFK < 1 ? null : _ProceedingTypeProceedingTypeFK ?? (_ProceedingTypeProceedingTypeFK = DTO.ProceedingType_X("SELECT * FROM tbProceedingType WHERE EntryID = " + ProceedingTypeFK.ToString()).FirstOrDefault()); }
        }
        #endregion
        #region FK : CourtFK
        [ForeignKey("CourtFK")]
        [InverseProperty("LegalProceedingCourtFKs")]
        public virtual Court CourtCourtFK
        {
            get { return CourtFK == null ? null : _CourtCourtFK ?? (_CourtCourtFK = DTO.Court_X("SELECT * FROM tbCourt WHERE EntryID = " + CourtFK.ToString()).FirstOrDefault()); }
        }
        #endregion
        #region FK : JudgeFK
        [ForeignKey("JudgeFK")]
        [InverseProperty("LegalProceedingJudgeFKs")]
        public virtual Noncorporate NoncorporateJudgeFK
        {
            get { return JudgeFK == null ? null : _NoncorporateJudgeFK ?? (_NoncorporateJudgeFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + JudgeFK.ToString()).FirstOrDefault()); }
        }
        #endregion

        #region SQL
        /// <summary>
        /// Arguments are passed in this order: quoted user entry ID, quoted session ID, search
        /// value, page number, page size. Numbers use the invariant culture so no locale separators
        /// appear. For example, pageNo 2 with the default size gives ",2,25)" at the end.
        /// </summary>
        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"

                + "," + Utils.valNull(search)
                + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Passes the search value and then the row id instead of paging values. RowLast,
        /// RowPrevious and RowNext build the same text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + "," + Utils.valNull(search)

                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + "," + Utils.valNull(search)

                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + "," + Utils.valNull(search)

                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "Search"
                + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + "," + Utils.valNull(search)

                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Every child lookup filters on this value, so it must be set before those methods are
        /// called.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CourtFK { get; set; }
        /// <summary>
        /// A value below 1 is written as a bare "fileref" with no value.
        /// </summary>
        public int FileRef { get; set; }
        /// <summary>
        /// Zero or negative means no initiating customer. See CustomerInitiatedBy.
        /// </summary>
        public int InitiatedBy { get; set; }
        public int? JudgeFK { get; set; }
        public int? ParentFK { get; set; }
        public int ProceedingTypeFK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and every SQL builder. When it is null,
        /// the concatenation leaves the bare name "Search".
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
