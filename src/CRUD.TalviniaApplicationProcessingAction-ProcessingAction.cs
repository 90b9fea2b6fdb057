/*
 * Reads, edits and deletes TalviniaApplicationProcessingAction rows from a table named after the
 * model class. Reads build SQL text, run it through Utils.V and map the rows with DTO. Edit and
 * delete first validate the entity and then call ReadForUpdateAsync, which reloads the stored row
 * and enforces the row version and the creator permission rules. Edit then compares each column
 * with its stored value and sends only the changed ones to Utils.K. Delete passes just the EntryID
 * condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction()
        {
            // Uses empty conditions with the default page number and size.
            var DR = await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(Int32 EntryID)
        {
            // nameof yields TalviniaApplicationProcessingAction, so the table name follows the
            // class name and renaming the class changes the queried table. The column list is
            // fixed here rather than taken from ALL.
            var DR = await Utils.V($"SELECT LanguageEntryID, EntryID, LanguageFK, SysLogTable, SysLogActionFK, SysRowID, SysFirmFK, SysRowVersion, Guid, InsertedBy, InsertedOn, UpdatedBy, UpdatedOn, IsDeleted, DeletedBy, DeletedOn, ML, ProcessingActionFK, ParentFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired FROM {nameof(TalviniaApplicationProcessingAction)} WHERE EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(string ProcessingActionFK, string ParentFK, string ActionBy)
        {
            // Each id must parse as an int or be the text null, in any case. Temp is declared by
            // the first out var and reused by the later checks, because an out variable in an if
            // condition stays in scope for the enclosing block.
            if (ProcessingActionFK.ToLower() != "null" && !Int32.TryParse(ProcessingActionFK, out Int32 Temp))
            {
                throw new Exception("Invalid Processing Action FK");
            }
            if (ParentFK.ToLower() != "null" && !Int32.TryParse(ParentFK, out Temp))
            {
                throw new Exception("Invalid Parent FK");
            }
            if (ActionBy.ToLower() != "null" && !Int32.TryParse(ActionBy, out Temp))
            {
                throw new Exception("Invalid Action By");
            }
            // The three texts are spliced unchanged into equality conditions, so the text null
            // appears as "=null" in the query.
            var DR = await Utils.V($"SELECT LanguageEntryID, EntryID, LanguageFK, SysLogTable, SysLogActionFK, SysRowID, SysFirmFK, SysRowVersion, Guid, InsertedBy, InsertedOn, UpdatedBy, UpdatedOn, IsDeleted, DeletedBy, DeletedOn, ML, ProcessingActionFK, ParentFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired FROM {nameof(TalviniaApplicationProcessingAction)} WHERE ProcessingActionFK=" + ProcessingActionFK + " AND ParentFK=" + ParentFK + " AND ActionBy=" + ActionBy);
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(string Conditions, Int32 PageNo, Int32 PageSize)
        {
            // Conditions is passed as the first argument of ALL, together with the requested page.
            var DR = await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessingAction.ALL(Conditions, PageNo, PageSize));
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        public static async Task<List<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingAction(string Conditions, string Sort, Int32 Order, Int32 PageNo, Int32 PageSize)
        {
            // Sort is wrapped in square brackets with any closing bracket doubled, so "Sort]Order"
            // becomes "[Sort]]Order]", and a null Sort gives "[]". Order is appended as its
            // invariant number after the bracketed name.
            var DR = await Utils.V(ErpWeb.Services.Models.TalviniaApplicationProcessingAction.ALL(Conditions, PageNo, PageSize) + " ORDER BY [" + Sort?.Replace("]", "]]") + "] " + Order.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        /// <summary>
        /// Shared by EditAsync and DeleteAsync. It returns the stored row for X.EntryID and throws
        /// if the read does not give exactly one row or if SysRowVersion differs from the caller's
        /// copy.
        /// </summary>
        private static async Task<TalviniaApplicationProcessingAction> ReadForUpdateAsync(TalviniaApplicationProcessingAction X)
        {
            var Items = await TalviniaApplicationProcessingAction(X.EntryID);
            if (Items == null || Items.Count != 1) throw new Exception($"Source '{nameof(TalviniaApplicationProcessingAction)}' read failed!");
            var Item = Items[0];
            if (Item.SysRowVersion != X.SysRowVersion) throw new Exception($"Source '{nameof(TalviniaApplicationProcessingAction)}' was changed by another user!");
            // Permission checks apply only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (X.UpdatedBy.HasValue && Item.CreatedBy.HasValue && Item.CreatedBy.Value != X.UpdatedBy.Value)
            {
                // A matching admin config row for the updater returns the stored row at once,
                // skipping the creator lookup.
                var Configs = await DTO.Config("SELECT * FROM Config WHERE UserFK=" + X.UpdatedBy.Value.ToString() + " AND IsAdmin=1");
                if (Configs != null && Configs.Count > 0)
                {
                    return Item;
                }
                // The session user and session ids default to the text null when absent. The
                // creator is looked up with page 1 and page size 1, so only the first user row is
                // examined.
                var Users = await DTO.UserData("EXEC UserData_SEL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @Conditions='EntryID=" + Item.CreatedBy.Value.ToString() + "', @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // If the creator record is missing, inactive or deleted, no permission function is
                // called and the change is allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // dbo.CanEditUserRecords receives the updater, then the creator. No rows, or a
                    // first cell of "0", refuses the change.
                    var DT = await Utils.GetDTAsync("SELECT dbo.CanEditUserRecords(" + X.UpdatedBy.Value.ToString() + ", " + Item.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records of another user!");
                    }
                }
            }
            return Item;
        }

        public static async Task<List<TalviniaApplicationProcessingAction>> EditAsync(TalviniaApplicationProcessingAction ProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(ProcessingAction, Utils.CrudAction.Edit);
            string Params = "";
            string Data = "";
            string NewValue = "";
            string OldValue = "";
            // Loaded after validation, so concurrency and permission failures throw before any SQL
            // is built. Its values are the old side of every comparison below.
            var ServerProcessingAction = await ReadForUpdateAsync(ProcessingAction);
            // EntryID only forms the condition and never enters the SET list, so an edit does not
            // change the key.
            NewValue = Utils.valNull(ProcessingAction.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Data += $" AND {nameof(ProcessingAction.EntryID)}=" + NewValue;
            NewValue = Utils.valNull(ProcessingAction.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.ProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way through Utils.valNull, and a column is added
            // only when the two texts differ. If only SortOrder goes from 1 to 2, Params ends as
            // ", SortOrder=2".
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.ProcessingActionFK)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.ParentFK.ToString(), true);
            OldValue = Utils.valNull(ServerProcessingAction.ParentFK.ToString(), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.ParentFK)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.ActionBy)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.ActionRequired);
            OldValue = Utils.valNull(ServerProcessingAction.ActionRequired);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.ActionRequired)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.ExpectedDuration.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.ExpectedDuration)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.DurationUnit.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.DurationUnit)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.SortOrder);
            OldValue = Utils.valNull(ServerProcessingAction.SortOrder);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.SortOrder)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.IsRequired)}=" + NewValue; }
            // UpdatedBy and UpdatedOn are compared like data columns. CreatedBy and CreatedOn are
            // not part of the edit.
            NewValue = Utils.valNull(ProcessingAction.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(ServerProcessingAction.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.UpdatedBy)}=" + NewValue; }
            NewValue = Utils.valNull(Utils.ToDateString(ProcessingAction.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(ServerProcessingAction.UpdatedOn));
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.UpdatedOn)}=" + NewValue; }
            NewValue = Utils.valNull(ProcessingAction.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(ServerProcessingAction.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) { Params += $", {nameof(ProcessingAction.IsDeleted)}=" + NewValue; }
            // When no column changed, there is no database call and the result is null, so callers
            // must handle null as well as a list.
            if (Params == "")
            {
                return null; // Nothing to update
            }
            // Substring(2) and Substring(5) strip the leading ", " and " AND ", so " AND
            // EntryID=7" becomes "EntryID=7". Any " WHERE " in that text is turned into a SQL
            // comment before Utils.K runs the update.
            var DR = await Utils.K(nameof(TalviniaApplicationProcessingAction), Params.Substring(2), Data.Substring(5).Replace(" WHERE ", " /*WHERE*/ "));
            return DTO.TalviniaApplicationProcessingAction(DR);
        }

        public static async Task<int> DeleteAsync(TalviniaApplicationProcessingAction X)
        {
            // Delete also validates first and then reloads through ReadForUpdateAsync, so a stale
            // row version or a refused permission stops the delete before Utils.M runs.
            await BusinessLogic.ValidateBeforePost(X, Utils.CrudAction.Delete);
            string Data = "";
            string Params = "";
            var Item = await ReadForUpdateAsync(X);
            Params = X.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Params)) Params = "null";
            // The condition is EntryID only, for instance "EntryID=7" once the leading " AND " is
            // removed. Any " WHERE " in it is commented out, and the int from Utils.M is returned.
            Data += $" AND {nameof(X.EntryID)}=" + Params;
            return await Utils.M(nameof(TalviniaApplicationProcessingAction), Data.Substring(5).Replace(" WHERE ", " /*WHERE*/ "));
        }
    }
}
