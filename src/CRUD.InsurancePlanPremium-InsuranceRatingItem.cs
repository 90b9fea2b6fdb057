/*
 * Reads, inserts, updates and deletes InsuranceRatingItem rows, plus a filtered page read of
 * InsurancePlanPremium, by assembling SQL text from Fld column names and Sql fragments and handing
 * it to the Utils helpers, with DTO mapping each reader to a list. Insert, update and delete run
 * BusinessLogic.ValidateBeforePost first. Update and delete then call GetExisting, which reloads
 * the row by EntryID, rejects a changed SysRowVersion and checks whether the updater may edit a
 * row someone else created. Update sends only the columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InsurancePlanPremium>> InsurancePlanPremium(string filter, int pgNo, int pgSize, string sqlSuffix)
        {
            // sqlSuffix is appended raw to the generated query, so it must pass IsFilterCondition
            // or the call throws.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader C = await Utils.V(ErpWeb.Services.Models.InsurancePlanPremium.ALL(filter, pgNo, pgSize) + sqlSuffix);
            return DTO.InsurancePlanPremium(C);
        }

        #region read
        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem()
        {
            SqlDataReader OBJ = await Utils.V(ErpWeb.Services.Models.InsuranceRatingItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InsuranceRatingItem(OBJ);
        }
        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(int Id)
        {
            // The id is appended to ById as invariant-culture digits.
            SqlDataReader OBJ = await Utils.V(sql: ErpWeb.Services.Models.InsuranceRatingItem.ById + Id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.InsuranceRatingItem(OBJ);
        }

        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(string name)
        {
            // The text 'null' in any case selects rows whose name IS NULL and skips the length
            // limit; any other name over 250 characters throws. E.g. 'Null' gives '...
            // InsuranceRatingItemName IS NULL', while 'abc' gives '=' followed by
            // SingleQuotesExceptNull('abc').
            if (name.ToLower() != "null" && name.Length > 250) throw new Exception("The name is too long.");
            SqlDataReader OBJ = await Utils.V("select * from InsuranceRatingItem where InsuranceRatingItemName" + (name.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(name)));
            return DTO.InsuranceRatingItem(OBJ);
        }

        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(string filter, int pgNo, int pgSize)
        {
            SqlDataReader OBJ = await Utils.V(ErpWeb.Services.Models.InsuranceRatingItem.ALL(filter, pgNo, pgSize));
            return DTO.InsuranceRatingItem(OBJ);
        }
        #endregion

        #region insert

        /// <summary>
        /// This overload takes a whole record and inserts it, unlike the same-named read overloads
        /// that take ids, names or filters.
        /// </summary>
        public static async Task<List<InsuranceRatingItem>> InsuranceRatingItem(InsuranceRatingItem OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Create);
            // F gathers column names, V values, FVPair column-equals-value pairs, and Val a match
            // condition on InsuranceRatingItemName only; all four go to Utils.I together.
            string F = "";
            string V = "";
            string FVPair = "";
            string vv = "";
            string Val = "";
            vv = Utils.valNull(OBJ.InsuranceRatingItemName); Val = Val + Sql.whr + Fld.InsuranceRatingItemName + Sql.eq + vv; V = V + Sql.sg + vv; F = F + Sql.fg + Fld.InsuranceRatingItemName; FVPair = FVPair + Sql.set + Fld.InsuranceRatingItemName + Sql.eq + vv;
            vv = Utils.valNull(OBJ.CreatedBy.ToString(), true); V = V + Sql.sg + vv; F = F + Sql.fg + Fld.CreatedBy; FVPair = FVPair + Sql.set + Fld.CreatedBy + Sql.eq + vv;
            vv = Utils.valNull(Utils.ToDateString(OBJ.CreatedOn)); V = V + Sql.sg + vv; F = F + Sql.fg + Fld.CreatedOn; FVPair = FVPair + Sql.set + Fld.CreatedOn + Sql.eq + vv;
            vv = "null"; V = V + Sql.sg + vv; F = F + Sql.fg + Fld.UpdatedBy; FVPair = FVPair + Sql.set + Fld.UpdatedBy + Sql.eq + vv;
            vv = "null"; V = V + Sql.sg + vv; F = F + Sql.fg + Fld.UpdatedOn; FVPair = FVPair + Sql.set + Fld.UpdatedOn + Sql.eq + vv;
            vv = "0"; V = V + Sql.sg + vv; F = F + Sql.fg + Fld.IsDeleted; FVPair = FVPair + Sql.set + Fld.IsDeleted + Sql.eq + vv;
            // Substring(2) and Substring(5) drop fixed lengths from the front of each string,
            // which holds only while the first prefix appended has that length; Replace then turns
            // any remaining Sql.whr in Val into Sql.And.
            SqlDataReader OBJ2 = await Utils.I(ErpWeb.Services.Models.InsuranceRatingItem.tbl, F.Substring(2), V.Substring(2), FVPair.Substring(2), Val.Substring(5).Replace(Sql.whr, Sql.And));
            return DTO.InsuranceRatingItem(OBJ2);
        }
        #endregion

        #region update
        public static async Task<List<InsuranceRatingItem>> UpdateInsuranceRatingItem(InsuranceRatingItem OBJ)
            {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Edit);
            string Val = "";
            string EW = "";
            string cv = "";
            string ev = "";
            // Throws when the row is missing, stale or not editable by OBJ.UpdatedBy; dbOBJ is the
            // stored baseline compared against below.
            InsuranceRatingItem existingItem = await GetExisting(OBJ);
            InsuranceRatingItem dbOBJ = existingItem;
            existingItem = null;
            cv = Utils.valNull(OBJ.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EW = EW + Sql.whr + Fld.EntryID + Sql.eq + cv;
            // Each column is added to Val only when its formatted new value differs from the
            // stored one; CreatedBy and CreatedOn are never compared, so they are not changed
            // here.
            cv = Utils.valNull(OBJ.InsuranceRatingItemName); ev = Utils.valNull(dbOBJ.InsuranceRatingItemName); if (cv != ev) Val = Val + Sql.set + Fld.InsuranceRatingItemName + Sql.eq + cv;
            cv = Utils.valNull(OBJ.UpdatedBy.ToString(), true); ev = Utils.valNull(dbOBJ.UpdatedBy.ToString(), true); if (cv != ev) Val = Val + Sql.set + Fld.UpdatedBy + Sql.eq + cv;
            cv = Utils.valNull(Utils.ToDateString(OBJ.UpdatedOn)); ev = Utils.valNull(Utils.ToDateString(dbOBJ.UpdatedOn)); if (cv != ev) Val = Val + Sql.set + Fld.UpdatedOn + Sql.eq + cv;
            cv = Utils.valNull(OBJ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); ev = Utils.valNull(dbOBJ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); if (cv != ev) Val = Val + Sql.set + Fld.IsDeleted + Sql.eq + cv;
            // With no differing column nothing is sent, and null is returned instead of a list.
            if (Val == "") return null;
            SqlDataReader OBJ2 = await Utils.K(ErpWeb.Services.Models.InsuranceRatingItem.tbl, Val.Substring(2), EW.Substring(5).Replace(Sql.whr, Sql.And));
            return DTO.InsuranceRatingItem(OBJ2);
        }

        #endregion

        #region Delete
        public static async Task<int> DeleteInsuranceRatingItem(InsuranceRatingItem OBJ)
        {
            await BusinessLogic.ValidateBeforePost(OBJ, Utils.CrudAction.Delete);
            string EW = "";
            // Fetched for its checks; an exception here stops the delete before Utils.M runs.
            InsuranceRatingItem dbOBJ = await GetExisting(OBJ);
            string ev = OBJ.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(ev)) ev = "null"; EW = EW + Sql.whr + Fld.EntryID + Sql.eq + ev;
            return await Utils.M(ErpWeb.Services.Models.InsuranceRatingItem.tbl, EW.Substring(5).Replace(Sql.whr, Sql.And));
        }

        #endregion

        private static async Task<InsuranceRatingItem> GetExisting(InsuranceRatingItem OBJ)
        {
            List<InsuranceRatingItem> items = await InsuranceRatingItem(OBJ.EntryID);
            if (items == null || items.Count != 1) throw new Exception("The record was not found.");
            InsuranceRatingItem dbOBJ = items[0];
            if (dbOBJ.SysRowVersion != OBJ.SysRowVersion) throw new Exception("The record has been changed by another user.");
            // The ownership checks apply only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (OBJ.UpdatedBy.HasValue && dbOBJ.CreatedBy.HasValue && dbOBJ.CreatedBy.Value != OBJ.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" where UserEntryID=" + OBJ.UpdatedBy.Value.ToString() + " and IsActive=1");
                // An active Config row for the updater returns the stored row without further
                // checks.
                if (config != null && config.Count > 0) return dbOBJ;
                List<UserData> users = await DTO.UserData("exec UserData_Get @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + dbOBJ.CreatedBy.Value.ToString() + ", @pgNo=" + 1.ToString() + ", @pgSize=" + 1.ToString());
                // The creator is looked up with page number and size 1; only an active, undeleted
                // creator triggers the CanEditUserData test, so an unknown or inactive creator
                // lets the change pass.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditUserData(" + OBJ.UpdatedBy.Value.ToString() + Sql.sg + dbOBJ.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing table, no rows, or '0' in the first cell all mean the updater may
                    // not edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return dbOBJ;
        }
    }
}
