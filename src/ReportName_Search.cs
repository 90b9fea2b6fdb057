/*
 * Turns a set of nullable search filters over report names into a T-SQL exec string for the
 * configured stored procedure. Search starts with the procedure name, the 'SEARCH' argument and
 * the session user and session values. It then appends a named parameter only for each property
 * that is not null, so the output grows with the number of filters a caller sets.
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
    public partial class ReportName_Search
    {
        /// <summary>
        /// Holds the procedure named in the exec statement. The model binder skips it because of
        /// the Bind exclusion, and only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "EF6SysDataPelbeTia";

        //Generates a Sql exec statement from the search.
        public string Search()
        {
            // ReportBaseName_1 is handled differently from the other filters: it is sent as
            // @ReportBaseName without its suffix and goes through valNull without the true flag.
            // The other filters are sent through ToString, so a bool filter set to true becomes
            // "True" before valNull sees it.
            return "exec " + SysDataSP + " 'SEARCH'" +
                    ",@UserEntryID = " +ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " +ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                            (this.EntryID_1  == null ? "" :
                      ",@EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) +
                            (this.EntryID_2  == null ? "" :
                      ",@EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) +
                            (this.ReportBaseName_1 == null ? "" :
                      ",@ReportBaseName = " + ErpWeb.Services.MyCode.Utils.valNull(this.ReportBaseName_1)) +
                            (this.MainSourceTable_1  == null ? "" :
                      ",@MainSourceTable_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.MainSourceTable_1.ToString(),true)) +
                            (this.MainSourceTable_2  == null ? "" :
                      ",@MainSourceTable_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.MainSourceTable_2.ToString(),true)) +
                            (this.SourceSP_1  == null ? "" :
                      ",@SourceSP_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.SourceSP_1.ToString(),true)) +
                            (this.SourceSP_2  == null ? "" :
                      ",@SourceSP_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.SourceSP_2.ToString(),true)) +
                            (this.IsEidRequired_1  == null ? "" :
                      ",@IsEidRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsEidRequired_1.ToString(),true)) +
                            (this.IsDuplicateAllowed_1  == null ? "" :
                      ",@IsDuplicateAllowed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsDuplicateAllowed_1.ToString(),true)) +
                            (this.IsNotTracked_1  == null ? "" :
                      ",@IsNotTracked_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsNotTracked_1.ToString(),true)) ;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Each bool? filter has three states. Null omits the parameter, but false is still sent,
        /// so a caller searching for false must set it rather than leave it null.
        /// </summary>
        public bool? IsDuplicateAllowed_1 { get; set; }
        public bool? IsEidRequired_1 { get; set; }
        public bool? IsNotTracked_1 { get; set; }
        public int? MainSourceTable_1 { get; set; }
        public int? MainSourceTable_2 { get; set; }
        /// <summary>
        /// ReportBaseName_1 is the only string filter in this class.
        /// </summary>
        public string ReportBaseName_1 { get; set; }
        public int? SourceSP_1 { get; set; }
        public int? SourceSP_2 { get; set; }
    } //End class
} //End Namespace
