/*
 * Edits, deletes and reads WsUniversalAPI rows, taking every query fragment from global::A.OTWB.B.
 * Edit and Delete both run BusinessLogic.ValidateBeforePost and then CheckCurrentData, which
 * re-reads the row, enforces the SysRowVersion match and checks cross-user permission, throwing on
 * failure. Edit then compares each editable field of the incoming object with the stored copy and
 * sends only the changed ones to MyCode.Utils.K. Delete sends a key condition to MyCode.Utils.M.
 * The SELECT methods build query text for MyCode.Utils.V and map the reader with
 * DTO.WsUniversalAPI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no field differs, without any write; otherwise returns the list mapped
        /// from the reader that K returns.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> Edit(WsUniversalAPI r)
        {
            //Business Logic Validation
            await BusinessLogic.ValidateBeforePost(r, MyCode.Utils.CrudAction.Edit);

            string strSet = "";
            string strSetLog = "";
            string strValue = "";
            string strValueOld = "";

            // Must run before the comparisons: its stored copy supplies the old values, and it
            // throws if r is stale or the user may not edit the row.
            WsUniversalAPI currentData = await CheckCurrentData(r);
            strValue = MyCode.Utils.valNull(r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // strSetLog holds the key condition built from EntryID. It is never compared and
            // cannot trigger a write by itself.
            strSetLog += global::A.OTWB.B(1492638) + strValue;


            // Every field follows the same rule. Both sides are normalized by valNull and compared
            // as strings, and only a difference appends the field's fragment and the new value to
            // strSet. If only HttpMethod changed, for example, strSet holds just that fragment and
            // value.
            strValue = MyCode.Utils.valNull(r.FunctionName);
            strValueOld = MyCode.Utils.valNull(currentData.FunctionName);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1932091) + strValue;
            }

            strValue = MyCode.Utils.valNull(r.HttpEndPoint);
            strValueOld = MyCode.Utils.valNull(currentData.HttpEndPoint);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1932219) + strValue;
            }

            strValue = MyCode.Utils.valNull(r.HttpMethod);
            strValueOld = MyCode.Utils.valNull(currentData.HttpMethod);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1932279) + strValue;
            }

            strValue = MyCode.Utils.valNull(r.XmlRoot);
            strValueOld = MyCode.Utils.valNull(currentData.XmlRoot);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1952708) + strValue;
            }

            strValue = MyCode.Utils.valNull(r.XmlRootUser);
            strValueOld = MyCode.Utils.valNull(currentData.XmlRootUser);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1961515) + strValue;
            }

            strValue = MyCode.Utils.valNull(r.XmlRootTrans);
            strValueOld = MyCode.Utils.valNull(currentData.XmlRootTrans);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1961577) + strValue;
            }

            // Notes
            strValue = MyCode.Utils.valNull(r.Notes);
            strValueOld = MyCode.Utils.valNull(currentData.Notes);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1493964) + strValue;
            }

            // HttpResponseEndPoint
            strValue = MyCode.Utils.valNull(r.HttpResponseEndPoint);
            strValueOld = MyCode.Utils.valNull(currentData.HttpResponseEndPoint);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1932355) + strValue;
            }
            // UpdatedBy
            strValue = MyCode.Utils.valNull(r.UpdatedBy.ToString(), true);
            strValueOld = MyCode.Utils.valNull(currentData.UpdatedBy.ToString(), true);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1492412) + strValue;
            }

            // UpdatedOn
            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.UpdatedOn));
            // Dates are compared after ToDateString so that both sides use the same text format.
            strValueOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(currentData.UpdatedOn));
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1492464) + strValue;
            }

            // IsDeleted
            strValue = MyCode.Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strValueOld = MyCode.Utils.valNull(currentData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strValue != strValueOld)
            {
                strSet += global::A.OTWB.B(1492516) + strValue;
            }

            // An empty strSet means nothing changed, and returning null lets callers tell that
            // case apart from a written row.
            if (strSet == "")
            {
                return null;
            }
            else
            {
                // Substring(2) strips the first two characters of the first appended fragment, and
                // Substring(5) strips the first five of the key fragment, so the fragments must
                // keep that shape. The log text also has one fixed fragment replaced by another.
                SqlDataReader dr = await MyCode.Utils.K(global::A.OTWB.B(2243400), strSet.Substring(2),
                strSetLog.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

                return DTO.WsUniversalAPI(dr);
            }


        }

        #region DELETE

        /// <summary>
        /// Guards with CheckCurrentData, then builds the key condition from EntryID and returns the
        /// int result of MyCode.Utils.M.
        /// </summary>
        public static async Task<int> Delete(WsUniversalAPI r)
        {
            //Business Logic Validation
            await BusinessLogic.ValidateBeforePost(r, MyCode.Utils.CrudAction.Delete);

            string strSet = "";
            string strSetLog = "";


            WsUniversalAPI currentData = await CheckCurrentData(r);

            strSetLog = r.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(strSetLog))
            {
                strSetLog = global::A.OTWB.B(1525);
            }
            strSet = strSet + global::A.OTWB.B(1492638) + strSetLog;

            return await MyCode.Utils.M(global::A.OTWB.B(2243400), strSet.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }



        #endregion

        /// <summary>
        /// Returns the stored row for r.EntryID. Throws when the lookup gives anything other than
        /// exactly one row, or when SysRowVersion differs.
        /// </summary>
        private static async Task<WsUniversalAPI> CheckCurrentData(WsUniversalAPI r)
        {
            List<WsUniversalAPI> currentList = await CRUD.WsUniversalAPI(r.EntryID);
            if (currentList == null || currentList.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            WsUniversalAPI current = currentList[0];
            if (current.SysRowVersion != r.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // Permission checks apply only when UpdatedBy and CreatedBy are both set and differ. A
            // non-empty Config lookup for the updater returns at once. Otherwise a UserData lookup
            // built from session values and the creator's id decides: only an active, non-deleted
            // first row leads to the DataTable query, which throws when it has no rows or its
            // first cell equals a fixed marker. Any other outcome falls through and returns the
            // row.
            if (r.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != r.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + r.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + r.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return current;
        }

        #region SELECT

        public static async Task<List<WsUniversalAPI>> WsUniversalAPI()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUniversalAPI.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsUniversalAPI(dr);
        }
        public static async Task<List<WsUniversalAPI>> WsUniversalAPI(int EntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(2243441) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsUniversalAPI(dr);
        }

        /// <summary>
        /// filter may hold at most 250 characters unless its lower-case form equals a fixed marker;
        /// a null filter throws at ToLower. The value is quoted by SingleQuotesExceptNull before it
        /// enters the query.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> List(string filter)
        {
            if (filter.ToLower() != global::A.OTWB.B(1525) && filter.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1932544));
            }
            SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(2243510) + MyCode.Utils.SingleQuotesExceptNull(filter));
            return DTO.WsUniversalAPI(dr);

        }

        public static async Task<List<WsUniversalAPI>> DisplayWithPagination(string strFilter, int offset, int rows_per_page)
        {
            SqlDataReader dr;
            dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUniversalAPI.ALL(strFilter, offset, rows_per_page));
            return DTO.WsUniversalAPI(dr);
        }

        /// <summary>
        /// field is inserted as raw text between two fixed fragments, so IsColumnName must accept
        /// it first. HashKey follows as an invariant-culture number.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> CRUD_ByHashKey_ByField_WithPagination(string strFilter, string field, int HashKey, int offset, int rows_per_page)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader dr;
            dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUniversalAPI.ALL(strFilter, offset, rows_per_page) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + HashKey.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsUniversalAPI(dr);
        }

        /// <summary>
        /// field is appended verbatim after the ALL query and must pass IsFilterCondition first.
        /// </summary>
        public static async Task<List<WsUniversalAPI>> Field(string strFilter, int offset, int rows_per_page, string field)
        {
            if (!IsFilterCondition(field)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsUniversalAPI.ALL(strFilter, offset, rows_per_page) + field);
            return DTO.WsUniversalAPI(dr);
        }

        #endregion
    }
}
