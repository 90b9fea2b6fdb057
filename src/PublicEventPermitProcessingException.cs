/*
 * Maps one row of tbPublicEventPermitProcessingException and builds the text used to read and show
 * it. Static builders produce exec calls to a dedicated procedure, passing the session user, the
 * session value, the search text and paging or row values. Instance members render the row as
 * parameter-style or escaped text. The parent permit and exception type rows are loaded through
 * DTO queries on first read and kept in private fields. The string builders read those fields when
 * withParents is true.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPublicEventPermitProcessingException", Schema = "dbo")]
    public partial class PublicEventPermitProcessingException
    {
        public PublicEventPermitProcessingException()
        {
            
        }

        #region Properties
        public string _ModelName
        {
            get { return "PublicEventPermitProcessingException"; }
        }

        public string _TableName
        {
            get { return "tbPublicEventPermitProcessingException"; }
        }

        public string _SelectSQL
        {
            // RowIndex numbers the rows ordered by PublicEventPermitFK and then ExceptionTypeFK.
            // Every column is prefixed with the BaseTable alias.
            get { return "SELECT Row_Number() OVER (Order By BaseTable.PublicEventPermitFK,BaseTable.ExceptionTypeFK) AS RowIndex, BaseTable.EntryID ,BaseTable.PublicEventPermitFK ,BaseTable.ExceptionTypeFK ,BaseTable.DateRaised ,BaseTable.DateResolved ,BaseTable.ExceptionNotes ,BaseTable.ResolutionNotes ,BaseTable.CreatedBy ,BaseTable.CreatedOn ,BaseTable.UpdatedBy ,BaseTable.UpdatedOn ,BaseTable.IsDeleted ,BaseTable.SysRowVersion ,BaseTable.SysRef FROM tbPublicEventPermitProcessingException as BaseTable"; }
        }

        /// <summary>
        /// Caches for the two parent lookups, filled on first read. They are not cleared when the
        /// key changes, and a null lookup result is queried again on the next read.
        /// </summary>
        private PublicEventPermit _publicEventPermit = null;

        private ExceptionType _exceptionType = null;
        #endregion

        #region Methods
        public override String ToString()
        {
            // Removes '&' but keeps the leading '?'. It also replaces Constants.SysFldprefix with
            // '.' and turns single quotes into '?'.
            var returnString =
                ToStringUrlParameters(false).Replace(Constants.SysFldprefix, ".").Replace("'", "?")
                    .Replace("&", "") +
                "";
            return returnString;
        }

        public String ToStringJson(bool withParents = true)
        {
            // Defaults to withParents, so it triggers the parent queries. Backslashes are doubled
            // before '/' becomes '\/'; swapping those two steps would double the backslash just
            // added, turning "a/b" into "a\\/b" instead of "a\/b". Unlike ToString, '&' and '?'
            // stay, and the parent-child indicator is removed.
            var returnString =
                ToStringUrlParameters(withParents).Replace(Constants.SysFldprefix, ".").Replace("'", "?")
                    .Replace(Constants.SysParentChildTableRelationshipIndicator, "").Replace(@"\",@"\\")
                    .Replace("/",@"\/") + "";
            return returnString;
        }

        public String ToStringUrlParameters(bool withParents = false)
        {
            // A row with EntryID 0 or below is marked "SysRowStatus=New&" instead of an id.
            // DateRaised, IsDeleted and SysRowVersion always appear, while Message, StackTrace and
            // the description properties never do. With withParents, the parent's text follows the
            // '='. For example, EntryID 0, PublicEventPermitFK 3 and ExceptionTypeFK 0 without
            // parents give
            // "?SysRowStatus=New&PublicEventPermitFK=3&DateRaised=<date>&IsDeleted=False&SysRowVersion=0&",
            // with dates in the current culture.
            var returnString = "?" +
                               (EntryID > 0 ? "EntryID=" + EntryID + "&" : "SysRowStatus=New&") +
                               (PublicEventPermitFK < 1
                                   ? ""
                                   : (withParents
                                       ? "PublicEventPermitPublicEventPermitFK=" +
                                         PublicEventPermitPublicEventPermitFK.ToStringUrlParameters(withParents) + "&"
                                       : "PublicEventPermitFK=" + PublicEventPermitFK + "&")) +
                               (ExceptionTypeFK < 1
                                   ? ""
                                   : (withParents
                                       ? "ExceptionTypeExceptionTypeFK=" +
                                         ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&"
                                       : "ExceptionTypeFK=" + ExceptionTypeFK + "&")) +
                               "DateRaised=" + DateRaised + "&" +
                               (DateResolved == null ? "" : "DateResolved=" + DateResolved + "&") +
                               ((String.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")) +
                               ((String.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")) +
                               (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
                               (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
                               (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                               (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                               "IsDeleted=" + IsDeleted + "&" +
                               "SysRowVersion=" + SysRowVersion + "&" +
                               ((String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")) +
                               "";

            return returnString;
        }

        public String ToStringUrl()
        {
            // Strips '?' and '&' but keeps '=' between each key and its value.
            var returnString = (ToStringUrlParameters(false)).Replace("?", "")
                .Replace("?", "")
                .Replace("&", "") +
                               "";
            return returnString;
        }
        #endregion

        #region Virtual Children and Virtual Parents
        //PublicEventPermitFK
        [ForeignKey("PublicEventPermitFK")]
        [InverseProperty("PublicEventPermitProcessingExceptionPublicEventPermitFKs")]
        public virtual PublicEventPermit PublicEventPermitPublicEventPermitFK
        {
            get
            {
                // A key below 1 returns null with no query. Otherwise the first matching
                // tbPublicEventPermit row is fetched and cached in _publicEventPermit.
                return (PublicEventPermitFK < 1
                    ? null
                    : _publicEventPermit ??
                        (_publicEventPermit = DTO.PublicEventPermit_X("SELECT * FROM tbPublicEventPermit WHERE EntryID=" + PublicEventPermitFK).FirstOrDefault()));
            }
        }

        //ExceptionTypeFK
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("PublicEventPermitProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same rule for tbExceptionType: a key below 1 gives null, and otherwise the first
                // match is cached in _exceptionType.
                return (ExceptionTypeFK < 1
                    ? null
                    : _exceptionType ??
                        (_exceptionType = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK).FirstOrDefault()));
            }
        }
        #endregion

        #region Statics

        /// <summary>
        /// Static, so the SysDataSP setter changes it for every instance. The builders below read
        /// this field directly rather than the property.
        /// </summary>
        private static string _sysDataSP = "sp_PublicEventPermitProcessingException";

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id is inserted unquoted and the session id goes through
            // Utils.SingleQuotesExceptNull, followed by the search text, page number and page
            // size, all comma-separated. For example, ALL("", 2, 50) ends with ",2,50".
            return "exec " + _sysDataSP + " " +
                                 Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                                 Utils.valNull(search) + "," +
                                 pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                                 pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowFirst(int id, String search = "")
        {
            // Sends 0 for both page number and page size and puts the id sixth. RowLast,
            // RowPrevious and RowNext build exactly the same text.
            return "exec " + _sysDataSP + " " +
                                 Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                                 Utils.valNull(search) + "," +
                                 "0," + "0," +
                                 id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowLast(int id, String search = "")
        {
            return "exec " + _sysDataSP + " " +
                                 Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                                 Utils.valNull(search) + "," +
                                 "0," + "0," +
                                 id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(int id, String search = "")
        {
            return "exec " + _sysDataSP + " " +
                              Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                              Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                              Utils.valNull(search) + "," +
                              "0," + "0," +
                              id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowNext(int id, String search = "")
        {
            return "exec " + _sysDataSP + " " +
                                 Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                                 Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                                 Utils.valNull(search) + "," +
                                 "0," + "0," +
                                 id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        /// <summary>
        /// An EntryID above 0 writes the EntryID pair in the string forms; otherwise the row is
        /// shown as new.
        /// </summary>
        public int EntryID { get; set; }
        // Read by BusinessLogic.PublicEventPermitProcessingException-PublicEventPermitAttachmentType.cs; not columns of this table
        public string PublicEventPermitProcessingDescription { get; set; }
        public string PublicEventPermitProcessingActionExceptionDescription { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        public string ExceptionNotes { get; set; }
        /// <summary>
        /// An ExceptionTypeFK or PublicEventPermitFK below 1 leaves out both its pair and its
        /// parent lookup.
        /// </summary>
        public int ExceptionTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public int PublicEventPermitFK { get; set; }
        public string ResolutionNotes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
