/*
 * Queries and deletes Web$Fidelity rows, turning each SqlDataReader into a list through
 * DTO.WsFidelityGetStatement. Most query overloads build on WsFidelityGetStatement.ALL and add a
 * validated where text or a field equality for one customer. Others look up a single row by
 * EntryID or run a fixed join report filtered by customer, seller and date range. DELETE runs
 * business validation and then CheckAccess, which reloads the row, compares SysRowVersion and
 * checks the updater's rights over the creator's record. Only then is the delete statement built.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatement(string postQuery, int postProjectEntryID, int postNoEntryID)
        {
            var dbda = await Utils.V(ErpWeb.Services.Models.WsFidelityGetStatement.ALL(postQuery, postProjectEntryID, postNoEntryID));
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }

        public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatement(string postQuery, int postProjectEntryID, int postNoEntryID, string postWhere)
        {
            // postWhere is appended as raw SQL, so it must pass IsFilterCondition or the call
            // fails with "Invalid filter".
            if (!IsFilterCondition(postWhere)) throw new Exception("Invalid filter");
            var dbda = await Utils.V(ErpWeb.Services.Models.WsFidelityGetStatement.ALL(postQuery, postProjectEntryID, postNoEntryID) + postWhere);
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }
        
        public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatement()
        {
            var dbda = await Utils.V(ErpWeb.Services.Models.WsFidelityGetStatement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }
    
        public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatement(int postEntryID)
        {
            // Single-row lookup by EntryID; CheckAccess uses it to reload the stored copy.
            var dbda = await Utils.V("SELECT * FROM Web$Fidelity WHERE EntryID = " + postEntryID.ToString(CultureInfo.InvariantCulture));
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }

        //ارائه لیست فاکتورهای فروش ثبت شده برای یک مشتری
        public static async Task<List<WsFidelityGetStatement>> CustomerID(string postQuery, string postFieldName, int postCustomerEntryID, int postProjectEntryID, int postNoEntryID)
        {
            // The field name goes into SQL unquoted, so only word characters, $, dot and square
            // brackets are allowed. For example, "web$Fidelity.BuyerNOEntryID" passes while "Title
            // OR 1=1" fails; an empty name skips the check.
            if (!string.IsNullOrEmpty(postFieldName) && !Regex.IsMatch(postFieldName, @"^[\w$.\[\]]+$"))
                throw new Exception("نام فیلد وارد شده نامعتبر است");

            // Appends " AND <field> = <id>" after the ALL text, e.g. " AND Title = 42" for
            // customer 42.
            var dbda = await Utils.V(ErpWeb.Services.Models.WsFidelityGetStatement.ALL(postQuery, postProjectEntryID, postNoEntryID) + " AND " + postFieldName + " = " + postCustomerEntryID.ToString(CultureInfo.InvariantCulture));
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }

        //گزارش همه فاکتورها
        public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatementTrans(string customernoentryid, string seller, string date1, string date2)
        {
            int tmpnum = 0;
            DateTime tmpdate;

            // Each argument may be "0" to skip its check. Otherwise the customer must parse as an
            // int, the seller may hold at most 50 characters and both dates must parse as
            // DateTime.
            if (customernoentryid.ToLower() != "0" && !int.TryParse(customernoentryid, out tmpnum))
            {
                throw new Exception("کد مشتری وارد شده نامعتبر است. لطفا از این حالت خارج شده و مقادیر صحیحی را تایپ نمایید");
            }

            if (seller.ToLower() != "0" && seller.Length > 50)
            {
                throw new Exception("فروشنده وارد شده بیش از 50 کاراکتر است. لطفا از این حالت خارج شده و مقادیر صحیحی را تایپ نمایید");
            }

            if (date1.ToLower() != "0" && !DateTime.TryParse(date1, out tmpdate))
            {
                throw new Exception("تاریخ فاکتور از وارد شده نامعتبر است. لطفا از این حالت خارج شده و مقادیر صحیحی را تایپ نمایید");
            }

            if (date2.ToLower() != "0" && !DateTime.TryParse(date2, out tmpdate))
            {
                throw new Exception("تاریخ فاکتور تا وارد شده نامعتبر است. لطفا از این حالت خارج شده و مقادیر صحیحی را تایپ نمایید");
            }

            // Keeps only rows with Status 1 and psva3 3 and joins web$Contacting on the buyer. It
            // reaches qrySanadHead through a second Web$Fidelity alias and filters d1 between
            // date1 and date2 inclusive.
            var dbda = await Utils.V("SELECT web$Fidelity.EntryID, web$Contacting.CustomerTitle, web$Fidelity.Title, dbo.qrySanadHead.D2 AS PDate, dbo.web$Fidelity.Points, web$Fidelity.Status, web$Fidelity.psva1, web$Fidelity.psva2, web$Fidelity.psva3, web$Contacting.SubGroupTitle, dbo.qrySanadHead.d1 FROM web$Fidelity WITH (NOLOCK) INNER JOIN web$Contacting WITH (NOLOCK) ON web$Fidelity.BuyerNOEntryID = web$Contacting.CustomerEntryID INNER JOIN dbo.qrySanadHead WITH (NOLOCK) INNER JOIN dbo.web$Fidelity AS web$Fidelity_1 ON dbo.qrySanadHead.EntityID = web$Fidelity_1.SanadID AND dbo.qrySanadHead.SanadEntryID = web$Fidelity_1.SanadEntryID ON web$Fidelity.BuyerNOEntryID = dbo.qrySanadHead.EntityNameEntryID WHERE (dbo.web$Fidelity.Status = 1) AND (dbo.web$Fidelity.psva3 = 3) AND web$Fidelity.Title =" + customernoentryid + " AND web$Fidelity.psva1 = " + Utils.SingleQuotesExceptNull(seller) + " AND dbo.qrySanadHead.d1 >= " + date1 + " AND dbo.qrySanadHead.d1 <= " + date2);
            var postList = DTO.WsFidelityGetStatement(dbda);
            return postList;
        }

        //بررسی دسترسی ویرایش
        private static async Task<WsFidelityGetStatement> CheckAccess(WsFidelityGetStatement post)
        {
            // Exactly one stored row must come back for the EntryID, and its SysRowVersion must
            // match the caller's.
            var postList = await WsFidelityGetStatement(post.EntryID);

            if (postList == null || postList.Count != 1)
                throw new Exception("سطر مورد نظر برای ویرایش انتخاب نشده است");

            var postItem = postList[0];

            if (postItem.SysRowVersion != post.SysRowVersion)
                throw new Exception("این سطر توسط شخص دیگری تغییر داده شده لطفا مجددا فعالیت خود را با این سطر آغاز کنید");

            if (post.UpdatedBy.HasValue && postItem.CreatedBy.HasValue && postItem.CreatedBy.Value != post.UpdatedBy.Value)
            {
                // A config entry keyed "UserMethod_" plus the updater's ID lets the updater skip
                // the creator checks entirely.
                var usermethod = await DTO.Config("SELECT * FROM config WHERE _key = 'UserMethod_" + post.UpdatedBy.Value + "'");
                
                if (usermethod == null || usermethod.Count == 0)
                {
                    // Loads the creator only if active and not deleted; the rights column comes
                    // from UserRightObject for the session user and falls back to 0 through
                    // ISNULL.
                    var plityList = await DTO.UserData("SELECT ent.EntryID, ent._key, (_key + N'-' + _Name) AS NameFamily, _Name AS NameUsernameShow, _Name, Family, ISNULL((SELECT Rights FROM UserRightObject WHERE (UserROEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ") AND (ObjectName = N'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "') AND (UserEntryID = ent.EntryID)), 0) AS ROW0 FROM users AS ent WITH (NOLOCK) WHERE ent.EntryID = " + postItem.CreatedBy.Value + " AND ent.active = " + 1 + " AND ent.deleted <> " + 1);

                    if (plityList != null && plityList.Count > 0 && plityList[0].IsActive && !plityList[0].IsDeleted)
                    {
                        // Looks for a row in web$DefineUsersDelegator from the updater to the
                        // creator; no table or no row leads to the exception.
                        DataTable dt = await Utils.GetDTAsync("SELECT * FROM [web$DefineUsersDelegator] WHERE (UsersFormEntryID = " + post.UpdatedBy.Value + ") AND (UsersToEntryID = " + postItem.CreatedBy.Value + ")", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                            throw new Exception("کاربر لاگین شده در صفحه هیچ دسترسی جهت ویرایش سطرهای ایجاد شده توسط ثبت کننده سطر مورد نظر را ندارد");
                    }
                }
            }

            return postItem;
        }

        //حذف
        public static async Task<int> DELETE(WsFidelityGetStatement post)
        {
            // Validation with CrudAction.Delete comes first; CheckAccess then throws on a missing,
            // changed or protected row and so blocks the delete.
            await BusinessLogic.ValidateBeforePost(post, Utils.CrudAction.Delete);

            String whr = "";
            String postEntryID = "";

            var rqRow = await CheckAccess(post);

            postEntryID = post.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(postEntryID))
            {
                postEntryID = "0";
            }

            whr += " AND EntryID = " + postEntryID;

            // Substring(5) removes the leading " AND " and the Replace qualifies the column, so
            // EntryID 9 yields "ent.EntryID = 9".
            return await Utils.M("DELETE Web$Fidelity", whr.Substring(5).Replace("EntryID", "ent.EntryID"));
        }
    }
}
