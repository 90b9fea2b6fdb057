/*
 * Reads WsRmtSinglePaymentReqIn rows, checks a WsRmtSinglePaymentReqIn before an update, and
 * inserts a WsRmtSinglePaymentReqOut. Each read overload builds query text, passes it to Utils.V
 * and maps the SqlDataReader through DTO.WsRmtSinglePaymentReqIn. The update check loads the
 * stored row through the EntryID overload, compares row versions and, when another user is
 * updating, runs Config, UserData and access queries before returning the stored row. The create
 * method calls BusinessLogic.ValidateBeforePost, then builds column, value, assignment and match
 * strings field by field and passes them to Utils.I.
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
        /// Nothing is written. The method requires exactly one stored row and an equal
        /// SysRowVersion, then may run an access check, and it returns the stored row rather than
        /// item.
        /// </summary>
        public static async Task<WsRmtSinglePaymentReqIn> ValidateWsRmtSinglePaymentReqInUpdate(WsRmtSinglePaymentReqIn item)
        {
            List<WsRmtSinglePaymentReqIn> existingList = await CRUD.WsRmtSinglePaymentReqIn(item.EntryID);
            // A null list, zero rows or more than one row all throw the same exception.
            if (existingList == null || existingList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            WsRmtSinglePaymentReqIn existing = existingList[0];
            // A row version that differs from the stored one throws before any permission query
            // runs.
            if (!(existing.SysRowVersion == item.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            // Runs only when both IDs have values and differ; updates by the creator, or rows with
            // no creator, go straight to the return.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the updater ends the check early and accepts the update.
                if (configs != null && configs.Count > 0)
                    return existing;

                // The session user ID and session ID each default to the text from B(1525) when
                // missing; the creator's ID and 1 twice complete the arguments.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // If no user comes back, or the creator is inactive or deleted, the access query
                // is skipped and the update is accepted.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permissions = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the query gives no table, no rows, or a first cell whose text
                    // equals the text from B(1534).
                    if (permissions == null || permissions.Rows.Count == 0 || permissions.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return existing;
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn()
        {
            // Uses an empty filter with the default page number and page size from MyCode.Utils.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqIn.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(int EntryID)
        {
            // EntryID is written in invariant culture; ValidateWsRmtSinglePaymentReqInUpdate
            // relies on this lookup.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1936751) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string hdrFK, string authorizationId, string transRef, string responseDescription)
        {
            int parsedHdrFK;
            // Each argument may be the text from B(1525), compared case-insensitively. Otherwise
            // hdrFK must parse as an int, authorizationId and responseDescription may have at most
            // 400 characters, and transRef at most 50, so a 51-character transRef throws.
            if (hdrFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(hdrFK, out parsedHdrFK))
                throw new Exception(global::A.OTWB.B(1936885));
            if (authorizationId.ToLower() != global::A.OTWB.B(1525) && authorizationId.Length > 400)
                throw new Exception(global::A.OTWB.B(1936998));
            if (transRef.ToLower() != global::A.OTWB.B(1525) && transRef.Length > 50)
                throw new Exception(global::A.OTWB.B(1937128));
            if (responseDescription.ToLower() != global::A.OTWB.B(1525) && responseDescription.Length > 400)
                throw new Exception(global::A.OTWB.B(1927804));

            // hdrFK is appended as given, since it has passed the int check, while the three text
            // arguments go through SingleQuotesExceptNull.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1937231) + hdrFK
                + global::A.OTWB.B(1936504) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(authorizationId)
                + global::A.OTWB.B(1936555) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(transRef)
                + global::A.OTWB.B(1927329) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(responseDescription));
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqIn.ALL(filter, pageNumber, pageSize));
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string filter, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // fieldName and fieldValue are appended after the ALL text, with the value written in
            // invariant culture.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqIn.ALL(filter, pageNumber, pageSize)
                + global::A.OTWB.B(1493668) + fieldName
                + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        public static async Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string filter, int pageNumber, int pageSize, string extraClause)
        {
            // extraClause is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqIn.ALL(filter, pageNumber, pageSize) + extraClause);
            return DTO.WsRmtSinglePaymentReqIn(reader);
        }

        /// <summary>
        /// Validates first, then builds the strings in a fixed order so that columns, values and
        /// sets stay aligned position by position.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqOut>> CreateWsRmtSinglePaymentReqOut(WsRmtSinglePaymentReqOut item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            // value holds the current field's formatted text and is reused by each block below.
            string sets = "";

            // Only this field, authorizationId and transRef add to where, so those three fields
            // form the match condition given to Utils.I.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.WsRmtSinglePaymentReqHdrFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1936315) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1936384);
            sets = sets + global::A.OTWB.B(1936441) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.authorizationId);
            where = where + global::A.OTWB.B(1927206) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1927253);
            sets = sets + global::A.OTWB.B(1927288) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.transRef);
            where = where + global::A.OTWB.B(1927329) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1926474);
            sets = sets + global::A.OTWB.B(1926495) + value;

            // Dates are formatted by ToDateString before valNull, as are paymentDate and CreatedOn
            // below.
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.transDate));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1927362);
            sets = sets + global::A.OTWB.B(1927385) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.paymentDate));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1927414);
            sets = sets + global::A.OTWB.B(1927441) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.responseId);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1919718);
            sets = sets + global::A.OTWB.B(1919743) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.responseCode);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1919774);
            sets = sets + global::A.OTWB.B(1919803) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.status);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1517550);
            sets = sets + global::A.OTWB.B(1517567) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.responseDescription);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1919838);
            sets = sets + global::A.OTWB.B(1919881) + value;

            // CreatedBy is passed to valNull with true, like the header FK, while the text fields
            // are not.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            sets = sets + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            sets = sets + global::A.OTWB.B(1492360) + value;

            // The last three values are fixed (B(1525), B(1525), B(1534)), so the caller's values
            // for those columns are ignored on create.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            sets = sets + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            sets = sets + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            sets = sets + global::A.OTWB.B(1492516) + value;

            // Removes the leading two characters of columns, values and sets and the leading five
            // of where, then replaces each B(1492606) in where with B(1492621); the target name
            // comes from B(1937403).
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1937403), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            // The reader returned by Utils.I is mapped through DTO.WsRmtSinglePaymentReqOut.
            return DTO.WsRmtSinglePaymentReqOut(reader);
        }
    }
}
