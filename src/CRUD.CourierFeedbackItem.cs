/*
 * Reads, creates, updates and deletes CourierFeedbackItem records through the
 * SprCrudCourierFeedbackItem name. Create builds parallel column, value, log and match strings,
 * each piece prefixed with a comma or " AND ", and trims them before calling Utils.I. Update and
 * Delete first call GetForChange, which reloads the row, compares row versions and checks the
 * editor's rights. Update then diffs the fields against that row for Utils.K, and Delete passes
 * only the EntryID to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than concatenated into the text.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM SprCrudCourierFeedbackItem WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
            return DTO.CourierFeedbackItem(sqlDataReader);
        }
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string x)
        {
            // Strings longer than 250 characters throw unless the value is "null" in any letter
            // case.
            if (x.ToLower() != "null" && x.Length > 250)
            {
                throw new Exception("");
            }
            System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.V("" + Utils.SingleQuotesExceptNull(x));
            return DTO.CourierFeedbackItem(sqlDataReader);
        }
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string x, int Offset, int Max)
        {
            // x, Offset and Max are passed straight to ALL.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.CourierFeedbackItem.ALL(x, Offset, Max));
            return DTO.CourierFeedbackItem(sqlDataReader);
        }
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem()
        {
            // Uses an empty filter and the shared default page number and page size.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.CourierFeedbackItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourierFeedbackItem(sqlDataReader);
        }
        /// <summary>
        /// s collects column names, v the values, p the "column=value" log pairs, and k the match
        /// condition, which holds only FeedbackItemName.
        /// </summary>
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem_Create(CourierFeedbackItem c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);

            string s = "";
            string k = "";
            string f = "";
            string v = "";
            string p = "";

            f = Utils.valNull(c.FeedbackItemName);
            k = k + " AND FeedbackItemName = " + f;
            v = v + "," + f;
            s = s + ",FeedbackItemName";
            p = p + ",FeedbackItemName=" + f;

            f = Utils.valNull(c.CreatedBy.ToString(), true);
            v = v + "," + f;
            s = s + ",CreatedBy";
            p = p + ",CreatedBy=" + f;

            f = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            v = v + "," + f;
            s = s + ",CreatedOn";
            p = p + ",CreatedOn=" + f;

            // On creation, UpdatedBy and UpdatedOn are always "null" and IsDeleted is "0",
            // whatever the object holds.
            f = "null";
            v = v + "," + f;
            s = s + ",UpdatedBy";
            p = p + ",UpdatedBy=" + f;

            f = "null";
            v = v + "," + f;
            s = s + ",UpdatedOn";
            p = p + ",UpdatedOn=" + f;

            f = "0";
            v = v + "," + f;
            s = s + ",IsDeleted";
            p = p + ",IsDeleted=" + f;

            // Substring(1) removes the leading comma and k.Substring(5) removes the leading " AND
            // ". Every '@' in the match text is then replaced by '~'.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.I("SprCrudCourierFeedbackItem", s.Substring(1), v.Substring(1), p.Substring(1), k.Substring(5).Replace("@", "~"));
            return DTO.CourierFeedbackItem(sqlDataReader);
        }

        /// <summary>
        /// Only FeedbackItemName, UpdatedBy, UpdatedOn and IsDeleted are compared against the
        /// stored row, so other columns are never changed here.
        /// </summary>
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem_Update(CourierFeedbackItem c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            string v = "";
            string p = "";
            string s = "";
            string f = "";

            // GetForChange throws on a missing row, a stale version or a failed rights check,
            // before any update text is built.
            CourierFeedbackItem d = await CRUD.GetForChange(c);

            // s first carries the EntryID value into v, which becomes the key condition, and is
            // then reused for each new field value.
            s = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            v = v + " AND EntryID = " + s;

            s = Utils.valNull(c.FeedbackItemName);
            f = Utils.valNull(d.FeedbackItemName);
            if (s != f) p = p + ",FeedbackItemName=" + s;
            s = Utils.valNull(c.UpdatedBy.ToString(), true);
            f = Utils.valNull(d.UpdatedBy.ToString(), true);
            if (s != f) p = p + ",UpdatedBy=" + s;

            s = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            f = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            if (s != f) p = p + ",UpdatedOn=" + s;

            s = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            f = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s != f) p = p + ",IsDeleted=" + s;

            // Returns null when no compared field differs; Utils.K is not called.
            if (p == "")
            {
                return null;
            }
            else
            {
                System.Data.SqlClient.SqlDataReader sqlDataReader = await Utils.K("SprCrudCourierFeedbackItem", p.Substring(1), v.Substring(5).Replace("@", "~"));
                return DTO.CourierFeedbackItem(sqlDataReader);
            }
        }
        public static async Task<int> CourierFeedbackItem_Delete(CourierFeedbackItem c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string v = "";
            string p = "";

            // The row is loaded only so that GetForChange's checks run before the delete.
            CourierFeedbackItem d = await CRUD.GetForChange(c);

            p = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(p)) p = "null";

            v = v + " AND EntryID = " + p;

            object o = await Utils.M("SprCrudCourierFeedbackItem", v.Substring(5).Replace("@", "~"));
            return (int)o;
        }

        /// <summary>
        /// Returns the stored row once all checks pass. It throws if zero or several rows match
        /// EntryID, or if SysRowVersion differs from the caller's.
        /// </summary>
        private static async Task<CourierFeedbackItem> GetForChange(CourierFeedbackItem c)
        {
            List<CourierFeedbackItem> items = await CRUD.CourierFeedbackItem(c.EntryID);
            if (items == null || items.Count != 1) throw new Exception("");

            CourierFeedbackItem current = items[0];
            if (current.SysRowVersion != c.SysRowVersion) throw new Exception("");

            // The rights checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (c.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + c.UpdatedBy.Value.ToString() + "");
                // Any config row found for the editor ends the checks and returns the stored row
                // at once.
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + current.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Only when the first returned user is active and not deleted does the table query
                // run. Otherwise the row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("" + c.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the table is null, has no rows, or its first cell is "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("");
                    }
                }
            }

            return current;
        }
    }

}
