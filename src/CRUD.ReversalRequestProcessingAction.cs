/*
 * Reads and writes ReversalRequestProcessingAction records for the shared CRUD partial class.
 * Every read overload builds query text, runs it through Utils.V and maps the reader with
 * DTO.ReversalRequestProcessingAction. Edit and Delete first run BusinessLogic.ValidateBeforePost
 * and then VerifyBeforeChange, which reloads the stored row by EntryID and checks its
 * SysRowVersion and creator before anything is written. Edit compares each field of the incoming
 * item with the stored row and sends only the changed columns to the put procedure through
 * Utils.K. Delete sends only the key through Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered read: it uses an empty filter and the page number and page size defaults from
        /// Utils, so it is paged like the filtered overload.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction()
        {
            return DTO.ReversalRequestProcessingAction(await Utils.V(global::ErpWeb.Services.Models.ReversalRequestProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Looks up a single record by key. VerifyBeforeChange depends on this returning exactly
        /// one row for an existing EntryID.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(int EntryID)
        {
            return DTO.ReversalRequestProcessingAction(await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each value must be an integer or the word NULL in any case, or the method throws before
        /// any query runs. For example, "5", "null", "12" passes, but "abc" throws at the first
        /// check. The values then go into the query text exactly as given.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string Value1, string Value2, string Value3)
        {
            // Number is only the out target for TryParse, and its value is never read.
            int Number;
            if (Value1.ToUpperInvariant() != "NULL" && !int.TryParse(Value1, out Number)) throw new Exception("");
            if (Value2.ToUpperInvariant() != "NULL" && !int.TryParse(Value2, out Number)) throw new Exception("");
            if (Value3.ToUpperInvariant() != "NULL" && !int.TryParse(Value3, out Number)) throw new Exception("");
            return DTO.ReversalRequestProcessingAction(await Utils.V("" + Value1 + "" + Value2 + "" + Value3));
        }

        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string Filter, int PageNumber, int PageSize)
        {
            return DTO.ReversalRequestProcessingAction(await Utils.V(global::ErpWeb.Services.Models.ReversalRequestProcessingAction.ALL(Filter, PageNumber, PageSize)));
        }

        /// <summary>
        /// Works like the paged overload but appends Column and the invariant-formatted Value to
        /// the ALL query text.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(string Filter, string Column, int Value, int PageNumber, int PageSize)
        {
            return DTO.ReversalRequestProcessingAction(await Utils.V(global::ErpWeb.Services.Models.ReversalRequestProcessingAction.ALL(Filter, PageNumber, PageSize) + "" + Column + "" + Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Reloads the stored row and throws unless exactly one row comes back and its
        /// SysRowVersion matches the caller's copy. An edit made from a stale or missing record
        /// therefore fails. It returns the stored row, which Edit uses as the baseline for
        /// comparison.
        /// </summary>
        private static async Task<ReversalRequestProcessingAction> VerifyBeforeChange(ReversalRequestProcessingAction Item)
        {
            List<ReversalRequestProcessingAction> _List = await ReversalRequestProcessingAction(Item.EntryID);
            if (_List == null || _List.Count != 1) throw new Exception("");
            ReversalRequestProcessingAction _Current = _List[0];
            if (_Current.SysRowVersion != Item.SysRowVersion) throw new Exception("");
            // Runs only when both UpdatedBy and CreatedBy are set and differ. If either is null,
            // or they are equal, the stored row is returned without further checks.
            if (Item.UpdatedBy.HasValue && _Current.CreatedBy.HasValue && _Current.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                List<Config> _Config = await DTO.Config("" + Item.UpdatedBy.Value.ToString() + "");
                // If any Config row exists for the updater, the check ends here and the change is
                // allowed.
                if (_Config != null && _Config.Count > 0) return _Current;
                // Looks up the creator, passing the session's user ID and session ID, or "NULL"
                // when the session lacks them.
                List<UserData> _Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "" + _Current.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Only an active, non-deleted creator leads to the final check. A creator that is
                // missing, inactive or deleted lets the change through.
                if (_Users != null && _Users.Count > 0 && _Users[0].IsActive && !_Users[0].IsDeleted)
                {
                    DataTable _Table = await Utils.GetDTAsync("" + Item.UpdatedBy.Value.ToString() + "" + _Current.CreatedBy.Value.ToString() + "", false, "", "");
                    // The query on the updater and creator must return a row whose first cell is
                    // non-empty, or the change is rejected.
                    if (_Table == null || _Table.Rows.Count == 0 || _Table.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }
            return _Current;
        }

        /// <summary>
        /// Validation runs first, then VerifyBeforeChange. Either one throws on failure, so nothing
        /// is written unless both pass.
        /// </summary>
        public static async Task<List<ReversalRequestProcessingAction>> Edit(ReversalRequestProcessingAction ReversalRequestProcessingAction) {
            await BusinessLogic.ValidateBeforePost(ReversalRequestProcessingAction, Utils.CrudAction.Edit);
            string Stat = "", WhereCondition = "";
            string _OldValue = "";
            string _NewValue = "";
            ReversalRequestProcessingAction _TempObject = await VerifyBeforeChange(ReversalRequestProcessingAction);
            // Despite the names, _OldValue holds the caller's value and _NewValue holds the stored
            // value. Each pair that differs adds the caller's value to Stat.
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key is added to WhereCondition every time, whether or not any field changed.
            WhereCondition += string.Concat(", EntryID = ", _OldValue);
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", ProcessingActionFK = " + _OldValue;
            // ParentFK and UpdatedBy are formatted without a culture. For a null nullable value,
            // ToString gives an empty string.
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.ParentFK.ToString(), true);
            _NewValue = Utils.valNull(_TempObject.ParentFK.ToString(), true);
            if (_OldValue != _NewValue) Stat += ", ParentFK = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", ActionBy = " + _OldValue;
            // ActionRequired is passed to valNull directly, without the second argument that the
            // numeric and flag fields use.
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.ActionRequired);
            _NewValue = Utils.valNull(_TempObject.ActionRequired);
            if (_OldValue != _NewValue) Stat += ", ActionRequired = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", ExpectedDuration = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", DurationUnit = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.SortOrder);
            _NewValue = Utils.valNull(_TempObject.SortOrder);
            if (_OldValue != _NewValue) Stat += ", SortOrder = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", IsRequired = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.UpdatedBy.ToString(), true);
            _NewValue = Utils.valNull(_TempObject.UpdatedBy.ToString(), true);
            if (_OldValue != _NewValue) Stat += ", UpdatedBy = " + _OldValue;
            // Dates are compared as Utils.ToDateString output, so two values that format the same
            // count as unchanged.
            _OldValue = Utils.valNull(Utils.ToDateString(ReversalRequestProcessingAction.UpdatedOn));
            _NewValue = Utils.valNull(Utils.ToDateString(_TempObject.UpdatedOn));
            if (_OldValue != _NewValue) Stat += ", UpdatedOn = " + _OldValue;
            _OldValue = Utils.valNull(ReversalRequestProcessingAction.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _NewValue = Utils.valNull(_TempObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_OldValue != _NewValue) Stat += ", IsDeleted = " + _OldValue;
            // When nothing differs, the method returns null without touching the database, so
            // callers must handle null as well as a list.
            if (Stat == "") { return null; }
            // Substring(2) removes the leading ", " of the first assignment. For example, ",
            // SortOrder = x, IsDeleted = y" becomes "SortOrder = x, IsDeleted = y".
            return DTO.ReversalRequestProcessingAction(await Utils.K("sar.spReversalRequestProcessingActionPut", Stat.Substring(2), WhereCondition.Substring(5).Replace(" Where,", " Where")));
        }
        /// <summary>
        /// Returns whatever int Utils.M gives back. Only the key is sent, after the row-version
        /// check has passed.
        /// </summary>
        public static async Task<int> Delete(ReversalRequestProcessingAction ReversalRequestProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(ReversalRequestProcessingAction, Utils.CrudAction.Delete);
            string Stat = "";
            string sParameter;
            await VerifyBeforeChange(ReversalRequestProcessingAction);
            sParameter = ReversalRequestProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sParameter)) sParameter = "NULL";
            Stat += string.Concat(", EntryID = ", sParameter);
            return await Utils.M("sar.spReversalRequestProcessingActionPut", Stat.Substring(5).Replace(" Where,", " Where"));
        }
    }
}
