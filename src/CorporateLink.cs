/*
 * Maps a tbCorporateLink row, which belongs to a corporate and a link type and carries optional
 * contact and verification fields, and renders it as text. ToStringUrlParameters builds the base
 * "?key=value&...===" string, which ToString, ToStringJson and ToStringUrl rewrite. With
 * withParents set, it embeds the corporate, link type and verifying noncorporate rows; each is
 * fetched once by its lazy property and then cached. The static ALL and Row* methods only compose
 * EXEC statements for the procedure in SysDataSP, passing the session's user and session ids.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CorporateFK and LinkTypeFK are required ints, while CodeVerifiedBy is a nullable int that
    /// also serves as a foreign key to tbNoncorporate.
    /// </summary>
    [Table("tbCorporateLink", Schema = "dbo")]
    public class CorporateLink
    {
        #region Columns

        public int EntryID { get; set; }
        public int CorporateFK { get; set; }
        public int LinkTypeFK { get; set; }
        public string LinkAddress { get; set; }
        public string Notes { get; set; }
        public bool IsActive { get; set; }
        public bool IsPrimary { get; set; }
        public string ContactName { get; set; }
        public string VerificationCode { get; set; }
        public DateTime? DateVerificationCodeSent { get; set; }
        public DateTime? DateCodeVerified { get; set; }
        public int? CodeVerifiedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Each cache is filled on the first successful lookup and is null before that. A lookup
        /// that finds no row leaves it null, so the next access queries again.
        /// </summary>
        private Corporate CorporateCorporateFKNew;
        private LinkType LinkTypeLinkTypeFKNew;
        private Noncorporate NoncorporateCodeVerifiedByNew;

        private static string SysDataSP = "<SysDataSP>";

        #endregion

        #region Model

        public string _ModelName { get { return "CorporateLink"; } }
        public string _TableName { get { return "tbCorporateLink"; } }
        /// <summary>
        /// Reads the view viewCorporateLink rather than _TableName, with no filter.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[viewCorporateLink]"; } }

        /// <summary>
        /// Free-text fields such as Notes or LinkAddress that contain CRLF come out with
        /// "&lt;br&gt;" in their place. The trailing "===" is kept.
        /// </summary>
        public override string ToString()
        {
            return
                ToStringUrlParameters()
                    .Replace("\r\n", "<br>")
                    .Replace("?&", "?")
                    .Replace("===&", "")
                ;
        }

        /// <summary>
        /// With the default withParents true, up to three parent lookups run: corporate, link type,
        /// and CodeVerifiedBy when it is not null. Quotes and backslashes are escaped after the
        /// "&lt;br&gt;" substitution, and backslashes are handled first so that the escapes added
        /// for quotes are not doubled.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return
                ToStringUrlParameters(withParents)
                    .Replace("\r\n", "<br>")
                    .Replace("?&", "?")
                    .Replace("\\", "\\\\")
                    .Replace("\"", "\\\"")
                    .Replace("\t\r", "")
                ;
        }

        /// <summary>
        /// Omission rules differ by field: the two required FKs are skipped below 1, CodeVerifiedBy
        /// only when null (0 is written), and strings when null or empty. IsActive, IsPrimary,
        /// IsDeleted and SysRowVersion always appear. Example: EntryID 2, CorporateFK 4, LinkTypeFK
        /// 1, Notes "x", both flags true and nothing else set gives
        /// "?EntryID=2&amp;CorporateFK=4&amp;LinkTypeFK=1&amp;Notes=x&amp;IsActive=True&amp;IsPrimary=True&amp;IsDeleted=False&amp;SysRowVersion=0===".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                 "?"
                 + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "")
                 + (CorporateFK < 1 ? "" : (withParents ? "&CorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "" : "&CorporateFK=" + CorporateFK.ToString() + ""))
                 + (LinkTypeFK < 1 ? "" : (withParents ? "&LinkTypeFK=" + LinkTypeLinkTypeFK.ToStringUrlParameters(withParents) + "" : "&LinkTypeFK=" + LinkTypeFK.ToString() + ""))
                 + (String.IsNullOrEmpty(LinkAddress) ? "" : "&LinkAddress=" + LinkAddress + "")
                 + (String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                 + "&IsActive=" + IsActive
                 + "&IsPrimary=" + IsPrimary + ""
                 + (String.IsNullOrEmpty(ContactName) ? "" : "&ContactName=" + ContactName + "")
                 + (String.IsNullOrEmpty(VerificationCode) ? "" : "&VerificationCode=" + VerificationCode + "")
                 + (DateVerificationCodeSent == null ? "" : "&DateVerificationCodeSent=" + DateVerificationCodeSent + "")
                 + (DateCodeVerified == null ? "" : "&DateCodeVerified=" + DateCodeVerified + "")
                 + (CodeVerifiedBy == null ? "" : (withParents ? "&CodeVerifiedBy=" + NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "" : "&CodeVerifiedBy=" + CodeVerifiedBy + ""))
                 + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "")
                 + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "")
                 + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "")
                 + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "")
                 + "&IsDeleted=" + IsDeleted
                 + "&SysRowVersion=" + SysRowVersion + ""
                 + (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
                 + "===";
        }

        /// <summary>
        /// Strips every "?", "===" and "&amp;", including any inside values such as LinkAddress, so
        /// the pairs are joined with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            return
                ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("===", "")
                    .Replace("&", "");
        }

        #endregion

        #region Parents

        /// <summary>
        /// Skips the query when CorporateFK is below 1. Otherwise the first row from
        /// DTO.Corporate_X is cached and reused, even after CorporateFK changes.
        /// </summary>
        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateLinkCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return CorporateFK < 1 ? null : CorporateCorporateFKNew ?? (CorporateCorporateFKNew = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Uses the same lazy, cached lookup keyed on LinkTypeFK against tbLinkType.
        /// </summary>
        [ForeignKey("LinkTypeFK")]
        [InverseProperty("CorporateLinkLinkTypeFKs")]
        public virtual LinkType LinkTypeLinkTypeFK
        {
            get
            {
                return LinkTypeFK < 1 ? null : LinkTypeLinkTypeFKNew ?? (LinkTypeLinkTypeFKNew = DTO.LinkType_X("SELECT * FROM tbLinkType WHERE EntryID = " + LinkTypeFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Tests only for null, so a CodeVerifiedBy of 0 or below still issues a query; an empty
        /// result yields null.
        /// </summary>
        [ForeignKey("CodeVerifiedBy")]
        [InverseProperty("CorporateLinkCodeVerifiedBys")]
        public virtual Noncorporate NoncorporateCodeVerifiedBy
        {
            get
            {
                return CodeVerifiedBy == null ? null : NoncorporateCodeVerifiedByNew ?? (NoncorporateCodeVerifiedByNew = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + CodeVerifiedBy + "").FirstOrDefault());
            }
        }

        #endregion

        #region SQL CRUD Statements

        /// <summary>
        /// Text format of SQL to Select ALL records in the table.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Missing session values become "-1". The session id goes through
            // SingleQuotesExceptNull and the search through valNull, and page numbers are
            // formatted with the invariant culture; for example, pageNo 3 yields ", @_PageNo = 3".
            return

                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @_PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        /// <summary>
        /// Text format of SQL to Select the First record to the current record.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Carries no direction argument, so RowFirst, RowLast, RowPrevious and RowNext produce
            // identical text for the same id and search.
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Text format of SQL to Select the Last record from the current record.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Text format of SQL to Select the record before the current record.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// Text format of SQL to Select the record after the current record.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // The id is written with the invariant culture, so a negative id such as -1 always
            // uses an ASCII minus sign.
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion
    }

}
