/*
 * Edits, deletes and reads WsBraberexPmtRequestTrans rows. Update and Delete both run
 * BusinessLogic.ValidateBeforePost for their action and then VerifyAccess, which reloads the row
 * by a parameterized EntryID query, enforces SysRowVersion and decides whether one user may change
 * another user's row. Any exception in those steps stops the write. Update sends only the
 * differing columns to Utils.K, keyed by EntryID, and Delete sends the EntryID key to Utils.M. The
 * remaining methods build SELECT text, validating key arguments before concatenating them, and map
 * the reader through DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, with no write, when no column differs. CreatedBy and CreatedOn are never
        /// sent.
        /// </summary>
        public static async Task<List<WsBraberexPmtRequestTrans>> Update(WsBraberexPmtRequestTrans obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string detail = "";
            string value = "";
            string oldValue = "";
            string newValue = "";

            // get the current (old values)
            WsBraberexPmtRequestTrans _obj = await VerifyAccess(obj);

            // value holds the key text ",EntryID=…"; Substring(1) later drops the leading comma.
            oldValue = obj.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            value = value + ",EntryID=" + oldValue;
            // In each pair below, oldValue comes from the incoming obj and newValue from the
            // stored _obj. When they differ, the incoming value is the one written.
            oldValue = obj.WsBraberexPmtRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            newValue = _obj.WsBraberexPmtRequestFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (oldValue != newValue)
            {
                detail = detail + ",WsBraberexPmtRequestFK=" + oldValue;
            }

            oldValue = obj.uniqueId.ToString(CultureInfo.InvariantCulture).valNull(true);
            newValue = _obj.uniqueId.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (oldValue != newValue) detail = detail + ",uniqueId=" + oldValue;
            oldValue = obj.BankCode.valNull();
            newValue = _obj.BankCode.valNull();
            if (oldValue != newValue) detail = detail + ",BankCode=" + oldValue;
            oldValue = obj.AccountID.valNull();
            newValue = _obj.AccountID.valNull();
            if (oldValue != newValue) detail = detail + ",AccountID=" + oldValue;
            oldValue = obj.BeneficiaryName.valNull();
            newValue = _obj.BeneficiaryName.valNull();
            if (oldValue != newValue) detail = detail + ",BeneficiaryName=" + oldValue;
            oldValue = obj.Narration.valNull();
            newValue = _obj.Narration.valNull();
            if (oldValue != newValue) detail = detail + ",Narration=" + oldValue;
            oldValue = obj.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            newValue = _obj.Amount.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Example: a stored Amount of 100 and an incoming 150.5 differ, so detail gains
            // ",Amount=150.5". With the invariant culture the decimal separator is never a comma.
            if (oldValue != newValue) detail = detail + ",Amount=" + oldValue;
            oldValue = obj.BeneficiaryFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            newValue = _obj.BeneficiaryFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (oldValue != newValue) detail = detail + ",BeneficiaryFK=" + oldValue;
            oldValue = obj.status.valNull();
            newValue = _obj.status.valNull();
            if (oldValue != newValue) detail = detail + ",status=" + oldValue;
            oldValue = obj.message.valNull();
            newValue = _obj.message.valNull();
            if (oldValue != newValue) detail = detail + ",message=" + oldValue;
            oldValue = obj.IcePaymentFK.ToString().valNull(true);
            newValue = _obj.IcePaymentFK.ToString().valNull(true);
            if (oldValue != newValue) detail = detail + ",IcePaymentFK=" + oldValue;
            oldValue = obj.EmployeeNetPayFK.ToString().valNull(true);
            newValue = _obj.EmployeeNetPayFK.ToString().valNull(true);
            if (oldValue != newValue) detail = detail + ",EmployeeNetPayFK=" + oldValue;
            oldValue = obj.BraberexPostedDate.ToDateString().valNull();
            newValue = _obj.BraberexPostedDate.ToDateString().valNull();
            if (oldValue != newValue) detail = detail + ",BraberexPostedDate=" + oldValue;
            oldValue = obj.UpdatedBy.ToString().valNull(true);
            newValue = _obj.UpdatedBy.ToString().valNull(true);
            if (oldValue != newValue) detail = detail + ",UpdatedBy=" + oldValue;
            oldValue = obj.UpdatedOn.ToDateString().valNull();
            newValue = _obj.UpdatedOn.ToDateString().valNull();
            if (oldValue != newValue) detail = detail + ",UpdatedOn=" + oldValue;
            oldValue = obj.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            newValue = _obj.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (oldValue != newValue) detail = detail + ",IsDeleted=" + oldValue;

            if (detail == "") return null;

            SqlDataReader result = await Utils.K("WsBraberexPmtRequestTrans", detail.Substring(1), value.Substring(1).Replace("null", "''"));
            return DTO.WsBraberexPmtRequestTrans(result);
        }

        /// <summary>
        /// VerifyAccess is called here only for its checks, and its result is unused. A missing
        /// row, a stale version or denied cross-user access throws before Utils.M runs, and the
        /// integer from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(WsBraberexPmtRequestTrans obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string detail = "";
            string value = "";

            // get the current (old values)
            WsBraberexPmtRequestTrans _obj = await VerifyAccess(obj);

            // using / define
            value = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            // Example: EntryID 42 gives detail ",EntryID=42" and the key text EntryID=42.
            detail = detail + ",EntryID=" + value;

            // proceed
            string xml = detail.Substring(1).Replace("null", "''");
            int n = await Utils.M("WsBraberexPmtRequestTrans", xml);
            return n;
        }

        /// <summary>
        /// Returns the stored row. Throws Not Found unless exactly one row matches, and a
        /// concurrency error when SysRowVersion differs.
        /// </summary>
        public static async Task<WsBraberexPmtRequestTrans> VerifyAccess(WsBraberexPmtRequestTrans obj)
        {
            var recordList = await WsBraberexPmtRequestTrans(obj.EntryID);
            if (recordList == null ||
                recordList.Count != 1) throw new Exception("Not Found");

            WsBraberexPmtRequestTrans currObj = recordList[0];
            if (currObj.SysRowVersion != obj.SysRowVersion) throw new Exception("Invalid Concurrency Version (SysRowVersion)");

            if (obj.UpdatedBy != null && currObj.CreatedBy != null && currObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // check if this user is from same BPU
                var userList = await DTO.Config("SELECT * FROM BusinessPartnerUserData WHERE UserDataFK=" + obj.UpdatedBy.Value.ToString());
                // Any BusinessPartnerUserData row for the editor grants access at once.
                if (userList != null && userList.Count > 0)
                {
                    return currObj;
                }

                // updated-by-user list
                var currUserList = await DTO.UserData("SELECT DISTINCT entryID AS id, NAME AS name FROM View_UserInfo WHERE businessPartnerFK=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " AND securityToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")?.Replace("'", "''") +
                    "' AND userDataFK=" + currObj.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                // If the creator is not found for this session, or is inactive or deleted, access
                // is granted without the shared-config count.
                if (currUserList != null && currUserList.Count > 0 &&
                    currUserList[0].IsActive && !currUserList[0].IsDeleted)
                {
                    // then this user is from same organization
                    // now, user is previously visible under the same organization
                    var dt = await Utils.GetDTAsync(@"SELECT COUNT (businesspartnerfk) FROM Config WHERE configFK IN 
                        (SELECT DISTINCT configFK FROM UserConfig WHERE uniqueId IN 
                            (SELECT DISTINCT EntryID FROM UserConfig WHERE UserDataFK=" + obj.UpdatedBy.Value.ToString() + 
                        @") INTERSECT SELECT DISTINCT ConfigFK FROM UserConfig WHERE UserDataFK=" + currObj.CreatedBy.Value.ToString() + @")");

                    // COUNT always returns one row, so a refusal normally comes from a count of 0.
                    // Example: if editor 12 and creator 8 share no ConfigFK in the two UserConfig
                    // subqueries, the INTERSECT is empty, the count is 0 and the exception is
                    // thrown.
                    if (dt == null ||
                         dt.Rows.Count == 0 ||
                         dt.Rows[0][0].ToString() == "0")
                    {
                        // only different user or different organization is an issue
                        throw new Exception("Transaction is associated with a different user");
                    }
                }
            }

            return currObj;
        }

        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransAll()
        {
            SqlDataReader result = await Utils.V(Models.WsBraberexPmtRequestTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsBraberexPmtRequestTrans(result);
        }

        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransByRequest(int wsBraberexPmtRequestFK)
        {
            // Returns every row for one request, including soft-deleted ones, since no IsDeleted
            // filter is applied.
            SqlDataReader result = await Utils.V("SELECT * FROM WsBraberexPmtRequestTrans WHERE WsBraberexPmtRequestFK=" + wsBraberexPmtRequestFK.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBraberexPmtRequestTrans(result);
        }

        /// <summary>
        /// uniqueId must be the text null or an Int32 and is placed unquoted. For the other three
        /// keys, the literal null in any case becomes IS NULL, and any other value becomes = with
        /// SingleQuotesExceptNull quoting, capped at 10, 50 and 50 characters. Example: bankCode
        /// "NULL" yields AND bankCode IS NULL. No argument may be a null reference.
        /// </summary>
        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransByKey(string uniqueId, string employeeCode, string bankCode, string accountID)
        {
            int _uniqueId = 0;
            if (uniqueId.ToLower() != "null" && !(int.TryParse(uniqueId, out _uniqueId)))
                throw new Exception("Invalid unique ID");
            if (employeeCode.ToLower() != "null" && employeeCode.Length > 10) throw new Exception("Invalid Employee Code as it is 10-char long");
            if (bankCode.ToLower() != "null" && bankCode.Length > 50) throw new Exception("Invalid Bank Code as it is 50-char long");
            if (accountID.ToLower() != "null" && accountID.Length > 50) throw new Exception("Invalid Account ID as it is 50-char long");

            SqlDataReader result = await Utils.V("SELECT * FROM WsBraberexPmtRequestTrans WHERE uniqueId=" + uniqueId +
                " AND employeeCode" + (employeeCode.ToLower() == "null" ? " IS NULL" : "=" + employeeCode.SingleQuotesExceptNull()) +
                " AND bankCode" + (bankCode.ToLower() == "null" ? " IS NULL" : "=" + bankCode.SingleQuotesExceptNull()) +
                " AND accountID" + (accountID.ToLower() == "null" ? " IS NULL" : "=" + accountID.SingleQuotesExceptNull()));
            return DTO.WsBraberexPmtRequestTrans(result);
        }

        /// <summary>
        /// whereClause, sortOrder and itemsPerPage are passed unchanged to ALL as its three
        /// arguments.
        /// </summary>
        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransList(string whereClause, int sortOrder, int itemsPerPage)
        {
            SqlDataReader result = await Utils.V(Models.WsBraberexPmtRequestTrans.ALL(whereClause, sortOrder, itemsPerPage));
            return DTO.WsBraberexPmtRequestTrans(result);
        }

        /// <summary>
        /// Parameterized single-row lookup that VerifyAccess uses.
        /// </summary>
        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTrans(int EntryID)
        {
            return DTO.WsBraberexPmtRequestTrans(await Utils.V("SELECT * FROM [dbo].[tbWsBraberexPmtRequestTrans] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
