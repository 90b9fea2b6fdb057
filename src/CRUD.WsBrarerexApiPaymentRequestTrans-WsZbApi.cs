/*
 * Reads and writes two kinds of record. Payment request transaction lists are fetched by adding
 * filter text to the statement returned by WsBrarerexApiPaymentRequestTrans.ALL. WsZbApi records
 * are handled by Create, Update and Delete methods, which build SQL fragments and pass them to
 * Utils.I, Utils.K and Utils.M. Each write first awaits BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. Update and delete then call the private WsZbApi(WsZbApi) overload, which
 * reloads the stored row through WsZbApi(int) and throws unless exactly one row exists with the
 * same SysRowVersion and the rights check passes. Every result reader is turned into a list by the
 * DTO mapper for its type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans(string Search, string EntryCode, int CompanyId, int PageNo, int PageSize)
        {
            // EntryCode is wrapped in single quotes with each embedded quote doubled, and a null
            // EntryCode becomes an empty code. For example, EntryCode O'Neil with CompanyId 7 adds
            // WHERE EntryCode = 'O''Neil' AND CompanyID=7. CompanyId is formatted with the
            // invariant culture, so the digits never depend on the current locale.
            string StrSql = ErpWeb.Services.Models.WsBrarerexApiPaymentRequestTrans.ALL(Search, PageNo, PageSize) +
                " WHERE EntryCode = '" + (EntryCode ?? "").Replace("'", "''") + "'" +
                " AND CompanyID=" + CompanyId.ToString(CultureInfo.InvariantCulture) + "";
            SqlDataReader dr = await Utils.V(StrSql);
            var DataObject = DTO.WsBrarerexApiPaymentRequestTrans(dr);
            return DataObject;
        }

        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTrans(string Search, int PageNo, int PageSize, string sWhere)
        {
            // sWhere is appended exactly as given, with no space, keyword or quoting added. The
            // caller must therefore supply the leading space, the WHERE keyword and any escaping
            // of values.
            string StrSql = ErpWeb.Services.Models.WsBrarerexApiPaymentRequestTrans.ALL(Search, PageNo, PageSize) 
                + sWhere 
                ;


            SqlDataReader dr = await Utils.V(StrSql);
            var DataObject = DTO.WsBrarerexApiPaymentRequestTrans(dr);
            return DataObject;
        }
        public static async Task<List<WsZbApi>> WsZbApi()
        {
            // Passes an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault, so
            // the result is one page sized by the default, not necessarily every row.
            string StrSql = ErpWeb.Services.Models.WsZbApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(StrSql);
            var DataObject = DTO.WsZbApi(dr);
            return DataObject;
        }
        /// <summary>
        /// Builds four parallel fragments from pObject and passes them to Utils.I with the
        /// ZB_ApiFunctions table name. The fragments are a column list, a value list in the same
        /// order, a column = value list and a key condition. Validation is awaited before any
        /// fragment is built.
        /// </summary>
        public static async Task<List<WsZbApi>> CreateWsZbApi(WsZbApi pObject)
        {
            // Validate Data
            await BusinessLogic.ValidateBeforePost(pObject, Utils.CrudAction.Create);

            // sKey collects the key condition, sValueToInsert the column names, sValueToInsert3
            // the values and sValueToInsert4 the column = value pairs. Each entry is added with a
            // leading separator that is cut off before the call.
            string sKey = "";
            string sValueToInsert = "";
            string sValueToInsert3 = "";
            string sValueToInsert4 = "";
            string pText = "";


            pText = Utils.valNull(pObject.FunctionName);
            // FunctionName is the only column added to sKey, so the key condition passed on names
            // FunctionName alone.
            sKey += " AND " + "FunctionName" + " = " + pText;
            sValueToInsert += ", FunctionName";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "FunctionName" + " = " + pText;

            pText = Utils.valNull(pObject.HttpEndPoint);
            sValueToInsert += ", HttpEndPoint";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "HttpEndPoint" + " = " + pText;

            pText = Utils.valNull(pObject.HttpMethod);
            sValueToInsert += ", HttpMethod";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "HttpMethod" + " = " + pText;

            pText = Utils.valNull(pObject.XmlRoot);
            sValueToInsert += ", XmlRoot";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "XmlRoot" + " = " + pText;

            pText = Utils.valNull(pObject.XmlRootUser);
            sValueToInsert += ", XmlRootUser";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "XmlRootUser" + " = " + pText;

            pText = Utils.valNull(pObject.XmlRootTrans);
            sValueToInsert += ", XmlRootTrans";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "XmlRootTrans" + " = " + pText;

            pText = Utils.valNull(pObject.Notes);
            sValueToInsert += ", Notes";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "Notes" + " = " + pText;

            // CreatedBy goes through valNull with the true flag, as the numeric values in this
            // file do; text and dates use the one-argument form. On a nullable CreatedBy with no
            // value, ToString gives an empty string before valNull.
            pText = Utils.valNull(pObject.CreatedBy.ToString(),true);
            sValueToInsert += ", CreatedBy";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "CreatedBy" + " = " + pText;

            // CreatedOn is turned into text by Utils.ToDateString before valNull, so the value
            // sent follows that helper's date format.
            pText = Utils.valNull(Utils.ToDateString(pObject.CreatedOn));
            sValueToInsert += ", CreatedOn";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "CreatedOn" + " = " + pText;

            // A new row always gets Null for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
            // pObject holds in those properties.
            pText = "Null";
            sValueToInsert += ", UpdatedBy";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "UpdatedBy" + " = " + pText;

            pText = "Null";
            sValueToInsert += ", UpdatedOn";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "UpdatedOn" + " = " + pText;

            pText = "0";
            sValueToInsert += ", IsDeleted";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "IsDeleted" + " = " + pText;

            pText = Utils.valNull(pObject.HttpResponseEndPoint);
            sValueToInsert += ", HttpResponseEndPoint";
            sValueToInsert3 += ", " + pText;
            sValueToInsert4 += ", " + "HttpResponseEndPoint" + " = " + pText;

            // Substring(2) removes the leading ", " of each list and Substring(5) removes the
            // leading " AND " of the key. For example, ", FunctionName, HttpEndPoint" becomes
            // "FunctionName, HttpEndPoint". These cuts need at least one entry in each string, and
            // the unconditional FunctionName step always provides one.
            SqlDataReader dr = await Utils.I("ZB_ApiFunctions",
                sValueToInsert.Substring(2),
                sValueToInsert3.Substring(2),
                sValueToInsert4.Substring(2),
                sKey.Substring(5)
                );

            var DataObject = DTO.WsZbApi(dr);
            return DataObject;
        }
        /// <summary>
        /// Sends only the columns whose formatted new value differs from the stored one, keyed on
        /// EntryID. It returns null when nothing differs, without calling Utils.K.
        /// </summary>
        public static async Task<List<WsZbApi>> UpdateWsZbApi(WsZbApi pObject)
        {
            // Validate Data
            await BusinessLogic.ValidateBeforePost(pObject, Utils.CrudAction.Edit);

            string sKey = "";
            string sValueToInsert = "";
            string pText = "";

            WsZbApi oldObjectt = null;
            // The private overload reloads the stored row. It throws when the row is missing or
            // duplicated, when its SysRowVersion differs, or when the rights check fails, so none
            // of these cases reaches the SQL building.
            WsZbApi oldObject = await CRUD.WsZbApi(pObject);
            oldObjectt = oldObject;
            oldObject = null;
            // EntryID is used only in the key and never in the SET list, so an update cannot move
            // a row to another id.
            pText = Utils.valNull(pObject.EntryID.ToString(CultureInfo.InvariantCulture),true);
            sKey += " AND " + "EntryID" + " = " + pText;

            pText = Utils.valNull(pObject.FunctionName);
            // Both sides go through the same valNull formatting before the comparison, so the test
            // is on the resulting text rather than the raw values. A property whose text is
            // unchanged is left out of the statement.
            if (pText != Utils.valNull(oldObjectt.FunctionName))
            {
                sValueToInsert += ", " + "FunctionName" + " = " + pText;
            }

            pText = Utils.valNull(pObject.HttpEndPoint);
            if (pText != Utils.valNull(oldObjectt.HttpEndPoint))
            {
                sValueToInsert += ", " + "HttpEndPoint" + " = " + pText;
            }

            pText = Utils.valNull(pObject.HttpMethod);
            if (pText != Utils.valNull(oldObjectt.HttpMethod))
            {
                sValueToInsert += ", " + "HttpMethod" + " = " + pText;
            }

            pText = Utils.valNull(pObject.XmlRoot);
            if (pText != Utils.valNull(oldObjectt.XmlRoot))
            {
                sValueToInsert += ", " + "XmlRoot" + " = " + pText;
            }

            pText = Utils.valNull(pObject.XmlRootUser);
            if (pText != Utils.valNull(oldObjectt.XmlRootUser))
            {
                sValueToInsert += ", " + "XmlRootUser" + " = " + pText;
            }

            pText = Utils.valNull(pObject.XmlRootTrans);
            if (pText != Utils.valNull(oldObjectt.XmlRootTrans))
            {
                sValueToInsert += ", " + "XmlRootTrans" + " = " + pText;
            }

            pText = Utils.valNull(pObject.Notes);
            if (pText != Utils.valNull(oldObjectt.Notes))
            {
                sValueToInsert += ", " + "Notes" + " = " + pText;
            }


            // UpdatedBy is compared like the other columns, so when the same user saves again the
            // column is not rewritten.
            pText = Utils.valNull(pObject.UpdatedBy.ToString(), true);
            if (pText != Utils.valNull(oldObjectt.UpdatedBy.ToString(), true))
            {
                sValueToInsert += ", " + "UpdatedBy" + " = " + pText;
            }

            pText = Utils.valNull(Utils.ToDateString(pObject.UpdatedOn));
            if (pText != Utils.valNull(Utils.ToDateString(oldObjectt.UpdatedOn)))
            {
                sValueToInsert += ", " + "UpdatedOn" + " = " + pText;
            }


            pText = Utils.valNull(pObject.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (pText != Utils.valNull(oldObjectt.IsDeleted.ToString(CultureInfo.InvariantCulture), true))
            {
                sValueToInsert += ", " + "IsDeleted" + " = " + pText;
            }

            pText = Utils.valNull(pObject.HttpResponseEndPoint);
            if (pText != Utils.valNull(oldObjectt.HttpResponseEndPoint))
            {
                sValueToInsert += ", " + "HttpResponseEndPoint" + " = " + pText;
            }


            // Returning here also keeps Substring(2) from running on an empty string, which would
            // throw ArgumentOutOfRangeException.
            if (sValueToInsert == "")
            {
                return null;
            }

            // Doubling quotes in the key only changes text that contains a single quote; a numeric
            // EntryID condition passes through as built.
            SqlDataReader dr = await Utils.K("ZB_ApiFunctions",
                sValueToInsert.Substring(2),
                sKey.Substring(5).Replace("'", "''")
                );
            var DataObject = DTO.WsZbApi(dr);
            return DataObject;
        }
        /// <summary>
        /// Runs validation and the stored-row checks, then passes ZB_ApiFunctions and an EntryID
        /// condition to Utils.M and returns its integer result.
        /// </summary>
        public static async Task<int> DeleteWsZbApi(WsZbApi pObject)
        {
            // Validate Data
            await BusinessLogic.ValidateBeforePost(pObject, Utils.CrudAction.Delete);

            string sKey = "";
            string sValueToInsert = "";

            WsZbApi oldObjectt = null;
            // This call stops the delete by throwing when the row is missing, when its
            // SysRowVersion differs, or when the rights check fails.
            WsZbApi oldObject = await CRUD.WsZbApi(pObject);
            oldObjectt = oldObject;
            oldObject = null;
            sValueToInsert = pObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValueToInsert)) { sValueToInsert = "Null"; };
            sKey += " AND " + "EntryID" + " = " + sValueToInsert;
          // Substring(5) drops the leading " AND ", leaving EntryID = <id> as the condition.
          int  intError = await Utils.M("ZB_ApiFunctions", sKey.Substring(5).Replace("'", "''") );
            return intError;
        }
        /// <summary>
        /// Guards every update and delete: the stored row is reloaded by pObject.EntryID and
        /// compared with pObject before any SQL is built. The stored copy is returned so that
        /// Update can compare each column against it.
        /// </summary>
        private static async Task<WsZbApi> WsZbApi(WsZbApi pObject)
        {
            List<WsZbApi> oldObjects = await CRUD.WsZbApi(pObject.EntryID);
            // Count must be exactly one: zero rows means the entry is gone, and more than one
            // means EntryID did not select a single row.
            if (oldObjects == null || oldObjects.Count != 1)
            {
                throw new Exception("");
            }

            WsZbApi oldObject = oldObjects[0];
            // Matching SysRowVersion is the concurrency check. If the row was saved again after
            // pObject was read, the versions differ and the change is refused.
            if (oldObject.SysRowVersion != pObject.SysRowVersion)
            {
                throw new Exception("");
            }

            // The rights check runs only when an updater is given, a creator is stored and the two
            // differ; a creator editing their own record skips it.
            if (pObject.UpdatedBy.HasValue && oldObject.CreatedBy.HasValue && oldObject.CreatedBy.Value != pObject.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("" + pObject.UpdatedBy.Value.ToString() + "");
                // Any Config row returned for the updater's id accepts the change at once, before
                // any user or rights lookup.
                if (configs != null && configs.Count > 0)
                {
                    return oldObject;
                }

                List<UserData> users = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "Null")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "Null")
                    + "" + oldObject.CreatedBy.Value.ToString()
                    + "" + (1).ToString()
                    + "" + (1).ToString());

                // The rights query runs only when the creator's first UserData entry is active and
                // not deleted. If that entry is missing or inactive, the row is returned with no
                // further check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(""
                        + pObject.UpdatedBy.Value.ToString()
                        + ", " + oldObject.CreatedBy.Value.ToString()
                        + "", false, "", "");
                    // A null table, no rows, or a first cell whose text is F all refuse the
                    // change; any other first cell lets it through.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "F")
                    {
                        throw new Exception("");
                    }
                }
            }

            return oldObject;
        }

        public static async Task<List<WsZbApi>> WsZbApi(int EntryID)
        {
            // Unlike the other reads here, the id is passed as the SqlParameter @EntryID rather
            // than pasted into the statement text.
            return DTO.WsZbApi(await Utils.V("SELECT * FROM [dbo].[tbWsZbApi] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
