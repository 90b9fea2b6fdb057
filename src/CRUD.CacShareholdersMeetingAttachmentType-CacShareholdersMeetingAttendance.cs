/*
 * Reads CacShareholdersMeetingAttachmentType rows through several query overloads, checks a posted
 * attachment type against its stored row, and inserts CacShareholdersMeetingAttendance rows. Every
 * read builds a SQL string, hands it to Utils.V and maps the returned reader with
 * DTO.CacShareholdersMeetingAttachmentType. Each read does this inside a local async lambda that
 * is awaited at once, so the method's result is just the mapped list. The single-record overload
 * ties the others together: it fetches by EntryID through the int overload, then applies
 * row-version and permission checks before returning the stored row. CreateReader runs
 * BusinessLogic validation first, then assembles parallel column, value and assignment strings for
 * Utils.I.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists rows with the default page number and page size from Utils, passing an empty
        /// string as the first argument to ALL.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType()
        {
            // The reader is assigned inside the lambda below, and evalTask is awaited immediately,
            // so no other code observes it.
            SqlDataReader reader;
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                var sql = Models.CacShareholdersMeetingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }

        /// <summary>
        /// Looks up rows by a string key, quoted by SingleQuotesExceptNull and appended to a fixed
        /// SQL prefix.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(string guid)
        {
            SqlDataReader reader;
            // Rejects keys longer than 150 characters unless their lowercased form equals the
            // value from A.OTWB.B(1525). A 200-character key throws and a 40-character key passes.
            // A null guid throws at ToLower before any query is built.
            if (guid.ToLower() != (global::A.OTWB.B(1525)) && guid.Length > 150) throw new Exception(global::A.OTWB.B(2087813));
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                var sql = global::A.OTWB.B(2087989) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(guid);
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }
        /// <summary>
        /// Appends the integer in invariant culture, so -12 is written as -12 whatever the thread
        /// culture is. The single-record overload below calls this method with an EntryID.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(int cacShareholdersMeetingFK)
        {
            SqlDataReader reader;
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                var sql = global::A.OTWB.B(2087700) + cacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture);
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }
        /// <summary>
        /// Passes the three arguments straight to ALL with no further checks.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(string fieldName, int pageNumber, int pageSize)
        {
            SqlDataReader reader;
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                var sql = Models.CacShareholdersMeetingAttachmentType.ALL(fieldName, pageNumber, pageSize);
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }
        /// <summary>
        /// Adds one integer filter on a named field after the ALL query text.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(string fieldName, string filterFieldName, int filterValue, int pageNumber, int pageSize)
        {
            SqlDataReader reader;
            // The field name may contain only letters, digits, underscores, dots and square
            // brackets, so "T.[EntryID]" is accepted and "EntryID; x" throws ArgumentException. A
            // null or empty name skips the check and is appended as empty.
            if (!string.IsNullOrEmpty(filterFieldName) && !Regex.IsMatch(filterFieldName, @"^[A-Za-z0-9_\.\[\]]+$")) throw new ArgumentException(nameof(filterFieldName));
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                // The validated field name and the invariant-culture value are placed between two
                // fixed strings from A.OTWB.B after the ALL text.
                var sql = Models.CacShareholdersMeetingAttachmentType.ALL(fieldName, pageNumber, pageSize) + global::A.OTWB.B(1493668) + filterFieldName + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture);
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }
        /// <summary>
        /// where is appended to the ALL text with no separator, so it must carry its own leading
        /// space and syntax.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(string fieldName, int pageNumber, int pageSize, string where)
        {
            SqlDataReader reader;
            Func<Task<List<CacShareholdersMeetingAttachmentType>>> evalTask = async () =>
            {
                var sql = Models.CacShareholdersMeetingAttachmentType.ALL(fieldName, pageNumber, pageSize) + where;
                reader = await Utils.V(sql);
                return DTO.CacShareholdersMeetingAttachmentType(reader);
            };
            var retVal = await evalTask();
            return retVal;
        }
        /// <summary>
        /// Returns the stored row for the posted object's EntryID once it is confirmed current and
        /// changeable by the poster. The stored copy is returned, not the posted one.
        /// </summary>
        public static async Task<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType CacShareholdersMeetingAttachmentType)
        {
            List<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentTypeList;
            List<Config> configList;
            List<UserData> userDataList;

            // EntryID is passed to the int overload above, so this lookup uses that overload's SQL
            // prefix.
            CacShareholdersMeetingAttachmentTypeList = await Models.CRUD.CacShareholdersMeetingAttachmentType(CacShareholdersMeetingAttachmentType.EntryID);
            // Any count other than exactly one row, whether none or duplicates, throws.
            if (CacShareholdersMeetingAttachmentTypeList == null || CacShareholdersMeetingAttachmentTypeList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var cacShareholdersMeetingAttachmentType = CacShareholdersMeetingAttachmentTypeList[0];

            // The posted SysRowVersion must equal the stored one, so an object read before a later
            // save is refused.
            if (!(cacShareholdersMeetingAttachmentType.SysRowVersion == CacShareholdersMeetingAttachmentType.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The further checks run only when the posted UpdatedBy and the stored CreatedBy are
            // both present and differ. A creator editing their own record, or a record with no
            // creator, goes straight to the return.
            if (CacShareholdersMeetingAttachmentType.UpdatedBy.HasValue && cacShareholdersMeetingAttachmentType.CreatedBy.HasValue && cacShareholdersMeetingAttachmentType.CreatedBy.Value != CacShareholdersMeetingAttachmentType.UpdatedBy.Value)
            {
                // The config lookup is keyed by the updater's id. Any matching row skips the
                // user-data and permit checks below.
                configList = await Models.DTO.Config(global::A.OTWB.B(14533) + CacShareholdersMeetingAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configList == null || configList.Count == 0)
                {
                    // With no config match, user data is fetched for the session's user id and
                    // session id (each with the A.OTWB.B(1525) value as fallback), the record's
                    // creator, and the constant 1 twice.
                    userDataList = await Models.DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, (global::A.OTWB.B(1525))) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, (global::A.OTWB.B(1525))) + global::A.OTWB.B(393186) + cacShareholdersMeetingAttachmentType.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // Only an active, non-deleted first user-data row triggers the permit query.
                    // Otherwise the stored row is returned without it.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        // The permit query embeds the updater id followed by the creator id. The
                        // false flag and the two empty strings are passed to GetDTAsync as given.
                        var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + CacShareholdersMeetingAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + cacShareholdersMeetingAttachmentType.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // A null table, an empty result, or a first cell equal to the
                        // A.OTWB.B(1534) value throws and blocks the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                    userDataList = null;
                }
                configList = null;
            }

            return cacShareholdersMeetingAttachmentType;
        }

        #region CacShareholdersMeetingAttendance
        /// <summary>
        /// Inserts one attendance row from postedOBJ and returns the rows mapped from the reader
        /// that Utils.I gives back.
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttendance>> CreateReader(CacShareholdersMeetingAttendance postedOBJ)
        {
            Func<Task<List<CacShareholdersMeetingAttendance>>> evalTask = async () =>
            {
                string fieldName;
                string fieldValue;
                string fieldValues;
                string fieldNames;
                string fieldSqlParameters;

                // Validation runs before any SQL text is built, so if it throws, Utils.I is never
                // reached.
                await BusinessLogic.ValidateBeforePost(postedOBJ, Utils.CrudAction.Create);

                #region SQL
                fieldName = "";
                fieldNames = "";
                fieldValue = "";
                fieldValues = "";
                fieldSqlParameters = "";
                // Each field adds the same valNull text to both the value list and the assignment
                // list, and its column to fieldName. This keeps all three strings in the same
                // column order.
                fieldValue = Utils.valNull(postedOBJ.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture), true);
                // Only the meeting key and the shareholder key go into fieldNames, so the fifth
                // Utils.I argument is built from these two values alone.
                fieldNames = fieldNames + global::A.OTWB.B(2081478) + fieldValue;
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(2081543);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(2081596) + fieldValue;
                fieldValue = Utils.valNull(postedOBJ.CacShareholderFK.ToString(CultureInfo.InvariantCulture), true);
                fieldNames = fieldNames + global::A.OTWB.B(2088215) + fieldValue;
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(2088264);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(2088301) + fieldValue;
                // ProxyFK and CreatedBy use plain ToString, unlike the two keys above, which use
                // invariant culture. CreatedOn goes through ToDateString before valNull.
                fieldValue = Utils.valNull(postedOBJ.ProxyFK.ToString(), true);
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(2088344);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(2088363) + fieldValue;
                fieldValue = Utils.valNull(postedOBJ.CreatedBy.ToString(), true);
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(1492285);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(1492308) + fieldValue;
                fieldValue = Utils.valNull(Utils.ToDateString(postedOBJ.CreatedOn));
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(1492337);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(1492360) + fieldValue;
                // The last three columns take values from A.OTWB.B calls with fixed arguments, not
                // from postedOBJ, so anything the caller set for them is ignored on insert.
                fieldValue = global::A.OTWB.B(1525);
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(1492389);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(1492412) + fieldValue;
                fieldValue = global::A.OTWB.B(1525);
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(1492441);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(1492464) + fieldValue;
                fieldValue = global::A.OTWB.B(1534);
                fieldValues = fieldValues + global::A.OTWB.B(2226) + fieldValue;
                fieldName = fieldName + global::A.OTWB.B(1492493);
                fieldSqlParameters = fieldSqlParameters + global::A.OTWB.B(1492516) + fieldValue;

                // Every entry was appended after an A.OTWB.B string. Before Utils.I receives them,
                // the column, value and assignment strings lose their first two characters and
                // fieldNames loses its first five, then fieldNames gets one more Replace.
                var reader = await Utils.I(global::A.OTWB.B(2088388), fieldName.Substring(2), fieldValues.Substring(2), fieldSqlParameters.Substring(2), fieldNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.CacShareholdersMeetingAttendance(reader);
                #endregion
            };
            var retVal = await evalTask();
            return retVal;
        }
        #endregion
    }
}
