/*
 * Reads and writes EmployeeTaxAuthority rows and inserts EmployeeTerminated rows by building SQL
 * text and passing it to Utils helpers, whose readers DTO turns into typed lists. The lookup
 * overloads differ only in how the statement is formed: a default page, a single EntryID,
 * validated literal lists, or the model's query with extra conditions appended. CheckBeforeUpdate
 * depends on the single-EntryID lookup and returns the stored row after concurrency and ownership
 * checks. Create validates first, then builds matching column, value, update and match lists for
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Web.Security;
using System.Threading.Tasks;
using System.Data;
using System.Net.Http;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.SessionState;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //EmployeeTaxAuthority ///////////////////////////////////////////////////////////////////////////////////////////////
        public static async Task<EmployeeTaxAuthority> CheckBeforeUpdate(EmployeeTaxAuthority C)
        {   EmployeeTaxAuthority EmployeeTaxAuthorityData; List<EmployeeTaxAuthority> EmployeeTaxAuthorityDataRows;
            // Exactly one row must come back; zero rows and several rows are both treated as not
            // found.
            EmployeeTaxAuthorityDataRows = await EmployeeTaxAuthority(C.EntryID);
            if (EmployeeTaxAuthorityDataRows == null || EmployeeTaxAuthorityDataRows.Count != 1) throw new Exception("The record could not be found.");
            EmployeeTaxAuthorityData = EmployeeTaxAuthorityDataRows[0];
            // The caller's SysRowVersion must equal the stored one, so a copy loaded before
            // another user's save is rejected.
            if (EmployeeTaxAuthorityData.SysRowVersion != C.SysRowVersion) throw new Exception("The record has been changed by another user.");
            // Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; editing one's own record, or a record with no creator, goes straight to the
            // return.
            if (C.UpdatedBy.HasValue && EmployeeTaxAuthorityData.CreatedBy.HasValue && EmployeeTaxAuthorityData.CreatedBy.Value != C.UpdatedBy.Value)
            {   List<Config> ConfigDataRows = await DTO.Config("Select * from Config Where UserFK=" + C.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                // Any Config row for the updater skips the remaining checks; only when none exist
                // is the creator looked up through the UserData procedure, with missing session
                // values sent as null.
                if (ConfigDataRows == null || ConfigDataRows.Count == 0)
                {   List<UserData> UserDataDataRows = await DTO.UserData("exec UserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + EmployeeTaxAuthorityData.CreatedBy.Value.ToString() + ", @S=" + (1).ToString() + ", @R=" + (1).ToString());
                    // No creator row, or an inactive or deleted creator, lets the update through
                    // without the HR check.
                    if (UserDataDataRows != null && UserDataDataRows.Count > 0 && UserDataDataRows[0].IsActive && !UserDataDataRows[0].IsDeleted)
                    {   DataTable dt = await Utils.GetDTAsync("select HR from Personnel Where EntryID In (" + C.UpdatedBy.Value.ToString() + ", " + EmployeeTaxAuthorityData.CreatedBy.Value.ToString() + ")",false,"","");
                        // Only the first row's HR value is read; no rows or a value of "0" blocks
                        // the change.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {throw new Exception("You are not allowed to change a record created by another user.");}
                    }
                }
            }
            // Returns the stored row rather than C, so callers get the database values such as
            // CreatedBy.
            return EmployeeTaxAuthorityData;
        }

        public static async Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority()
        { return DTO.EmployeeTaxAuthority(await Utils.V(Models.EmployeeTaxAuthority.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }

        /// <summary>
        /// EntryID is formatted with the invariant culture so the number is written without
        /// culture-specific characters.
        /// </summary>
        public static async Task<List<EmployeeTaxAuthority>>EmployeeTaxAuthority(int EntryID)
        {   string Q = "Select * from EmployeeTaxAuthority Where EntryID=" + Convert.ToString(EntryID, CultureInfo.InvariantCulture);
            return DTO.EmployeeTaxAuthority(await Utils.V(Q));
        }

        public static async Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority (string Q, string P, string S, string R)
        {
            // Each argument must be the word null in any letter case or must parse as an int (R as
            // a date); otherwise the call throws before any SQL is built.
            if (Q.ToLower() != "null" && !int.TryParse(Q, out _)) { throw new Exception("Invalid value for Q."); }
            if (P.ToLower() != "null" && !int.TryParse(P, out _)) { throw new Exception("Invalid value for P."); }
            if (S.ToLower() != "null" && !int.TryParse(S, out _)) { throw new Exception("Invalid value for S."); }
            if (R.ToLower() != "null" && !DateTime.TryParse(R, out DateTime DateCheck)) {throw new Exception("Invalid value for R.");}
            // Values are spliced unchanged inside parentheses; for example P "12" and S "0" give
            // EmployeeFK in (12) and IsDeleted IN (0).
            return DTO.EmployeeTaxAuthority(await Utils.V("Select * from EmployeeTaxAuthority WHERE (" + Q + ") and EmployeeFK in (" + P + ") and IsDeleted IN (" + S + ") and SysRowVersion in (" + R + ") Order By DeletedOn Desc" ) );
        }

        public static async Task<List<EmployeeTaxAuthority>>EmployeeTaxAuthority (string Q = "",int StartRowIndex = 1, int MaximumRows = 25) 
        { return DTO.EmployeeTaxAuthority(await Utils.V(Models.EmployeeTaxAuthority.ALL(Q, StartRowIndex, MaximumRows))); }

        public static async Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority(string Q, string P, int S, int StartRowIndex, int MaximumRows)
        {
            // P may be empty, null, or a comma list in which every piece parses as an int, such as
            // "4,17"; int.TryParse also accepts the spaces in "4, 17".
            if (!string.IsNullOrEmpty(P) && P.ToLower() != "null" && !P.Split(',').All(x => int.TryParse(x, out _))) { throw new Exception("Invalid value for P."); }
            // The model's paged query is extended with an employee list and an exact IsDeleted
            // value.
            return DTO.EmployeeTaxAuthority(await Utils.V(Models.EmployeeTaxAuthority.ALL(Q, StartRowIndex, MaximumRows) + " and EmployeeFK in (" + P + ") and IsDeleted = " + S.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmployeeTaxAuthority>> EmployeeTaxAuthority(string Q, int S = 1, int R = 0, string P = "") 
        { 
            // P is appended verbatim to the model query, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(P)) throw new Exception("Invalid filter");
            return DTO.EmployeeTaxAuthority(await Utils.V(Models.EmployeeTaxAuthority.ALL(Q, S, R) + P));
        }

        //EmployeeTerminated ///////////////////////////////////////////////////////////////////////////////////////////////
        public static async Task<List<EmployeeTerminated>> Create(EmployeeTerminated C)
        {   //Validate before trying to create new data row
            // Validation runs before any SQL is assembled, so a rejected entity never reaches the
            // insert.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string SqlInsertCols = "", SqlWhere = "", Temp = "", SqlInsertVals = "", SqlUpdate = "";
            // Each column adds to the column, value and update lists at once; only EmployeeFK also
            // goes into SqlWhere, making it the sole match condition. Numeric values get valNull's
            // true flag, text and dates do not.
            Temp = Utils.valNull(C.EmployeeFK.ToString(CultureInfo.InvariantCulture), true); SqlWhere = SqlWhere + " AND [EmployeeFK]=" + Temp; SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [EmployeeFK]"; SqlUpdate = SqlUpdate + ", [EmployeeFK]=" + Temp;
            Temp = Utils.valNull(Utils.ToDateString(C.DateTerminated)); SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [DateTerminated]"; SqlUpdate = SqlUpdate + ", [DateTerminated]=" + Temp;
            Temp = Utils.valNull(C.TerminationTypeFK.ToString(CultureInfo.InvariantCulture), true); SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [TerminationTypeFK]"; SqlUpdate = SqlUpdate + ", [TerminationTypeFK]=" + Temp;
            Temp = Utils.valNull(C.Notes); SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [Notes]"; SqlUpdate = SqlUpdate + ", [Notes]=" + Temp;
            Temp = Utils.valNull(C.CreatedBy.ToString(), true); SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [CreatedBy]"; SqlUpdate = SqlUpdate + ", [CreatedBy]=" + Temp;
            Temp = Utils.valNull(Utils.ToDateString(C.CreatedOn)); SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [CreatedOn]"; SqlUpdate = SqlUpdate + ", [CreatedOn]=" + Temp;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on create, whatever
            // C carries.
            Temp = "null"; SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [UpdatedBy]"; SqlUpdate = SqlUpdate + ", [UpdatedBy]=" + Temp;
            Temp = "null"; SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [UpdatedOn]"; SqlUpdate = SqlUpdate + ", [UpdatedOn]=" + Temp;
            Temp = "0"; SqlInsertVals = SqlInsertVals + ", " + Temp; SqlInsertCols = SqlInsertCols + ", [IsDeleted]"; SqlUpdate = SqlUpdate + ", [IsDeleted]=" + Temp;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". With
            // EmployeeFK 42 the match becomes [EmployeeFK]=42; a null value becomes [EmployeeFK]
            // is null, because = null does not match rows in SQL.
            return DTO.EmployeeTerminated(await Utils.I("EmployeeTerminated", SqlInsertCols.Substring(2), SqlInsertVals.Substring(2), SqlUpdate.Substring(2), SqlWhere.Substring(5).Replace("=null", " is null")));
        }
    }
}
