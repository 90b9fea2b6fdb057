/*
 * Creates, edits, deletes and reads ApplicationType rows by building SQL text from the entity's
 * properties and passing it to the Utils helpers, with each result turned into a list by
 * DTO.ApplicationType. Every write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Edit and Delete then call SP, which reloads the stored row by EntryID and throws on
 * a missing row, a row-version mismatch or a refused permission check, so no write SQL is sent
 * unless those pass. Edit writes only the columns whose rendered value differs from the stored
 * row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each column adds its rendered value to three parallel lists: column names, values, and
        /// name = value pairs. Every item starts with ", ", so the final Substring(2) drops only
        /// the leading separator. For example, after the first column flds is ",
        /// [ApplicationTypeName]", and flds.Substring(2) gives "[ApplicationTypeName]".
        /// </summary>
        public static async Task<List<ApplicationType>> Create(ApplicationType ApplicationType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationType, Utils.CrudAction.Create);

            string flds = "";//all columns
            string filter = "";//key columns
            string val = "";
            string vals = "";//all values
            string sets = "";//all columns with values

            val = Utils.valNull(ApplicationType.ApplicationTypeName);
            // Only the name goes into the filter. It is prefixed with " AND " so that Substring(5)
            // at the end removes exactly that five-character lead.
            filter = filter + " AND [ApplicationTypeName] = " + val;
            vals = vals + ", " + val;
            flds = flds + ", [ApplicationTypeName]";
            sets = sets + ", [ApplicationTypeName] = " + val;

            val = Utils.valNull(ApplicationType.ViewTemplate);
            vals = vals + ", " + val;
            flds = flds + ", [ViewTemplate]";
            sets = sets + ", [ViewTemplate] = " + val;

            val = Utils.valNull(ApplicationType.ReportTemplate);
            vals = vals + ", " + val;
            flds = flds + ", [ReportTemplate]";
            sets = sets + ", [ReportTemplate] = " + val;

            val = Utils.valNull(ApplicationType.CreatedBy.ToString(), true);
            vals = vals + ", " + val;
            flds = flds + ", [CreatedBy]";
            sets = sets + ", [CreatedBy] = " + val;

            val = Utils.valNull(Utils.ToDateString(ApplicationType.CreatedOn));
            vals = vals + ", " + val;
            flds = flds + ", [CreatedOn]";
            sets = sets + ", [CreatedOn] = " + val;

            // A new row always starts with no updater, no update time and IsDeleted 0, whatever
            // the entity carries in those properties.
            val = "null";
            vals = vals + ", " + val;
            flds = flds + ", [UpdatedBy]";
            sets = sets + ", [UpdatedBy] = " + val;

            val = "null";
            vals = vals + ", " + val;
            flds = flds + ", [UpdatedOn]";
            sets = sets + ", [UpdatedOn] = " + val;

            val = "0";
            vals = vals + ", " + val;
            flds = flds + ", [IsDeleted]";
            sets = sets + ", [IsDeleted] = " + val;

            // The ' = null' to ' IS NULL' rewrite is needed because an equality test against null
            // never matches in SQL. If the name was rendered as the text null, the filter sent is
            // "[ApplicationTypeName] IS NULL".
            return DTO.ApplicationType(await Utils.I("ApplicationType", flds.Substring(2), vals.Substring(2), sets.Substring(2), filter.Substring(5).Replace(" = null", " IS NULL")));
        }

        /// <summary>
        /// Builds an UPDATE keyed on EntryID that lists only the columns whose valNull text differs
        /// between the incoming entity and the row SP reloads. CreatedBy and CreatedOn are never
        /// compared, so they are never rewritten here.
        /// </summary>
        public static async Task<List<ApplicationType>> Edit(ApplicationType ApplicationType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationType, Utils.CrudAction.Edit);

            string flds = "";//Save only updated/modified columns
            string filter = "";
            string val = "";
            string cVal = "";

            // SP throws if the row is gone, if its SysRowVersion differs from the one sent, or if
            // the permission check fails. The comparisons below therefore always run against the
            // current stored row.
            var currentApplicationType = await SP(ApplicationType);

            val = Utils.valNull(ApplicationType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filter = filter + " AND [EntryID] = " + val;

            // Both sides go through valNull before the comparison, so the test is made on the same
            // SQL text that would be written.
            val = Utils.valNull(ApplicationType.ApplicationTypeName);
            cVal = Utils.valNull(currentApplicationType.ApplicationTypeName);
            if (val != cVal) flds = flds + ", [ApplicationTypeName] = " + val;

            val = Utils.valNull(ApplicationType.ViewTemplate);
            cVal = Utils.valNull(currentApplicationType.ViewTemplate);
            if (val != cVal) flds = flds + ", [ViewTemplate] = " + val;

            val = Utils.valNull(ApplicationType.ReportTemplate);
            cVal = Utils.valNull(currentApplicationType.ReportTemplate);
            if (val != cVal) flds = flds + ", [ReportTemplate] = " + val;

            val = Utils.valNull(ApplicationType.UpdatedBy.ToString(), true);
            cVal = Utils.valNull(currentApplicationType.UpdatedBy.ToString(), true);
            if (val != cVal) flds = flds + ", [UpdatedBy] = " + val;

            val = Utils.valNull(Utils.ToDateString(ApplicationType.UpdatedOn));
            cVal = Utils.valNull(Utils.ToDateString(currentApplicationType.UpdatedOn));
            if (val != cVal) flds = flds + ", [UpdatedOn] = " + val;

            val = Utils.valNull(ApplicationType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cVal = Utils.valNull(currentApplicationType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != cVal) flds = flds + ", [IsDeleted] = " + val;

            // When no column changed there is nothing to update, and null is returned instead of a
            // list; callers must allow for that.
            if (flds == "") return null;

            return DTO.ApplicationType(await Utils.K("ApplicationType", flds.Substring(2), filter.Substring(5).Replace(" = null", " IS NULL")));
        }

        /// <summary>
        /// Returns the int result of the delete helper for the row matched by EntryID, after
        /// validation and the checks in SP.
        /// </summary>
        public static async Task<int> Delete(ApplicationType ApplicationType)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationType, Utils.CrudAction.Delete);

            string filter = "";
            string val = "";

            // The reloaded row is not used below. The call is awaited for its checks, because SP
            // throws on a missing row, a version conflict or a refused permission.
            var currentApplicationType = await SP(ApplicationType);

            val = ApplicationType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            filter = filter + " AND [EntryID] = " + val;

            return await Utils.M("ApplicationType", filter.Substring(5).Replace(" = null", " IS NULL"));
        }

        /// <summary>
        /// Loads the stored row for the entity's EntryID and returns it only if exactly one row
        /// comes back and its SysRowVersion equals the caller's. Otherwise it throws before any
        /// write can run.
        /// </summary>
        public static async Task<ApplicationType> SP(ApplicationType ApplicationType)
        {
            List<ApplicationType> SResponse = await CRUD.ApplicationType(ApplicationType.EntryID);

            if (SResponse == null || SResponse.Count != 1) throw new Exception("Invalid EntryID");

            var c = SResponse[0];

            if (c.SysRowVersion != ApplicationType.SysRowVersion) throw new Exception("Row Version Conflit: Another user has modified this record. Please note down your change, reload the page and perform your changes again.");

            // Permission checks run only when an updater is given, the row has a creator and the
            // two differ. A user changing a row they created skips them.
            if (ApplicationType.UpdatedBy.HasValue && c.CreatedBy.HasValue && c.CreatedBy.Value != ApplicationType.UpdatedBy.Value)
            {
                // Finding a Config row for the updater ends the checks without error.
                var ConfigData = await DTO.Config("WHERE EntryID = " + ApplicationType.UpdatedBy.Value.ToString() + " AND IsDeleted = 'N' ORDER By DepartmentName ASC");
                if (ConfigData == null || ConfigData.Count == 0)
                {
                    //search this user in deligetes
                    var SessionUserID = Utils.GetSessionValue(Sessions.UserEntryID, "null");
                    var SessionProcessID = Utils.GetSessionValue(Sessions.SessionID, "null");
                    // The delegate lookup uses the session's user ID and session ID, with the
                    // session ID quoted through SingleQuotesExceptNull, together with the row's
                    // creator.
                    var UserDeligates = await DTO.UserData("SELECT Top 1 * FROM UserData WHERE UserEntryID = " + SessionUserID + " AND SessionID = " + Utils.SingleQuotesExceptNull(SessionProcessID) + " AND CreatedBy = " + c.CreatedBy.Value.ToString() + "   AND CreatedOn >= " + 1.ToString() + " AND CreatedOn <= " + 1.ToString());
                    if (UserDeligates != null && UserDeligates.Count > 0 && UserDeligates[0].IsActive && (!UserDeligates[0].IsDeleted))
                    {
                        //check if deligates will be passed to created/updatee of this apptype- if yes - dont throw error
                        var Hierarchy = await Utils.GetDTAsync("SELECT NodeID FROM Hierarchy WHERE HierarchyID = 'ApplicationType' AND NodeID = " + ApplicationType.UpdatedBy.Value.ToString() + " AND ParentNodeID = " + c.CreatedBy.Value.ToString() + " ORDER BY NodeID");
                        // The change is refused when the Hierarchy query returns no row or its
                        // first NodeID renders as N.
                        if (Hierarchy == null || Hierarchy.Rows.Count == 0 || Hierarchy.Rows[0][0].ToString() == "N")
                        {
                            throw new Exception("NotAuthorized: Something went wrong as you are trying to perform the operation with invalid user credentials. Please contact Admin.");
                        }
                    }
                }
            }
            return c;
        }



        public static async Task<List<ApplicationType>> ApplicationType()
        {
            // Reads through ApplicationType.ALL with an empty filter and the default page number
            // and size from Utils.
            return DTO.ApplicationType(await Utils.V(ErpWeb.Services.Models.ApplicationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ApplicationType>> ApplicationType(int EntryID)
        {
            return DTO.ApplicationType(await Utils.V("SELECT * FROM dbo.ApplicationType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ApplicationType>> ApplicationType(string ApplicationTypeName)
        {
            // Any casing of the text null skips the 150-character limit and, below, selects rows
            // whose name IS NULL. A null argument throws on ToLower before any query runs.
            if (ApplicationTypeName.ToLower() != "null" && ApplicationTypeName.Length > 150) throw new Exception("The ApplicationType Name cannot be longer than 150 characters."); //return criticall but expected error

            return DTO.ApplicationType(await Utils.V("SELECT * FROM dbo.ApplicationType WHERE ApplicationTypeName" + (ApplicationTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(ApplicationTypeName))));
        }

        /// <summary>
        /// Filter, PageNo and PageSize go unchanged to ApplicationType.ALL, so paging and filtering
        /// follow whatever text that builder produces.
        /// </summary>
        public static async Task<List<ApplicationType>> ApplicationType(string Filter, int PageNo, int PageSize)
        {
            return DTO.ApplicationType(await Utils.V(ErpWeb.Services.Models.ApplicationType.ALL(Filter, PageNo, PageSize)));
        }
    }
}
