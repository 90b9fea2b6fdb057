/*
 * Creates, edits, deletes and queries PickupProduct rows. Every SQL fragment and message comes
 * from global::A.OTWB.B(n), and the results are mapped through DTO.PickupProduct. Create builds
 * column, value and assignment lists plus a filter of ProductName and SKU for Utils.I. Edit and
 * Delete first call GetVerifiedRecord, which reloads by EntryID, checks SysRowVersion and applies
 * the config, user and ownership checks. Edit sends only the columns whose formatted text differs
 * from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<PickupProduct>> Create(PickupProduct pickupproduct)
        {
            await BusinessLogic.ValidateBeforePost(pickupproduct, CrudAction.Create);
            string value = "";
            string fieldsStr = "";
            string valuesStr = "";
            string uValueStr = "";
            string aggregatedSpName = "";


            // Text columns use valNull without the numeric flag, while CreatedBy below uses
            // valNull(..., true).
            value = valNull(pickupproduct.ProductName);
            aggregatedSpName = aggregatedSpName + global::A.OTWB.B(2374887) + value;
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(2374926);
            uValueStr = uValueStr + global::A.OTWB.B(2374953) + value;

            value = valNull(pickupproduct.SKU);
            aggregatedSpName = aggregatedSpName + global::A.OTWB.B(2374986) + value;
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(2375009);
            uValueStr = uValueStr + global::A.OTWB.B(2375020) + value;

            // Description goes into the value and assignment lists but not into aggregatedSpName.
            value = valNull(pickupproduct.Description);
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1954303);
            uValueStr = uValueStr + global::A.OTWB.B(1954330) + value;

            value = valNull(pickupproduct.CreatedBy.ToString(), true);
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1492285);
            uValueStr = uValueStr + global::A.OTWB.B(1492308) + value;

            value = valNull(ToDateString(pickupproduct.CreatedOn));
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1492337);
            uValueStr = uValueStr + global::A.OTWB.B(1492360) + value;

            // B(1525) fills both the UpdatedBy and UpdatedOn slots, and B(1534) fills the
            // IsDeleted slot, whatever the object carries.
            value = global::A.OTWB.B(1525);
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1492389);
            uValueStr = uValueStr + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1492441);
            uValueStr = uValueStr + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            valuesStr = valuesStr + global::A.OTWB.B(2226) + value;
            fieldsStr += global::A.OTWB.B(1492493);
            uValueStr = uValueStr + global::A.OTWB.B(1492516) + value;

            // Substring(2) cuts the separator in front of the first entry of each list before the
            // call to I.
            var reader = await I(global::A.OTWB.B(2375037), fieldsStr.Substring(2), valuesStr.Substring(2), uValueStr.Substring(2), aggregatedSpName.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
        public async static Task<List<PickupProduct>> Edit(PickupProduct pickupProduct)
        {
            await BusinessLogic.ValidateBeforePost(pickupProduct, CrudAction.Edit);
            string fieldsStr = "";
            string whereStr = "";

            // GetVerifiedRecord throws on a missing row, a version mismatch or a failed ownership
            // test, before any SQL text is built.
            PickupProduct oldRecord = await GetVerifiedRecord(pickupProduct);

            // The where text holds only EntryID and loses its first five characters when passed to
            // K.
            whereStr = whereStr + global::A.OTWB.B(1492638) + valNull(pickupProduct.EntryID.ToString(CultureInfo.InvariantCulture), true);

            // The o-prefixed variables hold the incoming value and the n-prefixed ones the stored
            // value. A column is appended only when the two differ.
            string oProductName = valNull(pickupProduct.ProductName);
            string nProductName = valNull(oldRecord.ProductName);
            if (oProductName != nProductName) fieldsStr = fieldsStr + global::A.OTWB.B(2374953) + oProductName;

            string oSKU = valNull(pickupProduct.SKU);
            string nSKU = valNull(oldRecord.SKU);
            if (oSKU != nSKU) fieldsStr = fieldsStr + global::A.OTWB.B(2375020) + oSKU;

            string oDescription = valNull(pickupProduct.Description);
            string nDescription = valNull(oldRecord.Description);
            if (oDescription != nDescription) fieldsStr = fieldsStr + global::A.OTWB.B(1954330) + oDescription;

            // CreatedBy and CreatedOn are never compared, so Edit leaves them as stored.
            string oUpdatedBy = valNull(pickupProduct.UpdatedBy.ToString(), true);
            string nUpdatedBy = valNull(oldRecord.UpdatedBy.ToString(), true);
            if (oUpdatedBy != nUpdatedBy) fieldsStr = fieldsStr + global::A.OTWB.B(1492412) + oUpdatedBy;

            string oUpdatedOn = valNull(ToDateString(pickupProduct.UpdatedOn));
            string nUpdatedOn = valNull(ToDateString(oldRecord.UpdatedOn));
            if (oUpdatedOn != nUpdatedOn) fieldsStr = fieldsStr + global::A.OTWB.B(1492464) + oUpdatedOn;

            string oIsDeleted = valNull(pickupProduct.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string nIsDeleted = valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oIsDeleted != nIsDeleted) fieldsStr = fieldsStr + global::A.OTWB.B(1492516) + oIsDeleted;

            // Returns null when nothing differs, so callers must handle null.
            if (fieldsStr == "") return null;

            var reader = await K(global::A.OTWB.B(2375037), fieldsStr.Substring(2), whereStr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
        public async static Task<int> Delete(PickupProduct pickupProduct)
        {
            await BusinessLogic.ValidateBeforePost(pickupProduct, CrudAction.Delete);
            string whereStr = "";
            PickupProduct oldRecord = await GetVerifiedRecord(pickupProduct);

            var EntryIDStr = pickupProduct.EntryID.ToString(CultureInfo.InvariantCulture);
            // B(1525) stands in for the EntryID text if it is empty.
            if (string.IsNullOrEmpty(EntryIDStr)) EntryIDStr = global::A.OTWB.B(1525);
            whereStr = whereStr + global::A.OTWB.B(1492638) + EntryIDStr;

            // The delete returns M's int result directly.
            return await M(global::A.OTWB.B(2375037), whereStr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

        }
        private async static Task<PickupProduct> GetVerifiedRecord(PickupProduct record)
        {
            // Requires exactly one row for the EntryID; zero or several throw.
            List<PickupProduct> results = await PickupProduct(record.EntryID);
            if (results == null || results.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var pickupProduct = results[0];

            // A SysRowVersion differing from the caller's copy throws.
            if (pickupProduct.SysRowVersion != record.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Runs only when UpdatedBy and the stored CreatedBy both have values and differ.
            if (record.UpdatedBy.HasValue && pickupProduct.CreatedBy.HasValue && pickupProduct.CreatedBy.Value != record.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + record.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the updater ends the checks and returns the stored record.
                if (config != null && config.Count > 0) return pickupProduct;

                // Looks up the creator together with the current session's user ID and session ID,
                // falling back to B(1525) when either is absent.
                List<UserData> userdata = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + pickupProduct.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // When no active, non-deleted user comes back, the method returns without
                // throwing.
                if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
                {
                    var dt = await GetDTAsync(global::A.OTWB.B(1492892) + record.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + pickupProduct.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the table is null or empty, or when its first cell equals
                    // B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    else
                    {
                        dt = null;
                    }
                }
            }
            return pickupProduct;
        }
        public async static Task<List<PickupProduct>> PickupProduct()
        {
            // Reads the default page with an empty filter.
            var reader = await V(ErpWeb.Services.Models.PickupProduct.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
        public async static Task<List<PickupProduct>> PickupProduct(int EntryID)
        {
            // The EntryID is appended in invariant-culture text after the B(2375076) prefix.
            var reader = await V(global::A.OTWB.B(2375076) + EntryID.ToString(CultureInfo.InvariantCulture));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
        public async static Task<List<PickupProduct>> PickupProductByProductName(string ProductName, string Color)
        {
            //Validate
            if (ProductName.ToLower() != global::A.OTWB.B(1525) && ProductName.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2375189));
            }
            if (Color.ToLower() != global::A.OTWB.B(1525) && Color.Length > 100)
            {
                throw new Exception(global::A.OTWB.B(2375306));
            }
            // Both values are wrapped by SingleQuotesExceptNull before they are placed in the
            // query text.
            var reader = await V(global::A.OTWB.B(2375417) + SingleQuotesExceptNull(ProductName) + global::A.OTWB.B(2375538) + SingleQuotesExceptNull(Color) + global::A.OTWB.B(1504343));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
        public async static Task<List<PickupProduct>> PickupProduct(string whereQuery, int pageNo, int totalRecordsPerPage)
        {
            // whereQuery, pageNo and totalRecordsPerPage go straight into PickupProduct.ALL.
            var reader = await V(ErpWeb.Services.Models.PickupProduct.ALL(whereQuery, pageNo, totalRecordsPerPage));
            List<PickupProduct> result = DTO.PickupProduct(reader);
            return result;
        }
    }
}
