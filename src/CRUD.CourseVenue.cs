/*
 * Lists, searches, inserts, updates and deletes course venues. SQL text is assembled from field
 * values, passed to Utils and turned into a list by DTO.CourseVenue. Each write starts with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call GetExistingCourseVenue, which loads
 * the stored row, compares SysRowVersion and checks whether the editor may change a record created
 * by someone else. Create and Edit grow lists whose entries each begin with ", " or " AND ".
 * Substring(2) or Substring(5) then strips that first separator before Utils receives the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{


    public partial class CRUD
    {

        /// <summary>
        /// Returns the undeleted venue with this EntryID from vw_CourseVenues. The default of 0, an
        /// unknown key and a deleted row all give no rows.
        /// </summary>
        public static async Task<List<CourseVenue>> CourseVenue(int EntryID = 0)
        {
            SqlDataReader SqlDataReader = await Utils.V(@"
        SELECT *
        FROM vw_CourseVenues
        WHERE ISDELETED = 0 AND ENTRYID = " + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.CourseVenue(SqlDataReader);
        }


        public static async Task<List<CourseVenue>> CourseVenue(string VenueName = "", string AddressLocationFK = "", string TransactionStatus = "")
        {
            // idResult only receives the TryParse output; the checks below use only whether
            // parsing succeeded. An empty argument skips its check, and a null argument throws at
            // ToLower. A VenueName of 151 characters throws, while 150 passes.
            int idResult;

            // Validation
            if (VenueName.ToLower() != ""
                && VenueName.Length > 150
                )
                throw new Exception("Venue name should be less than 150 charactors!");

            // Example: "12" passes and "12a" throws, because only text that int.TryParse accepts
            // gets through.
            if (AddressLocationFK.ToLower() != ""
             && !int.TryParse(AddressLocationFK, out idResult)
             )
                throw new Exception("AddressLocationFK should be positive whole number!");

            if (TransactionStatus.ToLower() != ""
             && !int.TryParse(TransactionStatus, out idResult)
             )
                throw new Exception("TransactionStatus should be positive whole number!");

            // VenueName goes through SingleQuotesExceptNull and is matched with LIKE. The two
            // numeric strings are inserted exactly as passed, after the checks above. Rows come
            // back in ascending ENTRYID order.
            SqlDataReader SqlDataReader = await Utils.V(@"
        SELECT *
        FROM vw_CourseVenues
        WHERE ISDELETED = 0 
              AND VenueName LIKE " + Utils.SingleQuotesExceptNull(VenueName) + @"
              AND AddressLocationFK = " + AddressLocationFK + @"
              AND TransactionStatus = " + TransactionStatus + @"
        ORDER BY ENTRYID ASC
      ");
            return DTO.CourseVenue(SqlDataReader);
        }


        /// <summary>
        /// Returns the first default page of all venues, with no filter.
        /// </summary>
        public static async Task<List<CourseVenue>> New_CourseVenue()
        {
            SqlDataReader SqlDataReader = await Utils.V(Models.CourseVenue.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseVenue(SqlDataReader);
        }

        /// <summary>
        /// Inserts a venue. Columns, Values and Update gain one entry per field, always in the same
        /// order. Condition collects only VenueName, AddressLocationFK and BelongsTo, and Utils.I
        /// receives it as its last argument.
        /// </summary>
        public static async Task<List<CourseVenue>> Create(CourseVenue CourseVenue)
        {
            await BusinessLogic.ValidateBeforePost(CourseVenue, Utils.CrudAction.Create);
            string Columns = "";
            string Condition = "";
            string value = "";
            string Values = "";
            string Update = "";

            // Setting parameters
            value = Utils.valNull(CourseVenue.VenueName);
            Condition += @" AND VenueName = " + value;
            Values += @", " + value;
            Columns += @", VenueName";
            Update += @", VenueName = " + value;

            value = Utils.valNull(CourseVenue.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Condition += @"
              AND AddressLocationFK = " + value;
            Values += @", " + value;
            Columns += @", AddressLocationFK";
            Update += @", AddressLocationFK = " + value;

            value = Utils.valNull(CourseVenue.IsUnavailable.ToString(CultureInfo.InvariantCulture), true);
            Values += @", " + value;
            Columns += @", IsUnavailable";
            Update += @", IsUnavailable = " + value;

            value = Utils.valNull(CourseVenue.CreatedBy.ToString(), true);
            Values += @", " + value;
            Columns += @", CreatedBy";
            Update += @", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(CourseVenue.CreatedOn));
            Values += @", " + value;
            Columns += @", CreatedOn";
            Update += @", CreatedOn = " + value;

            // UpdatedBy, UpdatedOn and IsDeleted are written as the literals null, null and 0,
            // whatever the caller set on these fields.
            value = "null";
            Values += @", " + value;
            Columns += @", UpdatedBy";
            Update += @", UpdatedBy = " + value;

            value = "null";
            Values += @", " + value;
            Columns += @", UpdatedOn";
            Update += @", UpdatedOn = " + value;

            value = "0";
            Values += @", " + value;
            Columns += @", IsDeleted";
            Update += @", IsDeleted = " + value;

            value = Utils.valNull(CourseVenue.SeatingCapacity.ToString(), true);
            Values += @", " + value;
            Columns += @", SeatingCapacity";
            Update += @", SeatingCapacity = " + value;

            value = Utils.valNull(CourseVenue.BelongsTo.ToString(), true);
            Condition += @" AND BelongsTo = " + value;
            Values += @", " + value;
            Columns += @", BelongsTo";
            Update += @", BelongsTo = " + value;

            // Each list starts with its separator. Substring(2) removes the first ", " and
            // Substring(5) removes the first " AND ". For example, " AND VenueName = v AND
            // AddressLocationFK = 4 AND BelongsTo = 2" becomes "VenueName = v AND ...". Every
            // comma left in the condition is then replaced with Utils.DBComma.
            SqlDataReader SqlDataReader = await Utils.I(
              "CourseVenues"
              , Columns.Substring(2)
              , Values.Substring(2)
              , Update.Substring(2)
              , Condition.Substring(5).Replace(@",", Utils.DBComma)
            );

            return DTO.CourseVenue(SqlDataReader);
        }










        /// <summary>
        /// Updates only the fields that changed. Each field is rendered by the same valNull call
        /// for the request and for the stored row, and a "Column = value" pair is added only when
        /// the two strings differ. CreatedBy and CreatedOn are never compared, so Edit never
        /// changes them.
        /// </summary>
        public static async Task<List<CourseVenue>> Edit(CourseVenue CourseVenue)
        {
            await BusinessLogic.ValidateBeforePost(CourseVenue, Utils.CrudAction.Edit);
            string Update = "";
            string Condition = "";
            string value = "";
            string DBValue = "";
            // Get from database if exists
            CourseVenue ExistingCourseVenue = await GetExistingCourseVenue(CourseVenue);
            CourseVenue DatabaseCourseVenue = ExistingCourseVenue;

            // Setting parameters
            value = Utils.valNull(CourseVenue.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Condition += @" AND EntryID = " + value;

            value = Utils.valNull(CourseVenue.VenueName);
            DBValue = Utils.valNull(DatabaseCourseVenue.VenueName);
            if (value != DBValue) Update += @", VenueName = " + value;

            value = Utils.valNull(CourseVenue.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != DBValue) Update += @", AddressLocationFK = " + value;

            value = Utils.valNull(CourseVenue.IsUnavailable.ToString(CultureInfo.InvariantCulture), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.IsUnavailable.ToString(CultureInfo.InvariantCulture), true);
            if (value != DBValue) Update += @", IsUnavailable = " + value;

            value = Utils.valNull(CourseVenue.UpdatedBy.ToString(), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.UpdatedBy.ToString(), true);
            if (value != DBValue) Update += @", UpdatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(CourseVenue.UpdatedOn));
            DBValue = Utils.valNull(Utils.ToDateString(DatabaseCourseVenue.UpdatedOn));
            if (value != DBValue) Update += @", UpdatedOn = " + value;

            value = Utils.valNull(CourseVenue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != DBValue) Update += @", IsDeleted = " + value;

            value = Utils.valNull(CourseVenue.SeatingCapacity.ToString(), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.SeatingCapacity.ToString(), true);
            if (value != DBValue) Update += @", SeatingCapacity = " + value;

            value = Utils.valNull(CourseVenue.BelongsTo.ToString(), true);
            DBValue = Utils.valNull(DatabaseCourseVenue.BelongsTo.ToString(), true);
            if (value != DBValue) Update += @", BelongsTo = " + value;

            // if nothing to update
            if (Update == "")
            {
                // Nothing differs, so the method returns null instead of a list. This return also
                // keeps Substring(2) from running on an empty Update, which would throw.
                return null;
            }

            // Condition holds only EntryID, so the update reaches only the one row that was
            // verified.
            SqlDataReader SqlDataReader = await Utils.K(
              "CourseVenues"
              , Update.Substring(2)
              , Condition.Substring(5).Replace(@",", Utils.DBComma)
            );

            return DTO.CourseVenue(SqlDataReader);
        }






        /// <summary>
        /// Deletes a venue by EntryID after the same checks that Edit applies, and returns the int
        /// from Utils.M.
        /// </summary>
        public static async Task<int> Delete(CourseVenue CourseVenue)
        {
            await BusinessLogic.ValidateBeforePost(CourseVenue, Utils.CrudAction.Delete);
            string Condition = "";
            string value = "";

            // Setting parameters to post
            CourseVenue ExistingCourseVenue = await GetExistingCourseVenue(CourseVenue);
            CourseVenue DatabaseCourseVenue = ExistingCourseVenue;

            value = CourseVenue.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = "";
            }
            Condition += @" AND EntryID = " + value;

            // Performing delete
            return await Utils.M(
              "CourseVenues"
              , Condition.Substring(5).Replace(@",", Utils.DBComma)
            );
        }


        /// <summary>
        /// Reads the stored venue through CourseVenue(int), which returns only undeleted rows, so a
        /// deleted venue also throws "Record not found!". The stored SysRowVersion must then equal
        /// the caller's copy. When the editor is not the creator, any Config row for the editor
        /// allows the change. Otherwise, if an active, undeleted user is found for the creator,
        /// dbo.fn_CanEditRecordOf must return something other than "0" or an empty result.
        /// </summary>
        private static async Task<CourseVenue> GetExistingCourseVenue(CourseVenue CourseVenue)
        {
            List<CourseVenue> ExistingCourseVenues = await CRUD.CourseVenue(CourseVenue.EntryID);
            if (ExistingCourseVenues == null || ExistingCourseVenues.Count != 1)
                throw new Exception("Record not found!");

            CourseVenue DatabaseCourseVenue = ExistingCourseVenues[0];
            if (DatabaseCourseVenue.SysRowVersion != CourseVenue.SysRowVersion)
                throw new Exception("Record has been changed by another user, please reload it!");

            // Example: UpdatedBy 5 on a venue created by 5 skips every access check, and so does a
            // null on either side.
            if (CourseVenue.UpdatedBy.HasValue
                && DatabaseCourseVenue.CreatedBy.HasValue
                && DatabaseCourseVenue.CreatedBy.Value != CourseVenue.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(@"WHERE UserFK = " + CourseVenue.UpdatedBy.Value.ToString() + @" AND IsDeleted = 0");
                if (Configs != null && Configs.Count > 0)
                {
                    return DatabaseCourseVenue;
                }

                // The lookup passes the session's user ID and session ID along with the creator's
                // id, and asks for one row starting at 1.
                List<UserData> Users = await DTO.UserData(@"?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + @"&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
                    + @"&EntryID=" + DatabaseCourseVenue.CreatedBy.Value.ToString()
                    + @"&start=" + 1.ToString()
                    + @"&rows=" + 1.ToString());

                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DataTable = await Utils.GetDTAsync(@"SELECT dbo.fn_CanEditRecordOf(" + CourseVenue.UpdatedBy.Value.ToString() + ", " + DatabaseCourseVenue.CreatedBy.Value.ToString() + @")", false, "", "");
                    if (DataTable == null || DataTable.Rows.Count == 0 || DataTable.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record!");
                    }
                }
            }

            return DatabaseCourseVenue;
        }

    }
}
