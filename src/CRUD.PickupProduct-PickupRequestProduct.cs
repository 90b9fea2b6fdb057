/*
 * Holds PickupProduct searches together with PickupRequestProduct listing, insert, update of
 * changed columns, and delete, each building SQL text and mapping the SqlDataReader through DTO.
 * Writes validate through BusinessLogic first. Update and delete then call
 * PickupRequestProductCheck, which reloads the row by EntryID, requires a matching SysRowVersion
 * and applies the config, user and ownership checks. Filter strings are built with " AND "
 * prefixes, trimmed with Substring(5), and then have "IsDeleted" rewritten to "X.IsDeleted" before
 * they reach Utils.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// AKSES DATABASE
        /// </summary>
        /// <param name="ProductName"></param>
        /// <param name="UserEntryID"></param>
        /// <param name="Token"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static async Task<List<PickupProduct>> PickupProduct(string ProductName, string UserEntryID, int Token, int PageIndex, int PageSize)
        {
            string Sql = "";

            // UserEntryID is appended as raw text directly after the ALL output, followed by " AND
            // X.Token = " and the token in invariant culture. The combined text must form one
            // valid statement for Utils.V.
            Sql = ErpWeb.Services.Models.PickupProduct.ALL(ProductName, PageIndex, PageSize) + "" + UserEntryID + " AND X.Token = " + Token.ToString(CultureInfo.InvariantCulture);


            SqlDataReader rdr = await Utils.V(Sql);
            List<PickupProduct> PickupProductList = DTO.PickupProduct(rdr);
            return PickupProductList;
        }

        /// <summary>
        /// AKSES DATABASE
        /// </summary>
        /// <param name="ProductName"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="SortExpression"></param>
        /// <returns></returns>
        public static async Task<List<PickupProduct>> PickupProduct(string ProductName, int PageIndex, int PageSize, string SortExpression)
        {
            // SortExpression is appended as raw text to the paged ALL query and takes no other
            // processing.
            string Sql = ErpWeb.Services.Models.PickupProduct.ALL(ProductName, PageIndex, PageSize) + SortExpression;
            SqlDataReader rdr = await Utils.V(Sql);
            List<PickupProduct> PickupProductList = DTO.PickupProduct(rdr);
            return PickupProductList;
        } //PickupProduct

        /// <summary>
        /// AKSES DATABASE
        /// </summary>
        /// <returns></returns>
        public static async Task<List<PickupRequestProduct>> PickupRequestProduct()
        {
            // Uses the default page number and page size with an empty filter.
            string Sql = "" + ErpWeb.Services.Models.PickupRequestProduct.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader rdr = await Utils.V(Sql);
            List<PickupRequestProduct> PickupRequestProductList = DTO.PickupRequestProduct(rdr);
            return PickupRequestProductList;
        } //PickupRequestProduct

        /// <summary>
        /// AKSES DATABASE
        /// INSERT
        /// </summary>
        /// <param name="PickupRequestProduct"></param>
        /// <returns></returns>
        public static async Task<List<PickupRequestProduct>> PickupRequestProduct(PickupRequestProduct PickupRequestProduct)
        {
            // S1 collects column names, S2 values, S4 "col = value" assignments and S3 the filter,
            // which holds only PickupRequestFK and PickupProductFK. S is the current formatted
            // value.
            await BusinessLogic.ValidateBeforePost(PickupRequestProduct, Utils.CrudAction.Create);
            string S1 = "", S3 = "", S = "", S2 = "", S4 = "";
            // Foreign keys and Qty are formatted with the invariant culture and valNull(...,
            // true).
            S = Utils.valNull(PickupRequestProduct.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            S3 = S3 + " AND PickupRequestFK = " + S;
            S2 = S2 + ", " + S;
            S1 = S1 + ", PickupRequestFK";
            S4 = S4 + ", PickupRequestFK = " + S;
            S = Utils.valNull(PickupRequestProduct.PickupProductFK.ToString(CultureInfo.InvariantCulture), true);
            S3 = S3 + " AND PickupProductFK = " + S;
            S2 = S2 + ", " + S;
            S1 = S1 + ", PickupProductFK";
            S4 = S4 + ", PickupProductFK = " + S;
            S = Utils.valNull(PickupRequestProduct.Qty.ToString(CultureInfo.InvariantCulture), true);
            S2 = S2 + ", " + S;
            S1 = S1 + ", Qty";
            S4 = S4 + ", Qty = " + S;
            // A null Price becomes "" before valNull, so an absent price goes through valNull's
            // empty-input handling.
            S = Utils.valNull(PickupRequestProduct.Price?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            S2 = S2 + ", " + S;
            S1 = S1 + ", Price";
            S4 = S4 + ", Price = " + S;
            S = Utils.valNull(PickupRequestProduct.CreatedBy.ToString(), true);
            S2 = S2 + ", " + S;
            S1 = S1 + ", CreatedBy";
            S4 = S4 + ", CreatedBy = " + S;
            S = Utils.valNull(Utils.ToDateString(PickupRequestProduct.CreatedOn));
            S2 = S2 + ", " + S;
            S1 = S1 + ", CreatedOn";
            S4 = S4 + ", CreatedOn = " + S;
            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0, whatever the caller
            // set.
            S = "NULL";
            S2 = S2 + ", " + S;
            S1 = S1 + ", UpdatedBy";
            S4 = S4 + ", UpdatedBy = " + S;
            S = "NULL";
            S2 = S2 + ", " + S;
            S1 = S1 + ", UpdatedOn";
            S4 = S4 + ", UpdatedOn = " + S;
            S = "0";
            S2 = S2 + ", " + S;
            S1 = S1 + ", IsDeleted";
            S4 = S4 + ", IsDeleted = " + S;

            // Substring(2) removes the first ", " and Substring(5) removes the first " AND ". The
            // IsDeleted Replace changes nothing unless the filter text contains that word, and
            // here the filter names only the two foreign keys.
            SqlDataReader rdr = await Utils.I("PickupRequestProduct", S1.Substring(2), S2.Substring(2), S4.Substring(2), S3.Substring(5).Replace("IsDeleted", "X.IsDeleted"));
            List<PickupRequestProduct> PickupRequestProductList = DTO.PickupRequestProduct(rdr);
            return PickupRequestProductList;
        } //PickupRequestProduct

        /// <summary>
        /// AKSES DATABASE
        /// UPDATE
        /// </summary>
        /// <param name="PickupRequestProduct"></param>
        /// <returns></returns>
        public static async Task<List<PickupRequestProduct>> PickupRequestProductPut(PickupRequestProduct PickupRequestProduct)
        {
            // Validation must come before PickupRequestProductCheck so that rejected input never
            // triggers the database reads.
            await BusinessLogic.ValidateBeforePost(PickupRequestProduct, Utils.CrudAction.Edit);
            string S1 = "", S3 = "", S = "", S0 = "";
            PickupRequestProduct PickupRequestProduct0;

            // PickupRequestProduct0 is the stored copy. It throws on a missing row, a version
            // mismatch or a failed ownership test.
            PickupRequestProduct0 = await CRUD.PickupRequestProductCheck(PickupRequestProduct);
            // S3 filters on EntryID alone. For each column, S holds the new formatted value and S0
            // the stored one, and only differing pairs are added to S1.
            S = Utils.valNull(PickupRequestProduct.EntryID.ToString(CultureInfo.InvariantCulture), true);
            S3 = S3 + " AND EntryID = " + S;
            S = Utils.valNull(PickupRequestProduct.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            S0 = Utils.valNull(PickupRequestProduct0.PickupRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (S != S0) S1 = S1 + ", PickupRequestFK = " + S;
            S = Utils.valNull(PickupRequestProduct.PickupProductFK.ToString(CultureInfo.InvariantCulture), true);
            S0 = Utils.valNull(PickupRequestProduct0.PickupProductFK.ToString(CultureInfo.InvariantCulture), true);
            if (S != S0) S1 = S1 + ", PickupProductFK = " + S;
            S = Utils.valNull(PickupRequestProduct.Qty.ToString(CultureInfo.InvariantCulture), true);
            S0 = Utils.valNull(PickupRequestProduct0.Qty.ToString(CultureInfo.InvariantCulture), true);
            if (S != S0) S1 = S1 + ", Qty = " + S;
            // Both Prices map null to "" the same way, so null on both sides counts as unchanged.
            S = Utils.valNull(PickupRequestProduct.Price?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            S0 = Utils.valNull(PickupRequestProduct0.Price?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (S != S0) S1 = S1 + ", Price = " + S;
            // Only UpdatedBy, UpdatedOn and IsDeleted of the audit fields are compared; CreatedBy
            // and CreatedOn are left as stored.
            S = Utils.valNull(PickupRequestProduct.UpdatedBy.ToString(), true);
            S0 = Utils.valNull(PickupRequestProduct0.UpdatedBy.ToString(), true);
            if (S != S0) S1 = S1 + ", UpdatedBy = " + S;
            S = Utils.valNull(Utils.ToDateString(PickupRequestProduct.UpdatedOn));
            S0 = Utils.valNull(Utils.ToDateString(PickupRequestProduct0.UpdatedOn));
            if (S != S0) S1 = S1 + ", UpdatedOn = " + S;
            S = Utils.valNull(PickupRequestProduct.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S0 = Utils.valNull(PickupRequestProduct0.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (S != S0) S1 = S1 + ", IsDeleted = " + S;

            // Null, not an empty list, signals that nothing changed, and no update is sent.
            if (S1 == "")
                return null; // Tidak ada data
            // The trimmed SET list and the EntryID filter go to Utils.K, whose reader is mapped
            // back to a list.
            SqlDataReader rdr = await Utils.K("PickupRequestProduct", S1.Substring(2), S3.Substring(5).Replace("IsDeleted", "X.IsDeleted"));
            List<PickupRequestProduct> PickupRequestProductList = DTO.PickupRequestProduct(rdr);
            return PickupRequestProductList;
        } //PickupRequestProduct

        /// <summary>
        /// AKSES DATABASE
        /// DELETE
        /// </summary>
        /// <param name="PickupRequestProduct"></param>
        /// <returns></returns>
        public static async Task<int> PickupRequestProductDelete(PickupRequestProduct PickupRequestProduct)
        {
            // Validation and then PickupRequestProductCheck both run before Utils.M, so either one
            // failing throws before the delete.
            await BusinessLogic.ValidateBeforePost(PickupRequestProduct, Utils.CrudAction.Delete);
            string S1 = "", S2 = "";
            PickupRequestProduct PickupRequestProduct0;

            PickupRequestProduct0 = await CRUD.PickupRequestProductCheck(PickupRequestProduct);
            // The filter holds only the EntryID, in invariant-culture text.
            S2 = PickupRequestProduct.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(S2)) S2 = "NULL";
            S1 = S1 + " AND EntryID = " + S2;

            // The int from Utils.M is returned as is.
            int vReturn = await Utils.M("PickupRequestProduct", S1.Substring(5).Replace("IsDeleted", "X.IsDeleted"));
            return vReturn;
        } //PickupRequestProduct

        /// <summary>
        /// AKSES DATABASE
        /// </summary>
        /// <param name="PickupRequestProduct"></param>
        /// <returns></returns>
        private static async Task<PickupRequestProduct> PickupRequestProductCheck(PickupRequestProduct PickupRequestProduct)
        {
            // Loads the stored row by EntryID, requires exactly one row, and throws with an empty
            // message when there are zero or several.
            List<PickupRequestProduct> PickupRequestProductList = await CRUD.PickupRequestProduct(PickupRequestProduct.EntryID);
            if (PickupRequestProductList == null || PickupRequestProductList.Count != 1)
                throw new Exception("");
            PickupRequestProduct PickupRequestProduct0 = PickupRequestProductList[0];
            // A differing SysRowVersion throws, which stops updates and deletes based on an
            // outdated copy.
            if (PickupRequestProduct0.SysRowVersion != PickupRequestProduct.SysRowVersion)
                throw new Exception("");

            // The extra checks apply only when UpdatedBy and the stored CreatedBy both have values
            // and differ.
            if (PickupRequestProduct.UpdatedBy.HasValue && PickupRequestProduct0.CreatedBy.HasValue && PickupRequestProduct0.CreatedBy.Value != PickupRequestProduct.UpdatedBy.Value)
            {
                // DTO.Config receives only the updater ID as text. Any returned row lets the
                // operation continue with the stored copy.
                List<Config> ConfigList = await DTO.Config("" + PickupRequestProduct.UpdatedBy.Value.ToString() + "");
                if (ConfigList != null && ConfigList.Count > 0)
                    return PickupRequestProduct0;

                // The UserData filter is built by joining the session user ID, the session ID
                // (each defaulting to "NULL"), the creator ID and two 1 values directly, with no
                // separators.
                List<UserData> UserDataList = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                    "" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                    "" + PickupRequestProduct0.CreatedBy.Value.ToString() +
                    "" + 1.ToString() +
                    "" + 1.ToString());
                // When no active, non-deleted user is found, no exception is thrown and the stored
                // copy is returned.
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    // Runs GetDTAsync with the text "updater, creator" and throws when it returns
                    // no rows or the first cell is "0".
                    DataTable dt = await Utils.GetDTAsync("" + PickupRequestProduct.UpdatedBy.Value.ToString() + ", " + PickupRequestProduct0.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("");
                }
            }

            return PickupRequestProduct0;
        } //PickupRequestProductCheck

        public static async Task<List<PickupRequestProduct>> PickupRequestProduct(int EntryID)
        {
            // Parameterized lookup by EntryID, used by PickupRequestProductCheck.
            return DTO.PickupRequestProduct(await Utils.V("SELECT * FROM [dbo].[tbPickupRequestProduct] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    } //CRUD
}
