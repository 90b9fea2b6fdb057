/*
 * Creates, updates, deletes and reads WsCalrariaApi records. Every column name, separator, table
 * name and error message comes from Models.Config.Set constants rather than literals. Insert
 * builds a key filter, a column list, a value list and an assignment list for Utils.I; Update
 * sends only changed columns to Utils.K; Delete sends an EntryID condition to Utils.M. Update and
 * Delete first await ValidateBeforePost and then GetExistingForPost, which rejects a missing or
 * duplicated row, a changed SysRowVersion or a failed rights check. The read overloads fetch by
 * default page, by EntryID or by function name, and each maps its reader through
 * DTO.WsCalrariaApi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>Input: WsPartnerCalraria API</summary>
        /// <returns>The WsPartnerCalraria API details</returns>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> Insert(WsCalrariaApi p)
        {
            // sql gathers column names, s1 the key filter, s2 the values and s the column = value
            // assignments; f holds the current formatted value.
            string sql = "";
            string s1 = "";
            string s2 = "";
            string s = "";
            string f = "";
            SqlDataReader objSDR = null;

            // The catch only rethrows, so the original exception and stack trace reach the caller;
            // the finally runs on both paths.
            try
            {
                // Validation is awaited before any SQL text is built.
                await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

                sql = "";
                s1 = "";
                s2 = "";
                s = "";
                f = "";

                f = Utils.valNull(p.FunctionName);
                // FunctionName is the only value put into s1, so the key filter passed to Utils.I
                // names that column alone.
                s1 = s1 + Models.Config.Set.sqlFilterFunctionName + f;
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnFunctionName;
                s = s + Models.Config.Set.sqlFieldFunctionName + f;

                f = Utils.valNull(p.HttpEndPoint);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnHttpEndPoint;
                s = s + Models.Config.Set.sqlFieldHttpEndPoint + f;

                f = Utils.valNull(p.HttpMethod);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnHttpMethod;
                s = s + Models.Config.Set.sqlFieldHttpMethod + f;

                f = Utils.valNull(p.XmlRoot);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnXmlRoot;
                s = s + Models.Config.Set.sqlFieldXmlRoot + f;

                f = Utils.valNull(p.XmlRootHdr);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnXmlRootHdr;
                s = s + Models.Config.Set.sqlFieldXmlRootHdr + f;

                f = Utils.valNull(p.XmlRootIn);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnXmlRootIn;
                s = s + Models.Config.Set.sqlFieldXmlRootIn + f;

                f = Utils.valNull(p.XmlRootOut);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnXmlRootOut;
                s = s + Models.Config.Set.sqlFieldXmlRootOut + f;

                f = Utils.valNull(p.Notes);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnNotes;
                s = s + Models.Config.Set.sqlFieldNotes + f;

                f = Utils.valNull(p.HttpResponseEndPoint);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnHttpResponseEndPoint;
                s = s + Models.Config.Set.sqlFieldHttpResponseEndPoint + f;

                // CreatedBy uses valNull with the true flag, like the other numeric values. A
                // nullable CreatedBy with no value gives an empty string from ToString before
                // valNull.
                f = Utils.valNull(p.CreatedBy.ToString(), true);
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnCreatedBy;
                s = s + Models.Config.Set.sqlFieldCreatedBy + f;

                f = Utils.valNull(Utils.ToDateString(p.CreatedOn));
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnCreatedOn;
                s = s + Models.Config.Set.sqlFieldCreatedOn + f;

                // A new row always gets Config.Set.Null for UpdatedBy and UpdatedOn and
                // Config.Set.Zero for IsDeleted, whatever p carries in those properties.
                f = Models.Config.Set.Null;
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnUpdatedBy;
                s = s + Models.Config.Set.sqlFieldUpdatedBy + f;

                f = Models.Config.Set.Null;
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnUpdatedOn;
                s = s + Models.Config.Set.sqlFieldUpdatedOn + f;

                f = Models.Config.Set.Zero;
                s2 = s2 + Models.Config.Set.sqlKommaDelimiter + f;
                sql = sql + Models.Config.Set.sqlColumnIsDeleted;
                s = s + Models.Config.Set.sqlFieldIsDeleted + f;

                // The first two characters are cut from the column, value and assignment lists and
                // the first five from the key filter. Any Config.Set.sqlNewLineDelimiter in the
                // filter is then replaced by Config.Set.sqlSpaceDelimiter. Each list holds at
                // least the FunctionName entry, so every Substring has text to cut.
                objSDR = await Utils.I(Models.Config.Set.sqlTableSCmCalrariaDoSoap,
                           sql.Substring(2),
                           s2.Substring(2),
                           s.Substring(2),
                           s1.Substring(5).Replace(Models.Config.Set.sqlNewLineDelimiter, Models.Config.Set.sqlSpaceDelimiter));

                List<WsCalrariaApi> list = DTO.WsCalrariaApi(objSDR);
                return list;
            }
            catch
            {
                throw;
            }
            finally
            {
                sql = null;
                s1 = null;
                s2 = null;
                s = null;
                f = null;
            }
        }

        /// <summary>Input: WsPartnerCalraria API</summary>
        /// <returns>The WsPartnerCalraria API details</returns>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> Update(WsCalrariaApi p)
        {
            // sql collects the changed SET assignments and sqlW the EntryID key; s and u hold the
            // new and stored formatted values.
            string sql = "";
            string sqlW = "";
            string s = "";
            string u = "";
            WsCalrariaApi objWPFold = null;
            SqlDataReader objSDR = null;

            try
            {
                await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);

                sql = "";
                sqlW = "";
                s = "";
                u = "";

                // Reloads the stored row and runs the concurrency and rights checks before any
                // comparison. It throws instead of returning when any check fails.
                objWPFold = await GetExistingForPost(p);

                // EntryID goes only into the key, so it selects the row and is never updated.
                sqlW = sqlW + Models.Config.Set.sqlFieldEntryID + Utils.valNull(p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

                s = Utils.valNull(p.FunctionName);
                u = Utils.valNull(objWPFold.FunctionName);
                // Each column is added only when the new formatted text s differs from the stored
                // text u; unchanged columns are left out of the statement.
                if (s != u) sql = sql + Models.Config.Set.sqlFieldFunctionName + s;

                s = Utils.valNull(p.HttpEndPoint);
                u = Utils.valNull(objWPFold.HttpEndPoint);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldHttpEndPoint + s;

                s = Utils.valNull(p.HttpMethod);
                u = Utils.valNull(objWPFold.HttpMethod);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldHttpMethod + s;

                s = Utils.valNull(p.XmlRoot);
                u = Utils.valNull(objWPFold.XmlRoot);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldXmlRoot + s;

                s = Utils.valNull(p.XmlRootHdr);
                u = Utils.valNull(objWPFold.XmlRootHdr);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldXmlRootHdr + s;

                s = Utils.valNull(p.XmlRootIn);
                u = Utils.valNull(objWPFold.XmlRootIn);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldXmlRootIn + s;

                s = Utils.valNull(p.XmlRootOut);
                u = Utils.valNull(objWPFold.XmlRootOut);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldXmlRootOut + s;

                s = Utils.valNull(p.Notes);
                u = Utils.valNull(objWPFold.Notes);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldNotes + s;

                s = Utils.valNull(p.HttpResponseEndPoint);
                u = Utils.valNull(objWPFold.HttpResponseEndPoint);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldHttpResponseEndPoint + s;

                s = Utils.valNull(p.UpdatedBy.ToString(), true);
                u = Utils.valNull(objWPFold.UpdatedBy.ToString(), true);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldUpdatedBy + s;

                // UpdatedOn is compared as ToDateString text, so differences the text does not
                // show are neither detected nor written.
                s = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
                u = Utils.valNull(Utils.ToDateString(objWPFold.UpdatedOn));
                if (s != u) sql = sql + Models.Config.Set.sqlFieldUpdatedOn + s;

                s = Utils.valNull(p.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                u = Utils.valNull(objWPFold.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (s != u) sql = sql + Models.Config.Set.sqlFieldIsDeleted + s;
                // With no changes the method returns null, which also keeps Substring(2) from
                // throwing on an empty sql.
                if ("" == sql) return null;

                // The key filter loses its first five characters and has newline delimiters
                // swapped for spaces, as in Insert.
                objSDR = await Utils.K(Models.Config.Set.sqlTableSCmCalrariaDoSoap,
                           sql.Substring(2),
                           sqlW.Substring(5).Replace(Models.Config.Set.sqlNewLineDelimiter, Models.Config.Set.sqlSpaceDelimiter));

                List<WsCalrariaApi> list = DTO.WsCalrariaApi(objSDR);
                return list;
            }
            catch
            {
                throw;
            }
            finally
            {
                sql = null;
                sqlW = null;
                s = null;
                u = null;
                objWPFold = null;
            }
        }

        /// <summary>Input: WsPartnerCalraria API</summary>
        /// <returns>The number of affected rows</returns>
        public static async System.Threading.Tasks.Task<int> Delete(WsCalrariaApi p)
        {
            string sqlW = "";
            string s = "";
            WsCalrariaApi objWPFold = null;

            try
            {
                await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

                sqlW = "";
                s = "";

                // Called for its checks: a missing row, a changed SysRowVersion or refused rights
                // throw here, and the delete never runs.
                objWPFold = await GetExistingForPost(p);

                s = p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(s)) s = Models.Config.Set.Null;
                sqlW = sqlW + Models.Config.Set.sqlFieldEntryID + s;
                // The condition is cut and its newline delimiters replaced in the same way as in
                // Insert and Update, then passed with the table constant.
                int rowaffected = await Utils.M(Models.Config.Set.sqlTableSCmCalrariaDoSoap,
                           sqlW.Substring(5).Replace(Models.Config.Set.sqlNewLineDelimiter, Models.Config.Set.sqlSpaceDelimiter));

                return rowaffected;
            }
            catch
            {
                throw;
            }
            finally
            {
                sqlW = null;
                s = null;
                objWPFold = null;
            }
        }

        /// <summary>Input: WsPartnerCalraria API</summary>
        /// <returns>The stored WsPartnerCalraria API, once its row version and the edit rights are checked</returns>
        private static async System.Threading.Tasks.Task<WsCalrariaApi> GetExistingForPost(WsCalrariaApi p)
        {
            // Exactly one row must come back for the EntryID; zero or several throw
            // xerrgRecordNotFound.
            List<WsCalrariaApi> list = await WsCalrariaApi(p.EntryID);
            if (null == list || list.Count != 1) throw new Exception(Models.Config.Set.xerrgRecordNotFound);

            WsCalrariaApi objWPFold = list[0];
            // An equal SysRowVersion means the row has not been saved since p was read; otherwise
            // xerrgRecordChanged stops the post.
            if (objWPFold.SysRowVersion != p.SysRowVersion) throw new Exception(Models.Config.Set.xerrgRecordChanged);

            // Rights are checked only when an updater is given, a creator is stored and the two
            // differ; a creator changing their own record skips the block.
            if (p.UpdatedBy.HasValue && objWPFold.CreatedBy.HasValue && objWPFold.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(Models.Config.Set.sqlConfigByUserPrefix + p.UpdatedBy.Value.ToString() + Models.Config.Set.sqlConfigByUserSuffix);
                // Any Config row found for the updater allows the change at once, without the user
                // or rights lookups.
                if (null != configs && configs.Count > 0) return objWPFold;

                List<UserData> users = await DTO.UserData(Models.Config.Set.sqlUserDataSessionUser + Utils.GetSessionValue(Sessions.UserEntryID, Models.Config.Set.Null)
                           + Models.Config.Set.sqlUserDataSessionID + Utils.GetSessionValue(Sessions.SessionID, Models.Config.Set.Null)
                           + Models.Config.Set.sqlUserDataEntryID + objWPFold.CreatedBy.Value.ToString()
                           + Models.Config.Set.sqlPageNumber + 1.ToString()
                           + Models.Config.Set.sqlPageSize + 1.ToString());

                // The rights query runs only when the creator's first UserData entry is active and
                // not deleted. If that entry is missing or inactive, the row is returned with no
                // rights query.
                if (null != users && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(Models.Config.Set.sqlEditRightPrefix + p.UpdatedBy.Value.ToString()
                               + Models.Config.Set.sqlKommaDelimiter + objWPFold.CreatedBy.Value.ToString()
                               + Models.Config.Set.sqlEditRightSuffix, false, "", "");

                    // A null table, no rows, or a first cell equal to Config.Set.Zero throws
                    // xerrgNoEditRight; any other first cell allows the change.
                    if (null == dt || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Models.Config.Set.Zero)
                    {
                        throw new Exception(Models.Config.Set.xerrgNoEditRight);
                    }
                }
            }

            return objWPFold;
        }

        /// <summary>Output: To get all the WsPartnerCalraria API</summary>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> WsCalrariaApi()
        {
            // Passes an empty search with the default page number and size, so one page is
            // returned, not necessarily every row.
            SqlDataReader objSDR = await Utils.V(ErpWeb.Services.Models.WsCalrariaApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<WsCalrariaApi> list = DTO.WsCalrariaApi(objSDR);
            return list;
        }

        /// <summary>Output: To get the WsPartnerCalraria API details</summary>
        /// <param name="entryid">Get by Primary ID</param>
        /// <returns>The WsPartnerCalraria API details</returns>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> WsCalrariaApi(int entryid)
        {
            // The id is formatted with the invariant culture and appended to the Filter._EntryID
            // text.
            SqlDataReader objSDR = await Utils.V(ErpWeb.Services.Models.WsCalrariaApi.Filter._EntryID + entryid.ToString(System.Globalization.CultureInfo.InvariantCulture));

            List<WsCalrariaApi> list = DTO.WsCalrariaApi(objSDR);
            return list;
        }

        /// <summary>Output: To get the WsPartnerCalraria API details by function name</summary>
        /// <param name="functionname">Function name</param>
        /// <returns>The WsPartnerCalraria API details</returns>
        public static async System.Threading.Tasks.Task<List<WsCalrariaApi>> WsCalrariaApi(string functionname)
        {
            // The 250-character limit applies unless the lowercased name equals Config.Set.Null,
            // which skips the check. A null functionname is not accepted, since ToLower is called
            // on it first. For example, a 251-character name throws xerrgTextExceedFieldLength
            // with FunctionName appended.
            if (functionname.ToLower() != Models.Config.Set.Null && functionname.Length > 250)
            {
                throw new Exception(Models.Config.Set.xerrgTextExceedFieldLength + "FunctionName");
            }

            // The name passes through Utils.SingleQuotesExceptNull before it is joined to the
            // Filter._FunctionName text.
            SqlDataReader objSDR = await Utils.V(
                       ErpWeb.Services.Models.WsCalrariaApi.Filter._FunctionName + Utils.SingleQuotesExceptNull(functionname));

            List<WsCalrariaApi> list = DTO.WsCalrariaApi(objSDR);
            return list;
        }
    }
}
