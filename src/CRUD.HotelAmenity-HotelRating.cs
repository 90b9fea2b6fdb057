/*
 * Deletes and reads hotel amenities, and inserts hotel ratings. The private delete overload
 * validates with CrudAction.Delete, reloads and authorises the stored row through
 * HotelAmenityCheck, then sends an EntryID condition to Utils.M and returns its row count. Most
 * read overloads page through HotelAmenity.ALL, some followed by a checked filter or ORDER BY.
 * Others query _erp.HotelAmenity directly by key. The HotelRating insert validates with
 * CrudAction.Create, builds field, value and field:value lists, and passes them to Utils.I with
 * _erp.proc_HotelRatingI. Every catch block rethrows the same exception with its stack intact.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // ============================================================================ ErpWeb.Services.Models.CRUD
    public partial class CRUD
    {
        #region CRUD.HotelAmenity
        // ==================================================
        // CRUD.HotelAmenity
        // ==================================================
        // ========================= HotelAmenity
        private static async Task<int> HotelAmenity(HotelAmenity refRow)
        {
            try
            {
                // Delete validation runs before the stored row is loaded, so a validation failure
                // stops the delete before any query.
                await BusinessLogic.ValidateBeforePost(refRow, Utils.CrudAction.Delete);
                string WC = "";
                string entryid = "";

                // This call is made for its checks. It throws on a missing or changed row or a
                // denied editor, so in those cases the delete never runs.
                HotelAmenity olddata = await HotelAmenityCheck(refRow);
                entryid = refRow.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(entryid)) entryid = "NULL";

                // For an id of 12, WC is " And EntryID = 12". Substring(5) removes " And " to
                // leave "EntryID = 12", and the Replace turns any remaining " And" into " AND".
                WC += " And EntryID = " + entryid;

                int rowcount = await Utils.M("_erp.proc_HotelAmenityD", WC.Substring(5).Replace(" And", " AND"));

                return rowcount;
            }
            catch (Exception )
            {
                throw;
            }

        }
        /// <summary>
        /// Returns the stored row. It throws Utils.MsgUpdateCheckError when zero or several rows
        /// match, and Utils.MsgDBVersionConflict when SysRowVersion differs.
        /// </summary>
        public static async Task<HotelAmenity> HotelAmenityCheck(HotelAmenity refRow)
        {
            List<HotelAmenity> returnValue;
            HotelAmenity oldRow;
            try
            {
                // The int overload reads _erp.HotelAmenity by EntryID without filtering on
                // IsDeleted, so deleted rows are found too.
                returnValue = await HotelAmenity(refRow.EntryID);
                if (returnValue == null || returnValue.Count != 1)
                    throw new Exception(Utils.MsgUpdateCheckError);

                oldRow = returnValue[0];

                if (oldRow.SysRowVersion != refRow.SysRowVersion)
                    throw new Exception(Utils.MsgDBVersionConflict);

                // The access checks apply only when editor and creator are both known and differ.
                if (refRow.UpdatedBy.HasValue && oldRow.CreatedBy.HasValue &&
                    oldRow.CreatedBy.Value != refRow.UpdatedBy.Value)
                {
                    // If _erp.Config has a LimitRecordAccessability row whose value is the
                    // editor's id, the stored row is returned at once and the later checks are
                    // skipped.
                    List<Config> configs = await DTO.Config(@"Select * From _erp.Config Where ConfigID = 'LimitRecordAccessability' And ConfigValue = '" + refRow.UpdatedBy.Value.ToString() + @"'");

                    if (configs != null && configs.Count > 0)
                        return oldRow;

                    // Both session values default to the text NULL. The creator's id is matched
                    // against UserGroupFK with IsActive 1 and IsDeleted 0. If no active,
                    // non-deleted row comes back, the edit is allowed.
                    List<UserData> userData = await DTO.UserData(@"Select * From _erp.UserData Where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                                    @" And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                                    @" And UserGroupFK = " + oldRow.CreatedBy.Value.ToString() +
                                    @" And IsActive = " + 1.ToString() +
                                    @" And IsDeleted = " + 0.ToString());

                    if (userData != null && userData.Count > 0 && userData[0].IsActive == true && userData[0].IsDeleted == false)
                    {
                        // Reads the first _erp.UserGroup row, ordered by GroupHierarchy, whose
                        // UserGroupID is the editor's or the creator's id. The value is
                        // GroupHierarchy (empty when null) joined with the id. No row, or the text
                        // "0", throws Msgs.NoRightToEditOthersRecord.
                        DataTable dt = await Utils.GetDTAsync(@"Select top 1 isnull(GroupHierarchy, '') + cast(UserGroupID as nvarchar(50)) From _erp.UserGroup Where UserGroupID = " +
                                                refRow.UpdatedBy.Value.ToString() + @" Or UserGroupID = " + oldRow.CreatedBy.Value.ToString() + @" Order by GroupHierarchy", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception(Msgs.NoRightToEditOthersRecord);

                        dt = null;
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            return oldRow;
        }
        public static async Task<List<HotelAmenity>> HotelAmenity()
        {
            // Returns the default first page with no filter.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.HotelAmenity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.HotelAmenity(sqlDataReader);
        }
        public static async Task<List<HotelAmenity>> HotelAmenity(int parameterEntryID)
        {
            // This key lookup includes deleted rows. The three-argument overload below requires
            // IsDeleted = 0.
            SqlDataReader sqlDataReader = await Utils.V(@"Select * From _erp.HotelAmenity Where EntryID = " + parameterEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.HotelAmenity(sqlDataReader);
        }
        public static async Task<List<HotelAmenity>> HotelAmenity(string parameterEntryID, string parameterSysRowVersion, string parameterHACode)
        {
            // Each argument can be the literal "null", in any case, to skip its check. For EntryID
            // and SysRowVersion that text is then inserted as written, giving for example "EntryID
            // = null".
            if (parameterEntryID.ToLower() != "null" && (!int.TryParse(parameterEntryID, out int intParameterEntryID)))
            {
                throw new Exception("Field CRUD.HotelAmenity.parameterEntryID must be integer");
            }
            if (parameterSysRowVersion.ToLower() != "null" && (!long.TryParse(parameterSysRowVersion, out long longParameterSysRowVersion)))
            {
                throw new Exception("Field CRUD.HotelAmenity.parameterSysRowVersion must be integer");
            }
            // A "null" HACode becomes "HACode IS NULL". Any other value of up to 150 characters
            // goes through SingleQuotesExceptNull.
            if (parameterHACode.ToLower() != "null" && parameterHACode.Length > 150)
            {
                throw new Exception("Field HACode must be 20 characters long or less");
            }

            SqlDataReader sqlDataReader = await Utils.V(@"Select * From _erp.HotelAmenity Where EntryID = " + parameterEntryID +
                                " And SysRowVersion = " + parameterSysRowVersion +
                                " And HACode" + (parameterHACode.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(parameterHACode)) +
                                " And IsDeleted = 0");

            return DTO.HotelAmenity(sqlDataReader);
        }
        public static async Task<List<HotelAmenity>> HotelAmenityPage(string sortExpression, int page, int pageSize)
        {
            // sortExpression goes to ALL as its first argument, the same slot other callers fill
            // with filter text.
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.HotelAmenity.ALL(sortExpression, page, pageSize));

            return DTO.HotelAmenity(sqlDataReader);
        }
        public static async Task<List<HotelAmenity>> HotelAmenityFilterPage(string sortExpression, int page, int pageSize, string filter)
        {
            // filter must pass IsFilterCondition and is appended after the page query.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.HotelAmenity.ALL(sortExpression, page, pageSize) + filter);

            return DTO.HotelAmenity(sqlDataReader);
        }
        public static async Task<List<HotelAmenity>> HotelAmenityFilter(string filter, string sortExpression, int isReverseSort, int page, int pageSize)
        {
            // Here sortExpression is checked, not filter, and it follows ORDER BY. An
            // isReverseSort of 0 gives ASC and any other value gives DESC; for example, 1 appends
            // " ORDER BY " plus sortExpression plus " DESC".
            if (!IsFilterCondition(sortExpression)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.HotelAmenity.ALL(filter, page, pageSize) + @" ORDER BY " + sortExpression +
                            (isReverseSort != 0 ? @" DESC" : @" ASC"));

            return DTO.HotelAmenity(sqlDataReader);
        } 
        #endregion CRUD.HotelAmenity
        #region CRUD.HotelRating
        // ==================================================
        // CRUD.HotelRating
        // ==================================================
        // ========================= HotelRating
        public static async Task<List<HotelRating>> HotelRating(HotelRating refRow)
        {
            try
            {
                // Create validation runs before any list is built.
                await BusinessLogic.ValidateBeforePost(refRow, Utils.CrudAction.Create);

                // f holds column names, v and fvEncoded hold values, and fv holds name:value
                // pairs. f, fvEncoded and fv get all eleven fields, but v gets only HotelFK,
                // AssignedRating and DateRatingStarted.
                string f = "";
                string v = "";
                string fv = "";
                string fvEncoded = "";
                string strValue;

                strValue = Utils.valNull(refRow.HotelFK.ToString(CultureInfo.InvariantCulture), true);
                v += ", " + strValue;
                fvEncoded += ", " + strValue;
                f += ", HotelFK";
                fv += ",HotelFK:" + strValue + "";

                strValue = Utils.valNull(refRow.AssignedRating);
                v += ", " + strValue;
                fvEncoded += ", " + strValue;
                f += ", AssignedRating";
                fv += ",AssignedRating:" + strValue + "";

                strValue = Utils.valNull(refRow.RatedBy.ToString(CultureInfo.InvariantCulture), true);
                fvEncoded += ", " + strValue;
                f += ", RatedBy";
                fv += ",RatedBy:" + strValue + "";

                strValue = Utils.valNull(Utils.ToDateString(refRow.DateRatingStarted));
                v += ", " + strValue;
                fvEncoded += ", " + strValue;
                f += ", DateRatingStarted";
                fv += ",DateRatingStarted:" + strValue + "";

                strValue = Utils.valNull(Utils.ToDateString(refRow.DateRatingStopped));
                fvEncoded += ", " + strValue;
                f += ", DateRatingStopped";
                fv += ",DateRatingStopped:" + strValue + "";

                strValue = Utils.valNull(refRow.RatingUrl);
                fvEncoded += ", " + strValue;
                f += ", RatingUrl";
                fv += ",RatingUrl:" + strValue + "";

                strValue = Utils.valNull(refRow.CreatedBy.ToString(), true);
                fvEncoded += ", " + strValue;
                f += ", CreatedBy";
                fv += ",CreatedBy:" + strValue + "";

                strValue = Utils.valNull(Utils.ToDateString(refRow.CreatedOn));
                fvEncoded += ", " + strValue;
                f += ", CreatedOn";
                fv += ",CreatedOn:" + strValue + "";

                // A new rating always starts with UpdatedBy and UpdatedOn as NULL.
                strValue = "NULL";
                fvEncoded += ", " + strValue;
                f += ", UpdatedBy";
                fv += ",UpdatedBy:" + strValue + "";

                strValue = "NULL";
                fvEncoded += ", " + strValue;
                f += ", UpdatedOn";
                fv += ",UpdatedOn:" + strValue + "";

                // IsDeleted is fixed at 0. After this field the lists are trimmed for Utils.I: f
                // and fvEncoded lose their leading ", ", fv loses its leading comma, and v loses
                // five characters before each comma in it becomes <|,|>.
                strValue = "0";
                fvEncoded += ", " + strValue;
                f += ", IsDeleted";
                fv += ",IsDeleted:" + strValue + "";

                // Moment of truth!
                SqlDataReader sqlDataReader = await Utils.I(@"_erp.proc_HotelRatingI", f.Substring(2), fvEncoded.Substring(2), fv.Substring(1), v.Substring(5).Replace(",", "<|,|>"));

                // Maps the reader returned by the insert into a HotelRating list.
                return DTO.HotelRating(sqlDataReader);
            }
            catch (Exception )
            {
                throw;
            }
        } 
        #endregion CRUD.HotelRating
    }
    // ============================================================================
}
