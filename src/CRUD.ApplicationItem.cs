/*
 * Loads ApplicationItem rows by id, by default page, by filter text or with appended conditions,
 * and deletes one row after checks. CheckApplicationItem is the shared guard, called by both
 * ApplicationItemEdit and DeleteEntry. It loads the row through ApplicationItem(int), insists on
 * exactly one row and a matching SysRowVersion, and then checks the updating user against the
 * creator.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<ApplicationItem> CheckApplicationItem(ApplicationItem obj)
        {
            var List_ApplicationItem = await ApplicationItem(obj.EntryID);
            // Zero rows and several rows for the id both throw, so callers always work with a
            // single stored row.
            if (List_ApplicationItem == null || List_ApplicationItem.Count != 1) throw new Exception("مشکل در درریافت اطلاعات مربوط به درخواست");
            var Dt_ApplicationItem = List_ApplicationItem[0];
            if (Dt_ApplicationItem.SysRowVersion != obj.SysRowVersion) throw new Exception("داده ها بروز نیستند");
            // This applies when UpdatedBy and CreatedBy both have values and differ. If the
            // updater is found in UserInfo with Deleted = 0, the stored row is returned at once.
            // Otherwise the creator is looked up for the current session; if found, active and not
            // deleted, C_Check_Relative(updater, creator, 1) must return something other than
            // Expressions.IsFalse.
            if (obj.UpdatedBy.HasValue && Dt_ApplicationItem.CreatedBy.HasValue && Dt_ApplicationItem.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var List_RequiredUser = await DTO.Config("UserInfo WHERE EntryID = " + obj.UpdatedBy.Value.ToString() + " AND Deleted = 0");
                if (List_RequiredUser != null && List_RequiredUser.Count > 0)
                {
                    return Dt_ApplicationItem;
                }
                var List_RequestUser = await DTO.UserData("2_vw_UserInfo WHERE UserEntryID =" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID =" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + " AND EntryID = " + Dt_ApplicationItem.CreatedBy.Value.ToString() + " AND IsDeleted = 0 AND IsActive = 1");
                if (List_RequestUser != null && List_RequestUser.Count > 0 && List_RequestUser[0].IsActive && !List_RequestUser[0].IsDeleted)
                {
                    var Dt_Relative = await MyCode.Utils.GetDTAsync("SELECT [dbo].[C_Check_Relative] (" + obj.UpdatedBy.Value.ToString() + "," + Dt_ApplicationItem.CreatedBy.Value.ToString() + ",1)", false);
                    // An empty result throws exactly as a value equal to Expressions.IsFalse does.
                    if (Dt_Relative == null || Dt_Relative.Rows.Count == 0 || Dt_Relative.Rows[0][0].ToString() == MyCode.Expressions.IsFalse)
                    {
                        throw new Exception("دسترسی به اطلاعات مورد نظر برای شما مقدور نمی باشد");
                    }
                    Dt_Relative = null;
                }
                List_RequiredUser = null;
                List_RequestUser = null;
            }
            List_ApplicationItem = null;
            return Dt_ApplicationItem;
        }
        public static async Task<List<ApplicationItem>> ApplicationItem()
        {
            var Rd = await MyCode.Utils.V(ErpWeb.Services.Models.ApplicationItem.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<List<ApplicationItem>> ApplicationItem(Int32 EntryID)
        {
            var Rd = await MyCode.Utils.V("SELECT * FROM [v_ApplicationItem_16] WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<List<ApplicationItem>> ApplicationItemFilter(string SearchText)
        {
            // Search text longer than 150 characters throws unless it is "null" in any case; a
            // null argument throws NullReferenceException from ToLower.
            if (SearchText.ToLower() != "null")
            { if (SearchText.Length > 150) { throw new Exception("بخشی از اطلاعات ارسالی قابل پذیرش نمی باشد لطفا با پشتیبانی تماس بگیرید"); } }
            // The pattern has a % only in front of the search text, so a matching row has a
            // RelatedFile that ends with that text.
            var Rd = await MyCode.Utils.V("SELECT * FROM v_ApplicationItem_16 WHERE RelatedFile LIKE N'%' + " + MyCode.Utils.SingleQuotesExceptNull(SearchText));
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<List<ApplicationItem>> ApplicationItem(string FilterCond, int page, int PageLength)
        {
            var Rd = await MyCode.Utils.V(ErpWeb.Services.Models.ApplicationItem.ALL(FilterCond, page, PageLength));
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<List<ApplicationItem>> ApplicationItem(string FilterCond, string OrderByCols, int OrderDirection, int page, int PageLength)
        {
            // Only OrderByCols goes through IsFilterCondition; FilterCond is handed to ALL as
            // given.
            if (!IsFilterCondition(OrderByCols)) throw new Exception("Invalid filter");
            var Rd = await MyCode.Utils.V(ErpWeb.Services.Models.ApplicationItem.ALL(FilterCond, page, PageLength) +  " ORDER BY " + OrderByCols + " DESC" + OrderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<List<ApplicationItem>> ApplicationItem(string FilterCond, int page, int PageLength, string FilterAdvanceSearch)
        {
            if (!IsFilterCondition(FilterAdvanceSearch)) throw new Exception("Invalid filter");
            var Rd = await MyCode.Utils.V(ErpWeb.Services.Models.ApplicationItem.ALL(FilterCond, page, PageLength) + FilterAdvanceSearch);
            return DTO.ApplicationItem(Rd);
        }
        public static async Task<int> DeleteEntry(ApplicationItem obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);
            string lsParams = "";
            string strWhere = "";
            // CheckApplicationItem throws on a missing row, a version mismatch or a refused user,
            // so each of these stops the delete before Utils.M is called.
            var Dt_ApplicationItem = await CheckApplicationItem(obj);
            strWhere = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere)) { strWhere = "null"; }
            // Substring(1) removes the comma added here, leaving just the id, e.g. "15".
            lsParams += "," + strWhere;
            return await MyCode.Utils.M("USP_Delete_ApplicationItem_V2", lsParams.Substring(1).Replace("@RequestID", "@EntryID")); 
        }
    }
}
