/*
 * Holds optional search filters and turns them into the text of a stored-procedure call. Search
 * starts with the procedure name in SysDataSP, adds the current user and session ID from session
 * state, then appends a named parameter for each filter it handles whose value is non-null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted request values cannot replace the procedure
    /// name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DeploymentPayrollApproval_Search
    {
        #region ****** DECLARATIONS ******
        #endregion

        #region ****** CONSTRUCTOR ******
        public DeploymentPayrollApproval_Search()
        {
        }    
        #endregion

        #region ****** PROPERTIES ******
        /// <summary>
        /// Filters stay null until set, and a null filter adds nothing to the call.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? DeploymentFK_1 { get; set; }
        public int? PayRollProcessFK_1 { get; set; }
        public bool? IsApproved_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? DeploymentFK_2 { get; set; }
        public int? PayRollProcessFK_2 { get; set; }
        public bool? IsApproved_2 { get; set; }
        #endregion

        #region ****** FUNCTIONS ******
        /// <summary>
        /// Only Search reads this, and the default is "sysdata.DeploymentPayrollApproval".
        /// </summary>
        public string SysDataSP { private get; set; } = "sysdata." + nameof(DeploymentPayrollApproval);

        #region **** Search ****
        public string Search()
        {
            // For example, if only EntryID_1 is set to 5, the text is the EXEC line, then the user
            // and session arguments, then ", @EntryID_1 = " followed by valNull's output for "5".
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (DeploymentFK_1 == null ? "" : ", @DeploymentFK_1 = " + Utils.valNull(DeploymentFK_1.ToString(), true))
                + (DeploymentFK_2 == null ? "" : ", @DeploymentFK_2 = " + Utils.valNull(DeploymentFK_2.ToString(), true))
                + (PayRollProcessFK_1 == null ? "" : ", @PayRollProcessFK_1 = " + Utils.valNull(PayRollProcessFK_1.ToString(), true))
                + (PayRollProcessFK_2 == null ? "" : ", @PayRollProcessFK_2 = " + Utils.valNull(PayRollProcessFK_2.ToString(), true))
                + (IsApproved_1 == null ? "" : ", @IsApproved_1 = " + Utils.valNull(IsApproved_1.ToString(), true))
                ;
        }
        #endregion
        #endregion
    }
}
