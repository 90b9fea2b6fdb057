/*
 * Implements create, edit, delete and reads for MeetingParticipants, using SQL with
 * backtick-quoted names, TRUE and LIMIT. Every write first passes
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call GetVerifiedRecord, which reloads the
 * row from the qrymeetingparticipants view through the single-id read and throws on a missing row,
 * a row-version mismatch or a disallowed cross-user edit. Create hands Utils.I four parallel
 * fragments, Edit sends only changed columns to Utils.K, and Delete sends an EntryID clause to
 * Utils.M. Row results are mapped with DTO.MeetingParticipants.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Inserts a participant and returns the rows mapped from the reader that Utils.I returns.
        /// </summary>
        public static async Task<List<MeetingParticipants>> Create(MeetingParticipants c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            // column and values list every written field, and tValue holds the same fields as
            // assignments. isValid holds an AND chain over MeetingFK, EmployeeFK, CustomerFK and
            // ParticipantName only.
            string column = "";
            string values = "", value = "", tValue = "", isValid = "";

            // EntryID  `MeetingFK` `EmployeeFK` `CustomerFK` `ParticipantName` `IsPresent` `CreatedBy` `CreatedOn` `UpdatedBy` `UpdatedOn` `IsDeleted` 

            value = Utils.valNull(c.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            column += ", `" + Tables.MeetingParticipants.MeetingFK + "`";
            values += ", " + value;
            isValid += " AND `" + Tables.MeetingParticipants.MeetingFK + "`=" + value;
            tValue += ", `" + Tables.MeetingParticipants.MeetingFK + "`=" + value;

            value = Utils.valNull(c.EmployeeFK.ToString(), true);
            column += ", `" + Tables.MeetingParticipants.EmployeeFK + "`";
            values += ", " + value;
            isValid += " AND `" + Tables.MeetingParticipants.EmployeeFK + "`=" + value;
            tValue += ", `" + Tables.MeetingParticipants.EmployeeFK + "`=" + value;

            value = Utils.valNull(c.CustomerFK.ToString(), true);
            column += ", `" + Tables.MeetingParticipants.CustomerFK + "`";
            values += ", " + value;
            isValid += " AND `" + Tables.MeetingParticipants.CustomerFK + "`=" + value;
            tValue += ", `" + Tables.MeetingParticipants.CustomerFK + "`=" + value;

            value = Utils.valNull(c.ParticipantName);
            column += ", `" + Tables.MeetingParticipants.ParticipantName + "`";
            values += ", " + value;
            isValid += " AND `" + Tables.MeetingParticipants.ParticipantName + "`=" + value;
            tValue += ", `" + Tables.MeetingParticipants.ParticipantName + "`=" + value;

            // IsPresent and the audit fields are written but left out of isValid, so two inserts
            // that differ only in these fields produce the same clause.
            value = Utils.valNull(c.IsPresent.ToString(CultureInfo.InvariantCulture), true);
            column += ", `" + Tables.MeetingParticipants.IsPresent + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.IsPresent + "`=" + value;

            value = Utils.valNull(c.CreatedBy.ToString(), true);
            column += ", `" + Tables.MeetingParticipants.CreatedBy + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.CreatedBy + "`=" + value;

            value = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            column += ", `" + Tables.MeetingParticipants.CreatedOn + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.CreatedOn + "`=" + value;

            // A new row always starts with UpdatedBy and UpdatedOn as SQL null and IsDeleted as
            // Constants.FalseV, whatever c holds.
            value = "null";
            column += ", `" + Tables.MeetingParticipants.UpdatedBy + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.UpdatedBy + "`=" + value;

            value = "null";
            column += ", `" + Tables.MeetingParticipants.UpdatedOn + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.UpdatedOn + "`=" + value;

            value = Constants.FalseV;
            column += ", `" + Tables.MeetingParticipants.IsDeleted + "`";
            values += ", " + value;
            tValue += ", `" + Tables.MeetingParticipants.IsDeleted + "`=" + value;

            // Substring(2) drops each leading ", " and Substring(5) the leading " AND ". For
            // example, " AND `col`=5 AND ..." becomes "`col`=5 AND ...".
            SqlDataReader reader = await Utils.I(Tables.MeetingParticipants.Table, column.Substring(2), values.Substring(2), tValue.Substring(2), isValid.Substring(5).Replace("CreatedBy", "CreatedByName"));
            return DTO.MeetingParticipants(reader);
        }

        /// <summary>
        /// Writes only the columns whose rendered value differs from the reloaded row, and returns
        /// null without a database call when none differ.
        /// </summary>
        public static async Task<List<MeetingParticipants>> Edit(MeetingParticipants request)
        {
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Edit);

            string value1 = "", value2 = "";
            string values = "", updateValues = "";
            // Throws before any comparison if the row is missing, stale, or may not be edited by
            // request.UpdatedBy.
            MeetingParticipants c = await GetVerifiedRecord(request);

            // values is the EntryID match clause, kept apart from the changed-column list.
            values += " AND `" + Tables.MeetingParticipants.EntryID + "`=" + (Utils.valNull(request.EntryID.ToString(CultureInfo.InvariantCulture), true));
            // Each field is rendered through valNull on both sides and compared as SQL text, and
            // the request's value is the one written. CreatedBy and CreatedOn are never compared,
            // so an edit cannot change them.
            if (Utils.valNull(request.MeetingFK.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(c.MeetingFK.ToString(CultureInfo.InvariantCulture), true)) updateValues += ", `" + Tables.MeetingParticipants.MeetingFK + "`=" + (Utils.valNull(request.MeetingFK.ToString(CultureInfo.InvariantCulture), true));

            value1 = Utils.valNull(request.EmployeeFK.ToString(), true);
            value2 = Utils.valNull(c.EmployeeFK.ToString(), true);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.EmployeeFK + "`=" + (value1);

            value1 = Utils.valNull(request.CustomerFK.ToString(), true);
            value2 = Utils.valNull(c.CustomerFK.ToString(), true);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.CustomerFK + "`=" + (value1);

            value1 = Utils.valNull(request.ParticipantName);
            value2 = Utils.valNull(c.ParticipantName);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.ParticipantName + "`=" + (value1);

            value1 = Utils.valNull(request.IsPresent.ToString(CultureInfo.InvariantCulture), true);
            value2 = Utils.valNull(c.IsPresent.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.IsPresent + "`=" + (value1);

            value1 = Utils.valNull(request.UpdatedBy.ToString(), true);
            value2 = Utils.valNull(c.UpdatedBy.ToString(), true);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.UpdatedBy + "`=" + (value1);

            value1 = Utils.valNull(Utils.ToDateString(request.UpdatedOn));
            value2 = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.UpdatedOn + "`=" + (value1);

            // IsDeleted is compared too, so setting or clearing the flag also goes through Edit.
            value1 = Utils.valNull(request.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            value2 = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value1 != value2) updateValues += ", `" + Tables.MeetingParticipants.IsDeleted + "`=" + (value1);

            if (updateValues == "") return null;
            SqlDataReader reader = await Utils.K(Tables.MeetingParticipants.Table, updateValues.Substring(2), values.Substring(5).Replace("CreatedBy", "CreatedByName"));
            return DTO.MeetingParticipants(reader);
        }

        /// <summary>
        /// Deletes by EntryID after validation and GetVerifiedRecord. If either throws, the call
        /// stops; otherwise Utils.M's integer is returned.
        /// </summary>
        public static async Task<int> Delete(MeetingParticipants c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            string values = "";

            MeetingParticipants rec = await GetVerifiedRecord(c);
            string value2 = c.EntryID.ToString(CultureInfo.InvariantCulture);
            value2 = (string.IsNullOrEmpty(value2)) ? "null" : value2;
            values += " AND `" + Tables.MeetingParticipants.EntryID + "`=" + (value2);

            return await Utils.M(Tables.MeetingParticipants.Table, values.Substring(5).Replace("CreatedBy", "CreatedByName"));
        }

        /// <summary>
        /// Reloads the stored row and returns it when three conditions hold: exactly one row
        /// exists, SysRowVersion matches, and the updater is the creator or passes the checks
        /// below. Each failure throws.
        /// </summary>
        private static async Task<MeetingParticipants> GetVerifiedRecord(MeetingParticipants c)
        {
            List<MeetingParticipants> ds = await MeetingParticipants(c.EntryID);
            if (ds == null || ds.Count != 1) throw new Exception(E1_GRP_RECORD);
            MeetingParticipants obj = ds[0];
            if (obj.SysRowVersion != c.SysRowVersion) throw new Exception(PAGE_ERROR);
            if (c.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // A config entry keyed by the fixed prefix plus the updater id skips the remaining
                // checks; for user 12 that key is ALLOW_TO_EDIT_TO_CREATED_BY12.
                List<Config> config = await DTO.Config("Select * from `config` where TRUE and `config_KEY`='ALLOW_TO_EDIT_TO_CREATED_BY" + c.UpdatedBy.Value.ToString() + "'");
                if (config == null || config.Count == 0)
                {
                    // Looks up the creator in qryusers for the current session, using the text
                    // null when a session value is missing. Only an active, non-deleted creator
                    // leads to the group check.
                    List<UserData> user = await DTO.UserData("Select * from `qryusers` where `TokenKey`='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND sessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID=" + obj.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // A row exists when the updater id appears as GroupFK in an enggrouprole
                        // row whose UserGroupID belongs to the creator's active, non-deleted user
                        // groups.
                        var dt = await Utils.GetDTAsync("Select 1 from enggrouprole where GroupFK=" + c.UpdatedBy.Value.ToString() + " AND UserGroupID IN (Select UserGroupFK from `usergroup` where `UserFK`=" + obj.CreatedBy.Value.ToString() + " AND `IsActive`=1 AND `IsDeleted`=0)");
                        // Throws when there is no row or when the first cell equals
                        // Constants.FalseV.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Constants.FalseV) throw new Exception("User don't have access to edit this log.");
                        dt = null;
                    }
                    user = null;
                }
                config = null;
            }
            return obj;
        }

        public static async Task<List<MeetingParticipants>> MeetingParticipants(int intEntryID)
        {
            // Single-id read from the qrymeetingparticipants view; GetVerifiedRecord, and through
            // it Edit and Delete, depend on it.
            SqlDataReader reader = await Utils.V("SELECT * FROM  `qrymeetingparticipants` where TRUE AND `EntryID`=" + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MeetingParticipants(reader);
        }

        public static async Task<List<MeetingParticipants>> MeetingParticipants()
        {
            // Returns only the default page, not every row.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MeetingParticipants.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MeetingParticipants(reader);
        }

        public static async Task<List<MeetingParticipants>> MeetingParticipants(string strMeetingFK, string strEmployeeFK, string strCustomerFK, string strParticipantName)
        {
            int intValue;
            // Each key filter must be the text null in any letter case or parse as an int. The
            // name must be null or at most 150 characters. Any violation throws before a query is
            // built.
            if (strMeetingFK.ToLower() != "null" && !(int.TryParse(strMeetingFK, out intValue))) throw new Exception("Invalid value for MeetingFK");
            if (strEmployeeFK.ToLower() != "null" && !(int.TryParse(strEmployeeFK, out intValue))) throw new Exception("Invalid value for EmployeeFK");
            if (strCustomerFK.ToLower() != "null" && !(int.TryParse(strCustomerFK, out intValue))) throw new Exception("Invalid value for CustomerFK");
            if (strParticipantName.ToLower() != "null" && strParticipantName.Length > 150) throw new Exception("Invalid length for ParticipantName");

            // Excludes deleted rows, matches the name anywhere inside ParticipantName after
            // Utils.ReplaceQuote, and returns at most the first 25 rows.
            SqlDataReader reader = await Utils.V("SELECT * FROM  `qrymeetingparticipants` where TRUE AND !`IsDeleted` AND `MeetingFK`=" + strMeetingFK + " AND `EmployeeFK`=" + strEmployeeFK + " AND `CustomerFK`=" + strCustomerFK + " AND `ParticipantName` like '%" + Utils.ReplaceQuote(strParticipantName) + "%' LIMIT 0, 25");
            return DTO.MeetingParticipants(reader);
        }
    }
}
