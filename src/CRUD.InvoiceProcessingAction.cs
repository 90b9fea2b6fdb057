/*
 * Lists, fetches, filters and deletes InvoiceProcessingAction records for the partial CRUD class,
 * passing SQL text to Utils.V and converting the result with DTO.InvoiceProcessingAction. The
 * paged overloads build on InvoiceProcessingAction.ALL and append either a column condition
 * checked by IsColumnName or a suffix checked by IsFilterCondition. Delete runs
 * BusinessLogic.ValidateBeforePost, then ValidateAccess, and only then Utils.M. ValidateAccess
 * reloads the record by EntryID, compares row versions and, for an updater other than the creator,
 * checks admin team membership and an owner record.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.XPath;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //----------------------------------------------> GetAll
        public static async Task<List<InvoiceProcessingAction>> InvoiceProcessingAction()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceProcessingAction(reader);
        }


        /// <summary>
        /// The signature takes pageSize before pageNum, but ALL receives (wsw, pageNum, pageSize).
        /// </summary>
        public static async Task<List<InvoiceProcessingAction>> GetFiltered(string wsw, int pageSize, int pageNum)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingAction.ALL(wsw, pageNum, pageSize));
            return DTO.InvoiceProcessingAction(reader);
        }

        public static async Task<List<InvoiceProcessingAction>> InvoiceProcessingAction(string wsw, string fieldName, int fieldValue, int pageSize, int pageNum)
        {
            // fieldName is written unquoted, so IsColumnName must accept it. 'WorkflowEntryID' and
            // 4 append ' and WorkflowEntryID = 4'.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingAction.ALL(wsw, pageNum, pageSize) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceProcessingAction(reader);
        }

        public static async Task<List<InvoiceProcessingAction>> InvoiceProcessingAction(string wsw, int pageSize, int pageNum, string suffix)
        {
            // The suffix is appended bare, so IsFilterCondition must accept it.
            if (!IsFilterCondition(suffix)) throw new System.Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.InvoiceProcessingAction.ALL(wsw, pageNum, pageSize) + suffix);
            return DTO.InvoiceProcessingAction(reader);
        }

        //----------------------------------------------> GetByID
        public static async Task<List<InvoiceProcessingAction>> InvoiceProcessingAction(int entryID)
        {
            // There is no IsDeleted condition, so ValidateAccess still finds deleted rows.
            var reader = await Utils.V("select * from InvoiceProcessingAction Where EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceProcessingAction(reader);
        }

        public static async Task<List<InvoiceProcessingAction>> GetByParam1(string param1, string param2, string param3)
        {
            // Each parameter must be the word null or an int. ("3", "null", "1") gives
            // "AuthorityType = '3' and WorkflowEntryID IS NULL and IsApprove = 1". param1 is
            // always quoted, so null there is compared as the text 'null'.
            if (param1.ToLower() != "null" && !int.TryParse(param1, out int tmp)) throw new Exception("Invalid grant type");
            if (param2.ToLower() != "null" && !int.TryParse(param2, out tmp)) throw new Exception("Invalid owner type");
            if (param3.ToLower() != "null" && !int.TryParse(param3, out tmp)) throw new Exception("Invalid site");

            var reader = await Utils.V("select * from InvoiceProcessingAction where AuthorityType = \'" + param1 + "\' and WorkflowEntryID" + (param2.ToLower() == "null" ? " IS NULL" : " = " + param2) + " and IsApprove" + (param3.ToLower() == "null" ? " IS NULL" : " = " + param3));
            return DTO.InvoiceProcessingAction(reader);
        }

        //----------------------------------------------> Delete
        public static async Task<int> Delete(InvoiceProcessingAction InvoiceProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(InvoiceProcessingAction, Utils.CrudAction.Delete);

            string strCmd = "", strEntryID = "";

            // Throws if the row is missing, its version differs or the updater lacks access.
            await ValidateAccess(InvoiceProcessingAction);

            strEntryID = InvoiceProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "null";

            strCmd = strCmd + " AND EntryID = " + strEntryID;

            // Substring(5) strips the leading ' AND ', leaving 'EntryID = 7' for EntryID 7. The
            // ':::' replacement does not change this text.
            return await Utils.M("InvoiceProcessingAction", strCmd.Substring(5).Replace(":::", "\'"));
        }

        private static async Task<InvoiceProcessingAction> ValidateAccess(InvoiceProcessingAction InvoiceProcessingAction)
        {
            var tmp1 = await CRUD.InvoiceProcessingAction(InvoiceProcessingAction.EntryID);
            // Exactly one stored row must exist, with the caller's SysRowVersion.
            if (tmp1 == null || tmp1.Count != 1) throw new Exception("Not allowed");
            if (tmp1[0].SysRowVersion != InvoiceProcessingAction.SysRowVersion) throw new Exception("Concurrency data change issues.!!!");

            var org = tmp1.First();

            // Applies only when UpdatedBy and the stored CreatedBy are both set and differ.
            if (InvoiceProcessingAction.UpdatedBy.HasValue && org.CreatedBy.HasValue && org.CreatedBy.Value != InvoiceProcessingAction.UpdatedBy.Value)
            {
                // Membership in an active, undeleted admin task team allows the change at once.
                var config1 = await DTO.Config("SELECT a.* from TaskTeamAssign a WHERE a.TaskTeamEntryID in (select EntryID from TaskTeam where IsAdmin = 1 AND IsActive = 1 AND IsDeleted = 0) AND UserEntryID = " + InvoiceProcessingAction.UpdatedBy.Value.ToString());
                if (config1 != null && config1.Count > 0) return org;

                //Check Owner Task/Assigner
                var user = await DTO.UserData("select *, Default1 as IsAdmin, Default2 as IsOwnerTask from UserGroup where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and GroupEntryID = " + org.CreatedBy.Value.ToString() + " and IsOwnerTask = " + 1.ToString() + " and IsActive = 1 and IsAdmin = " + 1.ToString());
                // The owner record is demanded only when the session user matches an active
                // UserGroup row for the creator; otherwise the row is returned.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("select * from UserData where EntryID = " + InvoiceProcessingAction.UpdatedBy.Value.ToString() + " and CreatedBy = " + org.CreatedBy.Value.ToString() + " And Description = \'owner\'", false, "", "");
                    // No owner-described UserData row for this updater and creator, or a first
                    // column reading 'null', refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "null") throw new Exception("This is end-user rebased, which does not have access to rebase!!");
                }
            }

            return org;
        }
    }
}
