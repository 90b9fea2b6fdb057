/*
 * Reads LocationType pages and LucBilling rows, and creates, updates and deletes LucBilling rows.
 * The LocationType readers start from LocationType.ALL and may append a column comparison or a
 * checked suffix. The LucBilling writers name columns with nameof, so column names follow the
 * property names, and pass "sp_LucBilling" with their fragments to Utils helpers. Update and
 * Delete first call CheckOptimistLock, which reloads the row and decides whether the caller may
 * change it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// sWhere, florB and ceilB go to LocationType.ALL unchanged.
        /// </summary>
        public static async Task<List<LocationType>> LocationType(string sWhere, int florB, int ceilB)
        {
            return DTO.LocationType(await Utils.V(Models.LocationType.ALL(sWhere, florB, ceilB)));
        }

        public static async Task<List<LocationType>> LocationType(string sWhere, string sColumn, int iValue, int florB, int ceilB)
        {
            // sColumn becomes a column name in the text, so IsColumnName must accept it. iValue
            // uses the invariant culture, giving for example " AND " + sColumn + " = 42".
            if (!IsColumnName(sColumn)) throw new ArgumentException("Invalid column name.", nameof(sColumn));
            return DTO.LocationType(await Utils.V(Models.LocationType.ALL(sWhere, florB, ceilB) + " AND " + sColumn + " = " + iValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<LocationType>> LocationType(string sWhere, int florB, int ceilB, string sSuffix)
        {
            // sSuffix follows the ALL text directly with no separator added, and only after
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(sSuffix)) throw new Exception("Invalid filter");
            return DTO.LocationType(await Utils.V(Models.LocationType.ALL(sWhere, florB, ceilB) + sSuffix));
        }

        public static async Task<List<LucBilling>> LucBilling()
        {
            // Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.LucBilling(await Utils.V(Models.LucBilling.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<LucBilling>> LucBilling(int LucBillingID )
        {
            // The id is sent as the parameter @EntryID. CheckOptimistLock treats a null list, or
            // any count other than one, as failure.
            return DTO.LucBilling(await Utils.V("SELECT * FROM [dbo].[tbLucBilling] WHERE [EntryID] = @EntryID", new SqlParameter("@EntryID", LucBillingID)));
        }

        /// <summary>
        /// sFK holds the current formatted value while four strings grow in step: sColFK the column
        /// names, sCols the matching values, sVals "column = value" pairs, and sColVals " AND
        /// column = value" terms for LucChargeFK and DueDate only. New rows get UpdatedBy and
        /// UpdatedOn as null and IsDeleted as 0, whatever pLucBilling holds.
        /// </summary>
        private static async Task<List<LucBilling>> Create(LucBilling pLucBilling)
        {
            string sColFK = "", sColVals = "", sFK= "", sCols= "", sVals= "";
            sFK = Utils.valNull(pLucBilling.LucChargeFK.ToString(CultureInfo.InvariantCulture), true);
            sColVals += " AND " + nameof(pLucBilling.LucChargeFK) + " = " + sFK;
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.LucChargeFK);
            sVals += ", " + nameof(pLucBilling.LucChargeFK) + " = " + sFK;
            sFK = Utils.valNull(pLucBilling.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.AmountDue);
            sVals += ", " + nameof(pLucBilling.AmountDue) + " = " + sFK;
            sFK = Utils.valNull(Utils.ToDateString(pLucBilling.DueDate));
            sColVals += " AND " + nameof(pLucBilling.DueDate) + " = " + sFK;
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.DueDate);
            sVals += ", " + nameof(pLucBilling.DueDate) + " = " + sFK;
            sFK = Utils.valNull(pLucBilling.WebGUID);
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.WebGUID);
            sVals += ", " + nameof(pLucBilling.WebGUID) + " = " + sFK;
            sFK = Utils.valNull(pLucBilling.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.IsFullyPaid);
            sVals += ", " + nameof(pLucBilling.IsFullyPaid) + " = " + sFK;
            sFK = Utils.valNull(pLucBilling.CreatedBy.ToString(), true);
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.CreatedBy);
            sVals += ", " + nameof(pLucBilling.CreatedBy) + " = " + sFK;
            sFK = Utils.valNull(Utils.ToDateString(pLucBilling.CreatedOn));
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.CreatedOn);
            sVals += ", " + nameof(pLucBilling.CreatedOn) + " = " + sFK;
            sFK = "null";
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.UpdatedBy);
            sVals += ", " + nameof(pLucBilling.UpdatedBy) + " = " + sFK;
            sFK = "null";
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.UpdatedOn);
            sVals += ", " + nameof(pLucBilling.UpdatedOn) + " = " + sFK;
            sFK = "0";
            sCols += ", " + sFK;
            sColFK+= ", " + nameof(pLucBilling.IsDeleted);
            sVals += ", " + nameof(pLucBilling.IsDeleted) + " = " + sFK;

            // Substring(2) and Substring(5) cut the leading ", " and " AND ". Replace then turns
            // any "= null" in the search text into "IS NULL", since an = comparison with NULL is
            // not true under SQL null rules. The match is case-sensitive, so "= NULL" is left
            // alone.
            return DTO.LucBilling(await Utils.I("sp_" + nameof(LucBilling), sColFK.Substring(2), sCols.Substring(2), sVals.Substring(2), sColVals.Substring(5).Replace("= null", "IS NULL")));
        }

        /// <summary>
        /// The row from CheckOptimistLock is the baseline: both sides are formatted the same way,
        /// and only differing fields enter sColsData. CreatedBy and CreatedOn are never compared.
        /// With no difference the method returns null and writes nothing.
        /// </summary>
        private static async Task<List<LucBilling>> Update(LucBilling pLucBilling)
        {
            string sColsData = "", sCols = "", sFK = "", sOldFK = "";
            var oLucBilling = await CRUD.CheckOptimistLock(pLucBilling);
            sFK = Utils.valNull(pLucBilling.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sCols += " AND " + nameof(pLucBilling.EntryID) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.LucChargeFK.ToString(CultureInfo.InvariantCulture), true);
            sOldFK = Utils.valNull(oLucBilling.LucChargeFK.ToString(CultureInfo.InvariantCulture), true);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.LucChargeFK) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            sOldFK = Utils.valNull(oLucBilling.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.AmountDue) + " = " + sFK;

            sFK = Utils.valNull(Utils.ToDateString(pLucBilling.DueDate));
            sOldFK = Utils.valNull(Utils.ToDateString(oLucBilling.DueDate));
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.DueDate) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.WebGUID);
            sOldFK = Utils.valNull(oLucBilling.WebGUID);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.WebGUID) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            sOldFK = Utils.valNull(oLucBilling.IsFullyPaid.ToString(CultureInfo.InvariantCulture), true);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.IsFullyPaid) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.UpdatedBy.ToString(), true);
            sOldFK = Utils.valNull(oLucBilling.UpdatedBy.ToString(), true);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.UpdatedBy) + " = " + sFK;

            sFK = Utils.valNull(Utils.ToDateString(pLucBilling.UpdatedOn));
            sOldFK = Utils.valNull(Utils.ToDateString(oLucBilling.UpdatedOn));
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.UpdatedOn) + " = " + sFK;

            sFK = Utils.valNull(pLucBilling.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sOldFK = Utils.valNull(oLucBilling.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFK != sOldFK) sColsData += ", " + nameof(pLucBilling.IsDeleted) + " = " + sFK;

            if (sColsData == "") return null;
            return DTO.LucBilling(await Utils.K("sp_" + nameof(LucBilling), sColsData.Substring(2), sCols.Substring(5).Replace("= null", "IS NULL")));
        }

        /// <summary>
        /// The lock check runs first, and its result is not read again. EntryID 7 gives " AND
        /// EntryID = 7", trimmed to "EntryID = 7". Only an id that renders empty becomes "EntryID =
        /// null", which Replace turns into "EntryID IS NULL".
        /// </summary>
        private static async Task<Int32> Delete(LucBilling pLucBilling)
        {
            string sCols = "", sPKID = "";
            var oLucBilling = await CRUD.CheckOptimistLock(pLucBilling);
            sPKID = pLucBilling.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sPKID)) sPKID = "null";
            sCols += " AND " + nameof(pLucBilling.EntryID) + " = " + sPKID;
            return await Utils.M("sp_" + nameof(LucBilling), sCols.Substring(5).Replace("= null", "IS NULL"));
        }
 
        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion. When UpdatedBy is set and
        /// differs from CreatedBy, sysUser is searched for the session's user linked to the creator
        /// through SysUserEntityFK. Only if an active, non-deleted first row comes back is
        /// IsCanFullFill read for the updater, and an empty result or "0" throws. If no such
        /// session user is found, the row is returned.
        /// </summary>
        private static async Task<LucBilling> CheckOptimistLock(LucBilling pLucBilling)
        {
            var LucBillings = await LucBilling(pLucBilling.EntryID);
            if (LucBillings == null || LucBillings.Count != 1) throw new System.Exception(nameof(LucBilling) + " : Optimist Lock, could not be resolved");
            var oLucBilling = LucBillings[0];
            
            if (!(oLucBilling.SysRowVersion == pLucBilling.SysRowVersion)) throw new System.Exception(nameof(LucBilling) + " : Has been changed by user, refresh the data and update again.");
            
            if (pLucBilling.UpdatedBy.HasValue && oLucBilling.CreatedBy.HasValue && oLucBilling.CreatedBy.Value != pLucBilling.UpdatedBy.Value)
            {
                var loggedUser = await DTO.UserData("SELECT * FROM sysUser WHERE UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND SysUserEntityFK=" + oLucBilling.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                if (loggedUser != null && loggedUser.Count > 0 && loggedUser[0].IsActive && !loggedUser[0].IsDeleted) {
                    // Only the first column of the first returned row decides the outcome.
                    var pCanFullfill = await Utils.GetDTAsync("SELECT IsCanFullFill from sysUser join sysuserrole on useruserrolefk=uruserrole where UserEntryID = "+ pLucBilling.UpdatedBy.Value.ToString() +" AND SysUserEntityFK = "+ oLucBilling.CreatedBy.Value.ToString());
                    if (pCanFullfill == null || pCanFullfill.Rows.Count == 0 || pCanFullfill.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception(nameof(LucBilling) + " : Nor Allowed to update");
                    }
                }
            }
            
            return  oLucBilling ;
        }
     
    }
}
