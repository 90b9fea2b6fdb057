/*
 * Reads SchoolRating rows several ways and creates, updates and deletes SchoolRatingItem rows.
 * Reads either extend the text from Models.SchoolRating.ALL or call a stored procedure, and
 * DTO.SchoolRating maps them all. Writes run ValidateBeforePost, and Update and Delete also call
 * VerifyRecord. VerifyRecord loads the row with a parameterized query, enforces the row version
 * and decides whether the editor may touch a record someone else created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //Common CRUD methods.

    public partial class CRUD
    {
        //Get all entries based on passed search criteria.
        static async Task<List<SchoolRating>> SchoolRating(string WHERE, int OFFSET, int LIMIT)
        {
            // The three arguments go to ALL unchanged.
            SqlDataReader DR = await Utils.V(Models.SchoolRating.ALL(WHERE, OFFSET, LIMIT));
            return DTO.SchoolRating(DR);
        }

        //Get entries grouped by menu columns, where the key column holds the given value.
        static async Task<List<SchoolRating>> GetByValue(string _Grp, string KEY, int VALUE, int OFFSET, int LIMIT)
        {
            // KEY must pass IsColumnName because it is placed as a column name after "z.". VALUE
            // is an int, so KEY "Status" with 3 yields " where z.Status=3".
            if (!IsColumnName(KEY)) throw new ArgumentException("Invalid column name.", nameof(KEY));
            SqlDataReader DR = await Utils.V(
                Models.SchoolRating.ALL(_Grp, OFFSET, LIMIT) +
                " where z." + KEY + "=" + VALUE.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolRating(DR);
        }

        //Get entries grouped by menu columns, followed by the passed filter.
        static async Task<List<SchoolRating>> SchoolRating(string _Grp, int OFFSET, int LIMIT, string FILTER)
        {
            // FILTER must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(FILTER)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(
                Models.SchoolRating.ALL(_Grp, OFFSET, LIMIT) + FILTER);
            return DTO.SchoolRating(DR);
        }

        //Get entries from the list procedure for the given numeric keys.
        static async Task<List<SchoolRating>> GetList(string first, string second, string third)
        {
            int number;

            // Each argument must be null in any case or parse as an int; number only receives the
            // parse result.
            if (first.ToLower() != "null" && !int.TryParse(first, out number))
            { throw new Exception("Invalid first value."); }

            if (second.ToLower() != "null" && !int.TryParse(second, out number))
            { throw new Exception("Invalid second value."); }

            if (third.ToLower() != "null" && !int.TryParse(third, out number))
            { throw new Exception("Invalid third value."); }

            // For first "5", second "null" and third "7", the command is "exec GetList @a=5 ,
            // @b=null , @c=7".
            SqlDataReader DR = await Utils.V(
                "exec GetList @a=" + first +
                " , @b=" + second +
                " , @c=" + third);
            return DTO.SchoolRating(DR);
        }

        //Create a new record.
        public static async Task<List<SchoolRatingItem>> Create(SchoolRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // columns, values and sets each collect entries that start with ", ", while keys
            // collects an " and "-joined match condition built only from SchoolRatingItemName.
            string columns = "", keys = "", value = "", values = "", sets = "";

            value = Utils.valNull(item.SchoolRatingItemName);
            keys += " and SchoolRatingItemName=" + value; values += ", " + value;
            columns += ", [SchoolRatingItemName]";
            sets += ", SchoolRatingItemName=" + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", [CreatedBy]";
            sets += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += ", " + value;
            columns += ", [CreatedOn]";
            sets += ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 for a new
            // record.
            value = "null";
            values += ", " + value;
            columns += ", [UpdatedBy]";
            sets += ", UpdatedBy=" + value;

            value = "null";
            values += ", " + value;
            columns += ", [UpdatedOn]";
            sets += ", UpdatedOn=" + value;

            value = "0";
            values += ", " + value;
            columns += ", [IsDeleted]";
            sets += ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and ". Any ", "
            // left in keys, such as one inside the name value, is swapped for the &SEP2& marker
            // before Utils.I receives it.
            SqlDataReader DR = await Utils.I("SchoolRatingItem", columns.Substring(2), values.Substring(2), sets.Substring(2), keys.Substring(5).Replace(", ", "&SEP2&"));

            return DTO.SchoolRatingItem(DR);
        }

        //Update the existing record.
        public static async Task<List<SchoolRatingItem>> Update(SchoolRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string sets = "", keys = "", value = "", oldValue = "";
            // VerifyRecord throws on a missing, stale or locked record and returns the stored copy
            // used for comparison.
            SchoolRatingItem original = await VerifyRecord(item);

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " and EntryID=" + value;
            // Only changed fields are added to sets; CreatedBy and CreatedOn are never compared,
            // so updates leave them as stored.
            value = Utils.valNull(item.SchoolRatingItemName);
            oldValue = Utils.valNull(original.SchoolRatingItemName);
            if (value != oldValue) sets = sets + ", SchoolRatingItemName=" + value;
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (value != oldValue) sets = sets + ", UpdatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (value != oldValue) sets = sets + ", UpdatedOn=" + value;
            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) sets = sets + ", IsDeleted=" + value;
            // With nothing changed, no statement is sent and null is returned.
            if (sets == "") return null;
            SqlDataReader DR = await Utils.K("SchoolRatingItem", sets.Substring(2), keys.Substring(5).Replace(", ", "&SEP2&"));
            return DTO.SchoolRatingItem(DR);
        }

        //Delete the existing record.
        public static async Task<int> Delete(SchoolRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string keys = "", value = "";
            // VerifyRecord must pass before the delete is sent.
            await VerifyRecord(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";

            keys += " and EntryID=" + value;
            // Returns the int that Utils.M reports.
            int result = await Utils.M("SchoolRatingItem", keys.Substring(5).Replace(", ", "&SEP2&"));
            return result;
        }


        //Check that the record still exists, is unchanged and may be changed by the current user.
        async static Task<SchoolRatingItem> VerifyRecord(SchoolRatingItem item)
        {
            // Loads the stored row; zero or several rows are both treated as not found.
            List<SchoolRatingItem> _List = await CRUD.SchoolRatingItem(item.EntryID);
            if (_List == null) { throw new Exception("Record not found."); }
            if (_List.Count != 1) { throw new Exception("Record not found."); }
            SchoolRatingItem DB = _List[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one.
            if (DB.SysRowVersion != item.SysRowVersion) { throw new Exception("Record has been changed by another user."); }

            //If the record was created by a different user.

            List<Config> _Config = null;
            List<UserData> _UserData = null;
            // If either the editor or the creator id is missing, all ownership checks are skipped
            // and the stored row is returned.
            if (item.UpdatedBy != null && DB.CreatedBy != null)
            {
                if (DB.CreatedBy.Value == item.UpdatedBy.Value)
                { return DB; }
                // An active config row for the editor's id grants access without further checks.
                _Config = await DTO.Config("UserEntryID=" + item.UpdatedBy.Value.ToString() + " and IsActive=1");
                if (_Config != null && _Config.Count > 0)
                { return DB; }
                else
                {
                    //Check if the user is active, If active then take action.

                    _UserData = await DTO.UserData("EntryID IN(" +
                        Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        ");"
                        + "USPGetUserAccessDetails "
                        + "'" + (Utils.GetSessionValue(Sessions.SessionID, "null") + "").Replace("'", "''") + "', "
                        + "" + DB.CreatedBy.Value.ToString() + ",1,1"
                    );

                    // The permission function runs only when the first returned user is active and
                    // not deleted; otherwise access is granted.
                    if (_UserData != null && _UserData.Count > 0
                        && _UserData[0].IsActive
                        && !_UserData[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync(
                        "select dbo.CanEditRecord(" + item.UpdatedBy.Value.ToString() +
                        ", " + DB.CreatedBy.Value.ToString() + ")", false, "", "");
                        // No row, or a result of "0" from dbo.CanEditRecord, means the editor may
                        // not change this record.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Record is locked by another user.");
                        }
                        DT = null;
                    }
                    _UserData = null;
                }
                _Config = null;
            }
            return DB;
        }

        public static async Task<List<SchoolRatingItem>> SchoolRatingItem(int EntryID)
        {
            // EntryID is sent as a SqlParameter rather than concatenated into the text.
            return DTO.SchoolRatingItem(await Utils.V("SELECT * FROM [dbo].[tbSchoolRatingItem] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
