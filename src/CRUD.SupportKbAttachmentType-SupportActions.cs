/*
 * Provides list reads for SupportKbAttachmentType and create, edit, delete and read operations for
 * SupportActions rows on the shared CRUD class. Every write starts with
 * BusinessLogic.ValidateBeforePost. Edit and delete then call CheckSupportActions, which reloads
 * the row by EntryID through a parameterized query, compares SysRowVersion and runs an ownership
 * check when the editor is not the creator. Create builds parallel column, value, assignment and
 * match strings. Edit builds an assignment list of changed columns only and returns null when
 * there is none.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends FilterField and then the invariant text of FilterValue straight after the ALL
        /// text, with nothing between them, so FilterField must carry its own operator. For
        /// example, " AND AttachmentType=" with 3 gives "... AND AttachmentType=3".
        /// </summary>
        [HttpGet]
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType(string SearchKey, string FilterField, int FilterValue, int Page, int PageSize)
        {
            return DTO.SupportKbAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.SupportKbAttachmentType.ALL(SearchKey, Page, PageSize) + "" + FilterField + "" + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// The defaults give page 1 of 5 rows with no search; Filter is appended only after
        /// IsFilterCondition accepts it.
        /// </summary>
        [HttpGet]
        public static async Task<List<SupportKbAttachmentType>> SupportKbAttachmentType(string SearchKey = "", int Page = 1, int PageSize = 5, string Filter = "")
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.SupportKbAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.SupportKbAttachmentType.ALL(SearchKey, Page, PageSize) + Filter));
        }
        /// <summary>
        /// Create runs validation first. Each column then contributes to four strings built in
        /// step: sql1 (column names), realVal (values), sql2 (column = value pairs) and col (a
        /// match condition).
        /// </summary>
        [HttpPost]
        public static async Task<List<SupportActions>> SupportActions(SupportActions Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Create);

            string sql1 = "";
            string sql2 = "";
            string val = "";
            string realVal = "";
            string col = "";

            val = MyCode.Utils.valNull(Data.SupportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only SupportFK and ActionTaken enter col, so the match condition passed to Utils.I
            // uses just those two columns.
            col += " And [SupportFK] = " + val;
            sql1 += ", [SupportFK]";
            realVal += ", " + val;
            sql2 += ",  SupportFK = " + val;

            val = MyCode.Utils.valNull(Data.ActionTaken);
            col += " And [ActionTaken] = " + val;
            sql1 += ", [ActionTaken]";
            realVal += ", " + val;
            sql2 += ",  ActionTaken = " + val;

            val = MyCode.Utils.valNull(Data.DataChangeRequestFK.ToString(), true);
            sql1 += ", [DataChangeRequestFK]";
            realVal += ", " + val;
            sql2 += ",  DataChangeRequestFK = " + val;

            val = MyCode.Utils.valNull(Data.SqlChangeRequestFK.ToString(), true);
            sql1 += ", [SqlChangeRequestFK]";
            realVal += ", " + val;
            sql2 += ",  SqlChangeRequestFK = " + val;

            val = MyCode.Utils.valNull(Data.IsResolvedCompletely.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sql1 += ", [IsResolvedCompletely]";
            realVal += ", " + val;
            sql2 += ",  IsResolvedCompletely = " + val;

            val = MyCode.Utils.valNull(Data.CreatedBy.ToString(), true);
            sql1 += ", [CreatedBy]";
            realVal += ", " + val;
            sql2 += ",  CreatedBy = " + val;

            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.CreatedOn));
            sql1 += ", [CreatedOn]";
            realVal += ", " + val;
            sql2 += ",  CreatedOn = " + val;

            // UpdatedBy and UpdatedOn are always sent as null and IsDeleted as 0 on create,
            // whatever Data holds.
            val = "null";
            sql1 += ", [UpdatedBy]";
            realVal += ", " + val;
            sql2 += ",  UpdatedBy = " + val;

            val = "null";
            sql1 += ", [UpdatedOn]";
            realVal += ", " + val;
            sql2 += ",  UpdatedOn = " + val;

            val = "0";
            sql1 += ", [IsDeleted]";
            realVal += ", " + val;
            sql2 += ",  IsDeleted = " + val;

            // Every string starts with a separator that is cut off here: Substring(2) drops ", "
            // and col.Substring(5) drops " And ". So " And [SupportFK] = 7 And ..." starts at
            // "[SupportFK] = 7", and any uppercase " NULL, " is then lowercased.
            List<SupportActions> ls = DTO.SupportActions(await MyCode.Utils.I("[VELVINIX].[SupportActions]", sql1.Substring(2), realVal.Substring(2), sql2.Substring(2), col.Substring(5).Replace(" NULL, ", " null, ")));
            return ls;
        }
        /// <summary>
        /// Edit runs validation, then CheckSupportActions; only columns whose rendered value
        /// differs from the stored row are written.
        /// </summary>
        [HttpPost]
        public static async Task<List<SupportActions>> QuerySupportActions(SupportActions Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Edit);

            string sql1 = "";
            string sql2 = "";
            string val1 = "";
            string val2 = "";

            SupportActions origData = await CheckSupportActions(Data);
            // newData holds the stored row returned by CheckSupportActions, while the incoming
            // values stay in Data.
            SupportActions newData = origData;
            origData = null;

            // EntryID only forms the key condition and is never an assignment.
            val2 = MyCode.Utils.valNull(Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sql1 = sql1 + " And [EntryID] = " + val2;

            // Each pair compares the incoming rendering (val1) with the stored one (val2); a
            // difference appends ",  Column = " plus val1.
            val1 = MyCode.Utils.valNull(Data.SupportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val2 = MyCode.Utils.valNull(newData.SupportFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val1 != val2)
                sql2 = sql2 + ",  SupportFK = " + val1;

            val1 = MyCode.Utils.valNull(Data.ActionTaken);
            val2 = MyCode.Utils.valNull(newData.ActionTaken);
            if (val1 != val2)
                sql2 = sql2 + ",  ActionTaken = " + val1;

            val1 = MyCode.Utils.valNull(Data.DataChangeRequestFK.ToString(), true);
            val2 = MyCode.Utils.valNull(newData.DataChangeRequestFK.ToString(), true);
            if (val1 != val2)
                sql2 = sql2 + ",  DataChangeRequestFK = " + val1;

            val1 = MyCode.Utils.valNull(Data.SqlChangeRequestFK.ToString(), true);
            val2 = MyCode.Utils.valNull(newData.SqlChangeRequestFK.ToString(), true);
            if (val1 != val2)
                sql2 = sql2 + ",  SqlChangeRequestFK = " + val1;

            val1 = MyCode.Utils.valNull(Data.IsResolvedCompletely.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val2 = MyCode.Utils.valNull(newData.IsResolvedCompletely.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val1 != val2)
                sql2 = sql2 + ",  IsResolvedCompletely = " + val1;

            // CreatedBy and CreatedOn are not compared, so this edit never changes them.
            val1 = MyCode.Utils.valNull(Data.UpdatedBy.ToString(), true);
            val2 = MyCode.Utils.valNull(newData.UpdatedBy.ToString(), true);
            if (val1 != val2)
                sql2 = sql2 + ",  UpdatedBy = " + val1;

            val1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Data.UpdatedOn));
            val2 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(newData.UpdatedOn));
            if (val1 != val2)
                sql2 = sql2 + ",  UpdatedOn = " + val1;

            val1 = MyCode.Utils.valNull(Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            val2 = MyCode.Utils.valNull(newData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val1 != val2)
                sql2 = sql2 + ",  IsDeleted = " + val1;

            // When no column differs, nothing is written and null is returned.
            if (sql2 == "")
                return null;
            // sql2.Substring(2) drops the leading ", ", and sql1.Substring(5) turns " And
            // [EntryID] = 5" into "[EntryID] = 5".
            List<SupportActions> ls = DTO.SupportActions(await MyCode.Utils.K("[VELVINIX].[SupportActions]", sql2.Substring(2), sql1.Substring(5).Replace(" NULL, ", " null, ")));

            return ls;
        }
        [HttpPost]
        public static async Task<int> DeleteSupportActions(SupportActions Data)
        {
            // Delete runs the same validation and CheckSupportActions, so a stale or refused
            // record throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(Data, MyCode.Utils.CrudAction.Delete);

            string sql2 = "";
            string val1 = "";

            SupportActions origData = await CheckSupportActions(Data);
            SupportActions newData = origData;
            origData = null;

            // An int formats to non-empty text, so the key becomes, for example, "[EntryID] = 5"
            // once the leading " And " is cut.
            val1 = Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val1))
                val1 = "null";
            sql2 += " And [EntryID] = " + val1;


            return await MyCode.Utils.M("[VELVINIX].[SupportActions]", sql2.Substring(5).Replace(" NULL, ", " null, "));
        }
        /// <summary>
        /// Loads the stored SupportActions row by EntryID and throws unless exactly one exists. A
        /// SysRowVersion mismatch throws with an empty message.
        /// </summary>
        private static async Task<SupportActions> CheckSupportActions(SupportActions Data)
        {
            List<SupportActions> ls = await SupportActions(Data.EntryID);
            if (ls == null || ls.Count != 1)
                throw new Exception("Record is not found.");
            SupportActions origData = ls[0];
            if (origData.SysRowVersion != Data.SysRowVersion)
                throw new Exception("");

            // This path runs only when editor and creator are both set and differ. Any Config row
            // found for the editor returns the stored row at once; otherwise the creator is looked
            // up and, if active and not deleted, the GetDTAsync result decides.
            if (Data.UpdatedBy.HasValue && origData.CreatedBy.HasValue && origData.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + Data.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0)
                    return origData;

                List<UserData> users = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "" + origData.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("" + Data.UpdatedBy.Value.ToString() + ", " + origData.CreatedBy.Value.ToString() + "", false, "", "");
                    // A missing table, no rows or "false" in the first cell all refuse the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false")
                        throw new Exception("");
                }
            }
            // The returned row is the stored copy that the edit compares against.
            return origData;
        }
        [HttpGet]
        public static async Task<List<SupportActions>> SupportActions()
        {
            // Returns the unfiltered first page with the default page number and size.
            return DTO.SupportActions(await MyCode.Utils.V(ErpWeb.Services.Models.SupportActions.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<SupportActions>> SupportActions(int EntryID)
        {
            // EntryID is passed as the SqlParameter @EntryID rather than placed in the text, and
            // the query reads [dbo].[tbSupportActions] directly.
            return DTO.SupportActions(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSupportActions] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
