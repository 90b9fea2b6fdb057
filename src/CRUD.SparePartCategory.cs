/*
 * Reads and writes rows of the t_SparePartCategory table by building SQL text and passing it to
 * Utils helpers, then turning each returned reader into a list through DTO.SparePartCategory. Read
 * queries either go through SparePartCategory.ALL for paged listing or filter directly on EntryID
 * or CategoryName, and always exclude rows whose IsDeleted is set. Add, update and delete all
 * first await BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and delete
 * then load the stored row through the private overload, which checks existence, row version and
 * the cross-user edit rule before any write. Update sends only the columns whose formatted value
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first default page with an empty filter; page number and size come from the
        /// Utils defaults.
        /// </summary>
        public static async Task<List<SparePartCategory>> SparePartCategory()
        {
            var query = ErpWeb.Services.Models.SparePartCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            var reader = await Utils.V(query);
            return DTO.SparePartCategory(reader);
        }

        public static async Task<List<SparePartCategory>> SparePartCategory(int id)
        {        
            // The id is an int formatted with the invariant culture, so only digits and a sign can
            // reach the query text. A soft-deleted id therefore returns no rows.
            var query = "SELECT * FROM [t_SparePartCategory] (nolock) where IsDeleted = 0 AND [EntryID] = " + id.ToString(CultureInfo.InvariantCulture);
            var reader = await Utils.V(query);
            return DTO.SparePartCategory(reader);
        }

        public static async Task<List<SparePartCategory>> SparePartCategory(string Name)
        {
            // The 550-character limit is skipped when Name equals "null" in any casing, because
            // the comparison runs on the lower-cased text.
            if (Name.ToLower() != "null" && Name.Length > 550)
            {
                throw new Exception("Name parameter check failed. Please contact errors@erp.example with the details of what are you upto !");
            }
        
            // When Name is "null" (for example "NULL"), the filter becomes CategoryName IS NULL
            // instead of an equality test. Any other name passes through
            // Utils.SingleQuotesExceptNull before it is joined to the query.
            var query = "SELECT * FROM [t_SparePartCategory] (nolock) where IsDeleted = 0 AND [CategoryName]" + (Name.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Name));
            var reader = await Utils.V(query);
            return DTO.SparePartCategory(reader);
        }

        /// <summary>
        /// Name and the paging values are passed to SparePartCategory.ALL unchanged.
        /// </summary>
        public static async Task<List<SparePartCategory>> SparePartCategory(string Name, int pageNumberx, int pageSizex)
        {
            var query = ErpWeb.Services.Models.SparePartCategory.ALL(Name, pageNumberx, pageSizex);
            var reader = await Utils.V(query);
            return DTO.SparePartCategory(reader);
        }

        public static async Task<List<SparePartCategory>> AddSparePartCategory(SparePartCategory SparePartCategory12)
        {

            // Data Validation
            await BusinessLogic.ValidateBeforePost(SparePartCategory12, Utils.CrudAction.Create);

            #region Attribs

            // These are four parallel accumulators: Keys holds the column list, Vals the insert
            // values, ValsAudit the column = value pairs, and ValsCDC only the CategoryName value.
            // Every piece starts with ", ", and the call to Utils.I cuts those two characters from
            // the front, so a new field block must use the same prefix.
            var Keys = "";
            var Vals = "";
            var ValsAudit = "";
            var ValsCDC = "";
            string tmp;

            tmp = Utils.valNull(SparePartCategory12.CategoryName);
            ValsCDC += ", " + tmp;
            ValsAudit += ", [CategoryName] = " + tmp;
            Keys += ", [CategoryName]";
            Vals += ", " + tmp;


            // ParentFK and CreatedBy are turned into strings before valNull, so an empty value
            // gets the same handling as the other id columns (second argument true).
            tmp = Utils.valNull(SparePartCategory12.ParentFK.ToString(), true);
            ValsAudit += ", [ParentFK] = " + tmp;
            Keys += ", [ParentFK]";
            Vals += ", " + tmp;


            tmp = Utils.valNull(SparePartCategory12.CreatedBy.ToString(), true);
            ValsAudit += ", [CreatedBy] = " + tmp;
            Keys += ", [CreatedBy]";
            Vals += ", " + tmp;


            tmp = Utils.valNull(Utils.ToDateString(SparePartCategory12.CreatedOn));
            ValsAudit += ", [CreatedOn] = " + tmp;
            Keys += ", [CreatedOn]";
            Vals += ", " + tmp;


            // On insert, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0,
            // whatever the incoming object holds.
            tmp = "null";
            ValsAudit += ", [UpdatedBy] = " + tmp;
            Keys += ", [UpdatedBy]";
            Vals += ", " + tmp;


            tmp = "null";
            ValsAudit += ", [UpdatedOn] = " + tmp;
            Keys += ", [UpdatedOn]";
            Vals += ", " + tmp;


            tmp = "0";
            ValsAudit += ", [IsDeleted] = " + tmp;
            Keys += ", [IsDeleted]";
            Vals += ", " + tmp;

            #endregion

            // Substring(2) removes the leading ", ". For example, ", [CategoryName], [ParentFK]"
            // becomes "[CategoryName], [ParentFK]". Only ValsCDC then has the quoted 'null'
            // replaced with a bare Null.
            var reader = await Utils.I("t_SparePartCategory", Keys.Substring(2), Vals.Substring(2), ValsAudit.Substring(2), ValsCDC.Substring(2).Replace("'null'", "Null"));

            return DTO.SparePartCategory(reader);
        }

        public static async Task<List<SparePartCategory>> UpdateSparePartCategory(SparePartCategory SparePartCategory12)
        {

            // Data Validation
            await BusinessLogic.ValidateBeforePost(SparePartCategory12, Utils.CrudAction.Edit);

            // Audit Conditions
            var oldRecord = await SparePartCategory(SparePartCategory12);
            // The stored row is kept as the baseline that each column below is compared against.
            SparePartCategory tmpOld = oldRecord;
            oldRecord = null;

            #region Attribs

            var Keys = "";
            var Vals = "";
            string tmp;
            string tmp2;

            // Vals holds only the EntryID, which Utils.K receives as its key argument.
            tmp = SparePartCategory12.EntryID.ToString(CultureInfo.InvariantCulture);
            tmp = Utils.valNull(tmp, true);
            Vals += ", " + tmp;


            tmp = Utils.valNull(SparePartCategory12.CategoryName);
            tmp2 = Utils.valNull(tmpOld.CategoryName);
            // Here Keys collects assignments rather than column names. A column is added only when
            // the formatted new and stored strings differ.
            if (tmp != tmp2) Keys += ", [CategoryName] = " + tmp;


            tmp = Utils.valNull(SparePartCategory12.ParentFK.ToString(), true);
            tmp2 = Utils.valNull(tmpOld.ParentFK.ToString(), true);
            if (tmp != tmp2) Keys += ", [ParentFK] = " + tmp;


            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            tmp = Utils.valNull(SparePartCategory12.UpdatedBy.ToString(), true);
            tmp2 = Utils.valNull(tmpOld.UpdatedBy.ToString(), true);
            if (tmp != tmp2) Keys += ", [UpdatedBy] = " + tmp;


            tmp = Utils.valNull(Utils.ToDateString(SparePartCategory12.UpdatedOn));
            tmp2 = Utils.valNull(Utils.ToDateString(tmpOld.UpdatedOn));
            if (tmp != tmp2) Keys += ", [UpdatedOn] = " + tmp;


            tmp = Utils.valNull(SparePartCategory12.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(tmpOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != tmp2) Keys += ", [IsDeleted] = " + tmp;

            // When nothing changed, null is returned and Utils.K is never called, so callers must
            // handle a null result.
            if (Keys == "") return null;

            #endregion


            var reader = await Utils.K("t_SparePartCategory", Keys.Substring(2), Vals.Substring(2).Replace("'null'", "Null"));

            return DTO.SparePartCategory(reader);
        }

        public static async Task<int> DeleteSparePartCategory(SparePartCategory SparePartCategory12)
        {

            // Data Validation
            await BusinessLogic.ValidateBeforePost(SparePartCategory12, Utils.CrudAction.Delete);

            // Audit Conditions
            var oldRecord = await SparePartCategory(SparePartCategory12);
            SparePartCategory tmpOld = oldRecord;
            oldRecord = null;

            #region Attribs

            var Vals = "";
            string tmp;

            // Vals holds only the EntryID; the count returned by Utils.M is passed straight back
            // to the caller.
            tmp = SparePartCategory12.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmp)) tmp = "null";
            Vals += ", " + tmp;

            #endregion

            var res = await Utils.M("t_SparePartCategory", Vals.Substring(2).Replace("'null'", "Null"));

            return res;

        }

        /// <summary>
        /// Loads the stored row by EntryID and throws unless exactly one row matches, its
        /// SysRowVersion equals the caller's, and the cross-user rule allows the change. Update and
        /// delete both depend on these throws to stop the write.
        /// </summary>
        private static async Task<SparePartCategory> SparePartCategory(SparePartCategory SparePartCategory12)
        {
            List<SparePartCategory> curver = null;
            SparePartCategory RetVal = null;

            curver = await SparePartCategory(SparePartCategory12.EntryID);


            // Both a missing row and duplicate rows for the id stop the operation.
            if (curver == null || curver.Count != 1) throw new Exception("Record does not exists, or you have Corrupt Data in Database.");

            RetVal = curver[0];

            // A differing row version means the row changed after the caller read it, so the stale
            // edit is refused.
            if (RetVal.SysRowVersion != SparePartCategory12.SysRowVersion) throw new Exception("While you were working, this record has been modified. Kindly Refresh the Page and Try Again.");

            // The cross-user check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. Editing your own record skips every query below.
            if (SparePartCategory12.UpdatedBy.HasValue && RetVal.CreatedBy.HasValue && RetVal.CreatedBy.Value != SparePartCategory12.UpdatedBy.Value)
            {
                List<Config> userConfiguationData = null;

                // Any configuration row returned for the updating user allows the edit without the
                // creator checks.
                userConfiguationData = await DTO.Config("EXEC [t_UserConfiguration_int_SelectADFirstTwoTabs] " + SparePartCategory12.UpdatedBy.Value.ToString() + ",1");
                if (userConfiguationData == null || userConfiguationData.Count == 0)
                {
                    List<UserData> userData = null;
                    // The session user and session id fall back to "null". The last check runs
                    // only when the creator is found, active and not deleted; otherwise the edit
                    // is allowed.
                    userData = await DTO.UserData("EXEC [t_Users_ADFirstTabs] " + Sessions.UserEntryID.GetSessionValue("null") + ",'" + Sessions.SessionID.GetSessionValue("null") + "', " + RetVal.CreatedBy.Value.ToString() + ",1,1");
                    if (userData != null && userData.Count > 0 && userData[0].IsActive == true && userData[0].IsDeleted == false)
                    {
                        DataTable RetValDT = null;
                        // The query reads the coalesced IsEditableByOtherSameRoleUsers flag for
                        // both users, but only the first row is tested. No table, no rows, or a
                        // "0" there blocks the edit.
                        RetValDT = await Utils.GetDTAsync("(SELECT  coalesce([IsEditableByOtherSameRoleUsers], 0) FROM [t_UserConfiguration] (NOLOCK) WHERE coalesce([UserEntryID],0) IN (" + SparePartCategory12.UpdatedBy.Value.ToString() + ", " + RetVal.CreatedBy.Value.ToString() + "))", false, "", "");
                        if (RetValDT == null || RetValDT.Rows.Count == 0 || (RetValDT.Rows[0][0].ToString() == "0"))
                        {
                            throw new Exception("You are not allowed to modify data created by other user.");
                        }
                        RetValDT = null;
                    }
                    userData = null;
                }
                userConfiguationData = null;
            }

            return RetVal;
        }

    }
}
