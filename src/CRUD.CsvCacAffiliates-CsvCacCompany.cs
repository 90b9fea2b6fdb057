/*
 * Handles deleting and reading CsvCacAffiliates rows and creating CsvCacCompany rows. Delete runs
 * BusinessLogic.ValidateBeforePost, then CheckOwnership, then Utils.M on "CsvCacAffiliates", so
 * any failed check leaves the row in place. Reads either look up by EntryID, append a
 * caller-supplied WHERE or suffix to the paged ALL query, or filter on a single column. Column
 * names must match an identifier pattern, and suffixes must pass IsFilterCondition. Create builds
 * column, value, SET and match fragments in step and calls Utils.I, matching only on CompanyName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD OPERATIONS

        public static async Task<int> Delete(CsvCacAffiliates csvcacaffiliates)
        {
            await BusinessLogic.ValidateBeforePost(csvcacaffiliates, Utils.CrudAction.Delete);

            String QueryWhere = "";
            string StrValue = "";
            // The ownership check must finish before the criteria is built; if it throws, Utils.M
            // is never called.
            await CheckOwnership(csvcacaffiliates);

            StrValue = csvcacaffiliates.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // An empty id becomes NULL, and the Replace below turns " = NULL" into " IS NULL",
            // because an equality test against NULL matches no row in SQL.
            if (string.IsNullOrEmpty(StrValue)) StrValue = "NULL";
            QueryWhere = QueryWhere + " AND [EntryID] = " + StrValue;

            // After Substring(5), a non-empty id gives a condition such as "[EntryID] = 12".
            return await Utils.M("CsvCacAffiliates", QueryWhere.Substring(5).Replace(" = NULL", " IS NULL"));
        }

        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion. When UpdatedBy and CreatedBy
        /// both have values and differ, a matching config row allows the change at once. Otherwise
        /// an active, non-deleted creator user record triggers a stored procedure on the updater
        /// and creator ids, and the method throws when that yields no rows or "YES". If no such
        /// user record is found, the stored row is returned without the procedure.
        /// </summary>
        private static async Task<CsvCacAffiliates> CheckOwnership(CsvCacAffiliates csvcacaffiliates)
        {
            List<CsvCacAffiliates> oldcsvcacaffiliateses = await CsvCacAffiliates(csvcacaffiliates.EntryID);
            if (oldcsvcacaffiliateses == null || oldcsvcacaffiliateses.Count != 1)
                throw new Exception("Record not found");

            CsvCacAffiliates oldcsvcacaffiliates = oldcsvcacaffiliateses[0];
            // Any version difference means the caller's copy is stale, and the change is refused.
            if (!(oldcsvcacaffiliates.SysRowVersion == csvcacaffiliates.SysRowVersion))
                throw new Exception("Edit conflict detected");

            // HasValue on both sides keeps a missing updater or creator out of the ownership logic
            // entirely.
            if (csvcacaffiliates.UpdatedBy.HasValue && oldcsvcacaffiliates.CreatedBy.HasValue &&
                                                    oldcsvcacaffiliates.CreatedBy.Value != csvcacaffiliates.UpdatedBy.Value)
            {
                List<Config> dtoConfig = await DTO.Config("SELECT AllowBypassUserOwnership From Config where ConfigID = " + csvcacaffiliates.UpdatedBy.Value.ToString() + " AND AllowBypassUserOwnership = 1");
                if (dtoConfig != null && dtoConfig.Count > 0)
                    return oldcsvcacaffiliates;

                // The session id is quoted through SingleQuotesExceptNull, while the user id and
                // creator id are inserted as bare numbers.
                List<UserData> userDatas = await DTO.UserData("SELECT EntryID, RoleType, IsActive, IsDeleted, SessionId  FROM UserData WHERE EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    " AND SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " AND LoginID = " + oldcsvcacaffiliates.CreatedBy.Value.ToString() +
                    " AND Is_In_Role = " + 1.ToString() + " AND IsActive = " + 1.ToString());

                if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && (!userDatas[0].IsDeleted))
                {
                    DataTable CheckWhetherItsOneOfParentRecord_DT = await Utils.GetDTAsync("EXEC CheckOperatorRankOfOperatorConfigIDOnTargetConfigIDWhosePasswordIsGoingToBeReset " +
                        csvcacaffiliates.UpdatedBy.Value.ToString() + ", " + oldcsvcacaffiliates.CreatedBy.Value.ToString() + "", false);
                    // A null table, an empty table or a first cell of "YES" blocks the change. Any
                    // other first value allows it.
                    if (CheckWhetherItsOneOfParentRecord_DT == null || CheckWhetherItsOneOfParentRecord_DT.Rows.Count == 0 || CheckWhetherItsOneOfParentRecord_DT.Rows[0][0].ToString() == "YES")
                    {
                        throw new Exception("You cannot update/edit because this CsvCacAffiliates belong to different user, based on OWNERSHIP MODEL this record belongs to user who have created the record");
                    }
                }
            }

            return oldcsvcacaffiliates;
        }

        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliates()
        {
            // Unfiltered read returning the default page number at the default page size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CsvCacAffiliates.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }


        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliates(int EntryID)
        {
            // Lookup by primary key, with the id formatted using the invariant culture.
            SqlDataReader dr = await Utils.V("SELECT * FROM  CsvCacAffiliates WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }

        /// <summary>
        /// Values over 500 characters are rejected unless they read "null" in any letter case, and
        /// a null ColumnValue throws at ToLower. A non-empty ColumnName must be an identifier,
        /// optionally in brackets: "[CompanyName]" and "Company_Name" pass, while "a.b" or "x y"
        /// throw "Invalid column name".
        /// </summary>
        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliatesByColValSingleQuotesExceptNull(string ColumnName, string ColumnValue)
        {
            if ((ColumnValue.ToLower() != "null") && ColumnValue.Length > 500)
                throw new Exception("ColName exceed 500 chars");
            if (!string.IsNullOrEmpty(ColumnName) && !Regex.IsMatch(ColumnName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
                throw new Exception("Invalid column name");

            // The value is quoted via SingleQuotesExceptNull, while the checked column name is
            // inserted as is.
            SqlDataReader dr = await Utils.V("select * from CsvCacAffiliates where " + ColumnName + " = " + Utils.SingleQuotesExceptNull(ColumnValue));
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }

        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliates(string Paging, int PageNo, int PageSize)
        {
            // Paging is passed to ALL as its criteria argument, together with the page number and
            // size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CsvCacAffiliates.ALL(Paging, PageNo, PageSize));
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }

        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliatesByColVal(string Paging, string ColumnName, int ColumnValue, int PageNo, int PageSize)
        {
            if (!string.IsNullOrEmpty(ColumnName) && !Regex.IsMatch(ColumnName, @"^\[?[A-Za-z_][A-Za-z0-9_]*\]?$"))
                throw new Exception("Invalid column name");

            // " WHERE col = n" is appended after the full ALL text, with the integer formatted
            // using the invariant culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CsvCacAffiliates.ALL(Paging, PageNo, PageSize) + " WHERE " + ColumnName + " = " + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }

        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliatesByAny(string Paging, int PageNo, int PageSize, string AnyColumnOper)
        {
            // The suffix is appended only after IsFilterCondition accepts it; otherwise "Invalid
            // filter" is thrown.
            if (!IsFilterCondition(AnyColumnOper)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CsvCacAffiliates.ALL(Paging, PageNo, PageSize) + AnyColumnOper);
            List<CsvCacAffiliates> csvCacAffiliateses = DTO.CsvCacAffiliates(dr);
            return csvCacAffiliateses;

        }

        /// <summary>
        /// CompanyName is the only match column. IsDeleted 0, IsLocked 0 and IsActive 1 are always
        /// written, whatever the object holds.
        /// </summary>
        public static async Task<List<CsvCacCompany>> Create(CsvCacCompany csvcaccompany)
        {
            await BusinessLogic.ValidateBeforePost(csvcaccompany, Utils.CrudAction.Create);

            String QueryCols = "", QueryWhere = "", QueryValues = "", QuerySet = "";
            string StrValue = "";
            StrValue = Utils.valNull(csvcaccompany.CompanyName);
            QueryWhere = QueryWhere + " AND [CompanyName] = " + StrValue;
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [CompanyName]";
            QuerySet = QuerySet + ", [CompanyName] = " + StrValue;
            // RcNo goes through valNull with the second argument true, like the CreatedBy id
            // below.
            StrValue = Utils.valNull(csvcaccompany.RcNo.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [RcNo]";
            QuerySet = QuerySet + ", [RcNo] = " + StrValue;
            // Dates pass through ToDateString before valNull, so RegistrationDate and CreatedOn
            // share one text format.
            StrValue = Utils.valNull(Utils.ToDateString(csvcaccompany.RegistrationDate));
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [RegistrationDate]";
            QuerySet = QuerySet + ", [RegistrationDate] = " + StrValue;
            StrValue = Utils.valNull(csvcaccompany.AddressLocation);
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [AddressLocation]";
            QuerySet = QuerySet + ", [AddressLocation] = " + StrValue;
            StrValue = Utils.valNull(csvcaccompany.AddressCity);
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [AddressCity]";
            QuerySet = QuerySet + ", [AddressCity] = " + StrValue;
            StrValue = Utils.valNull(csvcaccompany.AddressState);
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [AddressState]";
            QuerySet = QuerySet + ", [AddressState] = " + StrValue;
            StrValue = Utils.valNull(csvcaccompany.CreatedBy.ToString(), true);
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [CreatedBy]";
            QuerySet = QuerySet + ", [CreatedBy] = " + StrValue;
            StrValue = Utils.valNull(Utils.ToDateString(csvcaccompany.CreatedOn));
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [CreatedOn]";
            QuerySet = QuerySet + ", [CreatedOn] = " + StrValue;
            StrValue = "0";
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [IsDeleted]";
            QuerySet = QuerySet + ", [IsDeleted] = " + StrValue;
            StrValue = "0";
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [IsLocked]";
            QuerySet = QuerySet + ", [IsLocked] = " + StrValue;
            StrValue = "1";
            QueryValues = QueryValues + ", " + StrValue;
            QueryCols = QueryCols + ", [IsActive]";
            QuerySet = QuerySet + ", [IsActive] = " + StrValue;

            // Substring(2) and Substring(5) strip the leading ", " and " AND ". If the name
            // literal is NULL, the Replace turns "[CompanyName] = NULL" into an IS NULL test.
            SqlDataReader dr = await Utils.I("CsvCacCompany", QueryCols.Substring(2), QueryValues.Substring(2), QuerySet.Substring(2), QueryWhere.Substring(5).Replace(" = NULL", " IS NULL"));
            List<CsvCacCompany> csvCacCompanys = DTO.CsvCacCompany(dr);
            return csvCacCompanys;

        }

        #endregion
    }
}
