/*
 * Reads address location groups and creates, updates and deletes their members by assembling SQL
 * text. Reads append conditions to the query from AddressLocationGroup.ALL and turn Utils.V's
 * reader into lists through DTO. Every write first runs BusinessLogic.ValidateBeforePost. Update
 * and delete then call GetByKeyValues, which reloads the row by EntryID, compares SysRowVersion
 * and applies the creator and permission checks before Utils.K or Utils.M is called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AddressLocationGroup
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(string RefType, int CompanyEntryID, int BranchEntryID)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.AddressLocationGroup.ALL(RefType, CompanyEntryID, BranchEntryID));
            return DTO.AddressLocationGroup(sqlDataReader);
        }
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(string RefType, string WhereRefType, int WhereCompanyEntryID, int CompanyEntryID, int BranchEntryID)
        {
            // The appended text starts with AND, so it relies on ALL's query already holding a
            // WHERE clause. Single quotes in WhereRefType are doubled, and null becomes an empty
            // literal. WhereRefType A with company 4 appends " AND AddressLocationGroup.RefType =
            // 'A' AND AddressLocationGroup.CompanyFK = 4".
            SqlDataReader sqlDataReader = await Utils.V(Models.AddressLocationGroup.ALL(RefType, CompanyEntryID, BranchEntryID) +
                                                        " AND AddressLocationGroup.RefType = '" + (WhereRefType ?? "").Replace("'", "''") + "'" +
                                                        " AND AddressLocationGroup.CompanyFK = " + WhereCompanyEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationGroup(sqlDataReader);
        }
        public static async Task<List<AddressLocationGroup>> AddressLocationGroup(string RefType, int CompanyEntryID, int BranchEntryID, string WhereClause)
        {
            // WhereClause is appended verbatim, so the call throws unless IsFilterCondition
            // accepts it. The caller supplies any leading WHERE or AND.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.AddressLocationGroup.ALL(RefType, CompanyEntryID, BranchEntryID) + WhereClause);
            return DTO.AddressLocationGroup(sqlDataReader);
        }
        #endregion
        #region AddressLocationGroupMembers
        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers_Create(AddressLocationGroupMembers oAddressLocationGroupMembers)
        {
            // One block per column fills four strings in step: SD holds the column list, SC the
            // values, SB the column = value pairs and SE the AND-joined match condition. SF holds
            // the current formatted value.
            string SB = "", SC = "", SD = "", SE = "", SF = "";

            await BusinessLogic.ValidateBeforePost(oAddressLocationGroupMembers, Utils.CrudAction.Create);

            SB = "";
            SC = "";
            SD = "";
            SE = "";
            SF = "";
            // Only the two foreign keys are added to SE, so the match condition is that key pair
            // alone.
            SD += "AddressLocationFK, ";
            SF = Utils.valNull(oAddressLocationGroupMembers.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            SE += " AND AddressLocationFK = " + SF;
            SC += ", " + SF;
            SB += ", AddressLocationFK = " + SF;
            SD += "AddressLocationGroupFK, ";
            SF = Utils.valNull(oAddressLocationGroupMembers.AddressLocationGroupFK.ToString(CultureInfo.InvariantCulture), true);
            SE += " AND AddressLocationGroupFK = " + SF;
            SC += ", " + SF;
            SB += ", AddressLocationGroupFK = " + SF;
            SD += "CreatedBy, ";
            SF = Utils.valNull(oAddressLocationGroupMembers.CreatedBy.ToString(), true);
            SC += ", " + SF;
            SB += ", CreatedBy = " + SF;
            SD += "CreatedOn, ";
            SF = Utils.valNull(Utils.ToDateString(oAddressLocationGroupMembers.CreatedOn));
            SC += ", " + SF;
            SB += ", CreatedOn = " + SF;
            SD += "UpdatedBy, ";
            // UpdatedBy, UpdatedOn and IsDeleted are not read from the object; create writes the
            // literal 0 for each.
            SF = "0";
            SC += ", " + SF;
            SB += ", UpdatedBy = " + SF;
            SD += "UpdatedOn, ";
            SF = "0";
            SC += ", " + SF;
            SB += ", UpdatedOn = " + SF;
            SD += "IsDeleted, ";
            SF = "0";
            SC += ", " + SF;
            SB += ", IsDeleted = " + SF;

            // The separators are cut here: TrimEnd removes the final ", " from SD, Substring(2)
            // removes the leading ", " from SC and SB, and Substring(5) removes the leading " AND
            // " from SE. With key values 3 and 7, SE becomes "AddressLocationFK = 3 AND
            // AddressLocationGroupFK = 7" before its quotes are doubled.
            SqlDataReader sqlDataReader = await Utils.I("AddressLocationGroupMembers", SD.TrimEnd(',', ' '), SC.Substring(2), SB.Substring(2), SE.Substring(5).Replace("'","''"));
            return DTO.AddressLocationGroupMembers(sqlDataReader);
        }
        public static async Task<List<AddressLocationGroupMembers>> AddressLocationGroupMembers(AddressLocationGroupMembers oAddressLocationGroupMembers)
        {
            string SD = "", SE = "";
            AddressLocationGroupMembers oReqAddressLocationGroupMembers;

            await BusinessLogic.ValidateBeforePost(oAddressLocationGroupMembers, Utils.CrudAction.Edit);

            SD = "";
            SE = "";
            // Throws before any SQL is built when the row is missing, its SysRowVersion differs or
            // the permission checks refuse.
            oReqAddressLocationGroupMembers = await GetByKeyValues(oAddressLocationGroupMembers);

            string Key, Value;
            Key = Utils.valNull(oAddressLocationGroupMembers.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SE += ", EntryID = " + Key;

            // Each field is formatted the same way for the incoming and stored rows and goes into
            // SD only when the two strings differ. CreatedBy and CreatedOn are not compared, so
            // this method never changes them.
            Key = Utils.valNull(oAddressLocationGroupMembers.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Value = Utils.valNull(oReqAddressLocationGroupMembers.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Key != Value) SD += ", AddressLocationFK = " + Key;
            Key = Utils.valNull(oAddressLocationGroupMembers.AddressLocationGroupFK.ToString(CultureInfo.InvariantCulture), true);
            Value = Utils.valNull(oReqAddressLocationGroupMembers.AddressLocationGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (Key != Value) SD += ", AddressLocationGroupFK = " + Key;
            Key = Utils.valNull(oAddressLocationGroupMembers.UpdatedBy.ToString(), true);
            Value = Utils.valNull(oReqAddressLocationGroupMembers.UpdatedBy.ToString(), true);
            if (Key != Value) SD += ", UpdatedBy = " + Key;
            Key = Utils.valNull(Utils.ToDateString(oAddressLocationGroupMembers.UpdatedOn));
            Value = Utils.valNull(Utils.ToDateString(oReqAddressLocationGroupMembers.UpdatedOn));
            if (Key != Value) SD += ", UpdatedOn = " + Key;
            Key = Utils.valNull(oAddressLocationGroupMembers.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Value = Utils.valNull(oReqAddressLocationGroupMembers.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Key != Value) SD += ", IsDeleted = " + Key;
            // With no differences the method returns null, not an empty list, and Utils.K is not
            // called.
            if (SD == "") return null;


            SqlDataReader sqlDataReader = await Utils.K("AddressLocationGroupMembers", SD.Substring(2), SE.Substring(2).Replace("'", "''"));
            return DTO.AddressLocationGroupMembers(sqlDataReader);
        }
        public static async Task<int> AddressLocationGroupMembers_Delete(AddressLocationGroupMembers oAddressLocationGroupMembers)
        {
            string SD = "";
            string SE = "";
            AddressLocationGroupMembers oReqAddressLocationGroupMembers;

            await BusinessLogic.ValidateBeforePost(oAddressLocationGroupMembers, Utils.CrudAction.Delete);

            SD = "";
            SE = "";
            // Called for its checks: a missing row, a changed version or a refused permission
            // throws before Utils.M runs.
            oReqAddressLocationGroupMembers = await GetByKeyValues(oAddressLocationGroupMembers);

            SE = oAddressLocationGroupMembers.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SE)) SE = "0";
            SD += ", EntryID = " + SE;

            // Substring(2) removes the leading ", ", so EntryID 15 gives "EntryID = 15". The int
            // result from Utils.M is returned unchanged.
            return await Utils.M("AddressLocationGroupMembers", SD.Substring(2).Replace("'", "''"));
        }
        /// <summary>
        /// Reloads the row through the int read overload and requires exactly one result with an
        /// equal SysRowVersion, so a row changed since the caller read it is refused.
        /// </summary>
        private static async Task<AddressLocationGroupMembers> GetByKeyValues(AddressLocationGroupMembers oAddressLocationGroupMembers)
        {
            List<AddressLocationGroupMembers> lstAddressLocationGroupMembers = await AddressLocationGroupMembers(oAddressLocationGroupMembers.EntryID);
            if (lstAddressLocationGroupMembers == null || lstAddressLocationGroupMembers.Count != 1) throw new Exception("The record could not be found.");

            AddressLocationGroupMembers oReqAddressLocationGroupMembers = lstAddressLocationGroupMembers[0];
            if (oReqAddressLocationGroupMembers.SysRowVersion != oAddressLocationGroupMembers.SysRowVersion) throw new Exception("The record has been changed by another user.");

            // Further checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; otherwise the stored row is returned.
            if (oAddressLocationGroupMembers.UpdatedBy.HasValue && oReqAddressLocationGroupMembers.CreatedBy.HasValue && oReqAddressLocationGroupMembers.CreatedBy.Value != oAddressLocationGroupMembers.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("WHERE Config.UserFK = " + oAddressLocationGroupMembers.UpdatedBy.Value.ToString() + " AND Config.IsDeleted = 0");
                // A non-deleted Config row for the updating user allows the change without the
                // remaining checks.
                if (lstConfig != null && lstConfig.Count > 0) return oReqAddressLocationGroupMembers;

                List<UserData> lstUserData = await DTO.UserData("UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                                ", SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "0") +
                                                                ", UserFK = " + oReqAddressLocationGroupMembers.CreatedBy.Value.ToString() +
                                                                ", IsActive = " + 1.ToString() +
                                                                ", Level = " + 1.ToString());
                // The permission function is consulted only when the first UserData row is active
                // and not deleted. With no rows, or an inactive row, the stored row is returned.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    // Updater 5 and creator 9 run SELECT dbo.CanEditRecordOf(5, 9). No row, or a
                    // first cell of 0, throws; any other value allows the change.
                    DataTable dtPermission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + oAddressLocationGroupMembers.UpdatedBy.Value.ToString() + ", " + oReqAddressLocationGroupMembers.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dtPermission == null || dtPermission.Rows.Count == 0 || dtPermission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return oReqAddressLocationGroupMembers;
        }
        #endregion
    }
}
