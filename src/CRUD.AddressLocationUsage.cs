/*
 * Reads and writes AddressLocationUsage rows for the shared CRUD class. Delete and Save first run
 * BusinessLogic.ValidateBeforePost, then CheckBeforePost. CheckBeforePost reloads the stored row
 * by EntryID, compares SysRowVersion and, when the editor is not the creator, checks edit rights
 * before anything is sent on. Save compares each incoming field with the reloaded row and passes
 * only the changed ones to K, so an unchanged record never leaves this method. The read methods
 * build SQL text or a parameterized query, pass it to V and map the reader into a list through
 * DTO.AddressLocationUsage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the integer that M reports for the stored procedure call. Validation and the
        /// checks in CheckBeforePost must both pass first, or an exception is thrown and M is never
        /// reached.
        /// </summary>
        public static async Task<int> Delete(AddressLocationUsage aAddressLocationUsage)
        {
            await BusinessLogic.ValidateBeforePost(aAddressLocationUsage, Services.MyCode.Utils.CrudAction.Delete);
            string strLog = "";
            string strAggr = "";

            // The returned row is not used further here. The call is made for its checks, which
            // throw on a missing row, a stale SysRowVersion or missing edit rights.
            AddressLocationUsage oDeleted = await CheckBeforePost(aAddressLocationUsage);
            // EntryID is an int rendered with the invariant culture, so the key text carries no
            // culture-specific digits or separators.
            strAggr = aAddressLocationUsage.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strAggr))
            {
                strAggr = "null";
            }
            strLog = strLog + ";EntryID=" + strAggr;

            int nRowCount = await Services.MyCode.Utils.M("PS_SP_CUAddressLocationUsageEditByPKV3", strLog.Substring(5).Replace("|", "~"));
            return nRowCount;
        }

        /// <summary>
        /// Returns null when no field differs from the stored row, otherwise the list mapped from
        /// K's reader. Callers must handle the null result separately from an empty list.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> Save(AddressLocationUsage aAddressLocationUsage)
        {
            await BusinessLogic.ValidateBeforePost(aAddressLocationUsage, Services.MyCode.Utils.CrudAction.Edit);
            string strBefore = "";
            string strLog = "";
            string strAggr = "";
            // oOldRec is the freshly loaded row after the concurrency and rights checks. Every
            // comparison below runs against it, not against any old value sent by the client.
            AddressLocationUsage oOldRec = await CheckBeforePost(aAddressLocationUsage);

            // EntryID only goes into the key text in strLog. It is never compared, so it cannot
            // appear among the changed columns.
            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strLog = strLog + ";EntryID=" + strAggr;

            // Each block below renders the new and stored values the same way and appends
            // ",Name=value" to strBefore only when the two strings differ. For example, a changed
            // PropertyUsageFK and Notes give ",PropertyUsageFK=<new>,Notes=<new>".
            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true))
                strBefore = strBefore + ",AddressLocationFK=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.PropertyUsageFK.ToString(CultureInfo.InvariantCulture), true))
                strBefore = strBefore + ",PropertyUsageFK=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.UsageBy.ToString(CultureInfo.InvariantCulture), true); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.UsageBy.ToString(CultureInfo.InvariantCulture), true))
                strBefore = strBefore + ",UsageBy=" + strAggr;

            // Dates are compared through their ToDateString text, so two values that render to the
            // same text count as unchanged.
            strAggr = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(aAddressLocationUsage.DateStarted)); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oOldRec.DateStarted)))
                strBefore = strBefore + ",DateStarted=" + strAggr;
            strAggr = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(aAddressLocationUsage.DateStopped)); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oOldRec.DateStopped)))
                strBefore = strBefore + ",DateStopped=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.BillDetailsFK.ToString(), true); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.BillDetailsFK.ToString(), true))
                strBefore = strBefore + ",BillDetailsFK=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.Notes);
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.Notes))
                strBefore = strBefore + ",Notes=" + strAggr;

            // UpdatedBy is nullable, and the parameterless ToString turns a missing value into an
            // empty string before valNull receives it.
            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.UpdatedBy.ToString(), true); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.UpdatedBy.ToString(), true))
                strBefore = strBefore + ",UpdatedBy=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(aAddressLocationUsage.UpdatedOn)); // Edit
            if(strAggr != Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(oOldRec.UpdatedOn)))
                strBefore = strBefore + ",UpdatedOn=" + strAggr;

            strAggr = Services.MyCode.Utils.valNull(aAddressLocationUsage.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(strAggr != Services.MyCode.Utils.valNull(oOldRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
                strBefore = strBefore + ",IsDeleted=" + strAggr;

            // Nothing changed, so no call is made and null is returned.
            if(strBefore == "")
                return null;

            // Substring(1) drops the leading comma, so ",Notes=a,IsDeleted=1" becomes
            // "Notes=a,IsDeleted=1".
            SqlDataReader oSqlDataReader = await Services.MyCode.Utils.K("PS_SP_CUAddressLocationUsageEditByPKV3", strBefore.Substring(1), strLog.Substring(5).Replace("|", "~"));
            return DTO.AddressLocationUsage(oSqlDataReader);
        }

        /// <summary>
        /// Loads the stored row for the incoming EntryID and enforces three rules in order: exactly
        /// one row must exist, its SysRowVersion must equal the client's, and an editor other than
        /// the creator needs permission. Permission is granted outright when the editor has any
        /// non-deleted Config row. Otherwise, if the creator matches an active, approved UserData
        /// row for the current session, FN_CanEditRecordsOf must return something other than 0.
        /// When that UserData lookup finds nothing, the row is returned without calling the
        /// function.
        /// </summary>
        private static async Task<AddressLocationUsage> CheckBeforePost(AddressLocationUsage aAddressLocationUsage)
        {
            List<AddressLocationUsage> lstRecords = await AddressLocationUsage(aAddressLocationUsage.EntryID);
            // Zero rows and several rows for one EntryID are treated alike and raise the same
            // exception.
            if (lstRecords == null || lstRecords.Count != 1)
                throw new System.Exception("Record not found");
            AddressLocationUsage oRecord = lstRecords[0];
            if (oRecord.SysRowVersion != aAddressLocationUsage.SysRowVersion)
                throw new System.Exception("Record has been changed by another user");

            // The rights check runs only when both UpdatedBy and CreatedBy have values and differ.
            // An edit by the creator, or with either id missing, skips it.
            if (aAddressLocationUsage.UpdatedBy.HasValue && oRecord.CreatedBy.HasValue && oRecord.CreatedBy.Value != aAddressLocationUsage.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(" AND Config.UserFK=" + aAddressLocationUsage.UpdatedBy.Value.ToString() + " AND Config.IsDeleted=0");
                if (lstConfig != null && lstConfig.Count > 0)
                    return oRecord;

                // Session values fall back to the literal text null when the session lacks them,
                // so the query text is still complete.
                List<UserData> lstUserData = await DTO.UserData(" AND UserData.RequestedBy=" + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UserData.SessionID='" + Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserData.EntryID=" + oRecord.CreatedBy.Value.ToString() + " AND UserData.IsActive=" + "1" + " AND UserData.IsApproved=" + "1");
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable oTable = await Services.MyCode.Utils.GetDTAsync("SELECT dbo.FN_CanEditRecordsOf(" + aAddressLocationUsage.UpdatedBy.Value.ToString() + ", " + oRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a first column of 0, refuses the edit; any other value lets it
                    // proceed.
                    if (oTable == null || oTable.Rows.Count == 0 || oTable.Rows[0][0].ToString() == "0")
                        throw new System.Exception("You are not allowed to change records of other users");
                }
            }
            return oRecord;
        }

        /// <summary>
        /// Returns the first page at the default page number and size, not every row.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsages()
        {
            return DTO.AddressLocationUsage(await Services.MyCode.Utils.V(Services.Models.AddressLocationUsage.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<AddressLocationUsage>> AddressLocationUsageByAddressLocation(int AddressLocationFK)
        {
            // The int key is formatted with the invariant culture before being joined into the
            // WHERE clause.
            return DTO.AddressLocationUsage(await Services.MyCode.Utils.V("SELECT * FROM dbo.AddressLocationUsage AddressLocationUsage WHERE 1=1 AND AddressLocationUsage.AddressLocationFK=" + AddressLocationFK.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each string argument must be the word null, in any letter case, or parse as its column
        /// type; otherwise the exception names the column. A null argument throws from ToLower
        /// before any check runs.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsageByRequest(string AddressLocationFK, string PropertyUsageFK, string UsageBy, string DateStarted)
        {
            int nValue;
            DateTime dtValue;
            if(AddressLocationFK.ToLower() != "null" && !int.TryParse(AddressLocationFK, out nValue))
                throw new System.Exception("Column AddressLocationFK has invalid Data Type");
            if(PropertyUsageFK.ToLower() != "null" && !int.TryParse(PropertyUsageFK, out nValue))
                throw new System.Exception("Column PropertyUsageFK has invalid Data Type");
            if(UsageBy.ToLower() != "null" && !int.TryParse(UsageBy, out nValue))
                throw new System.Exception("Column UsageBy has invalid Data Type");
            if(DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out dtValue))
                throw new System.Exception("Column DateStarted has invalid Data Type");
            // The checked text is joined into the filter unchanged; only DateStarted is wrapped
            // through SingleQuotesExceptNull. For example, "7", "null", "3", "null" yields
            // AddressLocationFK=7, PropertyUsageFK=null and UsageBy=3, plus the DateStarted
            // condition.
            var sScript = " AND AddressLocationUsage.AddressLocationFK=" + AddressLocationFK + " AND AddressLocationUsage.PropertyUsageFK=" + PropertyUsageFK + " AND AddressLocationUsage.UsageBy=" + UsageBy + " AND AddressLocationUsage.DateStarted=" + Services.MyCode.Utils.SingleQuotesExceptNull(DateStarted);
            return DTO.AddressLocationUsage(await Services.MyCode.Utils.V(sScript));
        }

        /// <summary>
        /// aFieldName must pass IsColumnName before it is placed into the SQL. The filter is then
        /// appended after the paged ALL text as " AND name=value".
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsageBy(string aCriteria, string aFieldName, int aFilterValue, int nRecordCount, int nPageIndex)
        {
            if (!IsColumnName(aFieldName)) throw new ArgumentException("Invalid column name.", nameof(aFieldName));
            return DTO.AddressLocationUsage(await Services.MyCode.Utils.V(ErpWeb.Services.Models.AddressLocationUsage.ALL(aCriteria, nPageIndex, nRecordCount) + " AND " + aFieldName + "=" + aFilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The parameters arrive as size then number, but ALL takes the page number before the
        /// size, so the order is swapped in the call.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsageByRange(string aCriteria, int pageSize, int pageNumber)
        {
            return DTO.AddressLocationUsage(await Services.MyCode.Utils.V(ErpWeb.Services.Models.AddressLocationUsage.ALL(aCriteria, pageNumber, pageSize)));
        }

        /// <summary>
        /// This is the only lookup here that passes its key as a SqlParameter. CheckBeforePost
        /// relies on it returning exactly one row.
        /// </summary>
        public static async Task<List<AddressLocationUsage>> AddressLocationUsage(int EntryID)
        {
            return DTO.AddressLocationUsage(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressLocationUsage] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
