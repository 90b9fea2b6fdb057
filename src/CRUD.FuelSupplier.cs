/*
 * Creates, updates and deletes FuelSupplier rows and reads them by page or by EntryID. Each write
 * first awaits BusinessLogic.ValidateBeforePost. Update and delete then call FuelSupplierCheck,
 * which reloads the row, requires a matching SysRowVersion, and for a different editor runs a
 * config check, a user lookup and a company-level permission query. Insert passes column, value,
 * SET and key lists to Utils.I, update sends only changed columns to Utils.K, and delete passes an
 * EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FuelSupplier>> FuelSupplier(FuelSupplier O)
        {
            // Validation comes first, so nothing is built or sent for a rejected record.
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);

            string sCols = "";
            string sWhere = "";
            string sValue = "";
            string sAdd = "";
            string sValueNew = "";

            // CorporateFK is the only field added to sWhere, so it alone forms the key condition
            // passed to Utils.I.
            sValue = Utils.valNull(O.CorporateFK.ToString(CultureInfo.InvariantCulture), true);

            sWhere += " AND CorporateFK = " + sValue;
            sAdd += ", " + sValue;
            sCols += ", CorporateFK";
            sValueNew += ", CorporateFK = " + sValue;

            sValue = Utils.valNull(Utils.ToDateString(O.DateRegistered));

            sAdd += ", " + sValue;
            sCols += ", DateRegistered";
            sValueNew += ", DateRegistered = " + sValue;

            // A null CreditLimit becomes an empty string before valNull, so valNull decides how a
            // missing limit is written.
            sValue = Utils.valNull(O.CreditLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            sAdd += ", " + sValue;
            sCols += ", CreditLimit";
            sValueNew += ", CreditLimit = " + sValue;

            sValue = Utils.valNull(O.IsInactive.ToString(CultureInfo.InvariantCulture), true);

            sAdd += ", " + sValue;
            sCols += ", IsInactive";
            sValueNew += ", IsInactive = " + sValue;

            sValue = Utils.valNull(O.CreatedBy.ToString(), true);

            sAdd += ", " + sValue;
            sCols += ", CreatedBy";
            sValueNew += ", CreatedBy = " + sValue;

            sValue = Utils.valNull(Utils.ToDateString(O.CreatedOn));

            sAdd += ", " + sValue;
            sCols += ", CreatedOn";
            sValueNew += ", CreatedOn = " + sValue;

            // UpdatedBy and UpdatedOn are always written as null, and IsDeleted as 0, whatever O
            // holds.
            sValue = "null";

            sAdd += ", " + sValue;
            sCols += ", UpdatedBy";
            sValueNew += ", UpdatedBy = " + sValue;

            sValue = "null";

            sAdd += ", " + sValue;
            sCols += ", UpdatedOn";
            sValueNew += ", UpdatedOn = " + sValue;

            sValue = "0";

            sAdd += ", " + sValue;
            sCols += ", IsDeleted";
            sValueNew += ", IsDeleted = " + sValue;

            // Substring(2) drops the leading ", " and Substring(5) drops " AND ". For example, "
            // AND CorporateFK = 12" becomes "CorporateFK = 12". The Replace then turns any ", "
            // left in the key into ",".
            var dr = await Utils.I("FuelSupplier", sCols.Substring(2), sAdd.Substring(2), sValueNew.Substring(2), sWhere.Substring(5).Replace(", ", ","));
            var Items = DTO.FuelSupplier(dr);

            return Items;
        }

        public static async Task<List<FuelSupplier>> FuelSupplierUpdate(FuelSupplier O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);

            string sCols = "";
            string sData = "";
            string sValue = "";
            string sValue1 = "";

            // Old is the stored row used as the comparison baseline. FuelSupplierCheck throws
            // before any change is built when the record is stale or the edit is refused.
            FuelSupplier Old = await FuelSupplierCheck(O);

            // Here sCols holds the EntryID key condition, not a column list.
            sValue = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sCols += " AND EntryID = " + sValue;

            sValue = Utils.valNull(O.CorporateFK.ToString(CultureInfo.InvariantCulture), true);

            sValue1 = Utils.valNull(Old.CorporateFK.ToString(CultureInfo.InvariantCulture), true);

            if (sValue != sValue1) sData += ", CorporateFK = " + sValue;

            sValue = Utils.valNull(Utils.ToDateString(O.DateRegistered));

            sValue1 = Utils.valNull(Utils.ToDateString(Old.DateRegistered));

            if (sValue != sValue1) sData += ", DateRegistered = " + sValue;

            sValue = Utils.valNull(O.CreditLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            // A null CreditLimit on both sides gives equal text, so no change is recorded.
            sValue1 = Utils.valNull(Old.CreditLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            if (sValue != sValue1) sData += ", CreditLimit = " + sValue;

            sValue = Utils.valNull(O.IsInactive.ToString(CultureInfo.InvariantCulture), true);

            sValue1 = Utils.valNull(Old.IsInactive.ToString(CultureInfo.InvariantCulture), true);

            if (sValue != sValue1) sData += ", IsInactive = " + sValue;

            sValue = Utils.valNull(O.UpdatedBy.ToString(), true);

            sValue1 = Utils.valNull(Old.UpdatedBy.ToString(), true);

            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            if (sValue != sValue1) sData += ", UpdatedBy = " + sValue;

            sValue = Utils.valNull(Utils.ToDateString(O.UpdatedOn));

            sValue1 = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));

            if (sValue != sValue1) sData += ", UpdatedOn = " + sValue;

            sValue = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            sValue1 = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (sValue != sValue1) sData += ", IsDeleted = " + sValue;

            // Returns null when nothing differs, and no query runs.
            if (string.IsNullOrEmpty(sData)) return null;

            var dr = await Utils.K("FuelSupplier", sData.Substring(2), sCols.Substring(5).Replace(", ", ","));
            var Items = DTO.FuelSupplier(dr);

            return Items;
        }

        public static async Task<int> FuelSupplierDelete(FuelSupplier O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);

            string sCols = "";
            string sValue = "";

            // Old is not used further. The call only enforces the concurrency and ownership
            // checks, which can throw.
            var Old = await FuelSupplierCheck(O);

            sValue = O.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(sValue)) { sValue = "null"; }

            sCols = sCols + " AND EntryID = " + sValue;

            int _rowsDeleted = 0;

            // Returns the integer from Utils.M for the single EntryID condition.
            var _value = await Utils.M("FuelSupplier", sCols.Substring(5).Replace(", ", ","));
            _rowsDeleted = _value;

            return _rowsDeleted;
        }

        private static async Task<FuelSupplier> FuelSupplierCheck(FuelSupplier O)
        {
            // Exactly one row must match the EntryID. Zero or several rows throw "The record was
            // not found."
            var F = await FuelSupplier(O.EntryID);
            if (F == null || F.Count != 1) throw new Exception("The record was not found.");
            FuelSupplier Old = F[0];

            // A differing SysRowVersion means another write happened after O was loaded.
            if (!(Old.SysRowVersion == O.SysRowVersion)) throw new Exception("The record was changed by another user.");

            // The ownership checks apply only when both user ids are set and differ.
            var _otherUser = (O.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != O.UpdatedBy.Value);

            if (_otherUser)
            {
                // Any active, non-deleted config row whose Code is the updater id skips the
                // remaining checks.
                var _cnf = await DTO.Config("SELECT[Value] FROM[dbo].[Config]  WHERE [Code] = " + O.UpdatedBy.Value + " AND isActive = 1 AND isDeleted = 0");
                if (_cnf == null || _cnf.Count == 0)
                {
                    // Runs User_ALL for the creator within the current session. A missing,
                    // inactive or deleted creator leaves the edit allowed.
                    var _ur = await DTO.UserData("EXEC [User_ALL] @IN_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @IN_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @IN_EditEntryID = " + Old.CreatedBy.Value + ", @IN_isActive = " + 1 + ", @IN_isDeleted = " + 0);
                    if (_ur != null && _ur.Count > 0 && _ur[0].IsActive && !_ur[0].IsDeleted)
                    {
                        // Reads config Values at Element 4 for the PodCompanyFK of either user's
                        // TraLpgDt row. Only the first row returned is tested, and the edit is
                        // refused when no row comes back or that value is "0".
                        var _dt = await Utils.GetDTAsync("SELECT [Value] FROM [dbo].[Config] c WHERE c.Code IN ((SELECT PodCompanyFK FROM [dbo].[TraLpgDt] b WHERE b.EntryID = " + O.UpdatedBy.Value + "), (SELECT PodCompanyFK FROM [dbo].[TraLpgDt] b WHERE b.EntryID = " + Old.CreatedBy.Value + ")) AND Element = 4 AND isActive = 1 AND isDeleted = 0", false, "", "");
                        if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are not allowed to change this record.");
                        }
                        _dt = null;
                    }
                    _ur = null;
                }
                _cnf = null;
            }

            return Old;
        }

        public static async Task<List<FuelSupplier>> FuelSupplier()
        {
            // Uses the default page number and size with an empty search, so the caller gets one
            // page only.
            var dr = await Utils.V(ErpWeb.Services.Models.FuelSupplier.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var Items = DTO.FuelSupplier(dr);

            return Items;
        }

        public static async Task<List<FuelSupplier>> FuelSupplier(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended to the EXEC text.
            var dr = await Utils.V("EXEC [FuelSupplier_ALL] @IN_EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var Items = DTO.FuelSupplier(dr);

            return Items;
        }

        public static async Task<List<FuelSupplier>> FuelSupplier(string EntryID)
        {
            int _entryID;
            // Accepts "null" in any letter case, which is passed through as the literal, or any
            // text that parses as an int. For example, "42" passes and "4x" throws before any
            // query runs.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _entryID))
            {
                throw new Exception("The EntryID is not valid.");
            }

            var dr = await Utils.V("EXEC [FuelSupplier_ALL] @IN_EntryID = " + EntryID);
            var Items = DTO.FuelSupplier(dr);

            return Items;
        }
    }
}
