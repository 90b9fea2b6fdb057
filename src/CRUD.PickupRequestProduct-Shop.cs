/*
 * Reads PickupRequestProduct rows, and creates, updates and deletes Shop rows, by building SQL
 * text from strings. Each read composes a statement, hands it to Utils.V and maps the result
 * through DTO.PickupRequestProduct. Text keys, field names and conditions are checked first, and a
 * failed check throws before any query text is built. Each Shop write first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. It then collects fragments that
 * each start with a separator, trims the first separator with Substring and passes the pieces to
 * Utils.I, K or M under the same target name. Updates compare against the stored row and send only
 * the columns that changed.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Looks up rows whose EntryID equals id; the int is formatted with the invariant culture,
        /// so the number text in the query does not depend on the current culture.
        /// </summary>
        public async static Task<List<PickupRequestProduct>> GetPickupRequestProductsById(int id)
        {
            List<PickupRequestProduct> result;

            result = DTO.PickupRequestProduct(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [PickupRequestProduct] WHERE [EntryID] = " + id.ToString(CultureInfo.InvariantCulture)));

            return result;
        }

        /// <summary>
        /// Returns the rows that match one PickupRequestFK and one ProductFK; nothing here limits
        /// how many come back, so the list may be empty or hold several rows.
        /// </summary>
        public async static Task<List<PickupRequestProduct>> GetPickupRequestProductsByKeys(string pickupRequestId, string productId)
        {
            List<PickupRequestProduct> result;
            int parsed;

            // Each key must parse as an int, or a plain Exception is thrown before any SQL is
            // built; a null argument throws at ToLower instead. The checked text, not the parsed
            // number, is spliced into the query, so an input of "007" appears as 007.
            if (pickupRequestId.ToLower() != "1" && !int.TryParse(pickupRequestId, out parsed))
                throw new Exception("Invalid pickup request id");

            if (productId.ToLower() != "1" && !int.TryParse(productId, out parsed))
                throw new Exception("Invalid product id");

            result = DTO.PickupRequestProduct(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [PickupRequestProduct] WHERE [PickupRequestFK] = " + pickupRequestId + " AND [ProductFK] = " + productId));

            return result;
        }

        /// <summary>
        /// Returns one page of rows; order, start and count go unchanged to
        /// PickupRequestProduct.ALL, which builds the whole statement.
        /// </summary>
        public async static Task<List<PickupRequestProduct>> GetPickupRequestProducts(string order, int start, int count)
        {
            List<PickupRequestProduct> result;

            result = DTO.PickupRequestProduct(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PickupRequestProduct.ALL(order, start, count)));

            return result;
        }

        public async static Task<List<PickupRequestProduct>> GetPickupRequestProductsByField(string order, string field, int value, int start, int count)
        {
            List<PickupRequestProduct> result;

            // A non-empty field may hold only letters, digits, underscores and dots, so it cannot
            // close the square brackets it is later wrapped in.
            if (!string.IsNullOrEmpty(field) && !Regex.IsMatch(field, @"^[A-Za-z0-9_\.]+$"))
                throw new ArgumentException("Invalid field name", nameof(field));

            // The extra equality is appended after the text from ALL, with value written as
            // invariant-culture digits; for example, field CustomerFK and value 7 add AND
            // [CustomerFK] = 7.
            result = DTO.PickupRequestProduct(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PickupRequestProduct.ALL(order, start, count) + " AND [" + field + "] = " + value.ToString(CultureInfo.InvariantCulture)));

            return result;
        }

        public async static Task<List<PickupRequestProduct>> GetPickupRequestProductsWhere(string order, int start, int count, string condition)
        {
            // The condition must pass IsFilterCondition before anything else runs. Once accepted,
            // it is appended to the ALL text with no separator, so it must bring its own leading
            // space and keyword.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            List<PickupRequestProduct> result;

            result = DTO.PickupRequestProduct(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PickupRequestProduct.ALL(order, start, count) + condition));

            return result;
        }

        /// <summary>
        /// Inserts one Shop and returns what DTO.Shop maps from the result of Utils.I.
        /// </summary>
        public async static Task<List<Shop>> CreateShop(Shop shop)
        {
            List<Shop> result;


            // Validation runs before any SQL text is built, so a rejected shop throws without
            // touching the database.
            await BusinessLogic.ValidateBeforePost(shop, Utils.CrudAction.Create);


            string strCols = "";
            string strValues = "";
            string vStrValue = "";
            string strKeys = "";
            string strUpdates = "";

          
            // Each column adds to parallel strings: column names, values, assignment pairs and,
            // for ShopOwner and ShopName only, an AND-joined key condition. Every fragment starts
            // with its separator, so the first one can be trimmed in a single place later.
            vStrValue = Utils.valNull(shop.ShopOwner.ToString(CultureInfo.InvariantCulture), true);
            strKeys += " AND [ShopOwner] = " + vStrValue;
            strCols += ", [ShopOwner]";
            strValues += ", " + vStrValue + ""; //INTEGER
            strUpdates += ", [ShopOwner] = " + vStrValue;

            vStrValue = Utils.valNull(shop.ShopName);
            strKeys += " AND [ShopName] = " + vStrValue;
            strCols += ", [ShopName]";
            strValues += ", " + vStrValue + ""; //VARCHAR(500)
            strUpdates += ", [ShopName] = " + vStrValue;

            vStrValue = Utils.valNull(shop.Url);
            strCols += ", [Url]";
            strValues += ", " + vStrValue + ""; //NVARCHAR(500)
            strUpdates += ", [Url] = " + vStrValue;

            vStrValue = Utils.valNull(shop.Notes);
            strCols += ", [Notes]";
            strValues += ", " + vStrValue + ""; //NVARCHAR(500)
            strUpdates += ", [Notes] = " + vStrValue;

            vStrValue = Utils.valNull(shop.CustomerFK.ToString(), true);
            strCols += ", [CustomerFK]";
            strValues += ", " + vStrValue + ""; //INTEGER
            strUpdates += ", [CustomerFK] = " + vStrValue;

            vStrValue = Utils.valNull(shop.CreatedBy.ToString(), true);
            strCols += ", [CreatedBy]";
            strValues += ", " + vStrValue + ""; //INTEGER
            strUpdates += ", [CreatedBy] = " + vStrValue;

            vStrValue = Utils.valNull(shop.CreatedOn.ToDateString());
            strCols += ", [CreatedOn]";
            strValues += ", " + vStrValue + ""; //DATE
            strUpdates += ", [CreatedOn] = " + vStrValue;

            // Active, IsDeleted and BlobData are not taken from shop: a new row is written with
            // Active 1, IsDeleted 0 and a null BlobData.
            vStrValue = "1";
            strCols += ", [Active]";
            strValues += ", " + vStrValue + ""; //INTEGER
            strUpdates += ", [UpdatedBy] = " + vStrValue;

            vStrValue = "0";
            strCols += ", [IsDeleted]";
            strValues += ", " + vStrValue + ""; //INTEGER
            strUpdates += ", [UpdatedOn] = " + vStrValue;

            vStrValue = "null";
            strCols += ", [BlobData]";
            strValues += ", " + vStrValue + ""; //VARBINARY(MAX)
            strUpdates += ", [IsDeleted] = " + vStrValue;


            // Substring(2) drops the leading ", " from the column, value and update lists, and
            // Substring(5) drops the leading " AND " from the key condition; for example, ",
            // [ShopOwner], [ShopName]" becomes "[ShopOwner], [ShopName]". Every string is
            // non-empty by this point, so these calls stay in range.
            result = DTO.Shop(await ErpWeb.Services.MyCode.Utils.I("Fendetia_Scripts", strCols.Substring(2), strValues.Substring(2), strUpdates.Substring(2), strKeys.Substring(5).Replace(", ", "], [")));

            return result;

        }

        /// <summary>
        /// Writes only the Shop columns whose SQL text differs from the stored row and returns the
        /// mapped result, or null when no column changed.
        /// </summary>
        public async static Task<List<Shop>> UpdateShop(Shop shop)
        {
            List<Shop> result;

            await BusinessLogic.ValidateBeforePost(shop, Utils.CrudAction.Edit);


            string strCols = "";
            string strValues = "";
            string vStrValue = "";


            // dbShop supplies the old value for every comparison below, so it must be loaded
            // before any field is examined.
            Shop dbShop = await GetCurrent(shop);
            string curVal, oldVal;

            // EntryID goes only into strCols, which becomes the row condition, such as "[EntryID]
            // = 42"; it is never part of the SET list.
            vStrValue = Utils.valNull(shop.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strCols += ", [EntryID] = " + vStrValue; //INTEGER

            vStrValue = Utils.valNull(shop.ShopOwner.ToString(CultureInfo.InvariantCulture), true);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.ShopOwner.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values are compared as their formatted SQL text rather than as typed
            // values, so a field counts as changed only when that text differs.
            if ((curVal != oldVal))
                strValues += ", [ShopOwner] = " + vStrValue + ""; //INTEGER

            vStrValue = Utils.valNull(shop.ShopName);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.ShopName);
            if ((curVal != oldVal))
                strValues += ", [ShopName] = " + vStrValue + ""; //VARCHAR(500)

            vStrValue = Utils.valNull(shop.Url);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.Url);
            if ((curVal != oldVal))
                strValues += ", [Url] = " + vStrValue + ""; //NVARCHAR(500)

            vStrValue = Utils.valNull(shop.Notes);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.Notes);
            if ((curVal != oldVal))
                strValues += ", [Notes] = " + vStrValue + ""; //NVARCHAR(500)

            vStrValue = Utils.valNull(shop.CustomerFK.ToString(), true);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.CustomerFK.ToString(), true);
            if ((curVal != oldVal))
                strValues += ", [CustomerFK] = " + vStrValue + ""; //INTEGER

            // CreatedBy and CreatedOn are never compared, so an update never rewrites them;
            // UpdatedBy and UpdatedOn take shop's values when they differ.
            vStrValue = Utils.valNull(shop.UpdatedBy.ToString(), true);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.UpdatedBy.ToString(), true);
            if ((curVal != oldVal))
                strValues += ", [UpdatedBy] = " + vStrValue + ""; //INTEGER

            vStrValue = Utils.valNull(shop.UpdatedOn.ToDateString());
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.UpdatedOn.ToDateString());
            if ((curVal != oldVal))
                strValues += ", [UpdatedOn] = " + vStrValue + ""; //DATE

            vStrValue = Utils.valNull(shop.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            curVal = vStrValue;
            oldVal = Utils.valNull(dbShop.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((curVal != oldVal))
                strValues += ", [IsDeleted] = " + vStrValue + ""; //INTEGER

            // Returns null, not an empty list, when nothing changed, so callers must test for null
            // before using the result.
            if (strValues == "") return null;
            // Trimming the leading ", " from strValues leaves a plain comma-separated assignment
            // list; strCols supplies the EntryID condition.
            result = DTO.Shop(await ErpWeb.Services.MyCode.Utils.K("Fendetia_Scripts", strValues.Substring(2), strCols.Substring(2).Replace(", ", "], [")));

            return result;


        }

        /// <summary>
        /// Deletes the Shop row selected by its EntryID after Delete validation and returns the
        /// integer that Utils.M yields.
        /// </summary>
        public async static Task<int> DeleteShop(Shop shop)
        {
            int result;

            await BusinessLogic.ValidateBeforePost(shop, Utils.CrudAction.Delete);


            string strCols = "";
            string vStrValue = "";

            Shop dbShop = await GetCurrent(shop);

            vStrValue = shop.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vStrValue))
                vStrValue = "1";
            // Only EntryID selects the row; after Substring(2) the condition reads, for example,
            // "[EntryID] = 42".
            strCols += ", [EntryID] = " + vStrValue;

            result = await ErpWeb.Services.MyCode.Utils.M("Fendetia_Scripts", strCols.Substring(2).Replace(", ", "], ["));

            return result;
        }

       
    }
}
