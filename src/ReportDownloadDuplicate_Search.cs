/*
 * Builds a T-SQL exec statement, as a string, that runs the configured stored procedure in
 * 'SEARCH' mode over report duplicate records. Search puts the procedure name first, then the
 * fixed 'SEARCH' argument and the user and session values read from session state. It then appends
 * one named parameter for each filter property that is set. Callers set only the filters they need
 * before calling Search, because a null filter adds nothing to the statement.
 */
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Net.Mail;

// Added to 'ErpWebApi' (in Web Api format style)

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReportDownloadDuplicate_Search
    {
        /// <summary>
        /// Holds the procedure name that follows exec. The Bind attribute keeps the MVC model
        /// binder from filling it from request data, and the private getter means only code in this
        /// class reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "EF6SysDataPelbeTia";

        //Generates a Sql exec statement from the search.
        public string Search()
        {
            // The positional 'SEARCH' argument must come before the named ones, because T-SQL
            // rejects a positional argument after a named one. For example, setting only EntryID_1
            // = 5 appends ",@EntryID_1 = " + valNull("5", true) after the session part. Notes_1
            // differs from the other filters: it is sent as @Notes and passed to valNull without
            // the true flag.
            return "exec " + SysDataSP + " 'SEARCH'" +
                    ",@UserEntryID = " +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " +ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                            (this.EntryID_1  == null ? "" :
                      ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) +
                            (this.EntryID_2  == null ? "" :
                      ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) +
                            (this.ReportDownloadFK_1  == null ? "" :
                      ",@ReportDownloadFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ReportDownloadFK_1.ToString(),true)) +
                            (this.ReportDownloadFK_2  == null ? "" :
                      ",@ReportDownloadFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.ReportDownloadFK_2.ToString(),true)) +
                            (this.DuplicateCount_1  == null ? "" :
                      ",@DuplicateCount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateCount_1.ToString(),true)) +
                            (this.DuplicateCount_2  == null ? "" :
                      ",@DuplicateCount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateCount_2.ToString(),true)) +
                            (this.DuplicateRequestedBy_1  == null ? "" :
                      ",@DuplicateRequestedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateRequestedBy_1.ToString(),true)) +
                            (this.DuplicateRequestedBy_2  == null ? "" :
                      ",@DuplicateRequestedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateRequestedBy_2.ToString(),true)) +
                            (this.DuplicateAuthorisedBy_1  == null ? "" :
                      ",@DuplicateAuthorisedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateAuthorisedBy_1.ToString(),true)) +
                            (this.DuplicateAuthorisedBy_2  == null ? "" :
                      ",@DuplicateAuthorisedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.DuplicateAuthorisedBy_2.ToString(),true)) +
                            (this.Notes_1 == null ? "" :
                      ",@Notes = " + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1)) ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? DuplicateAuthorisedBy_1 { get; set; }
        /// <summary>
        /// A null filter leaves its parameter out of the exec statement entirely, while any value,
        /// including zero, is sent.
        /// </summary>
        public int? DuplicateAuthorisedBy_2 { get; set; }
        public int? DuplicateCount_1 { get; set; }
        public int? DuplicateCount_2 { get; set; }
        public int? DuplicateRequestedBy_1 { get; set; }
        public int? DuplicateRequestedBy_2 { get; set; }
        /// <summary>
        /// EntryID_1 and EntryID_2 go out as two separate parameters, and the SQL side decides how
        /// the pair is used.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Notes_1 is the only string filter in this class, and the only one whose parameter name
        /// drops the _1 suffix.
        /// </summary>
        public string Notes_1 { get; set; }
        public int? ReportDownloadFK_1 { get; set; }
        public int? ReportDownloadFK_2 { get; set; }
    } //End class
} //End Namespace
