/*
 * Reads Route rows in several shapes, checks whether a Route may be deleted, and inserts and
 * updates RouteFare rows, all by building SQL text for Utils helpers. ValidateRouteDelete reloads
 * the Route by EntryID and enforces the SysRowVersion match. When someone other than the creator
 * acts, it allows the delete through an IsSuperAdmin config row, a user lookup that finds no
 * active user, or a company shared with the creator. The sorted readers run the caller's sort text
 * through SafeSortClause before splicing it in. CreateRouteFare builds parallel lists whose
 * leading separators are cut off at the end, while UpdateRouteFare writes every column without
 * comparing it to stored values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{



    /// <summary>
    /// Create,Retrieve,Update and Delete the data from and to the backend
    /// </summary>
    public partial class CRUD
    {


        #region Delete
        /// <summary>
        /// Validates a Route before it is deleted from the backend.
        /// Checks the concurrency token and that the current user can delete the Route.
        /// </summary>
        /// <param name="Route"></param>
        public static async Task<Route> ValidateRouteDelete(Route Route)
        {
            List<Route> Routes;
            Route ValidatedRoute;
            // Check for Concurrency - concurrency token should match
            Routes = await CRUD.GetRouteByEntryID(Route.EntryID);
            // Exactly one row must come back; none or several throw.
            if (Routes == null || Routes.Count != 1) throw new Exception(BusinessLogic.Invariable);
            ValidatedRoute = Routes[0];
            // Check if it is already taken
            if (ValidatedRoute.SysRowVersion != Route.SysRowVersion) throw new Exception(BusinessLogic.Invariablet);
            // Check if userId has permission to Delete the record
            if (Route.UpdatedBy.HasValue && ValidatedRoute.CreatedBy.HasValue)
                if (ValidatedRoute.CreatedBy.Value != Route.UpdatedBy.Value)
                {
                    // Any non-deleted IsSuperAdmin config row for the acting user ends the checks.
                    List<Config> Config = await DTO.Config($@"
                    select ConfigValue from Config
                    where 
                    FK={Route.UpdatedBy.Value.ToString()}
                    and ConfigName= 'IsSuperAdmin'
                    and IsDeleted=0");
                    if (Config == null || Config.Count == 0)
                    {
                        // The user lookup passes the session user, the session ID, the creator's
                        // ID and two flags of 1 to the procedure text held in DTO.
                        List<UserData> UserData = await DTO.UserData($@"{DTO.BraverixUserDataSP}
                                                {Utils.GetSessionValue(Sessions.UserEntryID, Constants.EmptyString)}, 
                                                {Utils.GetSessionValue(Sessions.SessionID, Constants.EmptyString)},{ValidatedRoute.CreatedBy.Value.ToString()}, -- check if the session User has permission to view the selected User
                                                {1.ToString()}, -- ReadValue
                                                {1.ToString()}");
                        // Only an active, non-deleted result leads to the company check. An empty
                        // or inactive result returns the Route without error.
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            // Looks for a company of the acting user that is also one of the
                            // creator's companies. No row, or a CompanyFK equal to Constants.Zero,
                            // throws.
                            DataTable UpdatedBy = await Utils.GetDTAsync($@"
                          select CompanyFK from UserView
                          where UserEntryID={Route.UpdatedBy.Value.ToString()}
                          and CompanyFK
                          in (select CompanyFK from UserView where UserEntryID= {ValidatedRoute.CreatedBy.Value.ToString()})
                        ");
                            if (UpdatedBy == null || UpdatedBy.Rows.Count == 0 || UpdatedBy.Rows[0][0].ToString() == Constants.Zero) throw new Exception(BusinessLogic.Can_edit_Route_of_that_natu);
                            UpdatedBy = null;
                        }
                    }
                }
            // The stored copy is returned, not the caller's.
            return ValidatedRoute;
        }
        #endregion

        #region Read
        public static async Task<List<Route>> GetRoutes()
        {
			
            List<Route> Routes;



            SqlDataReader Reader;
            string SqlStmt;
            // Route.ALL() with no arguments supplies the whole statement.
            SqlStmt = Route.ALL();
            Reader = await Utils.V(SqlStmt);
            Routes = DTO.Route(Reader);


            return Routes;
        }

        public static async Task<List<Route>> GetRouteByEntryID(int RouteFK)
        {





            List<Route> Routes;




            SqlDataReader Reader;
            // The EntryID is rendered with the invariant culture. ValidateRouteDelete calls this
            // method and needs exactly one row back.
            Reader = await Utils.V($@"
                select t.* from tblRoute t
                where t.EntryID={RouteFK.ToString(CultureInfo.InvariantCulture)}");

            Routes = DTO.Route(Reader);


            return Routes;
        }

        public static async Task<List<Route>> GetRouteByName(string RouteName)
		{
			
            List<Route> Routes;



            SqlDataReader Reader;
			// Names longer than 150 characters throw unless the lowered name equals
			// Constants.EmptyString. A null name throws from ToLower.
			if (RouteName.ToLower() != Constants.EmptyString && RouteName.Length > 150) throw new Exception(BusinessLogic.The_Route_provided_is);
			
            // RouteName is quoted by Utils.SingleQuotesExceptNull and compared for exact equality,
            // not pattern-matched.
            Reader = await Utils.V($@"
                select t.* from tblRoute t
                where RouteName = {Utils.SingleQuotesExceptNull(RouteName)}");

            Routes = DTO.Route(Reader);


            return Routes;
            

        }

        /// <summary>
        /// Returns paged Route records
        /// </summary>
        /// <param name="SearchText">Filters on main columns</param>
        /// <param name="PageNo">Page number</param>
        /// <param name="PageSize">Page size</param>
        public static async Task<List<Route>> GetRoutesPaged(string SearchText, int PageNo, int PageSize)
        {
			
            List<Route> Routes;




            SqlDataReader Reader;
            // Paging and filtering are delegated entirely to Route.ALL.
            Reader = await Utils.V(Route.ALL(SearchText, PageNo, PageSize));


            Routes = DTO.Route(Reader);

            return Routes;
        }

        public static async Task<List<Route>> GetRoutesPagedSorted(string SearchText, string SortBy, int UserEntryID, int PageNo, int PageSize)
        {
			
            List<Route> Routes;




            SqlDataReader Reader;
            // This overload writes "order by" itself, so SortBy should hold column names only, for
            // example "RouteName desc".
            Reader = await Utils.V($@"{Route.ALL(SearchText, PageNo, PageSize)} order by {SafeSortClause(SortBy)}
                -- {UserEntryID.ToString(CultureInfo.InvariantCulture)}");

            Routes = DTO.Route(Reader);

            return Routes;
        }


        public static async Task<List<Route>> GetRoutesPagedOrdered(string SearchText, int PageNo, int PageSize, string SortBy)
		{
			
            List<Route> Routes;


            SqlDataReader Reader;
            // Here the sort text is appended with nothing in between, so the caller supplies
            // "order by" (which SafeSortClause allows) and a leading space. A null SortBy appends
            // nothing and adds no ordering.
            Reader = await Utils.V($@"{Route.ALL(SearchText, PageNo, PageSize)}{SafeSortClause(SortBy)}");

            Routes = DTO.Route(Reader);

            return Routes;
        }

        private static string SafeSortClause(string SortBy)
        {
            // A null SortBy skips the check and is returned as null. Otherwise the text must be
            // empty, whitespace, or an optional "order by" followed by comma-separated names.
            // Names may contain letters, digits, underscores, dots and brackets, each optionally
            // followed by asc or desc. "order by [RouteName] desc, EntryID" passes, while
            // "RouteName; x" or "len(RouteName)" throws ArgumentException.
            if (SortBy != null && !Regex.IsMatch(SortBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort clause.");
            return SortBy;
        }
        #endregion
        #region Create
        /// <summary>
        /// Creates the record in the DB
        /// </summary>
        /// <param name="RouteFare"></param>
        public static async Task<List<RouteFare>> CreateRouteFare(RouteFare RouteFare)
        {
			
            // Create validation runs before any text is built.
            await BusinessLogic.ValidateBeforePost(RouteFare, Utils.CrudAction.Create);

			// script to create SQL Insert Stament
			string SqlStmt51 = "",
            EntryID = "",
            ParamsName = "",
            ParamValue = "",
            SqlStmt49 = "";
			// SqlStmt51 collects column names, SqlStmt49 values, ParamsName @name=value pairs, and
			// EntryID the match condition. RouteFareName is left out of EntryID, which starts with
			// RouteFK.
			ParamValue = Utils.valNull(RouteFare.RouteFareName); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @"
				RouteFareName";
			ParamsName = ParamsName + @"
				@RouteFareName=" + ParamValue;
			// EntryID's pieces are separated by a verbatim line break plus tabs. The Replace at
			// the end turns exactly that text into " and ", so reindenting either side breaks the
			// join.
			ParamValue = Utils.valNull(RouteFare.RouteFK.ToString(), true); // for logging
			EntryID = EntryID + @"
				RouteFK=" + ParamValue;
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				RouteFK";
			ParamsName = ParamsName + @",
				@RouteFK=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.FareTypeFK.ToString(), true); // for logging
			EntryID = EntryID + @",
				FareTypeFK=" + ParamValue;
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				FareTypeFK";
			ParamsName = ParamsName + @",
				@FareTypeFK=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.TicketTypeFK.ToString(), true); // for logging
			EntryID = EntryID + @",
				TicketTypeFK=" + ParamValue;
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				TicketTypeFK";
			ParamsName = ParamsName + @",
				@TicketTypeFK=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.TicketTenorFK.ToString(), true); // for logging
			EntryID = EntryID + @",
				TicketTenorFK=" + ParamValue;
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				TicketTenorFK";
			ParamsName = ParamsName + @",
				@TicketTenorFK=" + ParamValue;
			// A null FareAmountFixed becomes an empty string before Utils.valNull. Otherwise the
			// invariant culture keeps a dot as the decimal separator, so the text is 12.5 and not
			// 12,5.
			ParamValue = Utils.valNull(RouteFare.FareAmountFixed?.ToString(CultureInfo.InvariantCulture) ?? "", true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				FareAmountFixed";
			ParamsName = ParamsName + @",
				@FareAmountFixed=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.FareAmountPerMinute?.ToString(CultureInfo.InvariantCulture) ?? "", true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				FareAmountPerMinute";
			ParamsName = ParamsName + @",
				@FareAmountPerMinute=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.FareAmountPerKilometre?.ToString(CultureInfo.InvariantCulture) ?? "", true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				FareAmountPerKilometre";
			ParamsName = ParamsName + @",
				@FareAmountPerKilometre=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.FareCommissionPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				FareCommissionPercent";
			ParamsName = ParamsName + @",
				@FareCommissionPercent=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.CurrencyFK.ToString(), true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				CurrencyFK";
			ParamsName = ParamsName + @",
				@CurrencyFK=" + ParamValue;
			// DateStarted is the last column added to the match condition; DateStopped and the
			// columns after it are not included.
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.DateStarted)); // for logging
			EntryID = EntryID + @",
				DateStarted=" + ParamValue;
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				DateStarted";
			ParamsName = ParamsName + @",
				@DateStarted=" + ParamValue;
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.DateStopped)); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				DateStopped";
			ParamsName = ParamsName + @",
				@DateStopped=" + ParamValue;
			ParamValue = Utils.valNull(RouteFare.CreatedBy.ToString(), true); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				CreatedBy";
			ParamsName = ParamsName + @",
				@CreatedBy=" + ParamValue;
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.CreatedOn)); // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				CreatedOn";
			ParamsName = ParamsName + @",
				@CreatedOn=" + ParamValue;
			// UpdatedBy, UpdatedOn and SysRowVersion take fixed constants, not values from
			// RouteFare.
			ParamValue = Constants.EmptyString; // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				UpdatedBy";
			ParamsName = ParamsName + @",
				@UpdatedBy=" + ParamValue;
			ParamValue = Constants.EmptyString; // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				UpdatedOn";
			ParamsName = ParamsName + @",
				@UpdatedOn=" + ParamValue;
			ParamValue = Constants.Zero; // for logging
			SqlStmt49 = SqlStmt49 + ", " + ParamValue;
			SqlStmt51 += @",
				SysRowVersion";
			ParamsName = ParamsName + @",
				@SysRowVersion=" + ParamValue;
			// Each list's leading separator is cut: two characters from the values and columns,
			// and five from the condition, whose first piece begins with a line break and tabs.
			SqlStmt49 = SqlStmt49.Substring(2);
			EntryID = EntryID.Substring(5);
			SqlStmt51 = SqlStmt51.Substring(2);
            // Utils.I receives the table, columns, values, pairs, and the condition with its
            // line-broken separators turned into " and ".
            SqlDataReader DR = await Utils.I("tblRouteFare", SqlStmt51, SqlStmt49, ParamsName.Substring(2), EntryID.Replace(@",
				", " and "));


            List<RouteFare> RouteFares = DTO.RouteFare(DR);
            return RouteFares;
        }
        #endregion
        #region Update
        /// <summary>
        /// Updates the data in the backend
        /// </summary>
        /// <param name="RouteFare"></param>
        public static async Task<List<RouteFare>> UpdateRouteFare(RouteFare RouteFare)
        {
			
            RouteFare ValidatedRouteFare;

            // Update validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(RouteFare, Utils.CrudAction.Update);

            // Check for Concurrency - concurrency token should match
            ValidatedRouteFare = await CRUD.RouteFare(RouteFare.EntryID);

            if (ValidatedRouteFare == null) throw new Exception(BusinessLogic.Invariabler);
            if (ValidatedRouteFare.SysRowVersion != RouteFare.SysRowVersion) throw new Exception(BusinessLogic.Invariant);


            // SqlStmt66 gathers values wrapped in single quotes, SqlStmt67 the bare values, and
            // SqlStmt68 the SET clause of [Column] = @Column assignments. Every column is written
            // whether or not it changed.
            string SqlStmt68 = "",
            SqlStmt67 = "",
            ParamValue = "",
            SqlStmt66 = "";

			ParamValue = Utils.valNull(RouteFare.RouteFareName);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[RouteFareName] = @RouteFareName";
			ParamValue = Utils.valNull(RouteFare.RouteFK.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[RouteFK] = @RouteFK";
			ParamValue = Utils.valNull(RouteFare.FareTypeFK.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[FareTypeFK] = @FareTypeFK";
			ParamValue = Utils.valNull(RouteFare.TicketTypeFK.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[TicketTypeFK] = @TicketTypeFK";
			ParamValue = Utils.valNull(RouteFare.TicketTenorFK.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[TicketTenorFK] = @TicketTenorFK";
			ParamValue = Utils.valNull(RouteFare.FareAmountFixed?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[FareAmountFixed] = @FareAmountFixed";
			ParamValue = Utils.valNull(RouteFare.FareAmountPerMinute?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[FareAmountPerMinute] = @FareAmountPerMinute";
			ParamValue = Utils.valNull(RouteFare.FareAmountPerKilometre?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[FareAmountPerKilometre] = @FareAmountPerKilometre";
			ParamValue = Utils.valNull(RouteFare.FareCommissionPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[FareCommissionPercent] = @FareCommissionPercent";
			ParamValue = Utils.valNull(RouteFare.CurrencyFK.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[CurrencyFK] = @CurrencyFK";
			// Date values are not wrapped in quotes in SqlStmt66. Their SET entries use a CASE so
			// that a null parameter stays null and anything else is cast to DateTime.
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.DateStarted));
			SqlStmt66 += ",";
			SqlStmt66 += ParamValue;
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[DateStarted] =   case
						when @DateStarted is null then null
						else Cast(@DateStarted as DateTime)
					end";
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.DateStopped));
			SqlStmt66 += ",";
			SqlStmt66 += ParamValue;
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[DateStopped] =   case
						when @DateStopped is null then null
						else Cast(@DateStopped as DateTime)
					end";
			// CreatedBy and CreatedOn are included, so the update rewrites them from the caller's
			// record. UpdatedBy, UpdatedOn and SysRowVersion are not set here.
			ParamValue = Utils.valNull(RouteFare.CreatedBy.ToString(), true);
			SqlStmt66 += ",'";
			SqlStmt66 += ParamValue;
			SqlStmt66 += "'";
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[CreatedBy] = @CreatedBy";
			ParamValue = Utils.valNull(Utils.ToDateString(RouteFare.CreatedOn));
			SqlStmt66 += ",";
			SqlStmt66 += ParamValue;
			SqlStmt67 += "," + ParamValue;
			SqlStmt68 += @",
				[CreatedOn] = @CreatedOn";
            // The three lists and the EntryID text go to Utils.U, and the reader it returns is
            // mapped through DTO.RouteFare.
            SqlDataReader DR = await Utils.U("tblRouteFare", SqlStmt67.Substring(2), SqlStmt68.Substring(6), RouteFare.EntryID.ToString(), SqlStmt66.Substring(2));



            return DTO.RouteFare(DR);
        }
        #endregion



    }
}
