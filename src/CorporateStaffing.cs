/*
 * Maps one row of tbCorporateStaffing, which links a noncorporate record and a corporate record
 * with a resume date, an optional rank, leave date, salary and currency, plus audit and Sys
 * fields. Each instance writes itself as a braced key=value text, and ToString, ToStringJson and
 * ToStringUrl rework that text for their callers. When parents are requested, the text takes each
 * referenced record from lazily loaded parent properties that cache what they find. Static methods
 * build EXEC command text for the CorporateStaffing_Select procedure from the shared SysDataSP
 * prefix, the current session values and the search or paging arguments. Because the prefix and
 * the session values are read at call time, each string reflects the state at the moment it is
 * built.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
    using System.Globalization;
    #region CorporateStaffing
    [Table("tbCorporateStaffing", Schema = "dbo")]
    public partial class CorporateStaffing
    {
        /// <summary>
        /// These are the backing fields for the properties at the end of the class. RankFK,
        /// DateLeft, AnnualGrossSalary and CurrencyFK are nullable, and the serialiser checks them
        /// with HasValue, while the two required keys and DateResumed always hold a value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _noncorporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _corporateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime _dateResumed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _rankFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _dateLeft;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _annualGrossSalary;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _sysDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _sysRef;
        
        /// <summary>
        /// These are per-instance caches for the parent objects. Each one is filled on the first
        /// read of its parent property that finds a row, and it is returned from then on without
        /// another query.
        /// </summary>
        Noncorporate _noncorporate;
        Corporate _corporate;
        Rank _rank;
        Currency _currency;

        /// <summary>
        /// This field is static, so one procedure prefix is shared by every instance and by all the
        /// static command builders. It is read only through SysDataSP.
        /// </summary>
        static string _sysDataSP = "";
        
        public string _ModelName => "_CorporateStaffing";
        public string _TableName => "tbCorporateStaffing";
        /// <summary>
        /// This lists only the eight business columns; the audit and Sys fields are not part of it.
        /// </summary>
        public string _SelectSQL => "EntryID, NoncorporateFK, CorporateFK, DateResumed, RankFK, DateLeft, AnnualGrossSalary, CurrencyFK";

        #region Instance Methods
        #region ToString, TotStringJson, ToStringUrlParameters
        /// <summary>
        /// Used in debugging primarily.
        /// </summary>
        /// <remarks>
        /// It uses the ToStringUrlParameters with withParents=false, then replaces %22 with '"', replaces %3F with '{',
        /// removes each ';'.
        /// </remarks>
        public override string ToString()
        {
            // Removing every ';' runs the entries together, so "{EntryID=5;NoncorporateFK=2;"
            // becomes "{EntryID=5NoncorporateFK=2". The result is for reading, not for parsing
            // back.
            return ToStringUrlParameters(false).Replace("%22", @"""").Replace("%3F", @"{").Replace(";", "");
        }

        /// <summary>
        /// Used in conjunction with calls coming from Web Api
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        /// <remarks>
        /// It uses the ToStringUrlParameters with the given withParents, then replaces %22 with '"', replaces %3F with '{',
        /// replaces each %26 with '&amp;' and normalises the boolean values.
        /// </remarks>
        public string ToStringJson(bool withParents = true)
        {
            // The replacements run left to right over the whole text, including the nested parent
            // strings that withParents adds. The last two replacements change only text that
            // contains those exact sequences.
            return ToStringUrlParameters(withParents).Replace("%22", @"""").Replace("%3F", @"{").Replace("%26", "&")
            .Replace("%3DtrueFalse", "%3Dfalse").Replace("%3DFalsetrue", "%3Dtrue");
        }

        /// <summary>
        /// The object is converted to string consisting of keys and values of its properties without space or new lines.
        /// The format is '{EntryID=1;DateResumed=...;}'
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns>Returns a string consisting of keys and values of its properties without space or new lines</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Entries take three shapes. EntryID, the dates, salary, audit fields and SysRef
            // always write their key and leave the value empty when unset; EntryID below 1 counts
            // as unset. The four foreign keys drop both key and value when they are below 1 or
            // null. With withParents, a key's value becomes the parent's own braced text built
            // with the same flag, so grandparents nest too. That path runs the parent lookups and
            // uses each result directly, so every set key must match a row. Example: EntryID 0 and
            // NoncorporateFK 7 without parents give "{EntryID=;NoncorporateFK=7;". Dates use
            // DateTime.ToString(), which follows the current culture.
            return "{" +
            "EntryID" + "=" + (EntryID < 1 ? "" : EntryID.ToString()) + ";" +
            (NoncorporateFK < 1 ? "" : withParents ? "NoncorporateFK" + "=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ";" : "NoncorporateFK" + "=" + NoncorporateFK.ToString() + ";") +
            (CorporateFK < 1 ? "" : withParents ? "CorporateFK" + "=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + ";" : "CorporateFK" + "=" + CorporateFK.ToString() + ";") +
            "DateResumed" + "=" + DateResumed.ToString() + ";" +
            (!RankFK.HasValue ? "" : withParents ? "RankFK" + "=" + RankRankFK.ToStringUrlParameters(withParents) + ";" : "RankFK" + "=" + RankFK.ToString() + ";") +
            "DateLeft" + "=" + (!DateLeft.HasValue ? "" : DateLeft.ToString()) + ";" +
            "AnnualGrossSalary" + "=" + (!AnnualGrossSalary.HasValue ? "" : AnnualGrossSalary.ToString()) + ";" +
            (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK" + "=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ";" : "CurrencyFK" + "=" + CurrencyFK.ToString() + ";") +
            "CreatedBy" + "=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + ";" +
            "CreatedOn" + "=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + ";" +
            "UpdatedBy" + "=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + ";" +
            "UpdatedOn" + "=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + ";" +
            "SysDeleted" + "=" + IsDeleted.ToString() + ";" +
            "SysRowVersion" + "=" + SysRowVersion.ToString() + ";" +
            "SysRef" + "=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + ";" +
            "}";
        }


        public string ToStringUrl()
        {
            // Braces and separators are stripped from the form without parents, so
            // "{EntryID=5;SysRef=;}" becomes "EntryID=5SysRef=".
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(";", "");
        }

        #endregion
        #endregion


        #region Parent References
        /// <summary>
        /// DTO.Noncorporate &amp;&amp; NoncorporateFK_Foreign_Key_...
        /// </summary>
        [InverseProperty("CorporateStaffingNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                // A key below 1 means there is no reference, so the property returns null without
                // running a query.
                if (NoncorporateFK < 1) return null;
                // The ?? runs the query only while the cache is null. A row once found is kept for
                // the life of the instance, even if NoncorporateFK changes later. A key that
                // matches no row gives null from FirstOrDefault and is queried again on the next
                // read.
                return _noncorporate = _noncorporate ??
                DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString())
                .FirstOrDefault();
            }
        }

        /// <summary>
        /// DTO.Corporate &amp;&amp; CorporateFK_Foreign_Key_...
        /// </summary>
        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateStaffingCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                // CorporateFK is a required int, so as with NoncorporateFK only values below 1
                // skip the lookup.
                if (CorporateFK < 1) return null;
                // This caches the same way as the noncorporate parent: the first row found is
                // kept, and a miss leaves the cache null for the next read.
                return _corporate = _corporate ??
                DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK.ToString())
                .FirstOrDefault();
            }
        }

        /// <summary>
        /// DTO.Rank &amp;&amp; RankFK_Foreign_Key_...
        /// </summary>
        [ForeignKey("RankFK")]
        [InverseProperty("CorporateStaffingRankFKs")]
        public virtual Rank RankRankFK
        {
            get
            {
                // RankFK is nullable, so only a missing value skips the lookup; a stored 0 would
                // still be queried.
                if (!RankFK.HasValue) return null;
                // The query text is built from the integer key, and only the first result is kept
                // in _rank.
                return _rank = _rank ??
                DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID=" + RankFK.ToString())
                .FirstOrDefault();
            }
        }

        /// <summary>
        /// DTO.Currency &amp;&amp; CurrencyFK_Foreign_Key_...
        /// </summary>
        [InverseProperty("CorporateStaffingCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // As with RankFK, only HasValue decides whether a lookup happens.
                if (!CurrencyFK.HasValue) return null;
                // Once filled, _currency is returned even if CurrencyFK is later changed or
                // cleared to another value.
                return _currency = _currency ??
                DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString())
                .FirstOrDefault();
            }
        }

        #endregion


        #region Static Methods

        /// <summary>
        /// Returns a string to be used as a data source (Sps.ALL) and List the CorporateStaffing one by one. If search is valid, it will be used to filter the data.
        /// </summary>
        /// <returns>Returns a string to be used as a data source (Sps.ALL @UserName, @SessionGUID, @Search)  and List the CorporateStaffing one by one. If search is valid, it will be used to filter the data.</returns>
        /// <param name="search">It is a search value</param>
        /// <param name="pageNo">Used when paging.</param>
        /// <param name="pageSize">Used when paging.</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The command is built from pieces: the procedure name qualified by SysDataSP, the
            // session's user entry value as @UserName, the session ID passed through
            // SingleQuotesExceptNull, search passed through valNull, and then the paging values.
            // Example: ALL("abc", 2, 10) with SysDataSP "dbo" begins "EXEC
            // dbo.CorporateStaffing_Select @UserName = " and ends "@PageNumber = 2, @PageSize =
            // 10". The invariant culture keeps the numbers as plain digits.
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" + ' ' +
            "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", @SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            ", @Search = " +
            ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
            "@PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
            "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a string to be used as a data source (Sps.RowFirst) and retrieve the first CorporateStaffing
        /// based on the search value
        /// </summary>
        /// <returns>Returns a string to be used as a data source (Sps.RowFirst @UserName, @SessionGUID, @Search) and retrieve the first CorporateStaffing</returns>
        public static string RowFirst(int id, string search = "")
        {
            // This uses the same opening and search text as ALL but has no paging. The id is
            // passed as @SearchEntryID_1, and @SearchArrangement = 3 tells the procedure which row
            // to return.
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" + ' ' +
            "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", @SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
            "@SearchArrangement = 3, " +
            "@SearchEntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a string to be used as a data source (Sps.RowLast) and retrieve the last CorporateStaffing
        /// based on the search value
        /// </summary>
        /// <returns>Returns a string to be used as a data source (Sps.RowLast @UserName, @SessionGUID, @Search) and retrieve the last CorporateStaffing</returns>
        public static string RowLast(int id, string search = "")
        {
            // This is identical to RowFirst except that @SearchArrangement is 4.
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" + ' ' +
            "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", @SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
            "@SearchArrangement = 4, " +
            "@SearchEntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a string to be used as a data source (Sps.RowPrevious) and retrieve the previous CorporateStaffing
        /// based on the search value
        /// </summary>
        /// <returns>Returns a string to be used as a data source (Sps.RowPrevious @UserName, @SessionGUID, @Search) and retrieve the previous CorporateStaffing</returns>
        public static string RowPrevious(int id, string search = "")
        {
            // This is identical to RowFirst except that @SearchArrangement is 5. The procedure
            // tells the four row methods apart by that one value.
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" + ' ' +
            "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", @SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
            "@SearchArrangement = 5, " +
            "@SearchEntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns a string to be used as a data source (Sps.RowNext) and retrieve the next CorporateStaffing
        /// based on the search value
        /// </summary>
        /// <returns>Returns a string to be used as a data source (Sps.RowNext @UserName, @SessionGUID, @Search) and retrieve the next CorporateStaffing</returns>
        public static string RowNext(int id, string search = "")
        {
            // This is identical to RowFirst except that @SearchArrangement is 6. The id is written
            // with the invariant culture, like the other three.
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" + ' ' +
            "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", @SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
            "@SearchArrangement = 6, " +
            "@SearchEntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        public decimal? AnnualGrossSalary { get { return _annualGrossSalary; } set { _annualGrossSalary = value; } }
        public int CorporateFK { get { return _corporateFK; } set { _corporateFK = value; } }
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public int? CurrencyFK { get { return _currencyFK; } set { _currencyFK = value; } }
        public DateTime? DateLeft { get { return _dateLeft; } set { _dateLeft = value; } }
        /// <summary>
        /// DateResumed is not nullable, so ToStringUrlParameters always writes a value for it, even
        /// for a new, unset object.
        /// </summary>
        public DateTime DateResumed { get { return _dateResumed; } set { _dateResumed = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        /// <summary>
        /// This is the value written under the SysDeleted key during serialisation.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int NoncorporateFK { get { return _noncorporateFK; } set { _noncorporateFK = value; } }
        public int? RankFK { get { return _rankFK; } set { _rankFK = value; } }
        /// <summary>
        /// The setter is static, so a change here affects every command string built afterwards by
        /// every caller.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
    }
    #endregion
}
