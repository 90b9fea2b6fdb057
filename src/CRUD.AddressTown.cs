/*
 * Reads, inserts, updates and deletes AddressTown rows by building SQL text and passing it to
 * Utils.V, Utils.K or Utils.M, with DTO.AddressTown turning the awaited result of V or K into a
 * list. Every read overload except the by-id one starts from Models.AddressTown.ALL and differs
 * only in what it appends. Update and delete first run BusinessLogic.ValidateBeforePost and then
 * AddressTownCurrent, so a missing, stale or disallowed row throws before any write text is built.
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
        // ALL
        public async static Task<List<AddressTown>> AddressTown()
        {
            // Passes an empty search with the default page number and size from Utils to the same
            // ALL query the paged overloads use.
            return DTO.AddressTown(await Utils.V(Models.AddressTown.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<AddressTown>> AddressTown(int EntryID)
        {
            // The id is written with invariant-culture digits; AddressTownCurrent treats any count
            // other than one as an invalid item.
            return DTO.AddressTown(await Utils.V("SELECT * FROM AddressTown WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<AddressTown>> AddressTown(string Search, int PageIndex, int PageSize)
        {
            return DTO.AddressTown(await Utils.V(Models.AddressTown.ALL(Search, PageIndex, PageSize)));
        }

        public async static Task<List<AddressTown>> AddressTown(string Search, int PageIndex, int PageSize, string SearchFields)
        {
            // SearchFields is appended verbatim after the ALL query, so it is refused with an
            // exception unless IsFilterCondition accepts it.
            if (!IsFilterCondition(SearchFields)) throw new Exception("Invalid filter");
            return DTO.AddressTown(await Utils.V(Models.AddressTown.ALL(Search, PageIndex, PageSize) + SearchFields));
        }

        public async static Task<List<AddressTown>> AddressTown(string Search, string SortField, int SortOrder, int PageIndex, int PageSize)
        {
            // SortField is bracketed with every ] doubled, the T-SQL escape for bracketed names:
            // a]b becomes [a]]b], and a null field yields [].
            return DTO.AddressTown(await Utils.V(Models.AddressTown.ALL(Search, PageIndex, PageSize) + " AND [" + (SortField ?? "").Replace("]", "]]") + "] > " + SortOrder.ToString()));
        }


        // SYSTEM
        public async static Task<List<AddressTown>> AddressTownPut(string AddressStateFK, string LGA, string TownName)
        {
            int ParsedStateFK;
            // Each argument may be the word null in any letter case, which goes into the SQL
            // unquoted; otherwise AddressStateFK must parse as a whole number ("12" passes, "12a"
            // throws) and LGA and TownName must stay within 50 and 250 characters. The parsed
            // number is unused; the original text is inserted.
            if (AddressStateFK.ToLower() != "null" && !int.TryParse(AddressStateFK, out ParsedStateFK))
            {
                throw new Exception("Error In [AddressStateFK]! Please Ensure That AddressStateFK is a valid whole number.");
            }
            if (LGA.ToLower() != "null" && LGA.Length > 50)
            {
                throw new Exception("Error In [LGA]! Please Ensure That LGA is not longer than 50 characters.");
            }
            if (TownName.ToLower() != "null" && TownName.Length > 250)
            {
                throw new Exception("Error In [TownName]! Please Ensure That TownName is not longer than 250 characters.");
            }

            // OUTPUT INSERTED.* returns the row as stored, including values the database fills in,
            // so the list describes the new record.
            return DTO.AddressTown(await Utils.V("INSERT INTO AddressTown(AddressStateFK, LGA, TownName) OUTPUT INSERTED.* SELECT " + AddressStateFK
                + ", " + Utils.SingleQuotesExceptNull(LGA) + ", " + Utils.SingleQuotesExceptNull(TownName)));
        }

        public async static Task<List<AddressTown>> AddressTownPost(AddressTown Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string UpdatedItems = "", WhereItems = "", ValueA = "", ValueB = "";

            // CurrentItem is the checked stored row; each field below is compared against it so
            // only changed columns enter the SET list.
            var CurrentItem = await AddressTownCurrent(Obj);

            ValueA = Utils.valNull(Obj.EntryID.ToString(), true);
            // EntryID only identifies the row; the leading " AND " is stripped later by
            // Substring(5), so " AND EntryID = 7" becomes "EntryID = 7".
            WhereItems = WhereItems + " AND EntryID = " + ValueA;

            // Start
            ValueA = Utils.valNull(Obj.AddressStateFK.ToString(), true);
            // Both sides go through the same valNull conversion before comparing, and each changed
            // column adds a fragment starting with ", ". CreatedBy and CreatedOn are never
            // compared, so updates leave them as stored.
            ValueB = Utils.valNull(CurrentItem.AddressStateFK.ToString(), true);
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [AddressStateFK] = " + ValueA;
            // Start
            ValueA = Utils.valNull(Obj.LGA);
            ValueB = Utils.valNull(CurrentItem.LGA);
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [LGA] = " + ValueA;
            // Start
            ValueA = Utils.valNull(Obj.TownName);
            ValueB = Utils.valNull(CurrentItem.TownName);
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [TownName] = " + ValueA;
            // Stop
            // Start
            ValueA = Utils.valNull(Obj.UpdatedBy.ToString(), true);
            ValueB = Utils.valNull(CurrentItem.UpdatedBy.ToString(), true);
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [UpdatedBy] = " + ValueA;
            // Stop
            // Start
            ValueA = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
            ValueB = Utils.valNull(Utils.ToDateString(CurrentItem.UpdatedOn));
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [UpdatedOn] = " + ValueA;
            // Stop
            // Start
            ValueA = Utils.valNull(Obj.IsDeleted.ToString(), true);
            ValueB = Utils.valNull(CurrentItem.IsDeleted.ToString(), true);
            if (ValueA != ValueB) UpdatedItems = UpdatedItems + @", [IsDeleted] = " + ValueA;
            // Stop

            if (UpdatedItems == "") return null;

            // If nothing differed the method has already returned null, so callers must treat null
            // as no write. Substring(2) drops the first ", ": ", [TownName] = x" becomes
            // "[TownName] = x".
            return DTO.AddressTown(await Utils.K("AddressTown", UpdatedItems.Substring(2), WhereItems.Substring(5).Replace("@us", Utils.fl)));
        }

        /// <summary>
        /// Throws unless exactly one row has this EntryID and its SysRowVersion matches the
        /// caller's. When UpdatedBy and CreatedBy are both set and differ, a Config row matching
        /// the LIKE pattern %_Manager for the updater lets the call through; otherwise the creator
        /// is looked up, and only if found active and not deleted must the users-tree query return
        /// a first cell other than "0".
        /// </summary>
        private async static Task<AddressTown> AddressTownCurrent(AddressTown Obj)
        {
            var CurrentItem = await AddressTown(Obj.EntryID);
            if (CurrentItem == null || CurrentItem.Count != 1) throw new Exception("System could not proceed! Please ensure that you have requested update on a valid item.");
            if (Obj.SysRowVersion != CurrentItem[0].SysRowVersion) throw new Exception("System could not proceed! Please exit module and retry this action.");

            //Proceed if the busuness owner is not the initiator of this request
            if (Obj.UpdatedBy.HasValue && CurrentItem[0].CreatedBy.HasValue &&
                CurrentItem[0].CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                // Start: Check if this user setup manager approval
                var Codes = await DTO.Config("[ConfigKey] LIKE '%_Manager' AND [UserEntryFK] = " + Obj.UpdatedBy.Value.ToString() + "");
                if (Codes == null || Codes.Count == 0)
                {
                    // End: Check if this user setup manager approval
                    List<UserData> UD = await DTO.UserData("'" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' <> '' AND "
                        + "'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' <> '' AND "
                        + "[EntryID] = " + CurrentItem[0].CreatedBy.Value.ToString() + " AND "
                        + "[UserGroup] = " + 1.ToString() + " AND "
                        + "[IsActive] = " + 1.ToString()
                    );
                    if (UD != null && UD.Count > 0 && UD[0].IsActive == true && UD[0].IsDeleted == false)
                    {
                        DataTable IsValid = await Utils.GetDTAsync("SELECT TOP 1 EntryID "
                            + "FROM dbo.fnUsersTreeWithImmediateBossAndGradeData(" + Obj.UpdatedBy.Value.ToString()
                            + ", " + Utils.U + ", " + Utils.U + ", " + CurrentItem[0].CreatedBy.Value.ToString() + ", 1)");
                        // A null table, zero rows or a first cell of "0" all count as false and
                        // throw.
                        bool IsLowerApprovalGrade = IsValid != null && IsValid.Rows.Count > 0 && IsValid.Rows[0][0].ToString() != "0";
                        if (IsLowerApprovalGrade == false) { throw new Exception("You can only update a business owner item if you're 'their' Business Manager!"); }
                    }
                }
            }

            return CurrentItem[0];
        }

        public async static Task<int> AddressTownDelete(AddressTown Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);

            string Row = "", EntryIDSTR = "";
            // The same checks as an update run here and the returned row is discarded; only
            // EntryID identifies the row to delete.
            var Item = await AddressTownCurrent(Obj);
            EntryIDSTR = Obj.EntryID.ToString();
            if (string.IsNullOrEmpty(EntryIDSTR)) EntryIDSTR = "null";
            Row = Row + " AND EntryID = " + EntryIDSTR;
            // Substring(5) strips the leading " AND ", and the integer from Utils.M is returned
            // unchanged.
            return await Utils.M("AddressTown", Row.Substring(5).Replace("@us", Utils.fl));
        }
    }
}
