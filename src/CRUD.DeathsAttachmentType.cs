/*
 * Deletes, checks and reads DeathsAttachmentType rows, taking SQL fragments and messages from
 * StringTable.Get by numeric id. Delete validates with CrudAction.Delete, runs Edit for its
 * version and authorization checks, then passes a table name and key condition to Utils.M. Edit
 * reloads by EntryID, requires exactly one row with a matching SysRowVersion and, when the editor
 * and creator differ, applies Config, session user and role lookups before returning the stored
 * row. The read overloads send assembled text to Utils.V and map the reader with
 * DTO.DeathsAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the integer from Utils.M. The result of Edit is not used; the call is there for
        /// its exceptions on a stale version or a failed authorization.
        /// </summary>
        public static async Task<int> Delete(DeathsAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string strCols = "";
            string strVals = "";
            var oldObj = await Edit(obj);
            int entryId = obj.EntryID;
            strVals = entryId.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strVals))
            {
                strVals = StringTable.Get(1525);
            }

            // The key is a StringTable fragment followed by the EntryID; Substring(5) then drops
            // the first five characters before the Replace.
            strCols += StringTable.Get(1492638) + strVals;
            int retVal = await Utils.M(StringTable.Get(2629926),
                strCols.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return retVal;
        }

        /// <summary>
        /// Returns the stored row that callers diff against or delete, and throws a StringTable
        /// message when the lookup does not return exactly one row or the versions differ.
        /// </summary>
        public static async Task<DeathsAttachmentType> Edit(DeathsAttachmentType obj)
        {
            List<DeathsAttachmentType> oldObjs = await DeathsAttachmentType(obj.EntryID);
            if (oldObjs == null || oldObjs.Count != 1)
            {
                throw new Exception(StringTable.Get(1492669));
            }

            DeathsAttachmentType oldObj = oldObjs[0];

            if (oldObj.SysRowVersion != obj.SysRowVersion)
            {
                throw new Exception(StringTable.Get(1492740));
            }

            // اگر صاحب دکمه با سازنده رکورد متفاوت بود         
            if (obj.UpdatedBy != null && oldObj.CreatedBy != null &&
                oldObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // The Config query text is built around the editor id; any returned row skips the
                // session user check.
                var date = await DTO.Config(StringTable.Get(14533) + obj.UpdatedBy.Value + StringTable.Get(14705));
                if (date == null || date.Count == 0)
                {
                    // Missing session values fall back to the same StringTable entry, and the
                    // creator id and two literal 1 values are placed between fragments.
                    var user = await DTO.UserData(StringTable.Get(393123) +
                                                  Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) +
                                                  StringTable.Get(16392) +
                                                  Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                                                  StringTable.Get(393186) +
                                                  oldObj.CreatedBy.Value + StringTable.Get(16452) +
                                                  1 + StringTable.Get(16477) +
                                                  1);
                    // When no active, undeleted session user is found, the role query is skipped
                    // and the stored row is returned.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(
                            StringTable.Get(1492892) + obj.UpdatedBy.Value + StringTable.Get(2226) +
                            oldObj.CreatedBy.Value + StringTable.Get(1492969),
                            false, "", "");
                        // Throws when the role query returns no rows or its first value equals the
                        // StringTable entry it is compared with.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == StringTable.Get(1534))
                        {
                            throw new Exception(StringTable.Get(1492988));
                        }

                        dt = null;
                    }

                    user = null;
                }

                date = null;
            }

            return oldObj;
        }

        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType()
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.DeathsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DeathsAttachmentType(sqlDataReader);
        }

        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType(int entryId)
        {
            SqlDataReader sqlDataReader = await Utils.V(StringTable.Get(2629979) +
                                                        entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.DeathsAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Text longer than 150 characters is rejected unless its lowercase form equals the
        /// StringTable entry; the accepted text is wrapped by SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType(string strWhere)
        {
            if (strWhere.ToLower() != StringTable.Get(1525) && strWhere.Length > 150)
            {
                throw new Exception(StringTable.Get(2576179));
            }

            SqlDataReader sqlDataReader = await Utils.V(StringTable.Get(2630060) + Utils.SingleQuotesExceptNull(strWhere));
            return DTO.DeathsAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// The parameter order (top, pageNumber) is swapped when passed to ALL, which takes the
        /// page number before the size.
        /// </summary>
        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType(string strWhere, int top, int pageNumber)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.DeathsAttachmentType.ALL(strWhere, pageNumber, top));
            return DTO.DeathsAttachmentType(sqlDataReader);
        }

        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType(string strWhere, string strOrderBy,
            int planEntryId, int top, int pageNumber)
        {
            // strOrderBy and planEntryId are spliced between two StringTable fragments with no
            // checks.
            SqlDataReader sqlDataReader =
                await Utils.V(Models.DeathsAttachmentType.ALL(strWhere, pageNumber, top) +
                              StringTable.Get(1493668) + strOrderBy +
                              StringTable.Get(1493675) + planEntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.DeathsAttachmentType(sqlDataReader);
        }

        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentType(string strWhere, int top, int pageNumber,
            string strOrderBy)
        {
            // strOrderBy must pass IsFilterCondition and is appended directly to the ALL text.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader =
                await Utils.V(Models.DeathsAttachmentType.ALL(strWhere, pageNumber, top) + strOrderBy);
            return DTO.DeathsAttachmentType(sqlDataReader);
        }
    }
}
