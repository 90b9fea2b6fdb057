/*
 * Reads KeyPerformanceIndicator rows by id, name pattern, linked budget, page and filter, and
 * creates and edits LandFeeDetails rows. The object-taking KeyPerformanceIndicator overload is a
 * pre-write gate: it reloads the row and demands an unchanged SysRowVersion. When the editor is
 * not the creator, it consults a config entry and the editor's access data, and throws only when
 * an active editor fails the admin-group check. Create builds insert, SET and WHERE fragments in
 * step for Utils.I. Edit relies on the LandFeeDetails check, then sends one batch that updates
 * only while the stored version still equals the caller's and then selects the row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

#pragma warning disable IDE0051, IDE0060

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row after the checks; from the caller's object only EntryID,
        /// SysRowVersion and UpdatedBy are read.
        /// </summary>
        public static async Task<KeyPerformanceIndicator> KeyPerformanceIndicator(KeyPerformanceIndicator keyPerformanceIndicator)
        {
            var objList = await KeyPerformanceIndicator(keyPerformanceIndicator.EntryID);

            #region Basic validataion

            if (objList == null || objList.Count != 1) throw new Exception("No data found.");

            var obj = objList[0];

            //if same version stamp then it is okay to update
            if (obj.SysRowVersion != keyPerformanceIndicator.SysRowVersion) throw new Exception("Version Conflict: Another user has already updated this record.");

            #region Edit Access

            // This runs only when both ids are known and differ. For example, editor 7 on a row
            // created by 5 enters it, while editor 5 or a missing UpdatedBy skips the whole check.
            if (keyPerformanceIndicator.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != keyPerformanceIndicator.UpdatedBy.Value)
            {
                //record exists in DB and was not created by the same user, check that editor has administrator rights
                var configList = await DTO.Config("Config.ConfigName = '" + keyPerformanceIndicator.UpdatedBy.Value.ToString() + "'");

                //if configured then allow
                if (configList != null && configList.Count > 0) return obj;

                //get userdata and check if editor is admin
                var userDataList = await DTO.UserData("Exec dbo.spEditorAccess " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " + obj.CreatedBy.Value.ToString() +
                    ", " + 1.ToString() + ", " + 1.ToString());

                //if found in db and active then check admin rights
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                {
                    // Reached only for an active, non-deleted editor; fnUserInAdminGroup receives
                    // the editor id first and the creator id second.
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select dbo.fnUserInAdminGroup(" + keyPerformanceIndicator.UpdatedBy.Value.ToString() + ", " + obj.CreatedBy.Value.ToString() + ") As CanEdit", false, "", "");
                    // No row, or a first column reading 0, denies the edit; any other value lets
                    // it through. When the user data lookup finds nothing, or an inactive user,
                    // this check is skipped and the row is returned.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Access Denied - This record was entered by another user. You may view but cannot edit.");
                    dt = null;
                }

                configList = null;
                userDataList = null;
            }

            #endregion

            #endregion

            return obj;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator()
        {
            // Uses an empty search key with the default page number and page size.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.KeyPerformanceIndicator.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicatorLinkedTo(int id)
        {
            // Selects through the linked view by KPIBudgetPK, with the id written in the invariant
            // culture.
            var rdr = await ErpWeb.Services.MyCode.Utils.V("Select * From [vIXRATIA_KPIBudgetLinkedToIKPI] WHERE vIXRATIA_KPIBudgetLinkedToIKPI.KPIBudgetPK = " + id.ToString(CultureInfo.InvariantCulture));
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(string searchKey)
        {
            // The literal null, in any case, is exempt from the 500-character cap. The key is
            // quoted by SingleQuotesExceptNull and used as a LIKE pattern on KPIName, so any
            // wildcards come from the caller.
            if (searchKey.ToLower() != "null" && searchKey.Length > 500) throw new Exception("The 'Find' key is too long.");
            var rdr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM KeyPerformanceIndicator WHERE KeyPerformanceIndicator.KPIName Like " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(searchKey));
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(string searchKey, int skip, int take)
        {
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.KeyPerformanceIndicator.ALL(searchKey, skip, take));
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(string searchKey, int skip, int take, string whereSql = "")
        {
            // whereSql is appended after the paged query as it stands, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(whereSql)) throw new Exception("Invalid filter");
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.KeyPerformanceIndicator.ALL(searchKey, skip, take) + whereSql);
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(string searchKey, string fieldName, int fieldValue, int skip, int take)
        {
            // fieldName is concatenated into the SQL, so it is checked with IsColumnName first;
            // the value is an int written in the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.KeyPerformanceIndicator.ALL(searchKey, skip, take) + " WHERE KeyPerformanceIndicator." + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            var objList = DTO.KeyPerformanceIndicator(rdr);
            return objList;
        }

        /// <summary>
        /// Only validation runs here; there is no version or access check because the row does not
        /// exist yet.
        /// </summary>
        public static async Task<List<LandFeeDetails>> Create(LandFeeDetails obj)
        {
            #region Basic validataion

            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            #endregion

            #region db transaction

            var Fields = "";
            var Where = "";
            var pv = "";
            var Values = "";
            var Value = "";

            #region Child Rowversion Stamps

            #endregion

            // Each column appends to four strings in step: Where conditions, Value SET pairs,
            // Values and Fields. Fields and Values must keep the same order for the insert.
            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.LandFeeHeaderFK.ToString(CultureInfo.InvariantCulture), true);

            // Only LandFeeHeaderFK and ItemDescription add conditions to Where; the other columns
            // appear only in the insert and SET lists.
            Where += " AND LandFeeHeaderFK = " + pv;
            Value += ", LandFeeHeaderFK = " + pv;
            Values += ", " + pv;
            Fields += ", LandFeeHeaderFK";

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.ItemDescription);
            Where += " AND ItemDescription = " + pv;
            Value += ", ItemDescription = " + pv;
            Values += ", " + pv;
            Fields += ", ItemDescription";

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.Amount.ToString(CultureInfo.InvariantCulture), true);

            Value += ", Amount = " + pv;
            Values += ", " + pv;
            Fields += ", Amount";

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.PostingChartFK.ToString(), true);

            Value += ", PostingChartFK = " + pv;
            Values += ", " + pv;
            Fields += ", PostingChartFK";

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);

            Value += ", CreatedBy = " + pv;
            Values += ", " + pv;
            Fields += ", CreatedBy";

            pv = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));

            Value += ", CreatedOn = " + pv;
            Values += ", " + pv;
            Fields += ", CreatedOn";

            // UpdatedBy and UpdatedOn are written as null and ApprovedBy as 0, whatever obj holds.
            pv = "null";

            Value += ", UpdatedBy = " + pv;
            Values += ", " + pv;
            Fields += ", UpdatedBy";

            pv = "null";

            Value += ", UpdatedOn = " + pv;
            Values += ", " + pv;
            Fields += ", UpdatedOn";

            pv = "0";

            Value += ",ApprovedBy = " + pv;
            Values += ", " + pv;
            Fields += ", ApprovedBy";

            #region Pointers

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, " AND LandFeeHeaderFK = 12 AND ItemDescription = …" becomes
            // "LandFeeHeaderFK = 12 AND ItemDescription = …". Replace then turns any "], [" into
            // ",".
            var r = await ErpWeb.Services.MyCode.Utils.I("LandFeeDetails", Fields.Substring(2), Values.Substring(2), Value.Substring(2), Where.Substring(5).Replace("], [", ","));
            var List = DTO.LandFeeDetails(r);

            #endregion

            #endregion

            return List;
        }

        public static async Task<List<LandFeeDetails>> Edit(LandFeeDetails obj)
        {
            #region Basic validataion

            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            // LandFeeDetails(obj) throws when the row is missing, its version has moved or the
            // editor is denied access, so nothing is written in those cases.
            var dbObj = await LandFeeDetails(obj);

            #endregion

            #region db transaction

            var pv = "";
            var val = "";
            var updatedValue = "";

            //let the handled-by-code columns be, handle others

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.LandFeeHeaderFK.ToString(CultureInfo.InvariantCulture), true);

            // Every listed column goes into the SET list whether or not it changed; CreatedBy,
            // ApprovedBy and IsDeleted are not listed, so an edit leaves them as stored.
            updatedValue = updatedValue + ", LandFeeHeaderFK = " + pv;

            val = ErpWeb.Services.MyCode.Utils.valNull(obj.ItemDescription);
            updatedValue = updatedValue + ", ItemDescription = " + val;

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.Amount.ToString(CultureInfo.InvariantCulture), true);

            updatedValue = updatedValue + ", Amount = " + pv;

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.PostingChartFK.ToString(), true);

            updatedValue = updatedValue + ", PostingChartFK = " + pv;

            pv = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));

            updatedValue = updatedValue + ", CreatedOn = " + pv;

            pv = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);

            updatedValue = updatedValue + ", UpdatedBy = " + pv;

            pv = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));

            updatedValue = updatedValue + ", UpdatedOn = " + pv;

            #region Child Rowversion Stamps

            #endregion

            #endregion

            // One batch turns obj's version into a binary(8) literal, updates only while the
            // stored SysRowVersion still equals it, and then selects the row either way. For
            // example, 255 formats as X16 to 00000000000000FF, giving 0x00000000000000FF. If
            // another write landed in between, no row is updated but the current row still comes
            // back.
            var rdr = await ErpWeb.Services.MyCode.Utils.V("DECLARE @SysRowVersion binary(8) = 0x" + RowVersionHexDigits(obj.SysRowVersion.ToString("X16")) + "; DECLARE @EntryID bigint = " + obj.EntryID + "; UPDATE LandFeeDetails SET " + updatedValue.Substring(2) + " WHERE EntryID = @EntryID AND SysRowVersion = @SysRowVersion; SELECT * FROM LandFeeDetails WHERE EntryID = @EntryID");
            var objList = DTO.LandFeeDetails(rdr);

            return objList;
        }

        /// <summary>
        /// Returns the text unchanged after checking that every character is a hex digit, so only
        /// hex digits reach the 0x literal; an empty string passes.
        /// </summary>
        private static string RowVersionHexDigits(string value)
        {
            foreach (var c in value)
            {
                if (!Uri.IsHexDigit(c)) throw new Exception("Invalid version stamp.");
            }
            return value;
        }

        /// <summary>
        /// EntryID is passed as a SqlParameter; the access-checking overload uses this lookup to
        /// reload the stored row.
        /// </summary>
        public static async Task<List<KeyPerformanceIndicator>> KeyPerformanceIndicator(int EntryID)
        {
            return DTO.KeyPerformanceIndicator(await Utils.V("SELECT * FROM [dbo].[tbKeyPerformanceIndicator] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
