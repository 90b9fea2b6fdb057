/*
 * Maps a tbCorporateIndustryClassification row that pairs a corporate with an industry
 * classification, and renders it as text in several forms. ToStringUrlParameters builds the base
 * "?key=value&...===" string, and ToString, ToStringJson and ToStringUrl rewrite it. When
 * withParents is set, it recursively embeds the parent rows, which the two parent properties load
 * lazily. The static ALL and Row* methods and CorporateIndustryClassification_Search.Search only
 * compose EXEC statements for the procedure in SysDataSP, carrying the session's user and session
 * ids; the caller runs them.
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
    /// The foreign keys are plain int columns. The parent objects are fetched on first access
    /// through the getters below, not loaded with the row.
    /// </summary>
    [Table("tbCorporateIndustryClassification", Schema = "dbo")]
    public class CorporateIndustryClassification
    {
        #region Columns

        public int EntryID { get; set; }
        public int CorporateFK { get; set; }
        public int IndustryClassificationFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches for the lazily loaded parents. They stay null until a lookup finds a row, so a
        /// lookup that finds nothing is repeated on the next access.
        /// </summary>
        private Corporate CorporateCorporateFKNew;
        private IndustryClassification IndustryClassificationIndustryClassificationFKNew;

        /// <summary>
        /// Shared by every static statement builder below, each of which emits "EXEC " followed by
        /// this value.
        /// </summary>
        private static string SysDataSP = "<SysDataSP>";

        #endregion

        #region Model

        public string _ModelName { get { return "CorporateIndustryClassification"; } }
        public string _TableName { get { return "tbCorporateIndustryClassification"; } }
        /// <summary>
        /// Selects from the view viewCorporateIndustryClassification rather than from _TableName,
        /// with no WHERE clause.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[viewCorporateIndustryClassification]"; } }

        /// <summary>
        /// Uses the flat form (withParents false), turns CRLF into HTML line breaks and keeps the
        /// trailing "===". The other replacements only tidy joins: "?&amp;" collapses to "?", and
        /// "===&amp;" is dropped where an embedded terminator meets the next field.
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
        /// Defaults to embedding parents, so each FK of 1 or more triggers a parent lookup, and
        /// recursively that parent's own. Backslashes are doubled before quotes are escaped; in the
        /// reverse order, the backslash added before each quote would be doubled too. For example,
        /// a"b becomes a\"b.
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
        /// EntryID is always keyed but its value is left empty below 1. FKs below 1 and null or
        /// empty optional fields are omitted. Dates use the current culture's default format.
        /// Example: EntryID 5, CorporateFK 3, IndustryClassificationFK 0, no audit fields,
        /// IsDeleted false and SysRowVersion 7 give
        /// "?EntryID=5&amp;CorporateFK=3&amp;IsDeleted=False&amp;SysRowVersion=7===".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                 "?"
                 + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "")
                 + (CorporateFK < 1 ? "" : (withParents ? "&CorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "" : "&CorporateFK=" + CorporateFK.ToString() + ""))
                 + (IndustryClassificationFK < 1 ? "" : (withParents ? "&IndustryClassificationFK=" + IndustryClassificationIndustryClassificationFK.ToStringUrlParameters(withParents) + "" : "&IndustryClassificationFK=" + IndustryClassificationFK.ToString() + ""))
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
        /// Removes every "?", "===" and "&amp;", including any inside values, so the pairs run
        /// together with no separator: the example above becomes
        /// "EntryID=5CorporateFK=3IsDeleted=FalseSysRowVersion=7".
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
        /// Returns null without querying when CorporateFK is below 1. Otherwise it returns the
        /// cached object, or queries by EntryID through DTO.Corporate_X and caches the first row.
        /// Once cached, the object is not reloaded if CorporateFK later changes.
        /// </summary>
        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateIndustryClassificationCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return CorporateFK < 1 ? null : CorporateCorporateFKNew ?? (CorporateCorporateFKNew = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Uses the same lazy, cached lookup as CorporateCorporateFK, keyed on
        /// IndustryClassificationFK against tbIndustryClassification.
        /// </summary>
        [ForeignKey("IndustryClassificationFK")]
        [InverseProperty("CorporateIndustryClassificationIndustryClassificationFKs")]
        public virtual IndustryClassification IndustryClassificationIndustryClassificationFK
        {
            get
            {
                return IndustryClassificationFK < 1 ? null : IndustryClassificationIndustryClassificationFKNew ?? (IndustryClassificationIndustryClassificationFKNew = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID = " + IndustryClassificationFK.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #region SQL CRUD Statements

        /// <summary>
        /// Text format of SQL to Select ALL records in the table.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session values fall back to "-1" when absent. Page numbers use the invariant
            // culture, so the text does not depend on the thread culture. For example, ALL("", 2,
            // 25) ends with ", @_PageNo = 2, @_PageSize = 25".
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
            // Sends no page or direction argument. RowLast, RowPrevious and RowNext build exactly
            // the same text for the same id and search.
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
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + ", @_Search = " + search.valNull()
                + ", @_ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion
        /// <summary>
        /// Neither field is written by ToStringUrlParameters or by the statement builders.
        /// </summary>
        public int? MainFK { get; set; }
        public int? SubFK { get; set; }
    }

    /// <summary>
    /// Turns only the non-null filter values into named EXEC arguments; a null property adds
    /// nothing to the statement.
    /// </summary>
    public class CorporateIndustryClassification_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? IndustryClassificationFK_1 { get; set; }
        public int? IndustryClassificationFK_2 { get; set; }

        private string SysDataSP = "<SysDataSP>";

        public CorporateIndustryClassification_Search()
        {
        }

        public string Search()
        {
            return
                "EXEC " + SysDataSP + " "
                + "@_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + (EntryID_1 == null ? "" : ", @_EntryID = " + EntryID_1.ToString().valNull(true) + "")
                + (EntryID_2 == null ? "" : ", @_EntryID_2 = " + EntryID_2.ToString().valNull(true) + "")
                + (CorporateFK_1 == null ? "" : ", @_CorporateFK = " + CorporateFK_1.ToString().valNull(true) + "")
                + (CorporateFK_2 == null ? "" : ", @_CorporateFK_2 = " + CorporateFK_2.ToString().valNull(true) + "")
                + (IndustryClassificationFK_1 == null ? "" : ", @_IndustryClassificationFK = " + IndustryClassificationFK_1.ToString().valNull(true) + "")
                + (IndustryClassificationFK_2 == null ? "" : ", @_IndustryClassificationFK_2 = " + IndustryClassificationFK_2.ToString().valNull(true) + "")
                ;
        }
    }
}
