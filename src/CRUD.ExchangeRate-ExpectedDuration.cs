/*
 * Provides ExchangeRate reads, a pre-update check for ExchangeRate, and insert and update for
 * ExpectedDuration, all as members of the partial CRUD class. Each read builds SQL text, runs it
 * through Utils.V and maps the reader with DTO.ExchangeRate. Update loads the stored row by
 * EntryID and compares SysRowVersion. When the updater differs from the creator, it runs config,
 * user and role lookups before returning the stored row. The two ExpectedDuration writers first
 * call BusinessLogic.ValidateBeforePost. They then build several parallel text fragments, each
 * starting with a separator that Substring strips, and pass them to Utils.I or Utils.U.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Checks that an existing ExchangeRate may be updated and returns its stored value
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        /// 
        public static async Task<ExchangeRate> Update(ExchangeRate C)
        {
            // Loads through the EntryID overload at the end of this file, which passes EntryID as
            // a SqlParameter rather than splicing it into the text.
            var D = await CRUD.ExchangeRate(C.EntryID);
            ExchangeRate E;
            // A null list, an empty list and a list of two or more rows all throw, so only a
            // single stored match lets the update proceed.
            if (D is null || D.Count != 1)
            {
                throw new Exception("Previous value for ExchangeRate could not be found and therefore the update cannot be completed.");
            }
            else
            {
                E = D[0];
                // The version check runs before any permission lookup, so a request carrying a
                // different SysRowVersion fails without querying users or roles.
                if (E.SysRowVersion != C.SysRowVersion) { throw new Exception("Concurrency check failed, the record may have already been updated."); }
                // Permission checks apply only when UpdatedBy is set, the stored row has a
                // CreatedBy, and the two ids differ. In every other case E is returned unchanged.
                if (C.UpdatedBy.HasValue)
                {
                    if (E.CreatedBy.HasValue)
                    {
                        if (E.CreatedBy.Value != C.UpdatedBy.Value)
                        {
                            // Any Config row whose key is wms_admin_userid and whose value equals
                            // the updater's id skips all remaining checks.
                            var F = await DTO.Config("SVKey ='wms_admin_userid' AND ConfigValue = '" + C.UpdatedBy.Value.ToString() + "' ");
                            if (F is null || F.Count == 0)
                            {
                                // Looks up one active, not-deleted zUserTable row for the creator,
                                // filtered also by the current session's values read through
                                // Utils.GetSessionValue.
                                var G = await DTO.UserData("SELECT  Top 1 [UserEntryID],[UserLogin],[UserFirstName],[UserLastName],[UserEmail],[UserSecondEmail] ,[UserPhoneNo],[UserMobileNo],[UserDOB],[UserRoleID],[UserDepartmentID],[UserPositionID] ,[UserHiredBy],[UserHiredOn],[UserDenyEmailChange],[UserDenyPasswordChange],[UserLanguage],[UserLastLogin] ,[UserCountLogin] ,[UserCountLoginFail],CONVERT(VARCHAR(MAX), [UserRememberMe]) [UserRememberMe],[UserIsTrainingOff],[UserIsForcePWChange],[UserIsActive],[UserIsMentor],[UserIsCompetent],[UserIsDeleted],CONVERT(VARCHAR(MAX), [UserPassword]) [UserPassword],[SessionID],[SysLocationUID],[SysWhoCreated],[SysDateCreated],[SysWhoUpdated],[SysDateUpdated],[SysAddress],[ConcurrencyFactor],[UserSelleliaLoginName] FROM [zUserTable] WHERE SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID =" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " and UserEntryID = " + E.CreatedBy.Value.ToString() + " AND UserIsActive = " + 1.ToString() + " AND UserIsDeleted = " + 0.ToString());
                                // The role check runs only when that lookup returns an active,
                                // not-deleted user. If the lookup comes back empty, the method
                                // falls through and returns E without a role check.
                                if (G is not null && G.Count > 0 && G[0].IsActive && !G[0].IsDeleted)
                                {
                                    // Asks the scalar function fncArchValidUpdateUser about the
                                    // updater and creator ids. No table, no rows, or a first cell
                                    // of "0" all reject the update.
                                    var H = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.fncArchValidUpdateUser(" + C.UpdatedBy.Value.ToString() + ", " + E.CreatedBy.Value.ToString() + ", null) as [---]", false);
                                    if (H is null || H.Rows.Count == 0 || H.Rows[0][0].ToString() == "0")
                                    {
                                        throw new Exception("Created or updated values are incompatible with User Role");
                                    }
                                    H = null;
                                }
                            }
                        }
                    }
                }
            }
            // Returns the stored row, not the caller's C, so callers get the database values that
            // passed the checks.
            return E;
        }
		/// <summary>
		/// Returns all records of the custom query "ALL"
		/// </summary>
		/// <returns></returns>
		
		public static async Task<List<ExchangeRate>> ExchangeRate()
		{
			// Uses the query from ExchangeRate.ALL with an empty search and the default page
			// number and page size.
			var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExchangeRate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return G;
		}
        /// <summary>
        /// Returns all records of the custom query "PopulateTaxRates"
        /// </summary>
        /// <returns></returns>
        
        public static async Task<List<ExchangeRate>> PopulateTaxRates(int EntryID)
        {
            // EntryID is formatted with the invariant culture and matched against TaxTypeID in the
            // tax-types view. The rows are still mapped with DTO.ExchangeRate.
            var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [zvErpTaxTypesTable] WHERE [TaxTypeID]=" + EntryID.ToString(CultureInfo.InvariantCulture) + ""));
            return G;
        }
        /// <summary>
        /// Returns all records of the custom query "PopulateMethodIn"
        /// </summary>
        /// <returns></returns>
        
        public static async Task<List<ExchangeRate>> PopulateMethodIn(string search, string OrderBy)
		{
			// Each argument must be the literal -undefined- (compared case-insensitively) or
			// parse, search as an int and OrderBy as a DateTime. A null argument throws
			// NullReferenceException from ToLower before any query runs.
			if (search.ToLower() != "-undefined-" && !int.TryParse(search, out var Q)) { throw new Exception("Invalid ID Successful"); }
			if (OrderBy.ToLower() != "-undefined-" && !DateTime.TryParse(OrderBy, out var X)) { throw new Exception("Invalid Order By Successful"); }
			// Both arguments are spliced into the exec text exactly as received, so the
			// -undefined- placeholder reaches the procedure call unchanged.
			var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V("DECLARE @ID AS INT = 0; " + "SET @ID = CONVERT(INT, @MethodInID); " + "exec spUserCallHRData " + search + ", 'GetOrderAllocationData', 'TImefrom', 1, " + OrderBy));
			return G;
		}
		/// <summary>
		/// Returns all records of the custom query "ALL"
		/// </summary>
		/// <returns></returns>
		
		public static async Task<List<ExchangeRate>> ExchangeRate(string search, int PageNo, int RecordCount)
		{
			// Same query as the parameterless overload, but with the caller's search text and
			// paging.
			var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExchangeRate.ALL(search, PageNo, RecordCount)));
			return G;
		}
		/// <summary>
		/// Returns all sorted records of the custom query "ALL"
		/// </summary>
		/// <returns></returns>
		
		public static async Task<List<ExchangeRate>> ExchangeRate(string search, string sortBy, int sortOrder, int PageNo, int RecordCount)
		{
			// A null sortBy skips the check. Otherwise it must be empty, or an optional "order by"
			// followed by comma-separated names made of word characters, dots and brackets, each
			// with an optional asc or desc. For example, "Rate desc, [Name]" passes, while "Rate;"
			// throws.
			if (sortBy != null && !Regex.IsMatch(sortBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) { throw new Exception("Invalid Sort By"); }
			// sortOrder is appended as an invariant-culture integer after sortBy. For example,
			// sortBy "Rate" and sortOrder 1 give "... ORDER BY Rate 1".
			var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExchangeRate.ALL(search, PageNo, RecordCount) + " ORDER BY " + sortBy + " " + sortOrder.ToString(CultureInfo.InvariantCulture)));
			return G;
		}
		/// <summary>
		/// Returns all filtered records of the custom query "ALL"
		/// </summary>
		/// <returns></returns>
		
		public static async Task<List<ExchangeRate>> ExchangeRate(string search, int PageNo, int RecordCount, string filter)
		{
			// The filter is appended directly after the ALL query text, so it must pass
			// IsFilterCondition first.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			var G = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ExchangeRate.ALL(search, PageNo, RecordCount) + filter));
			return G;
		}
        /// <summary>
        /// Insert a new row into ExpectedDuration table
        /// </summary>
        /// <returns>A list of type :ExpectedDuration</returns>
        /// 
        public static async Task<List<ExpectedDuration>> InsertExpectedDuration(ExpectedDuration C)
        {
            // Validation runs before any SQL is built, so a rejected entity never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            // V collects parameter declarations, N the values, K the named assignments and P the
            // uniqueness filter. Every piece starts with ", " or " AND ", and these prefixes are
            // stripped just before the call.
            string V = "";
            string P = "", N = "", K = "";
            string O = Utils.valNull(C.ExpectedDurationName);
            // ExpectedDurationName is the only column added to P, so it alone forms the filter
            // handed to Utils.I.
            P = P + " AND [ExpectedDurationName]=" + O;
            N = N + ", " + O;
            V += ", @@ParamExpectedDurationName Nvarchar(50)";
            K = K + ", @@ParamExpectedDurationName= " + O;
            // The numeric fields pass true as the second argument of valNull, while the name and
            // the date do not.
            O = Utils.valNull(C.ExpectedMinutes.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamExpectedMinutes int";
            K = K + ", @@ParamExpectedMinutes= " + O;
            O = Utils.valNull(C.ExpectedHours.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamExpectedHours decimal(6,2)";
            K = K + ", @@ParamExpectedHours= " + O;
            O = Utils.valNull(C.ExpectedDays.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamExpectedDays decimal(6,2)";
            K = K + ", @@ParamExpectedDays= " + O;
            O = Utils.valNull(C.ExpectedWeeks.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamExpectedWeeks decimal(6,2)";
            K = K + ", @@ParamExpectedWeeks= " + O;
            O = Utils.valNull(C.ExpectedMonths.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamExpectedMonths decimal(6,2)";
            K = K + ", @@ParamExpectedMonths= " + O;
            O = Utils.valNull(C.CreatedBy.ToString(), true);
            N = N + ", " + O;
            V += ", @@ParamCreatedBy Int";
            K = K + ", @@ParamCreatedBy= " + O;
            O = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            N = N + ", " + O;
            V += ", @@ParamCreatedOn DateTime";
            K = K + ", @@ParamCreatedOn= " + O;
            // IsDeleted and IsActive are always written as Boolean.FalseString, and
            // SVBlobPrintTimes2 as 0, whatever C holds.
            O = Boolean.FalseString;
            N = N + ", " + O;
            V += ", @@ParamIsDeleted Bit";
            K = K + ", @@ParamIsDeleted= " + O;
            O = Boolean.FalseString;
            N = N + ", " + O;
            V += ", @@ParamIsActive Bit";
            K = K + ", @@ParamIsActive= " + O;
            O = "0";
            N = N + ", " + O;
            V += ", @@ParamSVBlobPrintTimes2 tinyint";
            K = K + ", @@ParamSVBlobPrintTimes2= " + O;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND [ExpectedDurationName]=x" becomes "[ExpectedDurationName]=x". The @@
            // to @ replacement is applied to the filter only.
            var S = await Utils.I("ExpectedDuration", V.Substring(2), N.Substring(2), K.Substring(2), (P.Substring(5)).Replace("@@", "@"));
            var M = DTO.ExpectedDuration(S);
            
            return M;
        }
        /// <summary>
        /// Updates an existing ExpectedDuration
        /// </summary>
        /// <returns>A list of type :ExpectedDuration</returns>
        /// 
        public static async Task<List<ExpectedDuration>> UpdateExpectedDuration(ExpectedDuration C)
        {
            // Both the business validation and ValidatePost complete before the update text is
            // built.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Update);
            var E = await CRUD.ValidatePost(C);
            string A = "", R = "";
            string T = "";
            string U = "";
            string I = "";
            string J = "";
            T = Utils.valNull(C.ExpectedDurationName);
            R = R + ", [ExpectedDurationName]=" + T;
            U = U + ", [ExpectedDurationName]";
            I = I + ", " + T;
            J = J + ", ExpectedDurationName= " + T;
            A += ", @@ExpectedDurationName Nvarchar(50)";
            T = Utils.valNull(C.ExpectedMinutes.ToString(), true);
            R = R + ", [ExpectedMinutes]=" + T;
            U = U + ", [ExpectedMinutes]";
            I = I + ", " + T;
            J = J + ", ExpectedMinutes= " + T;
            A += ", @@ExpectedMinutes int";
            T = Utils.valNull(C.ExpectedHours.ToString(), true);
            R = R + ", [ExpectedHours]=" + T;
            U = U + ", [ExpectedHours]";
            I = I + ", " + T;
            J = J + ", ExpectedHours= " + T;
            A += ", @@ExpectedHours decimal(6,2)";
            T = Utils.valNull(C.ExpectedDays.ToString(), true);
            R = R + ", [ExpectedDays]=" + T;
            U = U + ", [ExpectedDays]";
            I = I + ", " + T;
            J = J + ", ExpectedDays= " + T;
            A += ", @@ExpectedDays decimal(6,2)";
            T = Utils.valNull(C.ExpectedWeeks.ToString(), true);
            R = R + ", [ExpectedWeeks]=" + T;
            U = U + ", [ExpectedWeeks]";
            I = I + ", " + T;
            J = J + ", ExpectedWeeks= " + T;
            A += ", @@ExpectedWeeks decimal(6,2)";
            T = Utils.valNull(C.ExpectedMonths.ToString(), true);
            R = R + ", [ExpectedMonths]=" + T;
            U = U + ", [ExpectedMonths]";
            I = I + ", " + T;
            J = J + ", ExpectedMonths= " + T;
            A += ", @@ExpectedMonths decimal(6,2)";
            T = Utils.valNull(C.CreatedBy.ToString(), true);
            R = R + ", [CreatedBy]=" + T;
            U = U + ", [CreatedBy]";
            I = I + ", " + T;
            J = J + ", CreatedBy= " + T;
            A += ", @@CreatedBy Int";
            T = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            R = R + ", [CreatedOn]=" + T;
            U = U + ", [CreatedOn]";
            I = I + ", " + T;
            J = J + ", CreatedOn= " + T;
            A += ", @@CreatedOn DateTime";
            // UpdatedBy comes from C, but UpdatedOn is taken from Utils.NowDate(), so any
            // timestamp the caller sends is not written.
            T = Utils.valNull(C.UpdatedBy.ToString(),true);
            R = R + ", [UpdatedBy]=" + T;
            U = U + ", [UpdatedBy]";
            I = I + ", " + T;
            J = J + ", UpdatedBy= " + T;
            A += ", @@UpdatedBy Int";
            T = Utils.valNull(Utils.ToDateString(Utils.NowDate()));
            R = R + ", [UpdatedOn]=" + T;
            U = U + ", [UpdatedOn]";
            I = I + ", " + T;
            J = J + ", UpdatedOn= " + T;
            A += ", @@UpdatedOn DateTime";
            // Every update resets IsDeleted and IsActive to false and SVBlobPrintTimes2 to 0.
            T = Boolean.FalseString;
            R = R + ", [IsDeleted]=" + T;
            U = U + ", [IsDeleted]";
            I = I + ", " + T;
            J = J + ", IsDeleted= " + T;
            A += ", @@IsDeleted Bit";
            T = Boolean.FalseString;
            R = R + ", [IsActive]=" + T;
            U = U + ", [IsActive]";
            I = I + ", " + T;
            J = J + ", IsActive= " + T;
            A += ", @@IsActive Bit";
            T = "0";
            R = R + ", [SVBlobPrintTimes2]=" + T;
            U = U + ", [SVBlobPrintTimes2]";
            I = I + ", " + T;
            J = J + ", SVBlobPrintTimes2= " + T;
            A += ", @@SVBlobPrintTimes2 tinyint";
            // The WHERE clause matches both EntryID and the row version, written as a hex literal.
            // BitConverter.ToString gives dashed pairs, for example {0x1A, 0x2B} becomes "1A-2B",
            // then "1A2B" after the replace, giving CONVERT(Timestamp,0x1A2B). A null
            // SysRowVersion throws ArgumentNullException here.
            var O = await Utils.U("ExpectedDuration", R.Substring(2), (U.Substring(2)), I.Substring(2), J.Substring(2), "EntryID=" + C.EntryID + " AND SysRowVersion = CONVERT(Timestamp,0x" + BitConverter.ToString(C.SysRowVersion).Replace("-", "") + ")", A.Substring(2));
            var N = DTO.ExpectedDuration(O);

            return N;
        }

        /// <summary>
        /// Parameterized lookup by EntryID against tbExchangeRate, used by Update to fetch the
        /// stored row.
        /// </summary>
        public static async Task<List<ExchangeRate>> ExchangeRate(int EntryID)
        {
            return DTO.ExchangeRate(await Utils.V("SELECT * FROM [dbo].[tbExchangeRate] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
