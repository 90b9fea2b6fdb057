/*
 * Inserts, updates and deletes AddressStreetAdjoin rows, each after
 * BusinessLogic.ValidateBeforePost. Add builds the column, value, SET and duplicate-check strings
 * and passes them to Utils.I. Update and Delete first await AddressStreetAdjoinEdit, which throws
 * on a row-version mismatch or a denied cross-user change and otherwise returns the stored row.
 * Update then sends only the changed columns to Utils.K, and Delete sends the EntryID condition to
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Add
        public static async Task<List<AddressStreetAdjoin>> Add(AddressStreetAdjoin rcrd)
        {
            await BusinessLogic.ValidateBeforePost(rcrd, Utils.CrudAction.Create);
            // cols holds columns, vlus values, sets SET pairs and wheres the duplicate-check
            // condition. Each entry starts with ", " or " AND ".
            string cols = "", wheres = "", strVal, vlus = "", sets = "";

            // Only Adjoin0 is added to wheres, so a duplicate is detected on Adjoin0 alone.
            strVal = Utils.valNull(rcrd.Adjoin0.ToString(CultureInfo.InvariantCulture), true);
            wheres += " AND Adjoin0 = " + strVal;
            vlus += ", " + strVal;
            cols += ", Adjoin0";
            sets += ", Adjoin0 = " + strVal;

            strVal = Utils.valNull(rcrd.Adjoin1.ToString(CultureInfo.InvariantCulture), true);
            vlus += ", " + strVal;
            cols += ", Adjoin1";
            sets += ", Adjoin1 = " + strVal;

            strVal = Utils.valNull(rcrd.Adjoin2.ToString(CultureInfo.InvariantCulture), true);
            vlus += ", " + strVal;
            cols += ", Adjoin2";
            sets += ", Adjoin2 = " + strVal;

            strVal = Utils.valNull(rcrd.CreatedBy.ToString(), true);
            vlus += ", " + strVal;
            cols += ", CreatedBy";
            sets += ", CreatedBy = " + strVal;

            strVal = Utils.valNull(Utils.ToDateString(rcrd.CreatedOn));
            vlus += ", " + strVal;
            cols += ", CreatedOn";
            sets += ", CreatedOn = " + strVal;

            // On insert, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever rcrd holds.
            strVal = "NULL";
            vlus += ", " + strVal;
            cols += ", UpdatedBy";
            sets += ", UpdatedBy = " + strVal;

            strVal = "NULL";
            vlus += ", " + strVal;
            cols += ", UpdatedOn";
            sets += ", UpdatedOn = " + strVal;

            strVal = "0";
            vlus += ", " + strVal;
            cols += ", IsDeleted";
            sets += ", IsDeleted = " + strVal;

            // AdjoinCount uses parameterless ToString, unlike the Adjoin columns, which use
            // InvariantCulture.
            strVal = Utils.valNull(rcrd.AdjoinCount.ToString(), true);
            vlus += ", " + strVal;
            cols += ", AdjoinCount";
            sets += ", AdjoinCount = " + strVal;

            // Substring(2) and Substring(5) remove the leading ", " and " AND ". "NULL, " in the
            // condition is tightened to "NULL,".
            var drd = await Utils.I("AddressStreetAdjoin", cols.Substring(2), vlus.Substring(2),
                sets.Substring(2), wheres.Substring(5).Replace("NULL, ", "NULL,"));
            return DTO.AddressStreetAdjoin(drd);
        }
        #endregion Add

        #region Update
        public static async Task<List<AddressStreetAdjoin>> Update(AddressStreetAdjoin rcrd)
        {
            await BusinessLogic.ValidateBeforePost(rcrd, Utils.CrudAction.Edit);
            string vlus = "", wheres = "", strVal, orgVal;
            // Throws on a missing row, a row-version mismatch or a denied cross-user edit. org is
            // the stored copy that each new value is compared with.
            var org = await AddressStreetAdjoinEdit(rcrd);
            strVal = Utils.valNull(rcrd.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is matched on EntryID only. The Substring(5) below removes the leading " AND
            // ".
            wheres += " AND EntryID = " + strVal;
            strVal = Utils.valNull(rcrd.Adjoin0.ToString(CultureInfo.InvariantCulture), true);
            orgVal = Utils.valNull(org.Adjoin0.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when the text forms differ. CreatedBy and CreatedOn are never
            // part of an update.
            if (strVal != orgVal)
                vlus += $", Adjoin0 = {strVal}";
            strVal = Utils.valNull(rcrd.Adjoin1.ToString(CultureInfo.InvariantCulture), true);
            orgVal = Utils.valNull(org.Adjoin1.ToString(CultureInfo.InvariantCulture), true);
            if (strVal != orgVal)
                vlus += $", Adjoin1 = {strVal}";
            strVal = Utils.valNull(rcrd.Adjoin2.ToString(CultureInfo.InvariantCulture), true);
            orgVal = Utils.valNull(org.Adjoin2.ToString(CultureInfo.InvariantCulture), true);
            if (strVal != orgVal)
                vlus += $", Adjoin2 = {strVal}";
            strVal = Utils.valNull(rcrd.UpdatedBy.ToString(), true);
            orgVal = Utils.valNull(org.UpdatedBy.ToString(), true);
            if (strVal != orgVal)
                vlus += $", UpdatedBy = {strVal}";
            strVal = Utils.valNull(Utils.ToDateString(rcrd.UpdatedOn));
            orgVal = Utils.valNull(Utils.ToDateString(org.UpdatedOn));
            if (strVal != orgVal)
                vlus += $", UpdatedOn = {strVal}";
            strVal = Utils.valNull(rcrd.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            orgVal = Utils.valNull(org.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strVal != orgVal)
                vlus += $", IsDeleted = {strVal}";
            strVal = Utils.valNull(rcrd.AdjoinCount.ToString(), true);
            orgVal = Utils.valNull(org.AdjoinCount.ToString(), true);
            if (strVal != orgVal)
                vlus += $", AdjoinCount = {strVal}";
            // Returns null rather than an empty list when nothing changed, so no UPDATE is sent.
            if (vlus == "")
                return null;
            // Utils.K receives the SET list without its leading ", " and the EntryID condition.
            var drd = await Utils.K("AddressStreetAdjoin", vlus.Substring(2),
                wheres.Substring(5).Replace("NULL, ", "NULL,"));
            return DTO.AddressStreetAdjoin(drd);
        }
        #endregion Update

        #region Delete
        public static async Task<int> Delete(AddressStreetAdjoin rcrd)
        {
            await BusinessLogic.ValidateBeforePost(rcrd, Utils.CrudAction.Delete);
            string wheres = "";
            // Called only for its checks. If it throws, nothing is deleted.
            await AddressStreetAdjoinEdit(rcrd);
            string strVal = rcrd.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strVal))
                strVal = "NULL";
            wheres += " AND EntryID = " + strVal;
            // Returns the int that Utils.M produces for the EntryID condition.
            return await Utils.M("AddressStreetAdjoin",
                wheres.Substring(5).Replace("NULL, ", "NULL,"));
        }
        #endregion Delete
    }
}
