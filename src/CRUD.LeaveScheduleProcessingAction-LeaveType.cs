/*
 * Reads LeaveScheduleProcessingAction and LeaveType lists and prepares create, edit and delete
 * calls for LeaveType through the Utils members V, I, K and M. Edit and Delete both call Original
 * first. Original loads the stored LeaveType, enforces the row version and an ownership rule, and
 * throws to stop the write. Edit then sends only the changed columns.
 */
#region initial
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.IO;
using System.Web.Configuration;
using System.Web.Mvc;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
#endregion
        public static async Task<List<LeaveScheduleProcessingAction>> LeaveScheduleProcessingAction(
            string Filter, int PageIndex, int PageSize, string Clause
        )
        {
            // Clause is appended after the ALL text, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(Clause)) throw new Exception("Invalid filter");
            return DTO.LeaveScheduleProcessingAction(await Utils.V(Models.LeaveScheduleProcessingAction.ALL(
                  Filter, PageIndex, PageSize
            ) + Clause));
        }
        public static async Task<List<LeaveType>> LeaveType(string Filter, int PageIndex, int PageSize)
        {
            return DTO.LeaveType(await Utils.V(Models.LeaveType.ALL(
                Filter, PageIndex, PageSize
            )));
        }
        public static async Task<List<LeaveType>> LeaveType(int EntryID)
        {
            // Runs spLeaveType with 'I' and the EntryID written as invariant-culture digits; for
            // example, 15 gives "@pEntryID=15".
            return DTO.LeaveType(await Utils.V(@"exec spLeaveType 'I', @pEntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<LeaveType>> LeaveType(string keywords)
        {
            // Keywords longer than 150 characters throw before any query, and a null keywords
            // throws NullReferenceException at ToLower. Otherwise the text goes through
            // SingleQuotesExceptNull as the argument after 'R'.
            if (keywords.ToLower() != "null" && keywords.Length > 150) throw new Exception("parameter is limited to 150 characters");

            return DTO.LeaveType(await Utils.V(@"exec spLeaveType 'R', " + Utils.SingleQuotesExceptNull(keywords)));
        }
        public static async Task<List<LeaveType>> Create(LeaveType S)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Create);
            // Condition holds only the LeaveTypeName test, while Cols, Vals and Prm carry every
            // column in the same order.
            var Condition = "";
            var Cols = "";
            var Vals = "";
            var Prm = "";
            var Val = "";
            Val = Utils.valNull(S.LeaveTypeName);
            Condition += " and [LeaveTypeName]=" + Val;
            Cols += ", [LeaveTypeName]";
            Vals += ", " + Val;
            Prm += ", [LeaveTypeName]=" + Val;
            Val = Utils.valNull(S.CreatedBy.ToString(), true);
            Cols += ", [CreatedBy]";
            Vals += ", " + Val;
            Prm += ", [CreatedBy]=" + Val;
            Cols += ", [CreatedOn]";
            Val = Utils.valNull(Utils.ToDateString(S.CreatedOn));
            Vals += ", " + Val;
            Prm += ", [CreatedOn]=" + Val;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the caller set.
            Val = "null";
            Cols += ", [UpdatedBy]";
            Vals += ", " + Val;
            Prm += ", [UpdatedBy]=" + Val;
            Val = "null";
            Cols += ", [UpdatedOn]";
            Vals += ", " + Val;
            Prm += ", [UpdatedOn]=" + Val;
            Val = "0";
            Cols += ", [IsDeleted]";
            Vals += ", " + Val;
            Prm += ", [IsDeleted]=" + Val;
            // Substring(2) strips the leading ", " and Substring(5) the leading " and ", so " and
            // [LeaveTypeName]=" plus the value becomes "[LeaveTypeName]=" plus the value; any
            // "&amp;" in the condition is turned back into "&".
            return DTO.LeaveType(await Utils.I(
                "LeaveType", Cols.Substring(2), Vals.Substring(2), Prm.Substring(2),
                Condition.Substring(5).Replace("&amp;", "&")));
        }
        public static async Task<List<LeaveType>> Edit(LeaveType S)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Edit);
            var Condition = "";
            var Updates = "";
            // Original throws on a missing row, a stale row version or a refused ownership check,
            // so in those cases no update text is built.
            LeaveType Orig = await Original(S);
            string Filter;
            string FilterTS;
            Filter = Utils.valNull(S.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Condition += " and [EntryID]=" + Filter;
            Filter = Utils.valNull(S.LeaveTypeName);
            FilterTS = Utils.valNull(Orig.LeaveTypeName);
            // Only LeaveTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared with the stored
            // row, and each is added only when its formatted text differs.
            if (Filter != FilterTS) Updates += ", [LeaveTypeName]=" + Filter;
            Filter = Utils.valNull(S.UpdatedBy.ToString(), true);
            FilterTS = Utils.valNull(Orig.UpdatedBy.ToString(), true);
            if (Filter != FilterTS) Updates += ", [UpdatedBy]=" + Filter;
            Filter = Utils.valNull(Utils.ToDateString(S.UpdatedOn));
            FilterTS = Utils.valNull(Utils.ToDateString(Orig.UpdatedOn));
            if (Filter != FilterTS) Updates += ", [UpdatedOn]=" + Filter;
            Filter = Utils.valNull(S.IsDeleted.ToString(), true);
            FilterTS = Utils.valNull(Orig.IsDeleted.ToString(), true);
            if (Filter != FilterTS) Updates += ", [IsDeleted]=" + Filter;
            // Returning null when nothing changed also keeps Substring(2) from running on an empty
            // string.
            if (Updates == "") return null;
            return DTO.LeaveType(await Utils.K(
                "LeaveType", Updates.Substring(2),
                Condition.Substring(5).Replace("&amp;", "&")));
        }
        public static async Task<int> Delete(LeaveType S)
        {
            await BusinessLogic.ValidateBeforePost(S, Utils.CrudAction.Delete);
            var Condition = "";
            // Original is called for its checks; any exception it throws stops the call to M.
            LeaveType Orig = await Original(S);
            Condition = S.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Condition))
            {
                Condition = "null";
            }
            // For EntryID 8 the condition becomes " and [EntryID]=8", and Substring(5) hands
            // "[EntryID]=8" to M.
            Condition = " and [EntryID]=" + Condition;
            return await Utils.M(
                "LeaveType", Condition.Substring(5).Replace("&amp;", "&"));
        }
        /// <summary>
        /// Returns the stored LeaveType only when exactly one row exists, its SysRowVersion
        /// matches, and the ownership rule passes. The rule is skipped when the updater created the
        /// row or when either id is missing.
        /// </summary>
        public static async Task<LeaveType> Original(LeaveType S)
        {
            var Orig = await LeaveType(S.EntryID);
            if (Orig == null || Orig.Count != 1)
                throw new Exception(@"Record does not exist.");
            var Orig0 = Orig[0];
            if (Orig0.SysRowVersion != S.SysRowVersion)
                throw new Exception(@"Record was edited by others and does not match.");
            if (S.UpdatedBy.HasValue && Orig0.CreatedBy.HasValue && Orig0.CreatedBy.Value != S.UpdatedBy.Value)
            {
                // A Config row with EntryID 0 or the updater's id exempts the updater from the
                // ownership check; the descending order puts the updater's own row first when both
                // exist.
                List<Config> Configs = await DTO.Config(@"select * from [Config] where EntryID=0 or EntryID=" + S.UpdatedBy.Value.ToString() + " order by EntryID desc");
                if (Configs != null && Configs.Count > 0) return Orig0;

                var Users = await DTO.UserData("exec spUser 'R', @pEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @pSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "', @pUtilizationEntryID=" + Orig0.CreatedBy.Value.ToString() +
                    ", @pIsActive=" + 1.ToString() + ", @pIsDeleted=" + 0.ToString());
                // Only an active, non-deleted creator leads to the permission query; a missing or
                // inactive creator lets the update through.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var Permission = await Utils.GetDTAsync("exec spUserUtilizationPermission 'R', " + S.UpdatedBy.Value.ToString() +
                        ", " + Orig0.CreatedBy.Value.ToString() + ", @pIsActive=1, @pIsDeleted=0");
                    // A missing table, no rows, or a first cell of "0" means the updater holds no
                    // permission over the creator.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to update this row. You do not own and do not have permission to modify. " +
                                "Only those with permissions on the user who created this row can modify it.");
                    }
                }
            }
            return Orig0;
        }
        public static async Task<List<LeaveType>> LeaveType()
        {
            // Uses an empty filter with the Utils default page number and size.
            return DTO.LeaveType(await Utils.V(Models.LeaveType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
    }
}
