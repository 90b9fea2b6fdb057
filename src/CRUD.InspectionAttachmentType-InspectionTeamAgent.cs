/*
 * Reads InspectionAttachmentType rows by one column or by a filter, and creates, edits and deletes
 * InspectionTeamAgent rows. Create, Edit and Delete each start with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call OldDataFromDB, which reloads the row
 * by EntryID through a parameterised query and rejects a missing match or a SysRowVersion
 * mismatch. When the editor is not the creator, it also checks Config, UserData and an access
 * table. Utils members come in through a static using, so valNull, ToDateString and
 * GetSessionValue are called unqualified.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InspectionAttachmentType>> InspectionAttachmentType(string MR, string Field, int Value, int OwnerFK, int UserEntryID)
        {
            // Field is inserted as a column name after ' WHERE ', so IsColumnName must accept it;
            // Value follows as an invariant-culture integer.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader listData = await V(Services.Models.InspectionAttachmentType.ALL(MR, OwnerFK, UserEntryID) + " WHERE " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.InspectionAttachmentType(listData);
        }

        public static async Task<List<InspectionAttachmentType>> InspectionAttachmentType(string MR, int OwnerFK, int UserEntryID, string Filter)
        {
            // Filter is appended raw after ALL's text once IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader listData = await V(Services.Models.InspectionAttachmentType.ALL(MR, OwnerFK, UserEntryID) + Filter);
            return DTO.InspectionAttachmentType(listData);
        }

        public static async Task<List<InspectionTeamAgent>> Create(InspectionTeamAgent InspectionTeamAgent)
        {
            // Keeps four strings in step: ToInsert holds column names, vali values, ToUpdate
            // 'column = value' pairs, and Params a match condition built only from InspectionFK,
            // CustomerFK and DateStarted.
            await BusinessLogic.ValidateBeforePost(InspectionTeamAgent, MyCode.Utils.CrudAction.Create);
            string ToInsert = "";
            string Params = "";
            string val;
            string vali = "";
            string ToUpdate = "";

            val = valNull(InspectionTeamAgent.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            Params += " and InspectionFK = " + val;
            vali += ", " + val;
            ToInsert += ", InspectionFK";
            ToUpdate += ", InspectionFK = " + val;
            val = valNull(InspectionTeamAgent.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Params += " and CustomerFK = " + val;
            vali += ", " + val;
            ToInsert += ", CustomerFK";
            ToUpdate += ", CustomerFK = " + val;
            // Dates go through ToDateString before valNull, and the same text feeds vali, ToUpdate
            // and, for DateStarted only, Params.
            val = valNull(ToDateString(InspectionTeamAgent.DateStarted));
            Params += " and DateStarted = " + val;
            vali += ", " + val;
            ToInsert += ", DateStarted";
            ToUpdate += ", DateStarted = " + val;
            val = valNull(ToDateString(InspectionTeamAgent.DateEnded));
            vali += ", " + val;
            ToInsert += ", DateEnded";
            ToUpdate += ", DateEnded = " + val;
            val = valNull(InspectionTeamAgent.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            vali += ", " + val;
            ToInsert += ", IsTeamLeader";
            ToUpdate += ", IsTeamLeader = " + val;
            val = valNull(InspectionTeamAgent.CreatedBy.ToString(), true);
            vali += ", " + val;
            ToInsert += ", CreatedBy";
            ToUpdate += ", CreatedBy = " + val;
            val = valNull(ToDateString(InspectionTeamAgent.CreatedOn));
            vali += ", " + val;
            ToInsert += ", CreatedOn";
            ToUpdate += ", CreatedOn = " + val;
            // New rows get the literal NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted,
            // whatever the incoming object holds.
            val = "NULL";
            vali += ", " + val;
            ToInsert += ", UpdatedBy";
            ToUpdate += ", UpdatedBy = " + val;
            val = "NULL";
            vali += ", " + val;
            ToInsert += ", UpdatedOn";
            ToUpdate += ", UpdatedOn = " + val;
            val = "0";
            vali += ", " + val;
            ToInsert += ", IsDeleted";
            ToUpdate += ", IsDeleted = " + val;

            // Substring(2) removes the leading ', ' and Substring(5) the leading ' and ', so
            // Params starts directly with 'InspectionFK = '.
            SqlDataReader listData = await MyCode.Utils.I("InspectionTeamAgent", ToInsert.Substring(2), vali.Substring(2), ToUpdate.Substring(2), Params.Substring(5).Replace(", @", ", "));
            return DTO.InspectionTeamAgent(listData);
        }

        /// <summary>
        /// Adds a 'column = value' pair only when a field's new formatted value differs from the
        /// stored one. CreatedBy and CreatedOn are never compared, so Edit cannot change them.
        /// </summary>
        public static async Task<List<InspectionTeamAgent>> Edit(InspectionTeamAgent SE)
        {
            await BusinessLogic.ValidateBeforePost(SE, MyCode.Utils.CrudAction.Edit);
            string ToUpdate = "";
            string Params = "";
            string val;
            string oval = "";
            // Loaded before any comparison so that a missing row, a changed version or a refused
            // permission throws before SQL is built.
            InspectionTeamAgent OldData = await OldDataFromDB(SE);

            val = valNull(SE.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Params += " and EntryID = " + val;
            val = valNull(SE.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            oval = valNull(OldData.InspectionFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oval) ToUpdate += ", InspectionFK = " + val;
            val = valNull(SE.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            oval = valNull(OldData.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != oval) ToUpdate += ", CustomerFK = " + val;
            val = valNull(ToDateString(SE.DateStarted));
            oval = valNull(ToDateString(OldData.DateStarted));
            if (val != oval) ToUpdate += ", DateStarted = " + val;
            val = valNull(ToDateString(SE.DateEnded));
            oval = valNull(ToDateString(OldData.DateEnded));
            if (val != oval) ToUpdate += ", DateEnded = " + val;
            val = valNull(SE.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            oval = valNull(OldData.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true);
            if (val != oval) ToUpdate += ", IsTeamLeader = " + val;
            val = valNull(SE.UpdatedBy.ToString(), true);
            oval = valNull(OldData.UpdatedBy.ToString(), true);
            if (val != oval) ToUpdate += ", UpdatedBy = " + val;
            val = valNull(ToDateString(SE.UpdatedOn));
            oval = valNull(ToDateString(OldData.UpdatedOn));
            if (val != oval) ToUpdate += ", UpdatedOn = " + val;
            val = valNull(SE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oval = valNull(OldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oval) ToUpdate += ", IsDeleted = " + val;

            // Returns null rather than an empty list when nothing differs, and sends no SQL.
            if (ToUpdate == "") return null;
            SqlDataReader listData = await MyCode.Utils.K("InspectionTeamAgent", ToUpdate.Substring(2), Params.Substring(5).Replace(", @", ", "));
            return DTO.InspectionTeamAgent(listData);
        }

        public static async Task<int> Delete(InspectionTeamAgent Delete)
        {
            await BusinessLogic.ValidateBeforePost(Delete, MyCode.Utils.CrudAction.Delete);
            string Params = "";

            // OldData is fetched only so the checks in OldDataFromDB run; the integer that Utils.M
            // returns is passed back to the caller.
            InspectionTeamAgent OldData = await OldDataFromDB(Delete);

            string val = Delete.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "NULL";
            Params += " and EntryID = " + val;

            int EntryID = await MyCode.Utils.M("InspectionTeamAgent", Params.Substring(5).Replace(", @", ", "));
            return EntryID;
        }

        /// <summary>
        /// Shared guard for Edit and Delete that returns data[0], the stored row, once all checks
        /// pass.
        /// </summary>
        internal static async Task<InspectionTeamAgent> OldDataFromDB(InspectionTeamAgent InspectionTeamAgent)
        {
            var data = await CRUD.InspectionTeamAgent(InspectionTeamAgent.EntryID);
            if (data == null || data.Count != 1) throw (new Exception("Record is offline."));
            // A different SysRowVersion means the row changed after the caller read it, so the
            // save is refused.
            if (InspectionTeamAgent.SysRowVersion != data[0].SysRowVersion) throw new Exception("Your changes cannot be saved because someone else is editing this record at the moment!");

            // Permission checks run only when both ids are set and differ; equal ids skip them.
            if (InspectionTeamAgent.UpdatedBy != null && data[0].CreatedBy != null && data[0].CreatedBy.Value != InspectionTeamAgent.UpdatedBy.Value)
            {
                List<Config> Config = await DTO.Config("SELECT * FROM " + MyCode.Config.WEBDB_TABLE_PREFIX + "users WHERE EntryID = " + InspectionTeamAgent.UpdatedBy.Value.ToString() + ";");
                // A non-empty Config result skips the user checks and the stored row is returned.
                if (Config == null || Config.Count == 0)
                {
                    List<UserData> UserData = await DTO.UserData("SELECT u.*, ut.UserOU, ut.AD_username, ut.EntryID AS UserTypeEntryID FROM " + MyCode.Config.WEBDB_TABLE_PREFIX + "users u LEFT OUTER JOIN " + MyCode.Config.WEBDB_TABLE_PREFIX + "usertypes ut ON u.UserTypeFK = ut.EntryID LEFT OUTER JOIN " + MyCode.Config.WEBDB_TABLE_PREFIX + "apis api ON ut.EntryID = api.UserFK WHERE u." + MyCode.Config.Col_AuthUsername + " = '" + GetSessionValue(Sessions.UserEntryID, "NULL") + "' AND api.SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "NULL")) + " AND api.UserFK = " + data[0].CreatedBy.Value.ToString() + " AND api.DeviceID = " + 1.ToString() + " AND api.DeviceKey = " + 1.ToString());
                    // Only an active, non-deleted UserData match leads to the access lookup;
                    // without one the stored row is returned.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable DT = await MyCode.Utils.GetDTAsync("SELECT: Visible FROM sysacl WHERE UserFK = " + InspectionTeamAgent.UpdatedBy.Value.ToString() + ", " + data[0].CreatedBy.Value.ToString() + "' AND Visible", false, "", "");
                        // An empty table or a first cell of '0' rejects the update or delete.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw (new Exception("You don't have permission to update/delete records entered by another user!"));
                        DT = null;
                    }
                }
            }
            return data[0];
        }

        public static async Task<List<InspectionTeamAgent>> InspectionTeamAgent(int EntryID)
        {
            return DTO.InspectionTeamAgent(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInspectionTeamAgent] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
