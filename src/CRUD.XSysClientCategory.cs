/*
 * Reads XSysClientCategory rows by id, by unique name and name, or by a paged filter. Also inserts
 * XSysClientCategoryList rows and deletes XSysClientCategory rows. Each read builds SQL text,
 * awaits Utils.V and maps the reader through DTO.XSysClientCategory, and each write calls
 * BusinessLogic.ValidateBeforePost first. GetExistingRecord is the shared guard: it reloads a
 * record, enforces the row version and decides whether a user other than the creator may change
 * it. Both the delete here and Edit in this partial class rely on the exceptions it throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        
        /// <summary>
        /// Uses an empty filter with the Utils default page number and size.
        /// </summary>
        public static async Task<List<XSysClientCategory>> XSysClientCategory()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClientCategory.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.XSysClientCategory(reader);
        }


        /// <summary>
        /// Matches on the CategoryEntryID column; GetExistingRecord calls this with the record's
        /// EntryID.
        /// </summary>
        public static async Task<List<XSysClientCategory>> XSysClientCategory(int CategoryEntryID)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.XSysClientCategory A WHERE 1=1 AND A.CategoryEntryID = " + CategoryEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysClientCategory(reader);
        }


        /// <summary>
        /// "null" in any letter case skips each check, and for CategoryName it turns the comparison
        /// into IS NULL. Once CategoryUniqueName parses as int, it is spliced in as raw text.
        /// Example: ("12", "NULL") ends the query with "A.CategoryUniqueName = 12 AND
        /// A.CategoryName IS NULL", while a 151-character name throws.
        /// </summary>
        public static async Task<List<XSysClientCategory>> XSysClientCategory(string CategoryUniqueName, string CategoryName)
        {
            if (CategoryUniqueName.ToLower() != "null")
            {
                int intres;
                if (!int.TryParse(CategoryUniqueName, out intres))
                    throw new Exception("Invalid Entry ID passed in ClientEntryUIFK");
            }
            if (CategoryName.ToLower() != "null")
            {
                if (CategoryName.Length > 150)
                    throw new Exception("Name length should be less than 150");
            }


            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.XSysClientCategory A WHERE 1=1 AND A.CategoryUniqueName = " + CategoryUniqueName + " AND A.CategoryName" + (CategoryName.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CategoryName)));
            return DTO.XSysClientCategory(reader);
        }


        public static async Task<List<XSysClientCategory>> XSysClientCategory(string strQry, int PagingStart, int PageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClientCategory.ALL(strQry, PagingStart, PageSize));
            return DTO.XSysClientCategory(reader);
        }


        /// <summary>
        /// OtherParams is appended to the ALL text only after IsFilterCondition accepts it;
        /// otherwise "Invalid filter" is thrown.
        /// </summary>
        public static async Task<List<XSysClientCategory>> XSysClientCategory(string strQry, int PagingStart, int PageSize, string OtherParams)
        {
            if (!IsFilterCondition(OtherParams)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClientCategory.ALL(strQry, PagingStart, PageSize) + OtherParams);
            return DTO.XSysClientCategory(reader);
        }


        /// <summary>
        /// The verbatim strings put OtherParams on its own line after the ALL text and end with
        /// ORDER BY and the integer. In SQL this sorts by that position in the select list, so 2
        /// sorts by the second column.
        /// </summary>
        public static async Task<List<XSysClientCategory>> XSysClientCategory(string strQry, string OtherParams, int OrderByFlag, int PagingStart, int PageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClientCategory.ALL(strQry, PagingStart, PageSize) + @"
" + OtherParams + @"
ORDER BY " + OrderByFlag.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysClientCategory(reader);
        }


        /// <summary>
        /// Validates as a Create, then builds the columns (strQry), values (strWH), col=value pairs
        /// (strW) and an " AND col = value" condition (strN). Only CategoryFK and ClientFK feed the
        /// condition. SysInfo1 and SysInfo2 are always written as null and SysInfo3 as 0.
        /// </summary>
        public static async Task<List<XSysClientCategoryList>> XSysClientCategoryList(XSysClientCategoryList XSysClientCategoryList)
        {
            await BusinessLogic.ValidateBeforePost(XSysClientCategoryList, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string strQry = "";

            string strWH = "";
            string strW = "";
            string strN = "";

            string strVal;

            #region Insert

            strVal = ErpWeb.Services.MyCode.Utils.valNull(XSysClientCategoryList.CategoryFK.ToString(CultureInfo.InvariantCulture), true);
            strN = strN + @" AND CategoryFK = " + strVal;
            strQry += @",CategoryFK";
            strWH += @"," + strVal;
            strW += @",CategoryFK=" + strVal;

            strVal = ErpWeb.Services.MyCode.Utils.valNull(XSysClientCategoryList.ClientFK.ToString(CultureInfo.InvariantCulture), true);
            strN = strN + @" AND ClientFK = " + strVal;
            strQry += @",ClientFK";
            strWH += @"," + strVal;
            strW += @",ClientFK=" + strVal;

            strVal = ErpWeb.Services.MyCode.Utils.valNull(XSysClientCategoryList.CreatedBy.ToString(), true);
            strQry += @",CreatedBy";
            strWH += @"," + strVal;
            strW += @",CreatedBy=" + strVal;

            strVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(XSysClientCategoryList.CreatedOn));
            strQry += @",CreatedOn";
            strWH += @"," + strVal;
            strW += @",CreatedOn=" + strVal;

            strVal = "null";
            strQry += @",SysInfo1";
            strWH += @"," + strVal;
            strW += @",SysInfo1=" + strVal;

            strVal = "null";
            strQry += @",SysInfo2";
            strWH += @"," + strVal;
            strW += @",SysInfo2=" + strVal;

            strVal = "0";
            strQry += @",SysInfo3";
            strWH += @"," + strVal;
            strW += @",SysInfo3=" + strVal;

            #endregion

            // Substring(1) strips the leading comma from the three lists and Substring(5) strips
            // the leading " AND " from the condition, so the condition starts at "CategoryFK = ".
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("XSysClientCategory_I1", strQry.Substring(1), strWH.Substring(1), strW.Substring(1), strN.Substring(5).Replace(@"SET ( ,", @"SET ("));
            return DTO.XSysClientCategoryList(reader);
        }


        public static async Task<int> XSysClientCategory_DELETE(XSysClientCategory XSysClientCategory)
        {
            /*
             * TABLE NAME : XSysClientCategory
             */
            

            await BusinessLogic.ValidateBeforePost(XSysClientCategory, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string strN = "";
            string strVal = "";

            // Awaited for its checks: a missing row, a changed SysRowVersion or a refused user
            // throws here, and the delete stops.
            await CRUD.GetExistingRecord(XSysClientCategory);

            strVal = XSysClientCategory.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strVal))
                strVal = "null";
            // The key uses the CategoryEntryID column, and Substring(2) below removes the leading
            // ", ".
            strN = strN + @", CategoryEntryID=" + strVal;

            return await ErpWeb.Services.MyCode.Utils.M("XSysClientCategory_D1", strN.Substring(2).Replace(@"SET ( ,", @"SET ("));
        }


        /// <summary>
        /// Throws unless exactly one row comes back with the caller's SysRowVersion. If the
        /// caller's UpdatedBy differs from the stored CreatedBy, an active Config row for the
        /// updater allows the change at once. Otherwise, when the session's UserData lookup returns
        /// an active, non-deleted user, XSysUserCanEdit decides, and an empty result or "0" throws.
        /// If that lookup returns nothing, the existing record is returned with no further check.
        /// </summary>
        private static async Task<XSysClientCategory> GetExistingRecord(XSysClientCategory XSysClientCategory)
        {
            List<XSysClientCategory> lst = await CRUD.XSysClientCategory(XSysClientCategory.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception("Record not found");

            XSysClientCategory existing = lst[0];
            if (existing.SysRowVersion != XSysClientCategory.SysRowVersion)
                throw new Exception("Record was changed by another user");

            if (XSysClientCategory.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != XSysClientCategory.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(" AND A.UserFK = " + XSysClientCategory.UpdatedBy.Value.ToString() + " AND A.IsActive = 1");
                if (lstConfig != null && lstConfig.Count > 0)
                    return existing;

                List<UserData> lstUser = await DTO.UserData("@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + ", @FilterUserEntryID=" + existing.CreatedBy.Value.ToString() + ", @PagingStart=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("EXEC XSysUserCanEdit " + XSysClientCategory.UpdatedBy.Value.ToString() + "," + existing.CreatedBy.Value.ToString() + ";", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify this record");
                }
            }

            return existing;
        }




    }
}
