/*
 * Creates, edits, deletes and reads ShopLocation rows by building SQL text from model fields and
 * passing it to the Utils helpers. DTO.ShopLocation maps every reader that comes back. Every write
 * first calls BusinessLogic.ValidateBeforePost. Edit and delete then call CheckConcurrency, which
 * reloads the row by EntryID, compares SysRowVersion and enforces the cross-user edit rule before
 * anything is sent to Utils.K or Utils.M. The remaining readers cover the default page, a single
 * EntryID and a validated search procedure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// This is the create path. WhereNo is the column list, sqlParams holds the values in the
        /// same order, sqlPassParams holds the column = value pairs, and whereCls is an AND-joined
        /// match on ShopFK, LocationName and ShopAddress only.
        /// </summary>
        public async static Task<List<ShopLocation>> ShopLocation(ShopLocation p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string WhereNo;

            WhereNo = "";

            string whereCls = "";

            string whereClsVal = "";

            string sqlParams = "";

            string sqlPassParams = "";

            // Each field puts its separator in front, so one Substring at the end removes the
            // first ", " or " AND ". Moving or dropping a single append shifts every later value
            // onto the wrong column.
            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopFK.ToString(CultureInfo.InvariantCulture), true);

            whereCls += " AND ShopFK = " + whereClsVal;
            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", ShopFK = " + whereClsVal;
            WhereNo += ", ShopFK";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.LocationName);

            whereCls += " AND LocationName = " + whereClsVal;
            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", LocationName = " + whereClsVal;
            WhereNo += ", LocationName";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopAddress.ToString(), true);

            whereCls += " AND ShopAddress = " + whereClsVal;
            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", ShopAddress = " + whereClsVal;
            WhereNo += ", ShopAddress";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopManager.ToString(), true);

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", ShopManager = " + whereClsVal;
            WhereNo += ", ShopManager";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.NqrIssuedFK.ToString(), true);

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", NqrIssuedFK = " + whereClsVal;
            WhereNo += ", NqrIssuedFK";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.CreatedBy.ToString(), true);

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", CreatedBy = " + whereClsVal;
            WhereNo += ", CreatedBy";

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.CreatedOn));

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", CreatedOn = " + whereClsVal;
            WhereNo += ", CreatedOn";

            // New rows always get null UpdatedBy and UpdatedOn and IsDeleted 0, whatever those
            // properties hold on p.
            whereClsVal = "null";

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", UpdatedBy = " + whereClsVal;
            WhereNo += ", UpdatedBy";

            whereClsVal = "null";

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", UpdatedOn = " + whereClsVal;
            WhereNo += ", UpdatedOn";

            whereClsVal = "0";

            sqlParams += ", " + whereClsVal;
            sqlPassParams += ", IsDeleted = " + whereClsVal;
            WhereNo += ", IsDeleted";


            // Substring(2) trims ", " from the three lists and Substring(5) trims " AND " from the
            // match. After that, every comma is removed from the whole match condition text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("ShopLocation", WhereNo.Substring(2), sqlParams.Substring(2), sqlPassParams.Substring(2), whereCls.Substring(5).Replace(",", ""));

            return DTO.ShopLocation(dr);

        }

        public async static Task<List<ShopLocation>> ShopLocationEdit(ShopLocation p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string WhereNo;
            WhereNo = "";

            string whereCls = "";

            string whereClsVal = "";

            string pOriginalDataItem = "";

            ShopLocation pOriginalData;
            // Must run before the comparisons. It throws on a missing row, a SysRowVersion
            // mismatch or a refused cross-user change, and it returns the stored row each field is
            // diffed against.
            pOriginalData = await CheckConcurrency(p);

            // whereCls now holds only the EntryID condition, and WhereNo is reused as the SET
            // list.
            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);

            whereCls += " AND EntryID = " + whereClsVal;

            // A column joins the SET list only when its valNull rendering differs from the stored
            // one. CreatedBy and CreatedOn are never compared, so edits leave them as they were at
            // creation.
            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopFK.ToString(CultureInfo.InvariantCulture), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.ShopFK.ToString(CultureInfo.InvariantCulture), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", ShopFK = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.LocationName);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.LocationName);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", LocationName = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopAddress.ToString(), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.ShopAddress.ToString(), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", ShopAddress = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.ShopManager.ToString(), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.ShopManager.ToString(), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", ShopManager = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.NqrIssuedFK.ToString(), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.NqrIssuedFK.ToString(), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", NqrIssuedFK = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.UpdatedBy.ToString(), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", UpdatedBy = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.UpdatedOn));

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(pOriginalData.UpdatedOn));

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", UpdatedOn = " + whereClsVal;

            whereClsVal = ErpWeb.Services.MyCode.Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            pOriginalDataItem = ErpWeb.Services.MyCode.Utils.valNull(pOriginalData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (whereClsVal != pOriginalDataItem)
                WhereNo += ", IsDeleted = " + whereClsVal;

            // If nothing changed, no update is issued and null is returned instead of a list.
            if (WhereNo == "")
                return null;


            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("ShopLocation", WhereNo.Substring(2), whereCls.Substring(5).Replace(",", ""));

            return DTO.ShopLocation(dr);

        }

        public async static Task<int> ShopLocationDelete(ShopLocation p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            // The returned row is unused. The call matters only because it throws before the
            // delete when the row is missing, changed or protected.
            ShopLocation pOriginalData = await CheckConcurrency(p);

            string where = "";

            string whereClsVal = p.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(whereClsVal))
                whereClsVal = "null";

            where += " AND EntryID = " + whereClsVal;

            // The condition reaches Utils.M as "EntryID = n" after Substring(5) drops the leading
            // " AND ".
            return await ErpWeb.Services.MyCode.Utils.M("ShopLocation", where.Substring(5).Replace(",", ""));
        }

        /// <summary>
        /// Returns the stored row when it exists exactly once and its SysRowVersion equals p's. The
        /// cross-user rule below applies only when p.UpdatedBy and the stored CreatedBy are both
        /// set and differ.
        /// </summary>
        private async static Task<ShopLocation> CheckConcurrency(ShopLocation p)
        {
            List<ShopLocation> currentData = await CRUD.ShopLocation(p.EntryID);

            if (currentData == null || currentData.Count != 1)
                throw new Exception("The record could not be found.");

            ShopLocation currentItem = currentData[0];

            if (currentItem.SysRowVersion != p.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            if (p.UpdatedBy.HasValue && currentItem.CreatedBy.HasValue && currentItem.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // An AllowEditOthers config entry for the updating user allows the change
                // immediately, without the remaining lookups.
                List<Config> config = await DTO.Config("UserFK = " + p.UpdatedBy.Value.ToString() + " AND ConfigKey = 'AllowEditOthers'");

                if (config != null && config.Count > 0)
                    return currentItem;

                // Fetches the record's creator through UserData_Get, using the session's user and
                // session ids with page 1 and page size 1. When no active, undeleted user comes
                // back, nothing is thrown and the stored row is returned.
                List<UserData> users = await DTO.UserData("EXEC UserData_Get @CurrentUserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + currentItem.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Calls the database function dbo.CanEditFor with the updater and the creator.
                    // No row or a result of "0" refuses the change, and any other value allows it.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanEditFor(" + p.UpdatedBy.Value.ToString() + ", " + currentItem.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return currentItem;
        }

        /// <summary>
        /// Reads the default page with an empty condition, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<ShopLocation>> ShopLocation()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ShopLocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ShopLocation(dr);
        }

        /// <summary>
        /// The single-row reader used by CheckConcurrency, which treats anything other than exactly
        /// one row as not found.
        /// </summary>
        public async static Task<List<ShopLocation>> ShopLocation(int id)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM ShopLocation WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture));

            return DTO.ShopLocation(dr);
        }

        /// <summary>
        /// Each argument is either the text "null" in any letter case, which passes unchecked, or a
        /// value that must pass its test. shopFK and shopAddress must parse as int and locationName
        /// may have at most 150 characters, so shopFK "12" or "NULL" passes and "12a" throws. A
        /// null reference in any argument throws at ToLower.
        /// </summary>
        public async static Task<List<ShopLocation>> ShopLocation(string shopFK, string locationName, string shopAddress)
        {
            int parsedValue;

            if (shopFK.ToLower() != "null" && !int.TryParse(shopFK, out parsedValue))
                throw new Exception("The shop is not valid.");

            if (locationName.ToLower() != "null" && locationName.Length > 150)
                throw new Exception("The location name may have at most 150 characters.");

            if (shopAddress.ToLower() != "null" && !int.TryParse(shopAddress, out parsedValue))
                throw new Exception("The shop address is not valid.");

            // shopFK and shopAddress go in unquoted, which the int checks above limit to numbers
            // or the bare word null. Only locationName goes through Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V("EXEC ShopLocation_Search @ShopFK = " + shopFK + ", @LocationName = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(locationName) + ", @ShopAddress = " + shopAddress + ";");

            return DTO.ShopLocation(dr);
        }
    }
}
