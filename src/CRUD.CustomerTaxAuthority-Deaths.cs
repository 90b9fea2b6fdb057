/*
 * Handles reads and checks for customer tax authorities, plus one lookup of Deaths rows. Insert
 * validates, runs Update purely as a check, and then passes "EntryID = n" to Utils.M against
 * Company_CustomerTaxAuthority. Update issues no UPDATE statement. It loads the stored row,
 * requires exactly one row with a matching SysRowVersion, and, when the updater is not the
 * creator, runs further queries that either return early or throw; whenever it does not throw, it
 * returns the stored row. The readers build SELECT or EXEC text, run it through Utils.V, and map
 * the result with DTO.CustomerTaxAuthority.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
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
        #region Customer Tax Authority

        public static async Task<int> Insert(CustomerTaxAuthority CustomerTaxAuthority)
        {
            string Fields = "";

            await BusinessLogic.ValidateBeforePost(CustomerTaxAuthority, Utils.CrudAction.Delete);

            // Awaited for its exceptions. A missing, duplicated, stale or mismatched row stops the
            // method before Utils.M runs.
            var dbCustomerTaxAuthority = await Update(CustomerTaxAuthority);

            string TableName = "Company_CustomerTaxAuthority";
            string EntryID = CustomerTaxAuthority.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) { EntryID = "NULL"; }

            // Fields begins with " AND ", which Substring(5) removes below. Replace then strips
            // any "[" from the condition, so EntryID 9 reaches Utils.M as "EntryID = 9".
            Fields += " AND EntryID = " + EntryID;

            return await Utils.M(TableName, Fields.Substring(5).Replace("[", ""));
        }

        public static async Task<CustomerTaxAuthority> Update(CustomerTaxAuthority CustomerTaxAuthority)
        {
            var CustomerTaxAuthorityList = await CRUD.CustomerTaxAuthority(CustomerTaxAuthority.EntryID);

            if (CustomerTaxAuthorityList == null || CustomerTaxAuthorityList.Count != 1) throw new Exception("CustomerTaxAuthority invalid"
                ); ;

            var dbCustomerTaxAuthority = CustomerTaxAuthorityList[0];


            #region " System Maintained Columns "

            // A stale copy is rejected before any of the ownership queries run.
            if (CustomerTaxAuthority.SysRowVersion != dbCustomerTaxAuthority.SysRowVersion)
                throw new Exception("CustomerTaxAuthority has been edited Since the screen was Loaded. Recheck Please!");

            // The extra checks run only when both UpdatedBy and the stored CreatedBy have values
            // and those values differ. In every other case the stored row is returned below.
            if (CustomerTaxAuthority.UpdatedBy.HasValue
                && dbCustomerTaxAuthority.CreatedBy.HasValue
                && dbCustomerTaxAuthority.CreatedBy.Value != CustomerTaxAuthority.UpdatedBy.Value)
            {
                // The query raises a SQL error when the table does not exist. Otherwise it selects
                // SysRowVersion for the row whose EntryID equals the UpdatedBy value, and only
                // while System_Users has at least one row. Any returned row ends the check early,
                // with no further tests.
                var SystemMaintainedCustomerOUList = await DTO.Config("IF OBJECT_ID('[Company_CustomerTaxAuthority]', 'U') IS NULL RAISERROR(N'تم حذف هذا السجل', 17, 1)ELSE SELECT [SysRowVersion] FROM [Company_CustomerTaxAuthority]  WHERE 1 = 1 AND EntryID = " + CustomerTaxAuthority.UpdatedBy.Value + "   AND (SELECT COUNT(*) FROM [System_Users]) > 0");
                if (SystemMaintainedCustomerOUList != null && SystemMaintainedCustomerOUList.Count > 0)
                {
                    return dbCustomerTaxAuthority;
                }

                // Looks up the creator in System_Users. The match must be the current session's
                // user (or SessionID equal to -1), not expired, active and not deleted. Missing
                // session values become the text null.
                var CreatorCustomerOULIst = await DTO.UserData(" SELECT *  FROM [System_Users] WHERE 1 = 1 AND (UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " OR " + Utils.GetSessionValue(Sessions.SessionID, "null") + " = -1) AND EntryID = " + dbCustomerTaxAuthority.CreatedBy.Value.ToString() + " AND ExpiresOn >= GETDATE() AND ISNULL(IsActive, 0) = " + 1.ToString() + " AND ISNULL(IsDeleted, 0) <> " + 1.ToString());

                // The comparison runs only when the creator is found active and not deleted; if
                // the creator is not found, nothing is thrown.
                if (CreatorCustomerOULIst != null && CreatorCustomerOULIst.Count > 0 && CreatorCustomerOULIst[0].IsActive && !CreatorCustomerOULIst[0].IsDeleted)
                {
                    // Returns a row only when the record keyed by the UpdatedBy value has the same
                    // SysRowVersion as the record keyed by the stored CreatedBy value.
                    var UpdatorOUCompareToCreatorOUResult = await Utils.GetDTAsync(@"
SELECT SysRowVersion
FROM [Company_CustomerTaxAuthority]
WHERE 1 = 1
AND EntryID = " + CustomerTaxAuthority.UpdatedBy.Value + @"
AND [SysRowVersion] = (
    SELECT [SysRowVersion]
    FROM [Company_CustomerTaxAuthority]
    WHERE 1 = 1
    AND EntryID = " + dbCustomerTaxAuthority.CreatedBy.Value + @"
)", false, "", "");
                    // Throws when no such row comes back, or when its first value reads "1".
                    if (UpdatorOUCompareToCreatorOUResult == null || UpdatorOUCompareToCreatorOUResult.Rows.Count == 0 || UpdatorOUCompareToCreatorOUResult.Rows[0][0].ToString() == "1")
                    {

                        throw new Exception("CustomerTaxAuthority Creator OU mismatch");

                    }
                    UpdatorOUCompareToCreatorOUResult = null;
                }
            }

            #endregion

            return dbCustomerTaxAuthority;
        }

        public static async Task<List<CustomerTaxAuthority>> GetCustomerTaxAuthority()
        {
            // Reads the first page at the default page number and page size. ALL takes the page
            // number before the size.
            SqlDataReader Records = await Utils.V(ErpWeb.Services.Models.CustomerTaxAuthority.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerTaxAuthority(Records);
        }

        public static async Task<List<CustomerTaxAuthority>> CustomerTaxAuthority(int EntryID)
        {
            // Selects by EntryID. It adds constant ROW_NUM and TotalRows columns of 0, and a
            // MinSysRowVersion that falls back to 0 when SysRowVersion is null.
            SqlDataReader Records = await Utils.V("SELECT *, 0 AS ROW_NUM,0 AS TotalRows, ISNULL(SysRowVersion, 0) AS MinSysRowVersion FROM HR_vwEmployees WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerTaxAuthority(Records);
        }

        public static async Task<List<CustomerTaxAuthority>> GetCustomerTaxAuthority(string Columns, string SearchCriteria, string Col, string Val)
        {
            int iTemp;
            DateTime dTemp;

            // Columns, SearchCriteria and Col must be "null" or an int, and Val must be "null" or
            // parse as a DateTime. The first three go into the EXEC unquoted; Val goes through
            // SingleQuotesExceptNull.
            if (Columns.ToLower() != "null" && !int.TryParse(Columns, out iTemp)) { throw new Exception("Invalid 'Columns'"); }
            if (SearchCriteria.ToLower() != "null" && !Int32.TryParse(SearchCriteria, out iTemp)) { throw new Exception("Invalid 'SearchCriteria'"); }
            if (Col.ToLower() != "null" && !int.TryParse(Col, out iTemp)) { throw new Exception("Invalid 'Col'"); }
            if (Val.ToLower() != "null" && !DateTime.TryParse(Val, out dTemp)) { throw new Exception("Invalid 'Val'"); }

            SqlDataReader Records = await Utils.V(@"EXEC proc_System_Search_CustomerTaxAuthority
     @Columns = " + Columns
            + ",@SearchCriteria = " + SearchCriteria
            + ",@Col = " + Col
            + ",@Val = " + Utils.SingleQuotesExceptNull(Val));
            return DTO.CustomerTaxAuthority(Records);
        }

        public static async Task<List<CustomerTaxAuthority>> GetCustomerTaxAuthority(string Columns, int pMaxRecords, int Page)
        {
            // The argument order is switched for ALL: Page comes before pMaxRecords.
            SqlDataReader Records = await Utils.V(ErpWeb.Services.Models.CustomerTaxAuthority.ALL(Columns, Page, pMaxRecords));
            return DTO.CustomerTaxAuthority(Records);
        }
        public static async Task<List<CustomerTaxAuthority>> GetCustomerTaxAuthority(string Columns, string KeyColumn, int EntiryID, int pMax, int Page)
        {
            // KeyColumn is inserted into the SQL as raw text, so IsColumnName must accept it;
            // EntiryID is an int, formatted with the invariant culture.
            if (!IsColumnName(KeyColumn)) throw new ArgumentException("Invalid column name.", nameof(KeyColumn));
            SqlDataReader Records = await Utils.V(ErpWeb.Services.Models.CustomerTaxAuthority.ALL(Columns, Page, pMax) + " WHERE 1 = 1 AND " + KeyColumn + " = " + EntiryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerTaxAuthority(Records);
        }

        public static async Task<List<CustomerTaxAuthority>> GetCustomerTaxAuthority(string Columns, int pMax, int Page, string ExtraSQL)
        {
            // ExtraSQL is appended raw to the paged query only after IsFilterCondition accepts it.
            if (!IsFilterCondition(ExtraSQL)) throw new Exception("Invalid filter");
            SqlDataReader Records = await Utils.V(ErpWeb.Services.Models.CustomerTaxAuthority.ALL(Columns, Page, pMax) + ExtraSQL);
            return DTO.CustomerTaxAuthority(Records);
        }

        #endregion

        #region Deaths

        /// <summary>
        /// Returns EmployeeID for Deaths rows with the given DateOfDeath and DepartmentID and a
        /// non-null BookletNumber. Table and column names come from nameof, so renaming those
        /// properties changes the SQL.
        /// </summary>
        public static async Task<List<Deaths>> GetDeathByDateOfDeathAndDepartmentID(Deaths Deaths)
        {
            var Fields = "" + nameof(Deaths.DateOfDeath) + ", " + nameof(Deaths.DepartmentID);

            var sqlCommand = "SELECT [" + nameof(Deaths.EmployeeID) + "]" + " FROM [" + nameof(Deaths) + "]" + " WHERE " + nameof(Deaths.DateOfDeath) + " = " + Utils.valNull(Utils.ToDateString(Deaths.DateOfDeath)) + " " + "AND  " + nameof(Deaths.DepartmentID) + " = " + Deaths.DepartmentID.ToString(CultureInfo.InvariantCulture) + " " + "AND " + nameof(Deaths.BookletNumber) + " IS NOT NULL";

            // The using block disposes the reader once DTO.Deaths has built its list.
            using (var EmpID = await Utils.V(sqlCommand))
            {
                return DTO.Deaths(EmpID);
            }
        }

        #endregion
    }
}
