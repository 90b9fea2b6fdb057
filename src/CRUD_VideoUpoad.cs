/*
 * Reads, inserts, updates and deletes rows of the Videos table as VideoUpoad objects, each reader
 * result turned into a list by DTO.VideoUpoad. Every write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. It then assembles comma-led text
 * fragments, dropping the first comma with Substring(1) before passing them on. Update and Delete
 * call GetRecordForChange first: it reloads the row by EntryID, compares SysRowVersion and, when
 * the editor differs from the creator, applies an AppData override and then a subordinate test.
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
        #region SELECT

        /// <summary>
        /// Uses an empty search and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<VideoUpoad>> VideoUpoad()
        {
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.VideoUpoad.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VideoUpoad(i);
        }

        public static async Task<List<VideoUpoad>> VideoUpoad(int VideoUploadEntryID)
        {
            // Formatting the int with the invariant culture keeps the sign and digits in the SQL
            // independent of the current culture.
            SqlDataReader i = await Utils.V("SELECT * FROM Videos WHERE EntryID=" + VideoUploadEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VideoUpoad(i);
        }

        public static async Task<List<VideoUpoad>> VideoUpoad(string VideoUploadId)
        {
            // Only "0" or text that parses as an int gets through; for example "12" passes, while
            // "12a" throws "Invalid Request" before any SQL is built.
            if (VideoUploadId.ToLower() != "0" && !int.TryParse(VideoUploadId, out _)) throw new Exception("Invalid Request");

            SqlDataReader i = await Utils.V("SELECT * FROM Videos WHERE VideoId=" + VideoUploadId);
            return DTO.VideoUpoad(i);
        }

        public static async Task<List<VideoUpoad>> VideoUpoad(string SearchString, int SkipRecords, int FetchRecords)
        {
            // The three arguments go unchanged to VideoUpoad.ALL, which decides how searching and
            // paging apply.
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.VideoUpoad.ALL(SearchString, SkipRecords, FetchRecords));
            return DTO.VideoUpoad(i);
        }
        #endregion

        #region INSERT
        public static async Task<List<VideoUpoad>> Create(VideoUpoad VideoUpoad)
        {
            await BusinessLogic.ValidateBeforePost(VideoUpoad, Utils.CrudAction.Create);

            // r collects parameter names and u their values in the same order, v collects
            // column=value pairs and s holds only VideoId. Adding a column means appending to r, u
            // and v together so they stay aligned.
            string r = "";
            string s = "";
            string t = "";
            string u = "";
            string v = "";


            t = Utils.valNull(VideoUpoad.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            u = u + "," + t;
            r += ",@GarvaliaDeviceFK";
            v = v + ",[GarvaliaDeviceFK]=" + t;


            t = Utils.valNull(VideoUpoad.VideoId.ToString(CultureInfo.InvariantCulture), true);
            s = s + ",[VideoId]=" + t;
            u = u + "," + t;
            r += ",@VideoId";
            v = v + ",[VideoId]=" + t;




            t = Utils.valNull(VideoUpoad.CreatedBy.ToString(), true);
            u = u + "," + t;
            r += ",@CreatedBy";
            v = v + ",[CreatedBy]=" + t;


            t = Utils.valNull(Utils.ToDateString(VideoUpoad.CreatedOn));
            u = u + "," + t;
            r += ",@CreatedOn";
            v = v + ",[CreatedOn]=" + t;

            // A new row always starts with no updater, no update time and IsDeleted False,
            // whatever the incoming object holds.
            t = "NULL";
            u = u + "," + t;
            r += ",@UpdatedBy";
            v = v + ",[UpdatedBy]=" + t;

            t = "NULL";
            u = u + "," + t;
            r += ",@UpdatedOn";
            v = v + ",[UpdatedOn]=" + t;

            t = "False";
            u = u + "," + t;
            r += ",@IsDeleted";
            v = v + ",[IsDeleted]=" + t;

            // Each of r, u, v and s has at least one fragment here, so Substring(1) never runs on
            // an empty string.
            SqlDataReader i = await Utils.I("INSERT", r.Substring(1), u.Substring(1), v.Substring(1), s.Substring(1).Replace("@@IDENTITY;", ""));
            return DTO.VideoUpoad(i);
        }
        #endregion

        #region UPDATE

        public static async Task<List<VideoUpoad>> Update(VideoUpoad VideoUpoad)
        {
            await BusinessLogic.ValidateBeforePost(VideoUpoad, Utils.CrudAction.Edit);

            // q gathers only the columns whose formatted new value differs from the stored row,
            // and s holds the EntryID key.
            string q = "";
            string s = "";
            string t = "";
            string u = "";
            VideoUpoad VideoUploaded = await GetRecordForChange(VideoUpoad);

            s += ",EntryID=" + Utils.valNull(VideoUpoad.EntryID.ToString(CultureInfo.InvariantCulture), true);

            t = Utils.valNull(VideoUpoad.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            u = Utils.valNull(VideoUploaded.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (t != u) q = q + ",[GarvaliaDeviceFK]=" + t;


            t = Utils.valNull(VideoUpoad.VideoId.ToString(CultureInfo.InvariantCulture), true);
            u = Utils.valNull(VideoUploaded.VideoId.ToString(CultureInfo.InvariantCulture), true);
            if (t != u) q = q + ",[VideoId]=" + t;




            // CreatedBy and CreatedOn are never compared, so an update leaves them as stored.
            t = Utils.valNull(VideoUpoad.UpdatedBy.ToString(), true);
            u = Utils.valNull(VideoUploaded.UpdatedBy.ToString(), true);
            if (t != u) q = q + ",[UpdatedBy]=" + t;

            t = Utils.valNull(Utils.ToDateString(VideoUpoad.UpdatedOn));
            u = Utils.valNull(Utils.ToDateString(VideoUploaded.UpdatedOn));
            if (t != u) q = q + ",[UpdatedOn]=" + t;


            t = Utils.valNull(VideoUpoad.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            u = Utils.valNull(VideoUploaded.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (t != u) q = q + ",[IsDeleted]=" + t;

            // An unchanged record runs no SQL and returns null rather than an empty list, so
            // callers must handle null.
            if (q == "") return null;

            SqlDataReader i = await Utils.K("UPDATE", q.Substring(1), s.Substring(1).Replace("@@IDENTITY;", ""));
            return DTO.VideoUpoad(i);
        }
        #endregion

        #region DELETE

        public static async Task<int> Delete(VideoUpoad VideoUpoad)
        {
            await BusinessLogic.ValidateBeforePost(VideoUpoad, Utils.CrudAction.Delete);
            string s = "";
            string u = "";
            // This call matters for what it throws: a missing row, a SysRowVersion mismatch or a
            // denied permission stops the delete before any SQL is sent.
            VideoUpoad VideoUpoaded = await GetRecordForChange(VideoUpoad);
            u = VideoUpoad.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(u)) u = "NULL";
            s = s + ",EntryID=" + u;
            return await Utils.M("DELETE", s.Substring(1).Replace("@@IDENTITY;", ""));
        }
        #endregion

        #region METHOD

        /// <summary>
        /// Loads the stored row for the incoming EntryID and throws unless the change may go ahead;
        /// the returned row is the baseline Update compares against.
        /// </summary>
        public static async Task<VideoUpoad> GetRecordForChange(VideoUpoad VideoUpoad)
        {
            List<VideoUpoad> ObjVideoUpoad = await CRUD.VideoUpoad(VideoUpoad.EntryID);
            // Exactly one row must come back; zero rows or several rows throw.
            if (ObjVideoUpoad == null || ObjVideoUpoad.Count != 1) throw new Exception("Unable to fetch Entry");
            VideoUpoad ClsOldObj = ObjVideoUpoad[0];

            // A differing SysRowVersion means the row changed after the caller read it, so the
            // change is refused.
            if (!(ClsOldObj.SysRowVersion == VideoUpoad.SysRowVersion)) throw new Exception("Record modified by another user. Please refresh and retry again");

            // Runs only when UpdatedBy and the stored CreatedBy both have values and differ; for
            // example, UpdatedBy 5 on a row created by 5 skips every check below.
            if (VideoUpoad.UpdatedBy != null && ClsOldObj.CreatedBy != null && ClsOldObj.CreatedBy != VideoUpoad.UpdatedBy)
            {
                // An AppData row keyed AllowEditWithoutCreator whose value is the updater's id
                // lets that user edit without the subordinate test.
                List<Config> LiAppData = await DTO.Config("SELECT * FROM AppData" + " WHERE DataKey='AllowEditWithoutCreator' AND DataValue='" + VideoUpoad.UpdatedBy.Value.ToString() + "'");
                if (LiAppData == null || LiAppData.Count == 0)
                {

                    List<UserData> LiUserData = await DTO.UserData("SELECT * FROM Vw_Login WHERE UserEntryId='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND EntryId='" + ClsOldObj.CreatedBy.Value.ToString() + "' AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    // The subordinate test applies only when the creator is found as an active,
                    // undeleted login; if no such login is found, nothing is thrown and the change
                    // proceeds.
                    if (LiUserData != null && LiUserData.Count > 0 && LiUserData[0].IsActive && !LiUserData[0].IsDeleted)
                    {
                        DataTable dtCreated = await Utils.GetDTAsync("SELECT dbo.fn_CheckIfItsSubordinates_RecursionBase(" + VideoUpoad.UpdatedBy.Value.ToString() + "," + ClsOldObj.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Permission is denied when the function returns no row or its first value
                        // prints as "False".
                        if (dtCreated == null || dtCreated.Rows.Count == 0 || dtCreated.Rows[0][0].ToString() == "False") throw new Exception("Permission Denied to update this record because it was created by someone else");
                        dtCreated = null;
                    }


                    LiAppData = null;
                    LiUserData = null;
                }
            }
            return ClsOldObj;

        }

        #endregion
    }
}
