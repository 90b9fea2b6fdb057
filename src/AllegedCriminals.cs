/*
 * Maps one row of dbo.tbAllegedCriminals, which links a crime report to a noncorporate person, and
 * builds the SQL text run against that table. Instance members render the record as marker-wrapped
 * parameter text, which ToString, ToStringJson and ToStringUrl reshape. Parent records are loaded
 * lazily through DTO calls and cached in private fields. Static members return EXEC dbo.SysDataSP
 * strings for paging and row navigation, all built on one base select and the session's user and
 * session IDs.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;



namespace ErpWeb.Services.Models {
    /// <summary>
    /// Entity Framework maps this class to dbo.tbAllegedCriminals; the plain ints CrimeReportingFK
    /// and AllegedCriminal are the foreign keys.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbAllegedCriminals", Schema = "dbo")]
    public class AllegedCriminals {
        public int EntryID { get; set; }
        public int CrimeReportingFK { get; set; }
        public int AllegedCriminal { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "AllegedCriminals"; } }
        public string _TableName { get { return "dbo.tbAllegedCriminals"; } }
        public string _SelectSQL { get { return "EXEC dbo.Alleged_Criminals_Select @EntryID ="; } }

        /// <summary>
        /// Uses withParents false, so no parent is queried. Dropping every '&amp;' turns each
        /// "&amp;amp;" into "amp;": EntryID 5 with no keys, notes or audit values gives
        /// "AllegedCriminals?EntryID=5amp;IsDeleted=Falseamp;SysRowVersion=0amp;AllegedCriminals".
        /// </summary>
        public override string ToString() {
            return this.ToStringUrlParameters()
                    .Replace("<br />", ", ")
                    .Replace("OutputUrlParameters", "AllegedCriminals")
                    .Replace("&", "");
            }

        /// <summary>
        /// Defaults to withParents true, so it may query both parents. The replacements run in
        /// order, and the "=" step rewrites every '=' in the text, including any inside Notes,
        /// SysRef and nested parent text.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return this.ToStringUrlParameters(withParents)
                    .Replace("<br />", ", ")
                    .Replace("OutputUrlParameters", "AllegedCriminals")
                    .Replace("?EntryID", "{EntryID")
                    .Replace("=", "\":" )
                    .Replace("\")\"", "\")");
            }

        /// <summary>
        /// Writes the marker, "?EntryID=", pairs each ending in "&amp;amp;", then the marker again.
        /// An EntryID below 1 becomes "undefined". Keys below 1, null audit values and empty
        /// strings are left out, but IsDeleted and SysRowVersion are always written. With
        /// withParents, a set key is replaced by that parent's own text, so nesting repeats up the
        /// parent chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "OutputUrlParameters"
                    + "?EntryID=" + ((EntryID >= 1) ? (EntryID.ToString() + "&amp;") : "undefined&amp;")
                    + ((CrimeReportingFK < 1) ? "" : ((withParents == true) ? ("CrimeReportingCrimeReportingFK=" + (CrimeReportingCrimeReportingFK.ToStringUrlParameters(withParents) + "&amp;")) : ("CrimeReportingFK=" + CrimeReportingFK.ToString() + "&amp;")))
                    + ((AllegedCriminal < 1) ? "" : ((withParents == true) ? ("NoncorporateAllegedCriminal=" + (NoncorporateAllegedCriminal.ToStringUrlParameters(withParents) + "&amp;")) : ("AllegedCriminal=" + AllegedCriminal.ToString() + "&amp;")))
                    + (string.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes + "&amp;"))
                    + ((CreatedBy == null) ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&amp;"))
                    + ((CreatedOn == null) ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&amp;"))
                    + ((UpdatedBy == null) ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&amp;"))
                    + ((UpdatedOn == null) ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&amp;"))
                    + "IsDeleted=" + IsDeleted.ToString() + "&amp;"
                    + "SysRowVersion=" + SysRowVersion.ToString() + "&amp;"
                    + (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&amp;"))
                + "OutputUrlParameters";
            }

        /// <summary>
        /// Strips the markers and every '&amp;', leaving pairs separated by "amp;"; it never loads
        /// parents.
        /// </summary>
        public string ToStringUrl() {
            return this.ToStringUrlParameters()
                    .Replace("OutputUrlParameters", "")
                    .Replace("OutputUrlParameters", "")
                    .Replace("&", "");
            }


        [ForeignKey("CrimeReportingFK")]
        [InverseProperty("AllegedCriminalsCrimeReportingFKs")]
        public virtual CrimeReporting CrimeReportingCrimeReportingFK { // Navigation access via. property
            get {
                // A key below 1 gives null without a query. Otherwise the first row is cached on
                // first access and kept even if CrimeReportingFK changes later; a query that finds
                // no row leaves the cache null, so the next access queries again.
                if(this.CrimeReportingFK < 1) {
                    return null;
                    }
                _CrimeReportingCrimeReportingFK = _CrimeReportingCrimeReportingFK ?? DTO.CrimeReporting_X("CrimeReporting_Select @EntryID=" + CrimeReportingFK.ToString() ).FirstOrDefault();
                return _CrimeReportingCrimeReportingFK;
                }
            }

        [ForeignKey("AllegedCriminal")]
        [InverseProperty("AllegedCriminalsAllegedCriminals")]
        public virtual Noncorporate NoncorporateAllegedCriminal { // Navigation access via. property
            get {
                // Same lazy load and caching as the crime report property, keyed by
                // AllegedCriminal.
                if(this.AllegedCriminal < 1) {
                    return null;
                    }
                _NoncorporateAllegedCriminal = _NoncorporateAllegedCriminal ?? DTO.Noncorporate_X("Noncorporate_Select @EntryID=" + AllegedCriminal.ToString() ).FirstOrDefault();
                return _NoncorporateAllegedCriminal;
                }
            }

        //
        // Child Methodss.
        //

        public async virtual Task<ICollection<AllegedCriminalsAttachment>> AllegedCriminalsAttachmentAllegedCriminalsFKs(string sqlFilter = "") {
            // Not cached: every call queries again. A non-empty sqlFilter is appended verbatim
            // after a comma as further procedure parameters.
            return DTO.AllegedCriminalsAttachment_X("AllegedCriminalsAttachment_Select @AllegedCriminalsFK = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : (", " + sqlFilter)));
            }



        private CrimeReporting _CrimeReportingCrimeReportingFK;

        private Noncorporate _NoncorporateAllegedCriminal;

        static string SysDataSP = "Select s.* from dbo.tbAllegedCriminals AS s";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Session values go in as quoted literals. The invariant culture keeps the page digits
            // independent of the thread culture: ALL("", 2, 25) ends with ", @PageNo = 2,
            // @PageSize = 25".
            return "EXEC dbo.SysDataSP @SQL='" + SysDataSP + " WHERE 1=1 ', " + "@MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and differ only in the
        /// final parameter that carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return "EXEC dbo.SysDataSP @SQL='" + SysDataSP + " WHERE 1=1 ', " + "@MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @EntryIDFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        public static string RowLast(int id, string search = "") {
            return "EXEC dbo.SysDataSP @SQL='" + SysDataSP + " WHERE 1=1 ', " + "@MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @EntryIDLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        public static string RowPrevious(int id, string search = "") {
            return "EXEC dbo.SysDataSP @SQL='" + SysDataSP + " WHERE 1=1 ', " + "@MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowPrevious =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        public static string RowNext(int id, string search = "") {
            return "EXEC dbo.SysDataSP @SQL='" + SysDataSP + " WHERE 1=1 ', " + "@MemberFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search = " + Utils.valNull(search) + ", @RowNext =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

        }
    }
