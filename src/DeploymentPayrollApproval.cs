/*
 * Models one row of the dbo.tbDeploymentPayrollApproval table, which links a deployment to a
 * payroll process with an approval flag and audit columns. It also builds the EXEC text for the
 * sysdata stored procedure used to list and step through these rows. The text methods all derive
 * from ToStringUrlParameters and differ only in how they rewrite its key=value& output. The two
 * parent properties each load their row lazily with a query by key. With parents requested, the
 * text methods trigger those loads, so formatting can hit the database.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute names the mapped table and schema; _SelectSQL below is separate text and
    /// does not read this attribute.
    /// </summary>
    [Table("tbDeploymentPayrollApproval", Schema = "dbo")] 
    public class DeploymentPayrollApproval
    {
        #region ****** DECLARATIONS ******
        #endregion

        #region ****** CONSTRUCTOR ******
        public DeploymentPayrollApproval()
        {
        }
        #endregion

        #region ****** FUNCTIONS ******
        #region **** _ModelName ****
        public string _ModelName { get { return "Deployment Payroll Approval"; } }
        #endregion

        #region **** _TableName ****
        public string _TableName { get { return "Deployment Payroll Approvals"; } }
        #endregion

        #region **** _SelectSQL ****
        /// <summary>
        /// Only rows with IsDeleted = 0 are returned, so soft-deleted approvals are excluded from
        /// this query.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.DeploymentPayrollApproval WHERE IsDeleted = 0"; } }
         #endregion
         
        #region **** ToString ****  
        public override string ToString()
        {
            // Suppose EntryID=5, DeploymentFK=0 and PayRollProcessFK=3. The text starts
            // "EntryID=5, PayRollProcessFK=3, IsApproved=True, CreatedBy, …". DeploymentFK is
            // absent because keys below 1 are skipped. Removing "=null" leaves the bare name for
            // each unset field.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=null", "");
        }
        #endregion
        
        #region **** ToStringJson ****

        public string ToStringJson(bool withParents = true)
        {
            // With withParents true, each parent's own parameter string is nested inside
            // parentheses. The replacements then apply to the whole nested text: every "?" and
            // parenthesis is stripped and double quotes are backslash-escaped.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("\"", "\\\"").Replace("(", "").Replace(")", "");
        }
        #endregion


        #region **** ToStringUrlParameters ****
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 is written as "EntryID=null", but a foreign key below 1 drops its
            // pair entirely. With withParents, the pair recurses into the parent's string through
            // the lazy property, which may run a query. An empty SysRef is written the same as a
            // null one.
            return "?"
                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "null&")
                + (DeploymentFK < 1 ? "" : (withParents ? "DeploymentFK=(" + DeploymentDeploymentFK.ToStringUrlParameters(withParents) + ")&" : "DeploymentFK=" + DeploymentFK.ToString() + "&"))
                + (PayRollProcessFK < 1 ? "" : (withParents ? "PayRollProcessFK=(" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + ")&" : "PayRollProcessFK=" + PayRollProcessFK.ToString() + "&"))
                + "IsApproved=" + IsApproved.ToString() + "&"
                + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (SysRef == null ? "SysRef=null&" : (SysRef == "" ? "SysRef=null&" : "SysRef=" + SysRef + "&"))
                + "";
        }

        public string ToStringUrl()
        {
            // Removes every "&" separator and every "null" substring, so pairs run together and
            // unset fields end in a bare "=".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("null", "");
        }
        #endregion

        #endregion

        #region ****** PROPERTIES ******
        public int EntryID { get; set; }
        public int DeploymentFK { get; set; }
        public int PayRollProcessFK { get; set; }
        public bool IsApproved { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        #region **** DeploymentDeploymentFK ****
        private Deployment _deploymentDeploymentFK;
        [ForeignKey("DeploymentFK")]
        [InverseProperty("DeploymentPayrollApprovalDeploymentFKs")]
        public virtual Deployment DeploymentDeploymentFK
        {
            get
            {
                // Only keys of 1 or more are looked up; otherwise null is returned without a
                // query. The first matching row is cached in the field. If no row matches, the
                // cache stays null and the next read queries again.
                if (DeploymentFK >= 1) return _deploymentDeploymentFK == null ? (_deploymentDeploymentFK = DTO.Deployment_X("SELECT * FROM tbDeployment WHERE EntryID = " + DeploymentFK.ToString()).FirstOrDefault()) : _deploymentDeploymentFK; else return null;
            }
        }
        #endregion

        #region **** PayRollProcessPayRollProcessFK ****
        private PayRollProcess _payRollProcessPayRollProcessFK;
        [ForeignKey("PayRollProcessFK")]
        [InverseProperty("DeploymentPayrollApprovalPayRollProcessFKs")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
        {
            get
            {
                // Follows the same rule as DeploymentDeploymentFK: no query for keys below 1, and
                // only a found row is cached.
                if (PayRollProcessFK >= 1) return _payRollProcessPayRollProcessFK == null ? (_payRollProcessPayRollProcessFK = DTO.PayRollProcess_X("SELECT * FROM tbPayRollProcess WHERE EntryID = " + PayRollProcessFK.ToString()).FirstOrDefault()) : _payRollProcessPayRollProcessFK; else return null;
            }
        }
        #endregion
        #endregion

        #region ****** STATICS ******
        #region **** SysDataSP ****
        /// <summary>
        /// Static, so one procedure name is shared by every caller of ALL and the Row methods. The
        /// getter is private: outside code can redirect the name but not read it. The default is
        /// "sysdata.DeploymentPayrollApproval".
        /// </summary>
        public static string SysDataSP { private get; set; } = "sysdata." + nameof(DeploymentPayrollApproval);
        #endregion

        #region **** ALL ****
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search = " + Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        #endregion

        #region **** Row ****
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search = " + Utils.valNull(search)
                + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search = " + Utils.valNull(search)
                + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search = " + Utils.valNull(search)
                + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @systemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"1")
                + ", @sessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + ", @Search = " + Utils.valNull(search)
                + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
    }
}
