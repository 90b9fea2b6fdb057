/*
 * Maps a row of dbo.tbCacNameReservationAppnProcessingException and builds request strings for it.
 * ToStringUrlParameters serializes the instance's fields into a query string, and ToString,
 * ToStringJson and ToStringUrl all derive from it by replacing characters. The two parent
 * properties load their rows through DTO queries when first read and keep them in private fields.
 * The static ALL and Row methods build query strings that name the procedure held in the static
 * SysDataSP and carry the session's user and session IDs.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbCacNameReservationAppnProcessingException", Schema = "dbo")]
    public partial class CacNameReservationAppnProcessingException
    {
        public CacNameReservationAppnProcessingException() { }

        /// <summary>
        /// Static, so one value is shared by every instance and every thread; assigning SysDataSP
        /// changes the procedure named by all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = "spTBLCacNameReservationAppnProcessingException";
        public string _ModelName { get { return "CacNameReservationAppnProcessingException"; } }
        public string _TableName { get { return "tbCacNameReservationAppnProcessingException"; } }
        /// <summary>
        /// Reads from the view vwCacNameReservationAppnProcessingException, not from the table
        /// named by _TableName.
        /// </summary>
        public string _SelectSQL { get { return "Select * from dbo.vwCacNameReservationAppnProcessingException"; } }

        #region Helper Methods

        /// <summary>
        /// For creating parameters using from object to add into StrParameter for item delete:<br /> 
        /// <b> sqlString += (string.IsNullOrEmpty(ModelName.ToStringUrlParameters().ToApiDictionary(";", false).ToDBParameter(";"))) ? "" : ";" + ModelName.ToStringUrlParameters().ToApiDictionary(";", false).ToDBParameter(";");</b>
        /// </summary>
        public override string ToString()
        {
            // Removing "=" runs each name into its value. For example,
            // "?EntryID=5&DateRaised=&IsDeleted=False&SysRowVersion=0&" becomes
            // "EntryID5;DateRaised;IsDeletedFalse;SysRowVersion0;". The replacement covers the
            // whole string, so any "&", "?" or "=" inside a note value is changed too.
            return ToStringUrlParameters().Replace("&", ";").Replace("?", "").Replace("=", "");
        }

        /// <summary>
        /// For creating parameters using from class using defaults but only showing entries with for parent or this class<br />
        /// <b>string ParametersForWebApi = ClassName.ToStringJson(!withParents);</b>
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so parent strings are embedded and the parents
            // may be loaded. The replacements apply to the whole string, including embedded parent
            // text. For example, "?EntryID=5&IsDeleted=False&" becomes
            // "{EntryID:5,IsDeleted:False,}", with values left unquoted.
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "{").Replace("=", ":") + "}";
        }

        /// <summary>
        /// For creating parameters using from class using defaults for http/web api<br />
        /// <b>.ToStringUrlParameters(true/false)</b>
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID and the two keys are written only when they are 1 or more. With withParents,
            // each key is replaced by its parent's own parameter string, and reading that parent
            // runs its lazy query. DateRaised, IsDeleted and SysRowVersion are always written, so
            // a null DateRaised gives "DateRaised=&". Other nullable fields are skipped when they
            // have no value, and strings are skipped when null or empty. Values are not escaped,
            // and dates use the current culture's default format. Every field ends with "&", so
            // the result always ends with "&".
            return "?" +
                // this class
                ((EntryID >= 1) ? "EntryID=" + EntryID + "&" : "") +
                (CacNameReservationAppnFK < 1 ? "" : withParents ? "CacNameReservationAppn=" + CacNameReservationAppnCacNameReservationAppnFK.ToStringUrlParameters(withParents) + "&" : "CacNameReservationAppnFK=" + CacNameReservationAppnFK + "&") +
                (ExceptionTypeFK < 1 ? "" : withParents ? "ExceptionType=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK + "&") +
                "DateRaised=" + DateRaised + "&" +
                (!DateResolved.HasValue ? "" : "DateResolved=" + DateResolved + "&") +
                (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&") +
                (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                ("SysRowVersion=" + SysRowVersion + "&") +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "";
        }

        /// <summary>
        /// For creating parameters using from class only showing entries for this class
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Removes the "&" separators, so the fields run together, e.g.
            // "EntryID=5IsDeleted=False".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        #endregion

        #region Foreign Keys
        /// <summary>
        /// Parent CacNameReservationAppn pointed to by [CacNameReservationAppnProcessingException].([CacNameReservationAppnFK]) 
        /// </summary>
        [ForeignKey(@"CacNameReservationAppnFK")]
        [InverseProperty("CacNameReservationAppnProcessingExceptionCacNameReservationAppnFKs")]
        public virtual CacNameReservationAppn CacNameReservationAppnCacNameReservationAppnFK
        {
            // A key below 1 returns null without querying. Otherwise the first matching row is
            // cached. A missing row caches null, so each later read queries again. The cached
            // parent is kept even if CacNameReservationAppnFK is changed afterwards.
            get { return CacNameReservationAppnFK < 1 ? null : _CacNameReservationAppnCacNameReservationAppnFK ?? (_CacNameReservationAppnCacNameReservationAppnFK = DTO.CacNameReservationAppn_X("SELECT * FROM tbCacNameReservationAppn WHERE EntryID=" + CacNameReservationAppnFK).FirstOrDefault()); }
        }
        /// <summary>
        /// Holds the parent loaded by the getter above; it stays null until the first read with a
        /// key of 1 or more.
        /// </summary>
        private CacNameReservationAppn _CacNameReservationAppnCacNameReservationAppnFK;

        /// <summary>
        /// Parent ExceptionType pointed to by [CacNameReservationAppnProcessingException].([ExceptionTypeFK]) 
        /// </summary>
        [InverseProperty("CacNameReservationAppnProcessingExceptionExceptionTypeFKs")]
        [ForeignKey(@"ExceptionTypeFK")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            // Works the same way as the CacNameReservationAppn parent, using ExceptionTypeFK and
            // tbExceptionType.
            get { return ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault()); }
        }
        private ExceptionType _ExceptionTypeExceptionTypeFK;
        #endregion
        #region URL Action Methods for SPs
        /// <summary>
        /// Stored Procedure to use for CRUD 
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Url
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The procedure name is wrapped in single quotes, and missing session values become
            // "0". The search text goes through valNull and is then escaped. The page values use
            // invariant culture, so pageNo 2 and pageSize 25 give "&pageNo=2&pageSize=25" in every
            // locale.
            return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical strings; nothing in the
        /// string names the direction, only the id and search.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "?sqlString='" + SysDataSP + "'" + "&StrStrUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&StrSessionId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        #endregion
        public int CacNameReservationAppnFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Nullable, but ToStringUrlParameters always writes it, giving an empty value when null.
        /// </summary>
        public DateTime? DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public string ExceptionNotes { get; set; }
        public int ExceptionTypeFK { get; set; }
        /// <summary>
        /// Always serialized as "True" or "False" by ToStringUrlParameters.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string ResolutionNotes { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, including when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
