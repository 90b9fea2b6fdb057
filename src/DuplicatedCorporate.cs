/*
 * Maps a row of dbo.tbDuplicatedCorporate, which links two Corporate rows through
 * DuplicatedCorporateNameFK and CorrectedCorporateNameFK, and turns such a row into text.
 * ToStringUrlParameters is the one serializer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its output with string replacements, so changing its separators changes all three. The
 * two navigation properties load a parent Corporate on first read and keep it in a private field.
 * The static methods and DuplicatedCorporate_Search build EXEC command text for the procedure
 * named by SysDataSP, with the current user and session identifiers first; they return text and
 * run nothing.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Globalization;
using System.Net.Mail;
using System.Data.Common;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity mapped by the Table attribute. Both FK columns hold Corporate EntryID values, and the
    /// serializer and the navigation properties treat a key as set only when it is 1 or more.
    /// </summary>
    [Table("tbDuplicatedCorporate", Schema = "dbo")]
    public class DuplicatedCorporate
    {
        public int EntryID { get; set; }
        public int DuplicatedCorporateNameFK { get; set; }
        public int CorrectedCorporateNameFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public DuplicatedCorporate() { }

        /// <summary>
        /// _TableName and _SelectSQL repeat the table named in the Table attribute, so renaming the
        /// table means changing all three places.
        /// </summary>
        public string _ModelName { get { return "DuplicatedCorporate"; } }
        public string _TableName { get { return "dbo.tbDuplicatedCorporate"; } }
        public string _SelectSQL { get { return "Select * From dbo.tbDuplicatedCorporate"; } }

        #region "C# METHODS"
        /// <summary>
        /// The first '?' becomes '&amp;', and then every '&amp;' is removed, so the pairs run
        /// together with no separator. For example, FKs 5 and 7 give text starting
        /// DuplicatedCorporateNameFK=5CorrectedCorporateNameFK=7CreatedBy=null.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "&").Replace("EntryID=0&", "?").Replace("&", "");
        } // override string ToString(), for js parsing result

        /// <summary>
        /// '=null' is replaced before '=' so that null fields become key:null instead of opening a
        /// quote. Each remaining '=' opens a quote, and each '&amp;' closes it with a comma and
        /// newline, e.g. IsDeleted=False&amp; becomes IsDeleted:"False",\n. withParents defaults to
        /// true here, so both parent Corporate rows are loaded and embedded.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("EntryID=0&", "?")
                .Replace("=null", ":null")
                .Replace("=", ":\"")
                .Replace("&", "\",\n");
        } // string ToStringJson(), for js parsing result

        /// <summary>
        /// Emits name=value&amp; pairs in a fixed order after a leading '?'. EntryID and the FKs
        /// are dropped when below 1, nullable fields print as name=null, and an empty SysRef prints
        /// as 'SysRef='. With EntryID 0, FKs 5 and 7, nulls elsewhere, IsDeleted false,
        /// SysRowVersion 0 and no SysRef, the result is
        /// ?DuplicatedCorporateNameFK=5&amp;CorrectedCorporateNameFK=7&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, each FK number is replaced by the parent's own
            // ToStringUrlParameters output, read through the navigation property, which can run a
            // query. DateTime values use the current culture's default format.
            return "?" + (EntryID >= 1
                            ? "EntryID=" + EntryID.ToString() + "&"
                            : "")
                + (DuplicatedCorporateNameFK < 1
                        ? ""
                        : withParents
                            ? "DuplicatedCorporateNameFK=" + CorporateDuplicatedCorporateNameFK.ToStringUrlParameters(withParents) + "&"
                            : "DuplicatedCorporateNameFK=" + DuplicatedCorporateNameFK.ToString() + "&")
                + (CorrectedCorporateNameFK < 1
                        ? ""
                        : withParents
                            ? "CorrectedCorporateNameFK=" + CorporateCorrectedCorporateNameFK.ToStringUrlParameters(withParents) + "&"
                            : "CorrectedCorporateNameFK=" + CorrectedCorporateNameFK.ToString() + "&")
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&" 
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                + "&";
        } // string ToStringUrlParameters()

        /// <summary>
        /// Removes every '?' and '&amp;' without the EntryID=0 step, so the pairs are joined as in
        /// ToString.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
        } // string ToStringUrl()
        #endregion "C# METHODS"

        #region "RELATIONAL"
        /// <summary>
        /// Returns null without a query when CorrectedCorporateNameFK is below 1. Otherwise the
        /// first read selects the tbCorporate row with that EntryID through DTO.Corporate_X and
        /// keeps the first result. A missing row gives null and is not kept, so the next read
        /// queries again. The kept row is not cleared if CorrectedCorporateNameFK changes later.
        /// </summary>
        [InverseProperty("DuplicatedCorporateCorrectedCorporateNameFKs")]
        [ForeignKey("CorrectedCorporateNameFK")]
        public virtual Corporate CorporateCorrectedCorporateNameFK 
        {
            get { return CorrectedCorporateNameFK >= 1 ? (CorrectedCorporateNameFK_Related ?? (CorrectedCorporateNameFK_Related = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorrectedCorporateNameFK.ToString()).FirstOrDefault())) : null; }
        }
	/// <summary>
	/// Cache behind CorporateCorrectedCorporateNameFK; it stays null until a matching row is
	/// loaded.
	/// </summary>
	private Corporate CorrectedCorporateNameFK_Related;

        /// <summary>
        /// Same lazy load and cache as CorporateCorrectedCorporateNameFK, keyed by
        /// DuplicatedCorporateNameFK.
        /// </summary>
        [InverseProperty("DuplicatedCorporateDuplicatedCorporateNameFKs")]
        [ForeignKey("DuplicatedCorporateNameFK")]
        public virtual Corporate CorporateDuplicatedCorporateNameFK 
        {
            get { return DuplicatedCorporateNameFK >= 1 ? (DuplicatedCorporateNameFK_Related ?? (DuplicatedCorporateNameFK_Related = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + DuplicatedCorporateNameFK.ToString()).FirstOrDefault())) : null; }
        }
	private Corporate DuplicatedCorporateNameFK_Related;

        #endregion "RELATIONAL"
        
        #region "EXTERNAL EXECUTION"

        /// <summary>
        /// Procedure name written after EXEC by every static command builder. Because it is static,
        /// a value set through SysDataSP applies to all later calls in the process, not to one
        /// instance.
        /// </summary>
        private static string _sysDataSP = "DC";
        /// <summary>
        /// The getter is private, so outside code can redirect the commands to another procedure
        /// but cannot read the current name.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Positional arguments in this order: user entry ID, session ID passed through
        /// SingleQuotesExceptNull, search text through valNull, page number, page size. Both
        /// session lookups pass "0" as their default. pageNo 2 with pageSize 25 ends the text with
        /// "2, 25", formatted with the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture)
                   ;
        } //public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)

        /// <summary>
        /// Uses the same first three arguments as ALL, with the row id in place of the paging pair.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowFirst(int id, string search = "")

        /// <summary>
        /// For the same id and search, the text is identical to RowFirst's; nothing in the command
        /// tells the two apart.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowLast(int id, string search = "")

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowPrevious(int id, string search = "")

        /// <summary>
        /// Also identical to RowFirst, RowLast and RowPrevious for the same inputs.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowNext(int id, string search = "")
        #endregion "EXTERNAL EXECUTION"
    } //[Table("tbDuplicatedCorporate", Schema = "dbo")]

    /// <summary>
    /// Bind Exclude keeps MVC model binding from setting SysDataSP from request data, so the
    /// procedure name can only be changed in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DuplicatedCorporate_Search
    {
        /// <summary>
        /// Each filter is a nullable _1/_2 pair; a null member adds nothing to the command.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }

        public int? DuplicatedCorporateNameFK_1 { get; set; }
        public int? DuplicatedCorporateNameFK_2 { get; set; }

        public int? CorrectedCorporateNameFK_1 { get; set; }
        public int? CorrectedCorporateNameFK_2 { get; set; }
        
        /// <summary>
        /// Instance field, unlike the static one on DuplicatedCorporate, so each search object
        /// carries its own procedure name.
        /// </summary>
        private string _sysDataSP = "DC";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

                   + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                   + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))

                   + (DuplicatedCorporateNameFK_1 == null ? "" : ", @DuplicatedCorporateNameFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DuplicatedCorporateNameFK_1.ToString(), true))
                   + (DuplicatedCorporateNameFK_2 == null ? "" : ", @DuplicatedCorporateNameFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DuplicatedCorporateNameFK_2.ToString(), true))

                   + (CorrectedCorporateNameFK_1 == null ? "" : ", @CorrectedCorporateNameFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CorrectedCorporateNameFK_1.ToString(), true))
                    + (CorrectedCorporateNameFK_2 == null ? "" : ", @CorrectedCorporateNameFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CorrectedCorporateNameFK_2.ToString(), true))
                ; 
        } //public string Search()
    } //public class DuplicatedCorporate_Search
}
