/*
 * Provides reads, delete and stored-record validation for FuelVoucherAllocation, plus creation of
 * FuelVoucherPrepayment rows. Most reads build SQL against vw_FuelVoucherAllocation or
 * FuelVoucherAllocation.ALL, pass it to Utils.V and map the reader through
 * DTO.FuelVoucherAllocation. DeleteFuelVoucherAllocation runs BusinessLogic.ValidateBeforePost,
 * then ValidateBeforePostFuelVoucherAllocation, and only then calls Utils.M with the key clause.
 * PostFuelVoucherPrepayment builds matching column, value, pair and key strings from the object
 * and hands all four to Utils.I.
 */
#region IMPORT
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region FuelVoucherAllocation
        #region Read
        /// <summary>
        /// Get a list of FuelVoucherAllocation objects filtered by entry id.
        /// </summary>
        /// <param name="entryID"></param>
        /// <returns>A list of FuelVoucherAllocation</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(int entryID)
        {
            // EntryID is an int formatted with the invariant culture, so the appended text is
            // always a plain integer.
            SqlDataReader drTable = await Utils.V("SELECT * FROM vw_FuelVoucherAllocation WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FuelVoucherAllocation(drTable);
        }

        /// <summary>
        /// Get a list of FuelVoucherAllocation objects (datasource)
        /// </summary>
        /// <returns>A list of FuelVoucherAllocation objects</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation()
        {
            SqlDataReader drTable = await Utils.V(Models.FuelVoucherAllocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FuelVoucherAllocation(drTable);
        }

        /// <summary>
        /// Get a list of FuelVoucherAllocation objects filtered by validated params
        /// </summary>
        /// <param name="fuelVoucherPrepaymentFK"></param>
        /// <param name="projectFK"></param>
        /// <param name="createdOn"></param>
        /// <returns>A list of FuelVoucherAllocation</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string fuelVoucherPrepaymentFK, string projectFK, string createdOn)
        {
            // The out values are never read; TryParse is used only to confirm each string parses.
            int intValue;
            DateTime dateValue;
            // "-1" marks a filter as unused; every other value must parse, or the method throws
            // before any query runs. A null argument throws a NullReferenceException from ToLower.
            if (fuelVoucherPrepaymentFK.ToLower() != "-1" && !int.TryParse(fuelVoucherPrepaymentFK, out intValue)) throw new Exception("Invalid fuel voucher prepayment value.");
            if (projectFK.ToLower() != "-1" && !int.TryParse(projectFK, out intValue)) throw new Exception("Invalid project value.");
            if (createdOn.ToLower() != "-1" && !DateTime.TryParse(createdOn, out dateValue)) throw new Exception("Invalid date value.");
            // WHERE 1 = 1 lets every optional clause begin with AND. For example ("12", "-1",
            // "-1") gives "... WHERE 1 = 1 AND FuelVoucherPrepaymentFK = 12". createdOn is parsed
            // again and rendered through ToDateString and valNull rather than inserted as typed.
            SqlDataReader drTable = await Utils.V("SELECT * FROM vw_FuelVoucherAllocation WHERE 1 = 1" + (fuelVoucherPrepaymentFK.ToLower() != "-1" ? " AND FuelVoucherPrepaymentFK = " + fuelVoucherPrepaymentFK : "") + (projectFK.ToLower() != "-1" ? " AND ProjectFK = " + projectFK : "") + (createdOn.ToLower() != "-1" ? " AND CreatedOn = " + Utils.valNull(Utils.ToDateString(DateTime.Parse(createdOn))) : ""));
            return DTO.FuelVoucherAllocation(drTable);
        }

        /// <summary>
        /// Get a list of FuelVoucherAllocation objects ordered by id filtered by params
        /// </summary>
        /// <param name="fuelVoucherPrepaymentFK"></param>
        /// <param name="projectFK"></param>
        /// <param name="entryID"></param>
        /// <returns>A list of FuelVoucherAllocation</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string fuelVoucherPrepaymentFK, int projectFK, int entryID)
        {
            // The string FK and the two ints go straight to FuelVoucherAllocation.ALL, which
            // produces the full query text.
            SqlDataReader drTable = await Utils.V(Models.FuelVoucherAllocation.ALL(fuelVoucherPrepaymentFK, projectFK, entryID));
            return DTO.FuelVoucherAllocation(drTable);
        }

        /// <summary>
        /// Get a list of FuelVoucherAllocation objects ordered by id filtered by params
        /// </summary>
        /// <param name="fuelVoucherPrepaymentFK"></param>
        /// <param name="newUser"></param>
        /// <param name="plq"></param>
        /// <param name="projectFK"></param>
        /// <param name="entryID"></param>
        /// <returns>A list of FuelVoucherAllocation</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string fuelVoucherPrepaymentFK, string newUser, int plq, int projectFK, int entryID)
        {
            // Narrows ALL's output further: creators must be in the newUser list, VoucherAmount
            // must be NULL, and Plaque must equal plq. newUser is inserted unchanged between the
            // IN parentheses, so it must already be a comma-separated list.
            SqlDataReader drTable = await Utils.V(Models.FuelVoucherAllocation.ALL(fuelVoucherPrepaymentFK, projectFK, entryID) + " AND CreatedBy IN (" + newUser + ") AND VoucherAmount IS NULL AND Plaque = " + plq.ToString(CultureInfo.InvariantCulture));
            return DTO.FuelVoucherAllocation(drTable);
        }

        /// <summary>
        /// Get a list of FuelVoucherAllocation objects ordered by id filtered by params and an additional filter
        /// </summary>
        /// <param name="fuelVoucherPrepaymentFK"></param>
        /// <param name="projectFK"></param>
        /// <param name="entryID"></param>
        /// <param name="filter"></param>
        /// <returns>A list of FuelVoucherAllocation</returns>
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string fuelVoucherPrepaymentFK, int projectFK, int entryID, string filter)
        {
            // The caller's filter is appended after ALL's output only once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader drTable = await Utils.V(Models.FuelVoucherAllocation.ALL(fuelVoucherPrepaymentFK, projectFK, entryID) + filter);
            return DTO.FuelVoucherAllocation(drTable);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Create a data return code for this delete action
        /// </summary>
        /// <param name="clsFVA"></param>
        /// <returns>delete action return code</returns>
        public static async Task<int> DeleteFuelVoucherAllocation(FuelVoucherAllocation clsFVA)
        {
            // Business-rule validation runs before the stored-record check, and both must pass
            // before M is called.
            await BusinessLogic.ValidateBeforePost(clsFVA, Utils.CrudAction.Delete);
            string strSQLParams = "";
            string isEnt = "";
            // The stored row returned here is not used; the call exists for its throws.
            await ValidateBeforePostFuelVoucherAllocation(clsFVA);
            isEnt = clsFVA.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(isEnt)) isEnt = "-1";
            // For EntryID 42, the text becomes " AND EntryID=42". Substring(5) strips the leading
            // " AND " to give "EntryID=42", and the Replace has nothing left to change with a
            // single key column.
            strSQLParams = strSQLParams + " AND EntryID=" + isEnt;
            // Returns M's result code unchanged.
            int retCode = await Utils.M("FuelVoucherAllocation", strSQLParams.Substring(5).Replace(" AND ", ", "));
            return retCode;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Validate a FuelVoucherAllocation object against the stored record.
        /// </summary>
        /// <param name="clsFVA"></param>
        /// <returns>The stored FuelVoucherAllocation object.</returns>
        private static async Task<FuelVoucherAllocation> ValidateBeforePostFuelVoucherAllocation(FuelVoucherAllocation clsFVA)
        {
            // Reloads by EntryID through the view-based overload above.
            List<FuelVoucherAllocation> taskList = await FuelVoucherAllocation(clsFVA.EntryID);
            // Count != 1 rejects both a missing record and an EntryID matching several rows.
            if (taskList == null || taskList.Count != 1) throw new Exception(Resources.Default.erpValTransactionDoesntExistTxt);
            FuelVoucherAllocation serverBTO = taskList[0];
            // A differing SysRowVersion means the caller's copy is stale, so the operation stops
            // here.
            if (serverBTO.SysRowVersion != clsFVA.SysRowVersion) throw new Exception(Resources.Default.erpValRecordModifiedTxt);

            // The permission chain runs only when both ids exist and differ.
            if (clsFVA.UpdatedBy != null && serverBTO.CreatedBy != null && serverBTO.CreatedBy.Value != clsFVA.UpdatedBy.Value)
            {
                List<Config> taskList2 = await DTO.Config("RecordID=" + clsFVA.UpdatedBy.Value.ToString() + "");
                // Unlike the fuel type check, a non-empty config result does not return early
                // here; it simply skips the nested checks and falls through to the final return.
                if (taskList2 == null || taskList2.Count == 0)
                {
                    List<UserData> taskList3 = await DTO.UserData("SessionID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " AND UserKey=" + Utils.GetSessionValue(Sessions.SessionID, "-1") + " And RecordID= " + serverBTO.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    // If no active, non-deleted user row is found, the department check is skipped
                    // and the record is returned.
                    if (taskList3 != null && taskList3.Count > 0 && taskList3[0].IsActive && !taskList3[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT Departman FROM HumanResources..vw_Employees WHERE Row_ID = " + clsFVA.UpdatedBy.Value.ToString() + " AND UYE_ID = " + serverBTO.CreatedBy.Value.ToString() + "", false, "", "");
                        // Denies when the employee query returns no row, or when the first cell
                        // equals the literal compared here.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "98102") throw new Exception(Resources.Default.erpYouMustBeAdministratorFor);
                        dt = null;
                    }
                    taskList2 = null;
                    taskList3 = null;
                }
            }
            return serverBTO;
        }

        #endregion
        #endregion
        #region FuelVoucherPrepaymentPalk
        #region Create

        /// <summary>
        /// Create a FuelVoucherPrepayment and return the stored objects
        /// </summary>
        /// <param name="clsFVP"></param>
        /// <returns>A list of FuelVoucherPrepayment</returns>
        public static async Task<List<FuelVoucherPrepayment>> PostFuelVoucherPrepayment(FuelVoucherPrepayment clsFVP)
        {
            // Four parallel strings are built, each fragment starting with a separator.
            // strSQLFields holds column names, strSQLParams holds values in the same order,
            // strSQLPairs holds column=value pairs, and strSQLKeys holds AND-joined conditions for
            // FuelSupplierFK, FuelTypeFK and BankTransactionObjectFK only.
            await BusinessLogic.ValidateBeforePost(clsFVP, Utils.CrudAction.Create);
            string strSQLFields = "";
            string strSQLKeys = "";
            string isEnt = "";
            string strSQLParams = "";
            string strSQLPairs = "";

            // valNull's result is reused for all four strings, so a column's value is formatted
            // identically in each.
            isEnt = Utils.valNull(clsFVP.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
            strSQLKeys = strSQLKeys + " AND FuelSupplierFK=" + isEnt;
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", FuelSupplierFK";
            strSQLPairs = strSQLPairs + ", FuelSupplierFK=" + isEnt;

            isEnt = Utils.valNull(clsFVP.FuelTypeFK.ToString(), true);
            strSQLKeys = strSQLKeys + " AND FuelTypeFK=" + isEnt;
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", FuelTypeFK";
            strSQLPairs = strSQLPairs + ", FuelTypeFK=" + isEnt;

            // Notes is stored but is not part of the key conditions.
            isEnt = Utils.valNull(clsFVP.Notes);
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", Notes";
            strSQLPairs = strSQLPairs + ", Notes=" + isEnt;

            // No UpdatedBy or UpdatedOn column is added on create.
            isEnt = Utils.valNull(clsFVP.CreatedBy.ToString(), true);
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", CreatedBy";
            strSQLPairs = strSQLPairs + ", CreatedBy=" + isEnt;

            isEnt = Utils.valNull(Utils.ToDateString(clsFVP.CreatedOn));
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", CreatedOn";
            strSQLPairs = strSQLPairs + ", CreatedOn=" + isEnt;

            // RevisedBy, RevisedTo and ApplicationStatus always receive the literal N'-'
            // regardless of the object's contents.
            isEnt = "N'-'";
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", RevisedBy";
            strSQLPairs = strSQLPairs + ", RevisedBy=" + isEnt;

            isEnt = "N'-'";
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", RevisedTo";
            strSQLPairs = strSQLPairs + ", RevisedTo=" + isEnt;

            isEnt = "N'-'";
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", ApplicationStatus";
            strSQLPairs = strSQLPairs + ", ApplicationStatus=" + isEnt;

            // BankTransactionFK is stored but, unlike BankTransactionObjectFK, is not a key.
            isEnt = Utils.valNull(clsFVP.BankTransactionFK.ToString(), true);
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", BankTransactionFK";
            strSQLPairs = strSQLPairs + ", BankTransactionFK=" + isEnt;

            isEnt = Utils.valNull(clsFVP.BankTransactionObjectFK.ToString(), true);
            strSQLKeys = strSQLKeys + " AND BankTransactionObjectFK=" + isEnt;
            strSQLParams = strSQLParams + ", " + isEnt;
            strSQLFields += ", BankTransactionObjectFK";
            strSQLPairs = strSQLPairs + ", BankTransactionObjectFK=" + isEnt;

            // Substring(2) removes the leading ", " from fields, params and pairs, and
            // Substring(5) removes the leading " AND " from keys. For example, keys " AND
            // FuelSupplierFK=3 AND FuelTypeFK=1 AND BankTransactionObjectFK=9" become
            // "FuelSupplierFK=3 AND FuelTypeFK=1 AND BankTransactionObjectFK=9".
            SqlDataReader drTable = await Utils.I("FuelVoucherPrepayment", strSQLFields.Substring(2), strSQLParams.Substring(2), strSQLPairs.Substring(2), strSQLKeys.Substring(5));
            return DTO.FuelVoucherPrepayment(drTable);
        }
        #endregion
        #endregion
    }
}
