/*
 * Reads, updates and deletes leave schedule attachment rows by building SQL text and mapping each
 * result through DTO.LeaveScheduleAttachment. The read overloads select from
 * vLeaveScheduleAttachment by entry id, by column list and filter, or by filter with paging and
 * ordering. UpdateAsync and DeleteAsync first run BusinessLogic.ValidateBeforePost and then
 * GetCheckedOldAsync, which re-reads the stored row and checks its row version and the caller's
 * editing rights. Only after both checks pass is the write statement sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(int Entryid)
        {
            // The id is formatted with the invariant culture, so the filter text does not depend
            // on the thread's culture.
            var DT = await Utils.V($"SELECT * FROM vLeaveScheduleAttachment T WHERE T.EntryID = {Entryid.ToString(CultureInfo.InvariantCulture)}");
            return DTO.LeaveScheduleAttachment(DT);
        }

        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment()
        {
            // Uses an empty filter with the default page number and page size.
            var DT = await Utils.V(ErpWeb.Services.Models.LeaveScheduleAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LeaveScheduleAttachment(DT);
        }

        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string what = "", string where = "")
        {

            // An empty or whitespace column list, or the literal text "null" in any letter case,
            // falls back to all columns.
            if (string.IsNullOrWhiteSpace(what) || what.ToLower() == "null") what = "*";
            // Accepts only a comma-separated list of names, each starting with a letter,
            // underscore, star or bracket and then holding word characters, dots, stars or
            // brackets; for example "T.EntryID, Filename" and "*" pass, while "Filename Notes"
            // fails.
            if (!Regex.IsMatch(what, @"^\s*[A-Za-z_*\[][\w.*\[\]]*(\s*,\s*[A-Za-z_*\[][\w.*\[\]]*)*\s*$"))
            {
                throw new Exception("Invalid what parameter");
            }

            // The filter is capped at 250 characters unless it is the literal text "null".
            if (where.ToLower() != "null" && where.Length > 250)
            {
                throw new Exception("Invalid where parameter");
            }

            var DT = await Utils.V($"SELECT {what} FROM vLeaveScheduleAttachment T WHERE {Utils.SingleQuotesExceptNull(where)}");
            return DTO.LeaveScheduleAttachment(DT);

        }

        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string where, int page, int size)
        {
            var DT = await Utils.V(ErpWeb.Services.Models.LeaveScheduleAttachment.ALL(where, page, size));
            return DTO.LeaveScheduleAttachment(DT);
        }

        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string where, string orderBy, int offset, int page, int size)
        {
            // The page and size go to ALL, while the offset clause is appended here; offset 20
            // with size 10 adds "ORDER BY x OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
            var DT = await Utils.V(ErpWeb.Services.Models.LeaveScheduleAttachment.ALL(where, page, size) + $" ORDER BY {orderBy} OFFSET {offset.ToString(CultureInfo.InvariantCulture)} ROWS FETCH NEXT {size.ToString(CultureInfo.InvariantCulture)} ROWS ONLY");
            return DTO.LeaveScheduleAttachment(DT);
        }

        public static async Task<List<LeaveScheduleAttachment>> LeaveScheduleAttachment(string where, int page, int size, string orderBy)
        {
            // After passing IsFilterCondition, the ordering text is appended as given, so it must
            // carry its own leading space and keywords.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var DT = await Utils.V(ErpWeb.Services.Models.LeaveScheduleAttachment.ALL(where, page, size) + orderBy);
            return DTO.LeaveScheduleAttachment(DT);
        }

        /// <summary>
        /// Compares the formatted new and stored value of each column and adds ", Column = value"
        /// to the set list only for those that differ.
        /// </summary>
        public static async Task<List<LeaveScheduleAttachment>> UpdateAsync(LeaveScheduleAttachment o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            string sCols, sVals, sNew, sOld;
            LeaveScheduleAttachment Old;
            int EntryID;

            sCols = "";
            sVals = "";
            sNew = "";
            sOld = "";

            Old = await GetCheckedOldAsync(o);

            EntryID = o.EntryID;
            sNew = Utils.valNull(EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key clause starts as "WHERE EntryID = n" and is trimmed before use.
            sVals = $"{sVals}WHERE EntryID = {sNew}";
            sNew = Utils.valNull(o.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(Old.LeaveScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            if (sNew != sOld) sCols = $"{sCols}, LeaveScheduleFK = {sNew}";
            sNew = Utils.valNull(o.Filename);
            sOld = Utils.valNull(Old.Filename);
            if (sNew != sOld) sCols = $"{sCols}, Filename = {sNew}";
            sNew = Utils.valNull(o.FileSize.ToString(), true);
            sOld = Utils.valNull(Old.FileSize.ToString(), true);
            if (sNew != sOld) sCols = $"{sCols}, FileSize = {sNew}";
            sNew = Utils.valNull(o.MimeType);
            sOld = Utils.valNull(Old.MimeType);
            if (sNew != sOld) sCols = $"{sCols}, MimeType = {sNew}";
            sNew = Utils.valNull(o.Notes);
            sOld = Utils.valNull(Old.Notes);
            if (sNew != sOld) sCols = $"{sCols}, Notes = {sNew}";
            sNew = Utils.valNull(o.AttachmentType.ToString(), true);
            sOld = Utils.valNull(Old.AttachmentType.ToString(), true);
            if (sNew != sOld) sCols = $"{sCols}, AttachmentType = {sNew}";
            sNew = Utils.valNull(o.UpdatedBy.ToString(), true);
            sOld = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (sNew != sOld) sCols = $"{sCols}, UpdatedBy = {sNew}";
            // Dates are compared as formatted strings, so two values that format the same count as
            // unchanged.
            sNew = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            sOld = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (sNew != sOld) sCols = $"{sCols}, UpdatedOn = {sNew}";
            sNew = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOld = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sNew != sOld) sCols = $"{sCols}, IsDeleted = {sNew}";

            // Returns null when no column differs, so callers must handle a null list.
            if (sCols == "") //'nothing to update bye bye
            {
                return null;
            }
            else
            {
                // Substring(2) drops the leading ", " from the set list, and Substring(5) turns
                // "WHERE EntryID = 5" into " EntryID = 5".
                var DR = await Utils.K("LeaveScheduleAttachment", sCols.Substring(2), sVals.Substring(5).Replace(" WHERE ", " "));

                return DTO.LeaveScheduleAttachment(DR);
            }
        }

        /// <summary>
        /// Throws unless exactly one stored row matches and its SysRowVersion equals the caller's,
        /// so edits made from a stale copy are rejected.
        /// </summary>
        private static async Task<LeaveScheduleAttachment> GetCheckedOldAsync(LeaveScheduleAttachment o)
        {
            LeaveScheduleAttachment Old;

            var OldList = await LeaveScheduleAttachment(o.EntryID);
            if (OldList == null || OldList.Count != 1)
            {
                throw new Exception("Record not found , reload attempt again");
            }
            Old = OldList[0];
            if (Old.SysRowVersion != o.SysRowVersion)
            {
                throw new Exception("Changes have continued , reload attempt again");
            }
            // The rights check runs only when both the updater and the stored creator are set and
            // they differ.
            if (o.UpdatedBy != null && Old.CreatedBy != null && Old.CreatedBy.Value != o.UpdatedBy.Value)
            {


                // Looks for the approval setting whose value matches one of the updater's roles;
                // any match skips the remaining checks.
                var Config = await DTO.Config($@"SELECT * FROM Config WHERE ConfigName = 'EnableApprovalForAllUserActions' AND ConfigValue IN (SELECT UserRoleFK FROM UserRolesDetails WHERE UserRolesDetails.UserFK = {o.UpdatedBy.Value.ToString()} );");

                if (Config == null || Config.Count == 0)
                {
                    // The org-chart check is needed only when the creator's user row, filtered to
                    // Depth 1 and Width 1, is found active and not deleted; otherwise the edit
                    // passes.
                    var TargetUser = await DTO.UserData($"SELECT * , (SELECT UserName FROM Users WHERE EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")}  ) AS LogUserName , (SELECT SessionID FROM Users WHERE EntryID = {Utils.GetSessionValue(Sessions.SessionID, "null")}  ) AS LogSessionId FROM Users WHERE EntryID = {Old.CreatedBy.Value.ToString()} and Depth = {1.ToString()} and Width = {1.ToString()}");
                    if (TargetUser != null && TargetUser.Count > 0 && TargetUser[0].IsActive && !TargetUser[0].IsDeleted)
                    {
                        var DR = await Utils.GetDTAsync("SELECT COUNT(*) AS cnt FROM vOrgChart WHERE UserFK = '" + o.UpdatedBy.Value.ToString() + "' AND DirectUnderUserFK = '" + Old.CreatedBy.Value.ToString() + "' ", false, "", "");
                        // Throws when the org chart has no row placing the creator directly under
                        // the updater.
                        if (DR == null || DR.Rows.Count == 0 || DR.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("249 : You can't edit others operations");
                        }
                    }
                }

            }

            return Old;
        }

        public static async Task<int> DeleteAsync(LeaveScheduleAttachment o)
        {
            // Runs the same validation and stale-row and rights checks as an update before
            // deleting.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string EntryID;
            string sWhere;

            sWhere = "";
            EntryID = "";

            var Old = await GetCheckedOldAsync(o);

            EntryID = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            sWhere = $"{sWhere}WHERE EntryID = {EntryID}";

            // Passes "EntryID = n" as the key text and returns the integer that Utils.M yields.
            var result = await Utils.M("LeaveScheduleAttachment", sWhere.Substring(5).Replace(" WHERE ", " "));

            return result;
        }
    }

}
