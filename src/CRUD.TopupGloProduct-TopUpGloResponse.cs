/*
 * Reads TopupGloProduct rows and inserts TopUpGloResponse rows by assembling SQL text. The read
 * overloads either use TopupGloProduct.ALL for paging or query the TopupGloProduct table directly,
 * and map each reader with DTO.TopupGloProduct. The overload taking a TopupGloProduct is a
 * pre-write check: it reloads the row by EntryID, requires an unchanged SysRowVersion, tests the
 * editor's authority over the creator and returns the stored row. TopUpGloResponse_Create
 * validates for Create, builds parallel column, value and assignment lists plus a match condition,
 * and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<TopupGloProduct>> TopupGloProduct()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            var result = DTO.TopupGloProduct(await Utils.V(Models.TopupGloProduct.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return result;
        }

        public static async Task<List<TopupGloProduct>> TopupGloProduct(int vEntryID)
        {
            // The key is inlined as digits formatted with the invariant culture.
            var result = DTO.TopupGloProduct(await Utils.V("Select * From TopupGloProduct Where EntryID = " + vEntryID.ToString(CultureInfo.InvariantCulture)));
            return result;
        }

        public static async Task<List<TopupGloProduct>> TopupGloProduct(string where, int pageNo, int pageSize)
        {
            var result = DTO.TopupGloProduct(await Utils.V(Models.TopupGloProduct.ALL(where, pageNo, pageSize)));
            return result;
        }

        public static async Task<List<TopupGloProduct>> TopupGloProduct(string where, string vUser, int userID, int pageNo, int pageSize)
        {
            // vUser and the user id are appended after blank lines as SQL line comments beginning
            // with --, so userID 42 adds "--UserEntryID:42" to the query text.
            var result = DTO.TopupGloProduct(await Utils.V(
                Models.TopupGloProduct.ALL(where, pageNo, pageSize) + "\r\n\r\n--" + vUser
                + "\r\n--UserEntryID:" + userID.ToString(CultureInfo.InvariantCulture)));
            return result;
        }

        public static async Task<List<TopupGloProduct>> TopupGloProduct(string where, int pageNo, int pageSize, string orderBy)
        {
            // orderBy must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var result = DTO.TopupGloProduct(await Utils.V(Models.TopupGloProduct.ALL(where, pageNo, pageSize) + orderBy));
            return result;
        }

        public static async Task<TopupGloProduct> TopupGloProduct(TopupGloProduct vTopupGloProduct)
        {
            List<TopupGloProduct> L;
            L = await CRUD.TopupGloProduct(vTopupGloProduct.EntryID);
            // Exactly one stored row must exist; otherwise the error message carries a fixed
            // bracketed code.
            if (L == null || L.Count != 1) throw new Exception("Bad Call: " + "[12FB9C6D-B4E2-45B9-B246-528C726F7CFB]");
            TopupGloProduct p = L[0];
            // SysRowVersion must match the stored row, or the caller is told to cancel and start
            // again.
            if (p.SysRowVersion != vTopupGloProduct.SysRowVersion) throw new Exception("Data was changed since last time your loaded it.\r\nPlease Cancel and start again.");
            // The authority check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (vTopupGloProduct.UpdatedBy != null && p.CreatedBy != null && p.CreatedBy != vTopupGloProduct.UpdatedBy)
            {
                // Any zConfig row for the updater whose TimeActivityDeleted is null skips the
                // remaining checks.
                List<Config> configs = await DTO.Config("select ExtendedC from zConfig where ConfigID=" + vTopupGloProduct.UpdatedBy.Value + " and TimeActivityDeleted is null");
                if (configs == null || configs.Count == 0)
                {
                    // The session user is matched by UserEntryID and SessionID and restricted to
                    // an active, not deleted zUser whose OrganizationFK equals the creator's id.
                    List<UserData> vUserDatas = await DTO.UserData("select xxxUserData.* from zUser inner join xxxUserData on zUser.entryid=xxxUserData.userfk where zuser.entryid=" + Utils.GetSessionValue(Sessions.UserEntryID) + "  and SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'\r\n"
                    + "  and zuser.OrganizationFK=" + p.CreatedBy.Value + @"
                    and zuser.isactive=" + 1 + @"
                    and zuser.isdeleted<>" + 1);
                    // The authority function is consulted only when that first user row is active
                    // and not deleted.
                    if (vUserDatas != null && vUserDatas.Count > 0 && vUserDatas[0].IsActive && !vUserDatas[0].IsDeleted)
                    {

                        DataTable a = await Utils.GetDTAsync("Select AuthorityValue From TopupGloProduct_Authority('" + vTopupGloProduct.UpdatedBy.Value + "','" + p.CreatedBy.Value + @"')", false);
                        // Here the first cell must be exactly "1"; a null table, an empty result
                        // or any other value refuses the edit.
                        if (a == null || a.Rows.Count == 0 || a.Rows[0][0].ToString() != "1") throw new Exception(@"You are not authorized to edit this data ['Create or Transfer']..");
                    }
                }
            }
            // The stored row is returned, not the argument.
            return p;
        }

        public static async Task<List<TopupGloProduct>> TopupGloProduct_Search(
            string vProductName,
            string vProductCode,
            string vProductType,
            string vProductGLOCode)
        {
            // Each criterion may be the word null in any case, which skips its check. The limits
            // are 300, 50 and 150 characters, and ProductCode must parse as an int, so "12a"
            // throws.
            if (vProductName.ToLower() != "null" && vProductName.Length > 300) throw new Exception("Value exceeded in 'vProductName'.");
            if (vProductCode.ToLower() != "null" && !int.TryParse(vProductCode, out int v)) throw new Exception("'vProductCode' must be integer");
            if (vProductType.ToLower() != "null" && vProductType.Length > 50) throw new Exception("Value exceeded in 'vProductType'.");
            if (vProductGLOCode.ToLower() != "null" && vProductGLOCode.Length > 150) throw new Exception("Value exceeded in 'vProductGLOCode'.");

            // The word null becomes IS NULL and any other value becomes an equality test.
            // ProductCode is inlined unquoted after it has parsed, so "007" is written as "= 007".
            // Rows whose TimeActivityDeleted is set are excluded.
            var result = DTO.TopupGloProduct(await Utils.V(@"Select * From TopupGloProduct 
                where 
                ProductName" + (vProductName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(vProductName)) +
            " and ProductCode" + (vProductCode.ToLower() == "null" ? " IS NULL" : " = " + vProductCode) +
            " and ProductType" + (vProductType.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(vProductType)) +
            " and ProductGLOCode" + (vProductGLOCode.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(vProductGLOCode)) +
            " and TimeActivityDeleted is null"));
            return result;
        }

        public static async Task<List<TopUpGloResponse>> TopUpGloResponse_Create(TopUpGloResponse vTopUpGloResponse)
        {
            await BusinessLogic.ValidateBeforePost(vTopUpGloResponse, Utils.CrudAction.Create);
            // Five strings are built in step. columns, values and updates (column = value) share
            // one order, while where joins only TopupGloTransFK, ErsReference and PurchaseCount
            // with " and ".
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            value = Utils.valNull(vTopUpGloResponse.TopupGloTransFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and TopupGloTransFK = " + value;
            values = values + ", " + value;
            columns += ", TopupGloTransFK";
            updates = updates + ", TopupGloTransFK = " + value;

            value = Utils.valNull(vTopUpGloResponse.ErsReference);
            where = where + " and ErsReference = " + value;
            values = values + ", " + value;
            columns += ", ErsReference";
            updates = updates + ", ErsReference = " + value;

            value = Utils.valNull(vTopUpGloResponse.ResultCode);
            values = values + ", " + value;
            columns += ", ResultCode";
            updates = updates + ", ResultCode = " + value;

            value = Utils.valNull(vTopUpGloResponse.ResultDescription);
            values = values + ", " + value;
            columns += ", ResultDescription";
            updates = updates + ", ResultDescription = " + value;

            // A null amount becomes "" through ?. and ??, and that is then passed to Utils.valNull
            // with the second argument true; SenderAccountBalance below is handled the same way.
            value = Utils.valNull(vTopUpGloResponse.RequestedTopupAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + value;
            columns += ", RequestedTopupAmount";
            updates = updates + ", RequestedTopupAmount = " + value;

            value = Utils.valNull(vTopUpGloResponse.SenderAccountBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + ", " + value;
            columns += ", SenderAccountBalance";
            updates = updates + ", SenderAccountBalance = " + value;

            value = Utils.valNull(vTopUpGloResponse.status);
            values = values + ", " + value;
            columns += ", status";
            updates = updates + ", status = " + value;

            value = Utils.valNull(vTopUpGloResponse.Msisdn);
            values = values + ", " + value;
            columns += ", Msisdn";
            updates = updates + ", Msisdn = " + value;

            value = Utils.valNull(vTopUpGloResponse.PurchaseCount.ToString(), true);
            where = where + " and PurchaseCount = " + value;
            values = values + ", " + value;
            columns += ", PurchaseCount";
            updates = updates + ", PurchaseCount = " + value;

            value = Utils.valNull(vTopUpGloResponse.ProductDetailsSerialKey);
            values = values + ", " + value;
            columns += ", ProductDetailsSerialKey";
            updates = updates + ", ProductDetailsSerialKey = " + value;

            value = Utils.valNull(Utils.ToDateString(vTopUpGloResponse.ProductDetailsExpiryDate));
            values = values + ", " + value;
            columns += ", ProductDetailsExpiryDate";
            updates = updates + ", ProductDetailsExpiryDate = " + value;

            value = Utils.valNull(vTopUpGloResponse.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(vTopUpGloResponse.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn = " + value;

            // Each new response gets null for UpdatedBy and UpdatedOn and a SysRowVersion of 1.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn = " + value;

            value = "1";
            values = values + ", " + value;
            columns += ", SysRowVersion";
            updates = updates + ", SysRowVersion = " + value;

            // Substring(5) drops the leading " and ", and Replace turns any "= null" into "is
            // null", so "TopupGloTransFK = 5 and ErsReference = null" becomes "TopupGloTransFK = 5
            // and ErsReference is null".
            var result = DTO.TopUpGloResponse(await Utils.I("TopUpGloResponse", columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("= null", "is null")));
            return result;
        }


    }
}
