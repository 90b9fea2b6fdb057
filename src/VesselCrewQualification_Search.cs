/*
 * Builds the text of one stored-procedure call that searches the VesselCrewQualification table,
 * using the criteria set on an instance plus the current user and session. Search reads the
 * properties and the SysDataSP name, and adds each criterion to the command only when it has a
 * value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Model VesselCrewQualification Search

    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot change which procedure the Exec
    /// string names; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VesselCrewQualification_Search 
    {
        public VesselCrewQualification_Search()
        {
        }

        #region Generated Properties
        public int? EntryID_1 { get; set; } // EntryID (Primary key)
        public string EntryID_Op { get; set; }
        public int? EntryID_2 { get; set; } // EntryID (Primary key)
        public string VesselCrewQualificationName_1 { get; set; } // VesselCrewQualificationName (length: 150)

    
        #endregion



        #region Utility
        private string sysDataSP = "spSysGetDataQuery2";
        public string SysDataSP
        {
            // Outside code can set the procedure name but not read it; only Search uses it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            // The user ID goes in unquoted, while the session ID goes through
            // SingleQuotesExceptNull. EntryID_2 is added only as a bare ", value" with no
            // parameter name, so it lands directly after the @EntryID part. An empty name is not
            // null, so it still adds 'VesselCrewQualificationName:' with nothing after it. For
            // example, EntryID_1 = 5 with the other fields unset ends the string with ",
            // @EntryID=" followed by valNull("5", true).
            string sql = "Exec  " + SysDataSP + " @TableNames = {'tbVesselCrewQualification':'VesselCrewQualification'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + (!EntryID_1.HasValue ? "" : ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) + (VesselCrewQualificationName_1==null ? "" : ",'VesselCrewQualificationName:" + Utils.ReplaceQuote(VesselCrewQualificationName_1) + "'");
        return sql;
        }
        #endregion
    }
    #endregion
}
