using System;
using System.Collections.Generic;
using System.Web;

using ErpWeb.Services.MyCode;

using System.Web.SessionState;
using System.Data.SqlClient;
using System.Data;

using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// orderBy goes after ORDER BY verbatim, so IsFilterCondition must accept it. The offset is
        /// written in invariant format. Example: orderBy EntryID with offset 20 appends " ORDER BY
        /// EntryID OFFSET 20 ROWS" after the ALL query.
        /// </summary>
        public static async Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(string whereClause, string orderBy, int offset, int top, int skip)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.CrimeReportingAttachmentType.ALL(whereClause, top, skip)
                + " ORDER BY " + orderBy
                + " OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.CrimeReportingAttachmentType(reader);
        }

        /// <summary>
        /// orderBy is appended directly after the ALL query text, so the caller must supply the
        /// leading space and the ORDER BY keyword.
        /// </summary>
        public static async Task<List<CrimeReportingAttachmentType>> CrimeReportingAttachmentType(string whereClause, int top, int skip, string orderBy)
        {
            SqlDataReader reader = await Utils.V(Models.CrimeReportingAttachmentType.ALL(whereClause, top, skip)
                + orderBy);
            return DTO.CrimeReportingAttachmentType(reader);
        }

        /// <summary>
        /// Builds Fields, Values, Updates ([Column]=value pairs) and a Where condition that matches
        /// on CrimeReportingFK and Victim only. On create, UpdatedBy and UpdatedOn are always null
        /// and IsDeleted is always 0.
        /// </summary>
        public static async Task<List<CrimeVictims>> CrimeVictimsCreate(CrimeVictims r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Create); // WEBHOOK 

            string Fields = "";
            string Where = "";
            string value = "";
            string Values = "";
            string Updates = "";

            value = Utils.valNull((r.CrimeReportingFK).ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND CrimeReportingFK=" + value;
            Values = Values + ", " + value;
            Fields = Fields + ", [CrimeReportingFK]";
            Updates = Updates + ", [CrimeReportingFK]=" + value;

            value = Utils.valNull((r.Victim).ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND Victim=" + value;
            Values = Values + ", " + value;
            Fields = Fields + ", [Victim]";
            Updates = Updates + ", [Victim]=" + value;
            value = Utils.valNull(r.Notes);
            Values = Values + ", " + value;
            Fields = Fields + ", [Notes]";
            Updates = Updates + ", [Notes]=" + value;
            value = Utils.valNull(r.CreatedBy.ToString(), true);
            Values = Values + ", " + value;
            Fields = Fields + ", [CreatedBy]";
            Updates = Updates + ", [CreatedBy]=" + value;
            value = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            Values = Values + ", " + value;
            Fields = Fields + ", [CreatedOn]";
            Updates = Updates + ", [CreatedOn]=" + value;
            value = "null";
            Values = Values + ", " + value;
            Fields = Fields + ", [UpdatedBy]";
            Updates = Updates + ", [UpdatedBy]=" + value;
            value = "null";
            Values = Values + ", " + value;
            Fields = Fields + ", [UpdatedOn]";
            Updates = Updates + ", [UpdatedOn]=" + value;
            value = "0";
            Values = Values + ", " + value;
            Fields = Fields + ", [IsDeleted]";
            Updates = Updates + ", [IsDeleted]=" + value;

            // Each list begins with ", " and Where with " AND ", which Substring(2) and
            // Substring(5) trim. The Replace rewrites any occurrence of "now" in the condition as
            // getdate().
            SqlDataReader reader =
                await Utils.I("CrimeVictims", Fields.Substring(2), Values.Substring(2), Updates.Substring(2),
                    Where.Substring(5).Replace("now", "getdate()"));

            return DTO.CrimeVictims(reader);
        }

        /// <summary>
        /// Diffs the incoming record against the stored one from GetCrimeVictimsRecord and appends
        /// [Column]=value for each changed column, using the incoming value. CreatedBy and
        /// CreatedOn are not compared, so they cannot change here. Returns null when nothing
        /// differs, before Utils.K is called.
        /// </summary>
        public static async Task<List<CrimeVictims>> CrimeVictimsEdit(CrimeVictims updated)
        {

            await BusinessLogic.ValidateBeforePost(updated, Utils.CrudAction.Edit); // WEBHOOK 

            string sqlCommand = "";
            string Where = "";
            string value = "";
            CrimeVictims original = await CRUD.GetCrimeVictimsRecord(updated);

            value = Utils.valNull(updated.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " AND EntryID=" + value;

            // origValue holds the incoming value and updatValue the stored one; origValue is the
            // one written.
            string origValue = Utils.valNull(updated.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            string updatValue = Utils.valNull(original.CrimeReportingFK.ToString(CultureInfo.InvariantCulture), true);
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [CrimeReportingFK]=" + origValue;
            origValue = Utils.valNull(updated.Victim.ToString(CultureInfo.InvariantCulture), true);
            updatValue = Utils.valNull(original.Victim.ToString(CultureInfo.InvariantCulture), true);
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [Victim]=" + origValue;
            origValue = Utils.valNull(updated.Notes);
            updatValue = Utils.valNull(original.Notes);
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [Notes]=" + origValue;
            origValue = Utils.valNull(updated.UpdatedBy.ToString(), true);
            updatValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [UpdatedBy]=" + origValue;
            origValue = Utils.valNull(Utils.ToDateString(updated.UpdatedOn));
            updatValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [UpdatedOn]=" + origValue;
            origValue = Utils.valNull(updated.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            updatValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (origValue != updatValue) sqlCommand = sqlCommand + ", [IsDeleted]=" + origValue;

            if (sqlCommand == "")
                return null;
            SqlDataReader reader =
                await Utils.K("CrimeVictims", sqlCommand.Substring(2), Where.Substring(5).Replace("now", "getdate()"));

            return DTO.CrimeVictims(reader);
        }

        /// <summary>
        /// Validates for Delete, then calls GetCrimeVictimsRecord so that a missing, stale or
        /// unauthorised record throws before Utils.M runs.
        /// </summary>
        public static async Task<int> CrimeVictimsDelete(CrimeVictims updated)
        {

            await BusinessLogic.ValidateBeforePost(updated, Utils.CrudAction.Delete); // WEBHOOK

            string Where = "";
            string value = "";

            CrimeVictims original = await CRUD.GetCrimeVictimsRecord(updated);


            value = updated.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            // Example: EntryID 12 gives " AND EntryID=12", and Substring(5) leaves "EntryID=12".
            Where = Where + " AND EntryID=" + value;


            int r =
                await Utils.M("CrimeVictims", Where.Substring(5).Replace("now", "getdate()"));

            return r;
        }

        /// <summary>
        /// Requires exactly one stored row with a matching SysRowVersion. When UpdatedBy and
        /// CreatedBy are both set and differ, a non-empty Config result for the updater ends the
        /// checks. Otherwise UserData is fetched for the session user or session, the creator, and
        /// the UserRights.Other and UserAccessLevel.Update values. If its first row is active and
        /// not deleted, UpdateOnly from SecurityUsers for both IDs must not be "0".
        /// </summary>
        private static async Task<CrimeVictims> GetCrimeVictimsRecord(CrimeVictims cv)
        {
            List<CrimeVictims> rs = await CRUD.CrimeVictims(cv.EntryID);
            if (rs == null || rs.Count != 1) throw new Exception("Record not found");

            CrimeVictims original = rs[0];
            if (original.SysRowVersion != cv.SysRowVersion)
                throw new Exception("The record you are editing is out of date. Please refresh the app and try again.");

            if ((cv.UpdatedBy.HasValue) && (original.CreatedBy.HasValue) && (original.CreatedBy.Value != cv.UpdatedBy.Value))
            {
                List<Config> rs2 = await DTO.Config("AND ConfigID=" + cv.UpdatedBy.Value.ToString() + " ");
                if (rs2 == null || rs2.Count == 0)
                {
                    List<UserData> rs3 = await DTO.UserData(
                        "AND ( UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " OR SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " ) "
                        + " AND SecurityUserEntryID = " + original.CreatedBy.Value.ToString()
                        + " AND InheritRights = " + BusinessLogic.UserRights.Other.GetHashCode().ToString()
                        + " AND AccessLevel = " + BusinessLogic.UserAccessLevel.Update.GetHashCode().ToString());

                    if ((rs3 != null) && (rs3.Count > 0) && rs3[0].IsActive && !rs3[0].IsDeleted)
                    {
                        // Only the first returned row's UpdateOnly value is read. A null table, no
                        // rows, or "0" throws the permission error.
                        DataTable dt = await Utils.GetDTAsync("SELECT UpdateOnly FROM SecurityUsers WHERE EntryID IN (" + cv.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("You do not have permission to update this CrimeVictims");
                
                        dt = null;
                    }
                }
            }
            return original;
        }

        public static async Task<List<CrimeVictims>> CrimeVictims()
        {
            SqlDataReader reader =
                await Utils.V(Models.CrimeVictims.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CrimeVictims(reader);
        }

        public static async Task<List<CrimeVictims>> CrimeVictims(int crimeReportingFK)
        {
            // Passes fixed 1 and 5 as the last two ALL arguments, the positions the next overload
            // fills with top and skip.
            SqlDataReader reader =
                await Utils.V(Models.CrimeVictims.ALL(crimeReportingFK, 1, 5));
            return DTO.CrimeVictims(reader);
        }

        public static async Task<List<CrimeVictims>> CrimeVictims(int crimeReportingFK, int top, int skip)
        {
            SqlDataReader reader =
                await Utils.V(Models.CrimeVictims.ALL(crimeReportingFK, top, skip));
            return DTO.CrimeVictims(reader);
        }


        public static async Task<List<CrimeVictims>> CrimeVictims(string whereClause, int top, int skip)
        {
            SqlDataReader reader =
                await Utils.V(Models.CrimeVictims.ALL(whereClause, top, skip));
            return DTO.CrimeVictims(reader);
        }

        public static async Task<List<CrimeVictims>> CrimeVictims(string searchWhere)
        {
            // Always throws; a free search condition is not supported for CrimeVictims.
            throw new Exception("SearchWhere not implemented for datasource CrimeVictims");
        }
    }
}
