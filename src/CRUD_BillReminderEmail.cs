/*
 * Reads, edits and deletes BillReminderEmail rows. Edit and Delete first call
 * BusinessLogic.ValidateBeforePost, then load the stored row through the private
 * BillReminderEmail(obj). That loader checks that the row exists, that its row version matches,
 * and that the user may change another user's record. Edit sends only the columns whose text
 * differs from the stored row. The public read overloads build query text and map the rows through
 * DTO.BillReminderEmail.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no tracked column differs from the stored row. Otherwise the result of
        /// Utils.K is mapped to a list.
        /// </summary>
        public static async Task<List<BillReminderEmail>> Edit(BillReminderEmail obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            // parameters gathers ",[Column]=value" pairs for changed fields only, and values
            // gathers the key. Both start with a comma, which Substring(1) removes at the end.
            string parameters = "";
            string values = "";

            string str1 = "";
            string str2 = "";



            // Loading the stored row also runs the row-version and ownership checks, so a failure
            // throws before any text is built.
            var before = await BillReminderEmail(obj);

            str1 = obj.EntryID.ToString().valNull(true);
            // The "/~" marker becomes "=" at the end. For example, EntryID 42 gives
            // ",@EntryID/~42", which ends up as "@EntryID=42".
            values += ",@EntryID/~" + str1;

            str1 = obj.BillTracker.ToString().valNull(true);
            str2 = before.BillTracker.ToString().valNull(true);
            // A field counts as changed only when its valNull text differs. For example, a
            // ReminderCount of 3 before and after adds nothing.
            if (str1 != str2) parameters += ",[BillTracker]=" + str1;

            str1 = obj.ReminderEmailFK.ToString().valNull(true);
            str2 = before.ReminderEmailFK.ToString().valNull(true);
            if (str1 != str2) parameters += ",[ReminderEmailFK]=" + str1;

            str1 = obj.ReminderCount.ToString().valNull(true);
            str2 = before.ReminderCount.ToString().valNull(true);
            if (str1 != str2) parameters += ",[ReminderCount]=" + str1;

            // Dates are compared by their ToDateString text, and valNull is called here without
            // the true argument that the other fields use.
            str1 = obj.ReminderDate.ToDateString().valNull();
            str2 = before.ReminderDate.ToDateString().valNull();
            if (str1 != str2) parameters += ",[ReminderDate]=" + str1;

            str1 = obj.UpdatedBy.ToString().valNull(true);
            str2 = before.UpdatedBy.ToString().valNull(true);
            if (str1 != str2) parameters += ",[UpdatedBy]=" + str1;

            str1 = obj.UpdatedOn.ToDateString().valNull();
            str2 = before.UpdatedOn.ToDateString().valNull();
            if (str1 != str2) parameters += ",[UpdatedOn]=" + str1;

            str1 = obj.IsDeleted.ToString().valNull(true);
            str2 = before.IsDeleted.ToString().valNull(true);
            if (str1 != str2) parameters += ",[IsDeleted]=" + str1;

            // If only ReminderCount changed from 3 to 4, Utils.K receives "[ReminderCount]=4" and
            // "@EntryID=42".
            if (parameters == "")
                return null;
            else
                return DTO.BillReminderEmail(

                    await Utils.K(
                    "BillReminderEmail", parameters.Substring(1), values.Substring(1).Replace("/~", "=")
                    )
                );
        }


        public static async Task<int> Delete(BillReminderEmail obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string values = "";
            var before = await BillReminderEmail(obj);

            var str1 = obj.EntryID.ToString();
            // Empty key text is replaced with -1 before it is sent.
            if (string.IsNullOrEmpty(str1)) str1 = "-1";
            values += ",@EntryID/~" + str1;

            // Delete returns the int produced by Utils.M unchanged.
            return await Utils.M(
                "BillReminderEmail",
                values.Substring(1).Replace("/~", "="));
        }

        /// <summary>
        /// Returns the stored row for obj.EntryID, or throws when the row is missing or must not be
        /// changed.
        /// </summary>
        private static async Task<BillReminderEmail> BillReminderEmail(BillReminderEmail obj)
        {
            var list = await BillReminderEmail(obj.EntryID);
            // Both zero rows and more than one row are reported as not found.
            if (list == null || list.Count != 1)
                throw new Exception("The record was not found.");

            var before = list[0];
            // A SysRowVersion that differs from the caller's copy means the row changed after the
            // caller read it.
            if (before.SysRowVersion != obj.SysRowVersion)
                throw new Exception("The record was changed by another user.");

            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ. Editing your own record skips it.
            if (obj.UpdatedBy.HasValue && before.CreatedBy.HasValue && before.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var config = await DTO.Config(
                    "SELECT * FROM [dbo].Config WHERE UserFK = " + obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the updating user allows the edit with no further
                // checks.
                if (config != null && config.Count > 0)
                    return before;

                var users = await DTO.UserData(
                    "EXEC [dbo].UserData_Select @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                    ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") +
                    "', @EntryID = " + before.CreatedBy.Value.ToString() +
                    ", @pageSize = " + 1.ToString() +
                    ", @pageNo = " + 1.ToString());

                // fn_CanEditRecordOf is asked only when the creator is found, active and not
                // deleted. Otherwise the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(
                        "SELECT [dbo].fn_CanEditRecordOf(" + obj.UpdatedBy.Value.ToString() + ", " + before.CreatedBy.Value.ToString() + ")",
                        false, "", "");
                    // An empty result or a first cell of "0" denies the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return before;
        }

        public static async Task<List<BillReminderEmail>> BillReminderEmail(int EntryID)
        {
            return DTO.BillReminderEmail(
                await Utils.V(ErpWeb.Services.Models.BillReminderEmail.ALL() + $@" WHERE EntryID = {EntryID}"));
        }

        /// <summary>
        /// ALL receives pageNo before pageSize, which is the reverse of this method's parameter
        /// order.
        /// </summary>
        public static async Task<List<BillReminderEmail>> BillReminderEmail(string AdvFilter, int pageSize, int pageNo)
        {
            return DTO.BillReminderEmail(
                await Utils.V(ErpWeb.Services.Models.BillReminderEmail.ALL(AdvFilter, pageNo, pageSize)));
        }

        public static async Task<List<BillReminderEmail>> BillReminderEmailSearch(string keywords)
        {
            // keywords goes to ALL in the filter position, with the default page number and size.
            return DTO.BillReminderEmail(await Utils.V(ErpWeb.Services.Models.BillReminderEmail.ALL(keywords, Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BillReminderEmail>> BillReminderEmail(string EntryID, string EntityFK, string TaskFK)
        {
            int number;
            // Each argument must be "-1" or parse as an int. For example, "abc" throws, while "-1"
            // and "7" pass.
            if (EntryID.ToLower() != "-1" && !int.TryParse(EntryID, out number))
                throw new Exception("Invalid EntryID value.");
            if (EntityFK.ToLower() != "-1" && !int.TryParse(EntityFK, out number))
                throw new Exception("Invalid EntityFK value.");
            if (TaskFK.ToLower() != "-1" && !int.TryParse(TaskFK, out number))
                throw new Exception("Invalid TaskFK value.");

            return DTO.BillReminderEmail(
                await Utils.V("EXEC [dbo].BillReminderEmail_Select @EntryID = " + EntryID + ", @EntityFK = " + EntityFK + ", @TaskFK = " + TaskFK + ";"));
        }

        public static async Task<List<BillReminderEmail>> BillReminderEmail(string AdvFilter, string SortOrder, int FieldValue, int pageSize, int pageNo)
        {
            // Appends " AND <SortOrder> = <FieldValue>". For example, "ReminderCount" and 2 give "
            // AND ReminderCount = 2".
            return DTO.BillReminderEmail( await Utils.V(
                ErpWeb.Services.Models.BillReminderEmail.ALL(AdvFilter, pageNo, pageSize) +  $@" AND { SortOrder}" + " = " + FieldValue.ToString()));
        }

        public static async Task<List<BillReminderEmail>> BillReminderEmail(string AdvFilter, int pageSize, int pageNo, string pSortOrder)
        {
            // pSortOrder must pass IsFilterCondition, and it is then appended to the query text as
            // given.
            if (!IsFilterCondition(pSortOrder)) throw new Exception("Invalid filter");
            return DTO.BillReminderEmail( await Utils.V(ErpWeb.Services.Models.BillReminderEmail.ALL(AdvFilter, pageNo, pageSize) + pSortOrder));
        }
    }
}
