/*
 * Maps a row of dbo.tbDuplicatedNoncorporate, which pairs two Noncorporate rows through
 * DuplicatedNoncorporateNameFK and CorrectedNoncorporateNameFK, and renders that row as text. All
 * text forms come from ToStringUrlParameters: ToString, ToStringJson and ToStringUrl apply string
 * replacements to its output, so a change to its separators reaches all of them. The two
 * navigation properties fetch a parent Noncorporate on first access and hold it in a private
 * field. The static builders and DuplicatedNoncorporate_Search produce EXEC text for the procedure
 * in SysDataSP, starting with the current user and session identifiers; they only return strings.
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
    /// Entity mapped by the Table attribute. Both FK columns store Noncorporate EntryID values, and
    /// a key counts as present only when it is 1 or more, in both serialization and loading.
    /// </summary>
    [Table("tbDuplicatedNoncorporate", Schema = "dbo")]
    public class DuplicatedNoncorporate
    {
        public int EntryID { get; set; }
        public int DuplicatedNoncorporateNameFK { get; set; }
        public int CorrectedNoncorporateNameFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public DuplicatedNoncorporate() { }

        /// <summary>
        /// These three strings duplicate the mapping in the Table attribute and need to change
        /// together with it.
        /// </summary>
        public string _ModelName { get { return "DuplicatedNoncorporate"; } }
        public string _TableName { get { return "dbo.tbDuplicatedNoncorporate"; } }
        public string _SelectSQL { get { return "Select * From dbo.tbDuplicatedNoncorporate"; } }

        #region "C# METHODS"
        /// <summary>
        /// After the first '?' is turned into '&amp;', every '&amp;' is dropped. For example,
        /// EntryID 12 with FKs 4 and 9 gives text starting
        /// EntryID=12DuplicatedNoncorporateNameFK=4CorrectedNoncorporateNameFK=9.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "&").Replace("EntryID=0&", "?").Replace("&", "");
        } // override string ToString(), for js parsing result

        /// <summary>
        /// The order of replacements matters: '=null' becomes ':null' first, so nulls stay
        /// unquoted; then '=' opens a quote and '&amp;' closes it with a comma and newline. For
        /// example, SysRowVersion=3&amp; becomes SysRowVersion:"3",\n. withParents defaults to
        /// true, so both parent Noncorporate rows are fetched and nested in the output.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("EntryID=0&", "?")
                .Replace("=null", ":null")
                .Replace("=", ":\"")
                .Replace("&", "\",\n");
        } // string ToStringJson(), for js parsing result

        /// <summary>
        /// Writes a leading '?' and then name=value&amp; pairs in declaration order. EntryID and
        /// the FKs are omitted when below 1, nullable fields appear as name=null, and an empty or
        /// null SysRef as 'SysRef='. With EntryID 12, FKs 4 and 9 and everything else empty or
        /// zero, the output is
        /// ?EntryID=12&amp;DuplicatedNoncorporateNameFK=4&amp;CorrectedNoncorporateNameFK=9&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, the FK numbers are swapped for each parent's own
            // ToStringUrlParameters text, obtained through the navigation properties, which may
            // query the database. Dates are formatted with the current culture.
            return "?" + (EntryID >= 1
                            ? "EntryID=" + EntryID.ToString() + "&"
                            : "")
                + (DuplicatedNoncorporateNameFK < 1
                        ? ""
                        : withParents
                            ? "DuplicatedNoncorporateNameFK=" + NoncorporateDuplicatedNoncorporateNameFK.ToStringUrlParameters(withParents) + "&"
                            : "DuplicatedNoncorporateNameFK=" + DuplicatedNoncorporateNameFK.ToString() + "&")
                + (CorrectedNoncorporateNameFK < 1
                        ? ""
                        : withParents
                            ? "CorrectedNoncorporateNameFK=" + NoncorporateCorrectedNoncorporateNameFK.ToStringUrlParameters(withParents) + "&"
                            : "CorrectedNoncorporateNameFK=" + CorrectedNoncorporateNameFK.ToString() + "&")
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
        /// Drops every '?' and '&amp;', skipping the EntryID=0 replacement, so the result matches
        /// ToString's joined pairs.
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
        /// Below 1, CorrectedNoncorporateNameFK yields null with no query. Otherwise the first
        /// access selects that EntryID from tbNoncorporate through DTO.Noncorporate_X and stores
        /// the first row, and later accesses reuse it. When no row matches, null is returned and
        /// nothing is stored, so every access queries again. Changing CorrectedNoncorporateNameFK
        /// after a load does not reset the stored row.
        /// </summary>
        [ForeignKey("CorrectedNoncorporateNameFK")]
        [InverseProperty("DuplicatedNoncorporateCorrectedNoncorporateNameFKs")]
        public virtual Noncorporate NoncorporateCorrectedNoncorporateNameFK 
        {
            get { return CorrectedNoncorporateNameFK >= 1 ? (CorrectedNoncorporateNameFK_Related ?? (CorrectedNoncorporateNameFK_Related = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + CorrectedNoncorporateNameFK.ToString()).FirstOrDefault())) : null; }
        }
	/// <summary>
	/// Backing cache for NoncorporateCorrectedNoncorporateNameFK; it stays null until a row is
	/// found.
	/// </summary>
	private Noncorporate CorrectedNoncorporateNameFK_Related;

        /// <summary>
        /// Works like NoncorporateCorrectedNoncorporateNameFK, but is keyed by
        /// DuplicatedNoncorporateNameFK.
        /// </summary>
        [ForeignKey("DuplicatedNoncorporateNameFK")]
        [InverseProperty("DuplicatedNoncorporateDuplicatedNoncorporateNameFKs")]
        public virtual Noncorporate NoncorporateDuplicatedNoncorporateNameFK 
        {
            get { return DuplicatedNoncorporateNameFK >= 1 ? (DuplicatedNoncorporateNameFK_Related ?? (DuplicatedNoncorporateNameFK_Related = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + DuplicatedNoncorporateNameFK.ToString()).FirstOrDefault())) : null; }
        }
	private Noncorporate DuplicatedNoncorporateNameFK_Related;

        #endregion "RELATIONAL"
        
        #region "EXTERNAL EXECUTION"

        /// <summary>
        /// Procedure name used after EXEC by every static builder here. Being static, one
        /// assignment through SysDataSP changes the name for every later call in the process.
        /// </summary>
        private static string _sysDataSP = "DNC";
        /// <summary>
        /// The private getter makes the name settable from outside but not readable.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Arguments are positional: user entry ID, session ID passed through
        /// SingleQuotesExceptNull, the search text through valNull, then paging. Each session
        /// lookup gets "0" as its default. pageNo 3 with pageSize 50 ends the text with "3, 50",
        /// using invariant formatting.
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
        /// Keeps ALL's first three arguments and replaces the paging pair with the row id.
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
        /// For equal id and search, the command text matches RowFirst's exactly.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowLast(int id, string search = "")

        /// <summary>
        /// Also the same text as RowFirst for the same inputs.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " "
                   + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
                   + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", "
                   + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
                   + id.ToString(CultureInfo.InvariantCulture);
        } //public static string RowPrevious(int id, string search = "")

        /// <summary>
        /// Same text as the other three row builders; only the method name differs.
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
    } //[Table("tbDuplicatedNoncorporate", Schema = "dbo")]

    /// <summary>
    /// Bind Exclude prevents MVC model binding from filling SysDataSP from request values, so only
    /// code can change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DuplicatedNoncorporate_Search
    {
        /// <summary>
        /// Filters come in nullable _1/_2 pairs; each null member is omitted from the command.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }

        public int? DuplicatedNoncorporateNameFK_1 { get; set; }
        public int? DuplicatedNoncorporateNameFK_2 { get; set; }

        public int? CorrectedNoncorporateNameFK_1 { get; set; }
        public int? CorrectedNoncorporateNameFK_2 { get; set; }
        
        /// <summary>
        /// Per-instance name, separate from the static field on DuplicatedNoncorporate.
        /// </summary>
        private string _sysDataSP = "DNC";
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

                   + (DuplicatedNoncorporateNameFK_1 == null ? "" : ", @DuplicatedNoncorporateNameFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DuplicatedNoncorporateNameFK_1.ToString(), true))
                   + (DuplicatedNoncorporateNameFK_2 == null ? "" : ", @DuplicatedNoncorporateNameFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DuplicatedNoncorporateNameFK_2.ToString(), true))

                   + (CorrectedNoncorporateNameFK_1 == null ? "" : ", @CorrectedNoncorporateNameFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CorrectedNoncorporateNameFK_1.ToString(), true))
                    + (CorrectedNoncorporateNameFK_2 == null ? "" : ", @CorrectedNoncorporateNameFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CorrectedNoncorporateNameFK_2.ToString(), true))
                ; 
        } //public string Search()
    } //public class DuplicatedNoncorporate_Search
}
