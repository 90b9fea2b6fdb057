/*
 * Checks and reads BoreHoleIssue rows, and inserts BoreHoleIssueDetails rows into eqBorHoleIssDtl.
 * Update loads the row through the EntryID overload, which sees only active, non-deleted issues.
 * It then applies the version check and the author permission chain and returns the stored row
 * without writing anything. The read overloads build query text from BoreHoleIssue.ALL or a fixed
 * view query, validate any caller text that is spliced in, and map the reader through
 * DTO.BoreHoleIssue.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System;
using System.Security.Cryptography;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing. It returns the stored row once the version check and any author checks
        /// pass.
        /// </summary>
        public static async Task<BoreHoleIssue> Update(BoreHoleIssue C)
        {
            List<BoreHoleIssue> Issue = await BoreHoleIssue(C.EntryID);
            // nameof gives "EntryID", so the message reads "Specified EntryID not found". A
            // soft-deleted or inactive issue also ends here, because the lookup excludes such
            // rows.
            if (Issue == null || Issue.Count != 1) throw new Exception($"Specified {nameof(C.EntryID)} not found");
            var Current = Issue[0];
            if (Current.SysRowVersion != C.SysRowVersion) throw new Exception("Specified record has changed, please refresh and update");
            // The permission chain runs only when both ids have values and differ. If they match,
            // or either is null, the stored row is returned.
            if (C.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // Any active row for the updater's id as GroupFK ends the checks and lets the
                // update through.
                List<Config> ModelGroup = await DTO.Config("Select * From vwModelGroup_Sec Where GroupFK=" + C.UpdatedBy.Value.ToString() + " And IsActive = 1");
                if (ModelGroup == null || ModelGroup.Count == 0)
                {
                    // Single quotes in the session values are doubled before they go inside the
                    // N'...' literals. If GetSessionValue returns null, ?. yields null, which
                    // concatenates as empty text.
                    List<UserData> UserPerm = await DTO.UserData(@" Select MNU.*, MNU.Body Model, UR.IsAdmin
                       From vwpbMenu_Sec MNU 
                       Inner Join vwpbMenu_SecUser UR 
                        -- On UR.UserSession=N'bbaoasl3ebmcbjczr4t1dpiw' And UR.SessionID=N'c7v1x354y45bdxm4eaj0iiwz' And UR.ActiveUserFK=24604     And IsNull(MNU.IsAdminMenu,0) = UR.IsAdmin and MNU.EntryID = UR.MenuFK
                        On UR.UserSession = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "null")?.Replace("'", "''") + "' And UR.SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID, "null")?.Replace("'", "''") + "' And UR.ActiveUserFK=" + Current.CreatedBy.Value.ToString() + " And IsNull(MNU.IsAdminMenu,0) = " + 1.ToString() + " And IsNull(MNU.IsSpecialModel,0) = " + 1.ToString());
                    // When no row comes back, or the first one is inactive or deleted, no
                    // exception is thrown and Current is returned.
                    if (UserPerm != null && UserPerm.Count > 0 && UserPerm[0].IsActive && !UserPerm[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync($"Select * From relModelGroup_Sec Where IsActive = 1 And GroupFK={C.UpdatedBy.Value} And ModelFK In (Select EntryID From pbModel_Sec Where ModelNID = {Current.CreatedBy.Value} And IsActive = 1)", false, "", "");
                        // Throws "Access Denied" when the table is null or empty, or its first
                        // cell reads "0".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Access Denied");
                    }
                }
            }
            return Current;
        }
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BoreHoleIssue.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.BoreHoleIssue(rdr);
        }
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue(int EntryID)
        {
            // Adds IsActive = 1 and IsDeleted = 0 to the detail query, so inactive or deleted
            // issues yield an empty list.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BoreHoleIssue.ALL_Details + " Where Main.IsActive = 1 And Main.IsDeleted = 0 And Main.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)); return DTO.BoreHoleIssue(rdr);
        }
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue(string GlobalSearchValue, string ActiveUserFK)
        {
            // Both arguments are placed into the query unquoted. Each must therefore be the word
            // null, in any letter case, or an integer. For example, "12" passes and "12a" throws.
            if (GlobalSearchValue.ToLower() != "null" && !Int32.TryParse(GlobalSearchValue, out int IntValue))
                throw new Exception("Invalid GlobalSearchValue");
            if (ActiveUserFK.ToLower() != "null" && !Int32.TryParse(ActiveUserFK, out int ActiveUserValue))
                throw new Exception("Invalid ActiveUserFK");
            // TOP (2000) caps the result at 2000 rows whatever the view holds.
            SqlDataReader rdr = await Utils.V($@"
SELECT TOP (2000)
    VW.*
FROM zIssueVW VW WHERE VW.[Table] = {GlobalSearchValue} AND VW.ActiveUserFK = {ActiveUserFK}
            "); return DTO.BoreHoleIssue(rdr);
        }
        /// <summary>
        /// The three arguments are passed to ALL in their given order, and the ALL text is used
        /// unchanged.
        /// </summary>
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue(string SearchType, int PageNumber, int SortColumn)
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BoreHoleIssue.ALL(SearchType, PageNumber, SortColumn)); return DTO.BoreHoleIssue(rdr);
        }
        /// <summary>
        /// SearchColumn must be a plain or bracketed column name, because it is joined with " And "
        /// after the ALL text.
        /// </summary>
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue(string SearchType, string SearchColumn, int SearchColumnValue, int PageNumber, int SortColumn)
        {
            if (!IsColumnName(SearchColumn)) throw new ArgumentException("Invalid column name.", nameof(SearchColumn));
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BoreHoleIssue.ALL(SearchType, PageNumber, SortColumn) + " And " + SearchColumn + " = " + SearchColumnValue.ToString(CultureInfo.InvariantCulture)); return DTO.BoreHoleIssue(rdr);
        }
        /// <summary>
        /// SearchValue is appended directly after the ALL text, so it must pass IsFilterCondition.
        /// </summary>
        public static async Task<List<BoreHoleIssue>> BoreHoleIssue(string SearchType, int PageNumber, int SortColumn, string SearchValue)
        {
            if (!IsFilterCondition(SearchValue)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BoreHoleIssue.ALL(SearchType, PageNumber, SortColumn) + SearchValue); return DTO.BoreHoleIssue(rdr);
        }
        public static async Task<List<BoreHoleIssueDetails>> BoreHoleIssueDetails(BoreHoleIssueDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string CommaString = "";
            string ValueString = "";
            string Value = "";
            string ValueString2 = "";
            string ColString = "";
            Value = Utils.valNull(C.BoreHoleIssueFK.ToString(CultureInfo.InvariantCulture), true);
            ValueString += " and BoreHoleIssueFK = " + Value;
            ValueString2 += ", " + Value;
            ColString += ", @BoreHoleIssueFK";
            CommaString += ", N'BoreHoleIssueFK', @BoreHoleIssueFK" + Value;
            Value = Utils.valNull(C.BoreHoleCriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            ValueString += " and BoreHoleCriteriaFK = " + Value;
            ValueString2 += ", " + Value;
            ColString += ", @BoreHoleCriteriaFK";
            CommaString += ", N'BoreHoleCriteriaFK', @BoreHoleCriteriaFK" + Value;
            Value = Utils.valNull(C.MeasuredValue.ToString(CultureInfo.InvariantCulture), true);
            ValueString2 += ", " + Value;
            ColString += ", @MeasuredValue";
            CommaString += ", N'MeasuredValue', @MeasuredValue" + Value;
            Value = Utils.valNull(C.Notes);
            ValueString2 += ", " + Value;
            ColString += ", @Notes";
            CommaString += ", N'Notes', @Notes" + Value;
            Value = Utils.valNull(C.CreatedBy.ToString(), true);
            ValueString2 += ", " + Value;
            ColString += ", @CreatedBy";
            CommaString += ", N'CreatedBy', @CreatedBy" + Value;
            Value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            ValueString2 += ", " + Value;
            ColString += ", @CreatedOn";
            CommaString += ", N'CreatedOn', @CreatedOn" + Value;
            Value = "1";
            ValueString2 += ", " + Value;
            ColString += ", @EntryStatus";
            CommaString += ", N'EntryStatus', @EntryStatus" + Value;
            Value = "1";
            ValueString2 += ", " + Value;
            ColString += ", @IsActive";
            CommaString += ", N'IsActive', @IsActive" + Value;
            Value = "0";
            ValueString2 += ", " + Value;
            ColString += ", @IsDeleted";
            CommaString += ", N'IsDeleted', @IsDeleted" + Value;
            // Substring(2) strips the leading ", " from three of the lists, and Substring(5)
            // strips the leading " and " from ValueString before the call. The reader is mapped
            // through DTO.BoreHoleIssueDetails.
            SqlDataReader rdr = await Utils.I("eqBorHoleIssDtl", ColString.Substring(2), ValueString2.Substring(2), CommaString.Substring(2), ValueString.Substring(5).Replace(", N'", ", @")); return DTO.BoreHoleIssueDetails(rdr);
        }
    }
}
