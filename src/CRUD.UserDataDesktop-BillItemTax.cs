/*
 * Loads desktop user data and posts, edits and deletes bill item tax rows. The load overloads
 * query qryUsersData or UserDataDesktop.ALL through Utils.V and map through DTO.UserDataDesktop.
 * Each write first awaits BusinessLogic.ValidateBeforePost with its CrudAction. The post builds
 * field, value, SET and match lists and passes them with tblBillItemTaxes to Utils.I. The put
 * loads the stored row through BillItemTaxForUpdate, compares every field's formatted value with
 * the stored one and sends only changed fields to Utils.K. The delete loads the stored row in the
 * same way and then passes an "EntryID = <id>" condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Start "Load"
        #region UserDataDesktop
        public static async Task<List<UserDataDesktop>> UserDataDesktop()
        {
            SqlDataReader objRow = await MyCode.Utils.V(Models.UserDataDesktop.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.UserDataDesktop(objRow);
        }
        public static async Task<List<UserDataDesktop>> UserDataDesktopByCategoryFK(int CategoryFK)
        {
            // CategoryFK is an int formatted with the invariant culture, so the query always
            // compares with a plain number.
            SqlDataReader objRow = await MyCode.Utils.V("select * from qryUsersData where CategoryFK = " + CategoryFK.ToString(CultureInfo.InvariantCulture));
            return DTO.UserDataDesktop(objRow);
        }
        public static async Task<List<UserDataDesktop>> UserDataDesktopByCategoryFK2(string CategoryFK, string UserName)
        {
            int intCategoryFK;
            // Each argument is either "null" in any case, giving IS NULL, or checked: CategoryFK
            // must parse as an int and UserName must be at most 250 characters; for example "5"
            // and "null" give "CategoryFK = 5 and UserName IS NULL".
            if (CategoryFK.ToLower() != "null" && !int.TryParse(CategoryFK, out intCategoryFK)) throw new Exception("CategoryFK must be a number.");
            if (UserName.ToLower() != "null" && UserName.Length > 250) throw new Exception("UserName must not be longer than 250 characters.");
            SqlDataReader objRow = await MyCode.Utils.V("select * from qryUsersData where CategoryFK" + (CategoryFK.ToLower() == "null" ? " IS NULL" : " = " + CategoryFK) + " and UserName" + (UserName.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(UserName)));
            return DTO.UserDataDesktop(objRow);
        }
        public static async Task<List<UserDataDesktop>> UserDataDesktop(string strCriteria, int PageNumber, int PageSize)
        {
            SqlDataReader objRow = await MyCode.Utils.V(Models.UserDataDesktop.ALL(strCriteria, PageNumber, PageSize));
            return DTO.UserDataDesktop(objRow);
        }
        public static async Task<List<UserDataDesktop>> UserDataDesktop(string strCriteria, string OrderBy, int Order, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Order is cast to SortOrder; Descending gives DESC and every other value gives ASC.
            SqlDataReader objRow = await MyCode.Utils.V(Models.UserDataDesktop.ALL(strCriteria, PageNumber, PageSize) + " order by " + OrderBy + " " + ((SortOrder)Order == SortOrder.Descending ? "DESC" : "ASC"));
            return DTO.UserDataDesktop(objRow);
        }
        public static async Task<List<UserDataDesktop>> UserDataDesktop(string strCriteria, int PageNumber, int PageSize, string strOrderBy)
        {
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            // strOrderBy is appended verbatim, so it must pass IsFilterCondition.
            SqlDataReader objRow = await MyCode.Utils.V(Models.UserDataDesktop.ALL(strCriteria, PageNumber, PageSize) + strOrderBy);
            return DTO.UserDataDesktop(objRow);
        }
        #endregion
        #endregion

        #region BillItemTax

        #region Post
        public static async Task<List<BillItemTax>> BillItemTax(BillItemTax objBillItemTax)
        {
            await BusinessLogic.ValidateBeforePost(objBillItemTax, MyCode.Utils.CrudAction.Create);
            // strFields, strReplace and strInsertedFieldsValues collect columns, insert values and
            // SET pairs; strValues collects the match condition.
            string strFields = "", strValues = "", strVal = "", strReplace = "", strInsertedFieldsValues = "";
            strVal = MyCode.Utils.valNull(objBillItemTax.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            strFields = strFields + ", BillItemFK";
            strReplace = strReplace + ", " + strVal;
            // Only BillItemFK and TaxTypeFK go into the match condition strValues.
            strValues = strValues + " and BillItemFK = " + strVal + "";
            strInsertedFieldsValues = strInsertedFieldsValues + ", BillItemFK = " + strVal;
            strVal = MyCode.Utils.valNull(objBillItemTax.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            strFields = strFields + ", TaxTypeFK";
            strReplace = strReplace + ", " + strVal;
            strValues = strValues + " and TaxTypeFK = " + strVal + "";
            strInsertedFieldsValues = strInsertedFieldsValues + ", TaxTypeFK = " + strVal;
            // TaxRate is nullable, and a null rate is passed to valNull as an empty string.
            strVal = MyCode.Utils.valNull((objBillItemTax.TaxRate)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strFields = strFields + ", TaxRate";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", TaxRate = " + strVal;
            strVal = MyCode.Utils.valNull(objBillItemTax.PostingChartFK.ToString(), true);
            strFields = strFields + ", PostingChartFK";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", PostingChartFK = " + strVal;
            strVal = MyCode.Utils.valNull(objBillItemTax.CreatedBy.ToString(), true);
            strFields = strFields + ", CreatedBy";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", CreatedBy = " + strVal;
            strVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objBillItemTax.CreatedOn));
            strFields = strFields + ", CreatedOn";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", CreatedOn = " + strVal;
            // New rows always get null UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // caller sent.
            strVal = "null";
            strFields = strFields + ", UpdatedBy";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", UpdatedBy = " + strVal;
            strVal = "null";
            strFields = strFields + ", UpdatedOn";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", UpdatedOn = " + strVal;
            strVal = "0";
            strFields = strFields + ", IsDeleted";
            strReplace = strReplace + ", " + strVal;
            strInsertedFieldsValues = strInsertedFieldsValues + ", IsDeleted = " + strVal;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and ";
            // BillItemFK 10 and TaxTypeFK 2, if formatted as "10" and "2", give "BillItemFK = 10
            // and TaxTypeFK = 2".
            SqlDataReader objRow = await MyCode.Utils.I("tblBillItemTaxes", strFields.Substring(2), strReplace.Substring(2), strInsertedFieldsValues.Substring(2),
                strValues.Substring(5).Replace("tbl2E539B23B6F74444AD0D2FB3E8E3C362.", ""));
            return DTO.BillItemTax(objRow);
        }
        #endregion
        #region Put
        public static async Task<List<BillItemTax>> BillItemTaxPut(BillItemTax objBillItemTax)
        {
            await BusinessLogic.ValidateBeforePost(objBillItemTax, MyCode.Utils.CrudAction.Edit);
            string strUpdatedFields = "", strValues = "", strVal = "", strValue = "";
            // The stored row from BillItemTaxForUpdate is the baseline that every field below is
            // compared against.
            BillItemTax objBillItemTaxCrud = await CRUD.BillItemTaxForUpdate(objBillItemTax);
            BillItemTax objBillItemTaxOld = objBillItemTaxCrud;
            objBillItemTaxCrud = null;
            // EntryID goes only into the match condition, never into the SET list.
            strVal = MyCode.Utils.valNull((objBillItemTax.EntryID).ToString(CultureInfo.InvariantCulture), true);
            strValues = strValues + " and EntryID = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.BillItemFK).ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.BillItemFK).ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way, so a field is sent only when its text
            // differs; a stored TaxRate of 5 and a sent 7.5 add ", TaxRate = 7.5".
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", BillItemFK = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.TaxTypeFK).ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.TaxTypeFK).ToString(CultureInfo.InvariantCulture), true);
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", TaxTypeFK = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.TaxRate)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.TaxRate)?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", TaxRate = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.PostingChartFK).ToString(), true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.PostingChartFK).ToString(), true);
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", PostingChartFK = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.UpdatedBy).ToString(), true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.UpdatedBy).ToString(), true);
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", UpdatedBy = " + strVal + "";
            strVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objBillItemTax.UpdatedOn));
            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objBillItemTaxOld.UpdatedOn));
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", UpdatedOn = " + strVal + "";
            strVal = MyCode.Utils.valNull((objBillItemTax.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            strValue = MyCode.Utils.valNull((objBillItemTaxOld.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (strVal != strValue) strUpdatedFields = strUpdatedFields + ", IsDeleted = " + strVal + "";
            // When no field changed, the method returns null without calling Utils.K, so callers
            // must handle a null result.
            if (strUpdatedFields == "") return null;
            SqlDataReader objRow = await MyCode.Utils.K("tblBillItemTaxes", strUpdatedFields.Substring(2), strValues.Substring(5).Replace("tbl2E539B23B6F74444AD0D2FB3E8E3C362.", ""));
            return DTO.BillItemTax(objRow);
        }
        #endregion
        #region Delete
        public static async Task<int> BillItemTaxDelete(BillItemTax objBillItemTax)
        {
            await BusinessLogic.ValidateBeforePost(objBillItemTax, MyCode.Utils.CrudAction.Delete);
            string strUpdatedFields = "", strEntryIDValue = "";
            // The stored row is loaded through BillItemTaxForUpdate before deleting, and anything
            // it throws stops the delete.
            BillItemTax objBillItemTaxCrud = await CRUD.BillItemTaxForUpdate(objBillItemTax);
            BillItemTax objBillItemTaxOld = objBillItemTaxCrud;
            objBillItemTaxCrud = null;
            strEntryIDValue = objBillItemTax.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryIDValue)) strEntryIDValue = "null";
            // EntryID 8 gives " and EntryID = 8", and Substring(5) reduces it to "EntryID = 8".
            strUpdatedFields = strUpdatedFields + " and EntryID = " + strEntryIDValue + "";
            return await MyCode.Utils.M("tblBillItemTaxes", strUpdatedFields.Substring(5).Replace("tbl2E539B23B6F74444AD0D2FB3E8E3C362.", ""));
        }
        #endregion

        #endregion
    }
}
