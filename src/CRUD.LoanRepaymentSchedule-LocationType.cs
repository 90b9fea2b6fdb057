/*
 * Serves LoanRepaymentSchedule pages and every LocationType operation: insert, edit, delete and
 * several lookups. Write methods validate through BusinessLogic.ValidateBeforePost first, and edit
 * and delete then require GetLocationTypeInDb to succeed. Insert and edit build text fragments led
 * by commas or " AND ", strip that leading separator, and pass them to Utils helpers. DTO converts
 * each returned reader into a list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LoanRepaymentSchedule

        /// <summary>
        /// IsFilterCondition checks pRoles, which is appended directly after the
        /// LoanRepaymentSchedule.ALL text. pFilter, pPageNo and pPageSize are passed to ALL as
        /// given.
        /// </summary>
        public static async Task<List<LoanRepaymentSchedule>> LoanRepaymentSchedule(string pFilter, int pPageNo, int pPageSize, string pRoles)
        {
            
            if (!IsFilterCondition(pRoles)) throw new Exception("Invalid filter");
            /***************************************************/
            //Dims
            SqlDataReader oReader;
            /***************************************************/

            /***************************************************/
            //Code
            oReader = await Utils.V(Models.LoanRepaymentSchedule.ALL(pFilter, pPageNo, pPageSize) + pRoles);
            return DTO.LoanRepaymentSchedule(oReader);
            /***************************************************/

        }
        #endregion

        #region LocationType

        /// <summary>
        /// Each column adds one entry to sqlInsFields and sqlInsValues in the same order, plus a
        /// "col=value" pair to sFilter. Only LocationTypeName also becomes a search term in
        /// sqlSearch. New rows get UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever
        /// pLocationType holds.
        /// </summary>
        public static async Task<List<LocationType>> InsertLocationType(LocationType pLocationType)
        {
            /***************************************************/
            //Dims
            string sqlSearch;
            string sqlInsFields;
            string sqlInsValues;
            string parval;
            SqlDataReader oReader;
            /***************************************************/

            /***************************************************/
            //Code
            string sFilter = "";
            await BusinessLogic.ValidateBeforePost(pLocationType, Utils.CrudAction.Create);

            sqlInsFields = "";
            sqlInsValues = "";
            sqlSearch = "";

            parval = Utils.valNull(pLocationType.LocationTypeName);

            sqlSearch = sqlSearch + " AND LocationTypeName=" + parval;
            sqlInsValues = sqlInsValues + ", " + parval;
            sqlInsFields = sqlInsFields + ", LocationTypeName";
            sFilter = sFilter + ", LocationTypeName=" + parval;

            parval = Utils.valNull(pLocationType.CreatedBy.ToString(), true);
            sqlInsValues = sqlInsValues + ", " + parval;
            // From here on, names are appended as ",CreatedBy" with no space, so sqlInsFields
            // reads ", LocationTypeName,CreatedBy,..." and Substring(2) gives
            // "LocationTypeName,CreatedBy,...".
            sqlInsFields = sqlInsFields + ",CreatedBy";
            sFilter = sFilter + ", CreatedBy=" + parval;

            parval = Utils.valNull(Utils.ToDateString(pLocationType.CreatedOn));
            sqlInsValues = sqlInsValues + ", " + parval;
            sqlInsFields = sqlInsFields + ",CreatedOn";
            sFilter = sFilter + ", CreatedOn=" + parval;

            parval = "NULL";
            sqlInsValues = sqlInsValues + ", " + parval;
            sqlInsFields = sqlInsFields + ",UpdatedBy";
            sFilter = sFilter + ", UpdatedBy=" + parval;

            parval = "NULL";
            sqlInsValues = sqlInsValues + ", " + parval;
            sqlInsFields = sqlInsFields + ",UpdatedOn";
            sFilter = sFilter + ", UpdatedOn=" + parval;

            parval = "0";
            sqlInsValues = sqlInsValues + ", " + parval;
            sqlInsFields = sqlInsFields + ",IsDeleted";
            sFilter = sFilter + ", IsDeleted=" + parval;

            // Substring(5) removes the leading " AND " from sqlSearch, so " AND
            // LocationTypeName=x" becomes "LocationTypeName=x". Replace then rewrites any
            // remaining upper-case AND in that text as And.
            oReader = await Utils.I("LocationType", (sqlInsFields.Substring(2)), (sqlInsValues.Substring(2)), (sFilter.Substring(2)), (sqlSearch.Substring(5)).Replace("AND", "And"));

            return DTO.LocationType(oReader);
            /***************************************************/

        }
        #endregion

        #region LocationType

        /// <summary>
        /// LocationTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared with the stored row,
        /// both sides formatted by valNull, and only differing ones enter sFilter. CreatedBy and
        /// CreatedOn are never compared.
        /// </summary>
        public static async Task<List<LocationType>> LocationType(LocationType pLocationType)
        {
            /***************************************************/
            string sqlSearch;
            LocationType oInDb;
            string sInDBVal;
            string sInControlVal;
            SqlDataReader oReader;
            /***************************************************/

            /***************************************************/
            //Code
            string sFilter = "";
            await BusinessLogic.ValidateBeforePost(pLocationType, Utils.CrudAction.Edit);

            sqlSearch = "";
            // This must succeed first: it throws on a missing or changed row and supplies oInDb as
            // the comparison baseline.
            oInDb = await GetLocationTypeInDb(pLocationType);

            sInControlVal = Utils.valNull(pLocationType.EntryID.ToString(CultureInfo.InvariantCulture), true);

            /***************************************************/
            sqlSearch = sqlSearch + " AND EntryID=" + sInControlVal;

            sInControlVal = Utils.valNull(pLocationType.LocationTypeName);
            sInDBVal = Utils.valNull(oInDb.LocationTypeName);

            if (sInDBVal != sInControlVal) sFilter = sFilter + ", LocationTypeName=" + sInControlVal;

            sInControlVal = Utils.valNull(pLocationType.UpdatedBy.ToString(), true);
            sInDBVal = Utils.valNull(oInDb.UpdatedBy.ToString(), true);

            if (sInDBVal != sInControlVal) sFilter = sFilter + ", UpdatedBy=" + sInControlVal;

            sInControlVal = Utils.valNull(Utils.ToDateString(pLocationType.UpdatedOn));
            sInDBVal = Utils.valNull(Utils.ToDateString(oInDb.UpdatedOn));

            if (sInDBVal != sInControlVal) sFilter = sFilter + ", UpdatedOn=" + sInControlVal;

            /***************************************************/
            sInControlVal = Utils.valNull(pLocationType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sInDBVal = Utils.valNull(oInDb.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (sInDBVal != sInControlVal) sFilter = sFilter + ", IsDeleted=" + sInControlVal;


            // With no differences the method returns null rather than an empty list, and nothing
            // is written. If only UpdatedBy differs, sFilter ", UpdatedBy=v" is sent as
            // "UpdatedBy=v".
            if (sFilter == "") return null;

            oReader = await Utils.K("LocationType", (sFilter.Substring(2)), (sqlSearch.Substring(5)).Replace("AND", "And"));

            return DTO.LocationType(oReader);
            /***************************************************/

        }
        #endregion

        #region LocationType

        /// <summary>
        /// GetLocationTypeInDb is called for the exceptions it can raise, and oInDb is not read
        /// afterwards. The condition is "EntryID=n" from the caller's id. The fallback below
        /// applies only when that id renders as empty text.
        /// </summary>
        public static async Task<int> DeleteLocationType(LocationType pLocationType)
        {
            /***************************************************/
            LocationType oInDb;
            string sqlSearch;
            int oReader;
            /***************************************************/

            /***************************************************/
            //Code
            string sFilter = "";
            await BusinessLogic.ValidateBeforePost(pLocationType, Utils.CrudAction.Delete);

            sqlSearch = "";
            oInDb = await GetLocationTypeInDb(pLocationType);

            sFilter = pLocationType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sFilter))
                sFilter = 1.ToString();
            sqlSearch = sqlSearch + " AND EntryID=" + sFilter;
            oReader = await Utils.M("LocationType", (sqlSearch.Substring(5)).Replace("AND", "And"));

            return oReader;
            /***************************************************/

        }
        #endregion

        #region LocationType

        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion. When the updater differs
        /// from the creator, a Config row for the updater with IsAdmin=1 lets the change through.
        /// Otherwise, if the session user lookup returns an active, non-deleted first row,
        /// dbo.fnCanEditUserRecord is asked about the updater and creator pair, and an empty result
        /// or "0" throws. If no usable user comes back, the row is returned without that call.
        /// </summary>
        private static async Task<LocationType> GetLocationTypeInDb(LocationType pLocationType)
        {
            /***************************************************/
            //Dims
            List<LocationType> lstInDb;
            LocationType oInDb;
            List<Config> lstConfig;
            List<UserData> lstUserData;
            DataTable dtCheck;
            /***************************************************/

            /***************************************************/
            //Code
            lstInDb = await LocationType(pLocationType.EntryID);
            if (lstInDb == null || lstInDb.Count != 1) throw new Exception("The location type record could not be found.");

            oInDb = lstInDb[0];
            if (oInDb.SysRowVersion != pLocationType.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            if (pLocationType.UpdatedBy.HasValue && oInDb.CreatedBy.HasValue && oInDb.CreatedBy.Value != pLocationType.UpdatedBy.Value)
            {
                lstConfig = await DTO.Config(" AND UserEntryID=" + pLocationType.UpdatedBy.Value.ToString() + " AND IsAdmin=1");
                if (lstConfig != null && lstConfig.Count > 0) return oInDb;

                // Unlike the AND-joined Config filter, the UserData filter is a comma-separated
                // list of named values, with page number and page size both 1.
                lstUserData = await DTO.UserData("pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", pSessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", pEntryID=" + oInDb.CreatedBy.Value.ToString() + ", pPageNo=" + 1.ToString() + ", pPageSize=" + 1.ToString());

                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    dtCheck = await Utils.GetDTAsync("SELECT dbo.fnCanEditUserRecord(" + pLocationType.UpdatedBy.Value.ToString() + ", " + oInDb.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dtCheck == null || dtCheck.Rows.Count == 0 || dtCheck.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return oInDb;
            /***************************************************/

        }
        #endregion

        #region LocationType

        /// <summary>
        /// Returns the default page from LocationType.ALL with an empty filter, using
        /// Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<LocationType>> LocationType()
        {

            SqlDataReader oReader = await Utils.V(Models.LocationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.LocationType(oReader);
        }
        #endregion

        #region LocationType

        public static async Task<List<LocationType>> LocationType(int pEntryID)
        {
            // Only rows with IsDeleted=0 match. A soft-deleted row therefore makes
            // GetLocationTypeInDb throw as not found.
            SqlDataReader oReader = await Utils.V("SELECT h.* FROM LocationType h WHERE h.IsDeleted=0 and h.EntryID=" + pEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.LocationType(oReader);
        }
        #endregion

        #region LocationType

        /// <summary>
        /// An empty pSearchText skips the length check. Any other text over 150 characters throws
        /// Resources.InvalidSearchString, so 151 characters fail and 150 pass. A null string throws
        /// at ToLower.
        /// </summary>
        public static async Task<List<LocationType>> LocationType(string pSearchText)
        {
            if (pSearchText.ToLower() != "")
                if (pSearchText.Length > 150) throw new Exception(Resources.InvalidSearchString);
            SqlDataReader oReader = await Utils.V("SELECT h.* FROM LocationType h WHERE h.IsDeleted=0 and h.LocationTypeName LIKE " + Utils.SingleQuotesExceptNull(pSearchText));
            return DTO.LocationType(oReader);
        }
        #endregion

    }

}
