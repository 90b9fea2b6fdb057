/*
 * Maps one row of the dbo table tbApplicationSubmittedProcessingException, which links a submitted
 * application to an exception type with raise and resolve dates and notes. The two navigation
 * getters load their parent rows on first read through DTO query helpers and cache them in private
 * fields, so later reads reuse the same object. ToStringUrlParameters builds one name=value&
 * string with a * after each value, and ToString, ToStringJson and ToStringUrl are derived from it
 * by replacing characters. The static ALL and Row* methods only return EXEC text carrying the
 * session's user and session IDs, so the caller must run it.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table and schema named here match _TableName and the table in _SelectSQL, so a rename
    /// must change all three.
    /// </summary>
    [Table(name: "tbApplicationSubmittedProcessingException", Schema = "dbo")]
    public class ApplicationSubmittedProcessingException
    {
        public string _ModelName { get { return "ApplicationSubmittedProcessingException"; } }
        public string _TableName { get { return "tbApplicationSubmittedProcessingException"; } }
        /// <summary>
        /// There is no WHERE clause, so this selects every row, including those with IsDeleted set;
        /// the trailing space lets a filter be appended directly.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [GREENAPPS_dev5].dbo.tbApplicationSubmittedProcessingException "; } }

        /// <summary>
        /// An EntryID below 1 counts as unset, and ToStringUrlParameters then writes the pair with
        /// an empty value.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 here and in ExceptionTypeFK mean no parent: the navigation getter returns
        /// null and ToStringUrlParameters leaves the pair out entirely.
        /// </summary>
        public int ApplicationSubmittedFK { get; set; }
        public int ExceptionTypeFK { get; set; }
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        public string ExceptionNotes { get; set; }
        public string ResolutionNotes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// These fields are filled on first read and never cleared in this class, so the object
        /// returned stays the one loaded for the key in use at that time.
        /// </summary>
        private ApplicationSubmitted _ApplicationSubmittedApplicationSubmittedFK;
        private ExceptionType _ExceptionTypeExceptionTypeFK;
        /// <summary>
        /// This text goes straight after EXEC in ALL and every Row* builder; because it is static,
        /// one value is shared by all instances.
        /// </summary>
        private static string SysDataSP = "";

        [ForeignKey("ApplicationSubmittedFK")]
        [InverseProperty("ApplicationSubmittedProcessingExceptionApplicationSubmittedFKs")]
        public virtual ApplicationSubmitted ApplicationSubmittedApplicationSubmittedFK
        {
              get
              {
                  // A key below 1 returns null without running a query or touching the cache.
                  if(ApplicationSubmittedFK < 1) return null;
                  // The assignment inside ?? runs the query only while the cache is null; if no
                  // row is found, FirstOrDefault gives null, the cache stays null and the next
                  // read queries again. For example, ApplicationSubmittedFK = 42 runs SELECT
                  // TOP(1) ... WHERE EntryID = 42.
                  return _ApplicationSubmittedApplicationSubmittedFK ?? (_ApplicationSubmittedApplicationSubmittedFK = DTO.ApplicationSubmitted_X("SELECT TOP(1) * FROM [GREENAPPS_dev5].dbo.tbApplicationSubmitted WHERE EntryID = " + ApplicationSubmittedFK.ToString()).FirstOrDefault());
              }
            
        }

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("ApplicationSubmittedProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
              get
              {
                  if(ExceptionTypeFK < 1) return null;
                  // This caches the result the same way as the ApplicationSubmitted getter,
                  // filtering tbExceptionType by ExceptionTypeFK.
                  return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT TOP(1) * FROM [GREENAPPS_dev5].dbo.tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault());
              }
            
        }

        public override string ToString()
        {
            // = becomes :, & becomes , and * markers are dropped, so EntryID=5*&IsDeleted=False*
            // becomes EntryID:5,IsDeleted:False; the same characters inside note text are replaced
            // too.
            return ToStringUrlParameters(false).Replace("=", ":").Replace("&", ",").Replace("*", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each set FK loads its parent row. The *
            // markers are kept, so IsDeleted=True* ends up as IsDeleted:true*, and a True or False
            // inside note text is lowercased as well.
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("'", "\"").Replace("False", "false").Replace("True", "true");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Dates use DateTime.ToString() with the current culture, so their text depends on the
            // thread's culture. Null or empty notes and nullable values give an empty value, but
            // the pair is still written; only an unset FK drops its pair. When withParents is
            // true, the FK value is replaced by the parent's own ToStringUrlParameters(true),
            // which recurses up the chain.
            return "" +
                        "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "*" +
                        (ApplicationSubmittedFK < 1 ? "" : "&ApplicationSubmittedFK=" + (withParents ? ApplicationSubmittedApplicationSubmittedFK.ToStringUrlParameters(withParents) : ApplicationSubmittedFK.ToString()) + "*") +
                        (ExceptionTypeFK < 1 ? "" : "&ExceptionTypeFK=" + (withParents ? ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) : ExceptionTypeFK.ToString()) + "*") +
                        "&DateRaised=" + DateRaised.ToString() + "*" +
                        "&DateResolved=" + (DateResolved == null ? "" : DateResolved.ToString()) + "*" +
                        "&ExceptionNotes=" + (string.IsNullOrEmpty(ExceptionNotes) ? "" : ExceptionNotes) + "*" +
                        "&ResolutionNotes=" + (string.IsNullOrEmpty(ResolutionNotes) ? "" : ResolutionNotes) + "*" +
                        "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "*" +
                        "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "*" +
                        "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "*" +
                        "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "*" +
                        "&IsDeleted=" + IsDeleted.ToString() + "*" +
                        "&SysRowVersion=" + SysRowVersion.ToString() + "*" +
                        "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "*" +
                        "";
        }

        public string ToStringUrl()
        {
            // Commas, including any in note text, and * markers are removed while = and & stay,
            // which gives name=value&name=value text with the values inserted as they are.
            return ToStringUrlParameters(false).Replace(",", "").Replace("*", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user ID is inserted exactly as returned, the session ID goes through
            // SingleQuotesExceptNull and search goes through valNull. The page numbers use the
            // invariant culture so their digits are never culture-formatted; for example, pageNo 2
            // with the default size ends in ,@PageNo=2,@PageSize=25.
            return "EXEC " + SysDataSP + " @Ope='ALL'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+
                                            ",@Search=" + Utils.valNull(search) +
                                            ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                            ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // This has the same session and search parameters as ALL, but id fills @EntryID and
            // there is no paging; the four Row* builders differ only in the @Ope value.
            return "EXEC " + SysDataSP + " @Ope='ROW_FIRST'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+
                                            ",@Search=" + Utils.valNull(search) +
                                            ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Only @Ope='ROW_LAST' differs from RowFirst.
            return "EXEC " + SysDataSP + " @Ope='ROW_LAST'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))+
                                            ",@Search=" + Utils.valNull(search) +
                                            ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Only @Ope='ROW_PREVIOUS' differs from RowFirst.
            return "EXEC " + SysDataSP + " @Ope='ROW_PREVIOUS'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                                            ",@Search=" + Utils.valNull(search) +
                                            ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Only @Ope='ROW_NEXT' differs from RowFirst.
            return "EXEC " + SysDataSP + " @Ope='ROW_NEXT'" +
                                            ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                            ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                                            ",@Search=" + Utils.valNull(search) +
                                            ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public int? ApplicationScheduleFK { get; set; }
        public string Notes { get; set; }
        public int? PostingChartFK { get; set; }
        // The names of the columns, as CRUD.ReversalRequestProcessingAction-ApplicationSubmittedProcessingException.cs writes them into its column lists (_fDateRaised) and its conditions (" AND " + name).
        public const string _fApplicationSubmittedFK = "ApplicationSubmittedFK";
        public const string _fExceptionTypeFK = "ExceptionTypeFK";
        public const string _fDateRaised = "DateRaised";
        public const string _fDateResolved = "DateResolved";
        public const string _fExceptionNotes = "ExceptionNotes";
        public const string _fResolutionNotes = "ResolutionNotes";
        public const string _fCreatedBy = "CreatedBy";
        public const string _fCreatedOn = "CreatedOn";
        public const string _fUpdatedBy = "UpdatedBy";
        public const string _fUpdatedOn = "UpdatedOn";
        public const string _fIsDeleted = "IsDeleted";
        /// <summary>
        /// Joining one of these with an operator and a value, such as fEntryID + " = 7", gives "
        /// AND EntryID = 7", ready to append to an existing WHERE clause.
        /// </summary>
        public const string fEntryID = " AND EntryID";
        public const string fApplicationSubmittedFK = " AND ApplicationSubmittedFK";
        public const string fExceptionTypeFK = " AND ExceptionTypeFK";
        public const string fDateRaised = " AND DateRaised";
    }
}
