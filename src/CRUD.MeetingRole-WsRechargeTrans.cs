/*
 * Creates, updates, deletes and reads MeetingRole rows, and reads WsRechargeTrans rows.
 * AddMeetingRole builds four parallel fragments for Utils.I: a column list, a value list,
 * column=value pairs, and an AND-joined match condition. UpdateMeetingRole and DeleteMeetingRole
 * first call CheckMeetingRoleStillActive, which reloads the row by EntryID and throws on a
 * missing, stale or forbidden edit. Update then sends only the columns whose formatted value
 * differs, together with an EntryID key fragment. Reads pass query text to Utils.V and map the
 * reader through the DTO methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// All methods to "data"; CREATE/READ/UPDATE/DELETE; LIST (READ); CHANGE (UPDATE)
    /// </summary>
    public partial class CRUD
    {

        #region "MeetingRole"

        /// <summary>
        ///  AddMeetingRole; Adding New MeetingRole on Databse
        /// </summary>
        /// <param name="MeetingRole">MeetingRole to be Added</param>
        /// <returns> </returns>
        public static async Task<List<MeetingRole>> AddMeetingRole(MeetingRole MeetingRole)
        {
            // Pre-Check before Posting to Database
            await BusinessLogic.ValidateBeforePost(MeetingRole, Utils.CrudAction.Create);

            // ============================================
            // COLUMN NAMES
            // ============================================
            string vCol = "";
            string vColumns = "";
            string vValue = "";
            string vExec = "";
            string newVal = "";


            // MeetingRoleName is the only column that also feeds vValue, so the match condition
            // passed to Utils.I compares on the name alone.
            newVal = Utils.valNull(MeetingRole.MeetingRoleName);
            vExec += ",MeetingRoleName";
            vColumns += ", " + newVal;
            // Each vValue piece starts with " AND ", five characters, which the call trims with
            // Substring(5). A single piece therefore becomes "MeetingRoleName=" plus the formatted
            // name.
            vValue += " AND MeetingRoleName=" + newVal;
            vCol += ",MeetingRoleName=" + newVal;

            // The other fragments start with a comma, or with a comma and space for vColumns, and
            // the call trims them with Substring(1) or Substring(2) to match.
            newVal = Utils.valNull(MeetingRole.CreatedBy.ToString(), true);
            vColumns += ", " + newVal;
            vExec += ",CreatedBy";
            vCol += ",CreatedBy=" + newVal;

            newVal = Utils.valNull(Utils.ToDateString(MeetingRole.CreatedOn));
            vColumns += ", " + newVal;
            vExec += ",CreatedOn";
            vCol += ",CreatedOn=" + newVal;

            // UpdatedBy, UpdatedOn and IsDeleted are not read from the object; each is written as
            // the literal 0.
            newVal = "0";
            vColumns += ", " + newVal;
            vExec += ",UpdatedBy";
            vCol += ",UpdatedBy=" + newVal;

            newVal = "0";
            vColumns += ", " + newVal;
            vExec += ",UpdatedOn";
            vCol += ",UpdatedOn=" + newVal;

            newVal = "0";
            vColumns += ", " + newVal;
            vExec += ",IsDeleted";
            vCol += ",IsDeleted=" + newVal;

            // ============================================

            var myreader = await Utils.I("MeetingRole",
                   vExec.Substring(1), vColumns.Substring(2), vCol.Substring(1), vValue.Substring(5));

            return DTO.MeetingRole(myreader);
        }

        /// <summary>
        ///  UpdateMeetingRole; Saving data on Databse
        /// </summary>
        /// <param name="MeetingRole">MeetingRole to be Updated</param>
        /// <returns> </returns>
        public static async Task<List<MeetingRole>> UpdateMeetingRole(MeetingRole MeetingRole)
        {
            // Pre-Checking before Updating on Database
            await BusinessLogic.ValidateBeforePost(MeetingRole, Utils.CrudAction.Edit);

            // ============================================
            // COLUMN NAMES
            // ============================================
            string vValue = "";
            string vExec = "";
            string oldVal = "";
            string newVal = "";

            // Get a copy of last data BEFORE the update
            MeetingRole oldItem;
            // Throws if the row is missing, its SysRowVersion differs from the caller's, or the
            // caller may not edit the creator's rows. oldItem is the stored copy compared below.
            oldItem = await CheckMeetingRoleStillActive(MeetingRole);

            newVal = Utils.valNull(MeetingRole.EntryID.ToString(), true);
            // EntryID always goes into vExec as the key, whether or not anything changed.
            vExec += ",EntryID=" + newVal;

            // Only MeetingRoleName, UpdatedBy, UpdatedOn and IsDeleted are compared. A column
            // whose new and stored formatted strings match is left out of vValue.
            newVal = Utils.valNull(MeetingRole.MeetingRoleName);
            oldVal = Utils.valNull(oldItem.MeetingRoleName);
            if (newVal != oldVal) { vValue += ",MeetingRoleName=" + newVal; }

            newVal = Utils.valNull(MeetingRole.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (newVal != oldVal) { vValue += ",UpdatedBy=" + newVal; }

            newVal = Utils.valNull(Utils.ToDateString(MeetingRole.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (newVal != oldVal) { vValue += ",UpdatedOn=" + newVal; }

            oldVal = Utils.valNull(oldItem.IsDeleted.ToString(), true);
            newVal = Utils.valNull(MeetingRole.IsDeleted.ToString(), true);
            if (newVal != oldVal) { vValue += ",IsDeleted=" + newVal; }

            // When no compared column differs, the method returns null and Utils.K is not called.
            if (vValue == "") return null;
            // ============================================

            var myreader = await Utils.K("MeetingRole", vValue.Substring(1), vExec.Substring(1).Replace("'", "''"));

            return DTO.MeetingRole(myreader);
        }

        /// <summary>
        ///  DeleteMeetingRole; Removing existing MeetingRole 
        /// </summary>
        /// <param name="MeetingRole">MeetingRole to be Deleted</param>
        /// <returns></returns>
        public static async Task<int> DeleteMeetingRole(MeetingRole MeetingRole)
        {
            // Pre-Check before Deleting on Database
            await BusinessLogic.ValidateBeforePost(MeetingRole, Utils.CrudAction.Delete);

            string DEPARTMENTDELSQL = "";
            // Get a copy of last data BEFORE firing the delete argument
            MeetingRole data;
            // Called for its checks: a missing, stale or forbidden row throws here and blocks the
            // delete.
            data = await CheckMeetingRoleStillActive(MeetingRole);
            string vExecID = MeetingRole.EntryID.ToString();

            if (string.IsNullOrEmpty(vExecID))
                vExecID = "0";

            // For EntryID 7 the fragment is ",EntryID=7", and Substring(1) in the call drops the
            // leading comma.
            DEPARTMENTDELSQL = DEPARTMENTDELSQL + ",EntryID=" + vExecID;

            int dcm = await Utils.M("MeetingRole", DEPARTMENTDELSQL.Substring(1).Replace("'", "''"));
            return dcm;
        }



        /// <summary>
        ///  Check if Still Alive / DateModified is the same
        /// </summary>
        /// <param name="MeetingRole">MeetingRole to be Updated</param>
        /// <returns> </returns>
        public static async Task<MeetingRole> CheckMeetingRoleStillActive(MeetingRole MeetingRole)
        {
            //get a copy of last data before the update
            var mydata = await fnGetMeetingRoleDetails(MeetingRole.EntryID);

            // Zero rows, or more than one row for the EntryID, both throw.
            if (mydata == null || mydata.Count != 1)
                throw new Exception("Original data of MeetingRole could not be found.");

            var current = mydata[0];

            if (current.SysRowVersion != MeetingRole.SysRowVersion)
                throw new Exception("MeetingRole has been changed by another user.");

            // Ownership is checked only when UpdatedBy and CreatedBy both have values and differ.
            if (MeetingRole.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != MeetingRole.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT * FROM Config WHERE UserEntryID=" + MeetingRole.UpdatedBy.Value.ToString() + " AND IsDeleted=0");

                // Any non-deleted Config row for the updater returns the row without further
                // checks.
                if (config != null && config.Count > 0)
                    return current;

                // Loads the creator's user record using the session's user and session IDs,
                // passing "0" as the default for each.
                var users = await DTO.UserData("EXEC GetUserData " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    ", '" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "', " + current.CreatedBy.Value.ToString() + ", " + "1" + ", " + "1");

                // Only an active, non-deleted creator is protected; otherwise the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var rights = await Utils.GetDTAsync("EXEC CheckEditRights " + MeetingRole.UpdatedBy.Value.ToString() + ", " +
                        current.CreatedBy.Value.ToString() + "", false, "", "");

                    // Throws when the rights check returns nothing or its first cell reads
                    // "False".
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "False")
                        throw new Exception("You are not allowed to change this MeetingRole.");
                }
            }

            return current;
        }

        /// <summary>
        ///  fnGetMeetingRole
        /// </summary>
        /// <returns> </returns>
        public static async Task<List<MeetingRole>> fnGetMeetingRole()
        {
            // Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
            var myreader = await Utils.V(Models.MeetingRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.MeetingRole(myreader);
        }

        /// <summary>
        ///  fnGetMeetingRoleDetails
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns></returns>
        public static async Task<List<MeetingRole>> fnGetMeetingRoleDetails(int entryID)
        {
            // Selects by EntryID directly from the MeetingRole table; CheckMeetingRoleStillActive
            // expects exactly one row back.
            var myreader = await Utils.V($"SELECT * FROM MeetingRole WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.MeetingRole(myreader);
        }
        #endregion

        #region "RechargeTransactions"

        /// <summary>
        ///  GetWsRechargeTransFull
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="currentpage"></param>
        /// <param name="perpage"></param>
        /// <param name="qry"></param>
        /// <returns></returns>
        public static async Task<List<WsRechargeTrans>> GetWsRechargeTransFull(string searchText, int currentpage, int perpage, string qry)
        {
            // qry is checked with IsFilterCondition and then appended directly after the text from
            // WsRechargeTrans.ALL, so a rejected value throws before any query runs.
            if (!IsFilterCondition(qry)) throw new Exception("Invalid filter");
            var myreader = await Utils.V(
                Models.WsRechargeTrans.ALL(searchText, currentpage, perpage) + qry);

            return DTO.WsRechargeTrans(myreader);
        }

        /// <summary>
        ///  GetWsRechargeTransMobile
        /// </summary>
        /// <param name="search"></param>
        /// <param name="qry"></param>
        /// <param name="mobileNo"></param>
        /// <param name="currentpage"></param>
        /// <param name="perpage"></param>
        /// <returns></returns>
        public static async Task<List<WsRechargeTrans>> GetWsRechargeTransMobile(string search, string qry, int mobileNo, int currentpage, int perpage)
        {
            // Appends qry after a space, then an equality condition on ReceiverMobileNo formatted
            // with the invariant culture.
            var myreader = await Utils.V(
                Models.WsRechargeTrans.ALL(search, currentpage, perpage) + " " + qry + " AND ReceiverMobileNo = " + mobileNo.ToString(CultureInfo.InvariantCulture));

            return DTO.WsRechargeTrans(myreader);
        }
        #endregion
    }

}
