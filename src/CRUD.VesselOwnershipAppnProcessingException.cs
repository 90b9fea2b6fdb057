/*
 * Edits, deletes and reads VesselOwnershipAppnProcessingException rows by building SQL text for
 * Utils helpers and mapping each reader through DTO. Edit and Delete first call GetForUpdate,
 * which rereads the stored row by EntryID and enforces the row version. When another user is
 * editing, it also applies the Config, UserData and dbo.fnCanEditRecordOf checks. Edit then
 * compares each field in its formatted form with the stored row and sends only the differences.
 * The read overloads filter in different ways: by key, by three validated values, by page, or by
 * page with a sort column and direction.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Globalization;
namespace ErpWeb.Services.Models
{ 
	public partial class CRUD
	{ 
		#region Methods  
        ////<summary>
        ////Edit Vessel Ownership ApplicationProcessing 
        ////</summary>  
        public static async Task<List<VesselOwnershipAppnProcessingException>> Edit(VesselOwnershipAppnProcessingException G) 
        {                
            // Validation comes first, so an invalid model throws before the stored row is read.
            await (BusinessLogic.ValidateBeforePost(G, Utils.CrudAction.Edit));
            string SS = "", SQ1 = "", s = "", s1 = "";
            // E0 is the stored row; GetForUpdate throws rather than return null, so the lines
            // below use it without checks.
            VesselOwnershipAppnProcessingException E0 = await GetForUpdate(G);
            string XYS = G.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // For key 5, SQ1 becomes ", SET ENTRYID = 5". The call below cuts its first five
            // characters, which leaves " ENTRYID = 5" as the key argument.
            SQ1 += ", SET ENTRYID = " + Utils.valNull(XYS, true);
            XYS = G.VesselOwnershipAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            s = Utils.valNull(XYS, true);
            s1 = Utils.valNull(E0.VesselOwnershipAppnFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The property VesselOwnershipAppnFK is written to the column named
            // VesselOwnershipApplicationFK.
            if (s != s1) SS += ", VesselOwnershipApplicationFK = " + s;
            XYS = G.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture);
            s = Utils.valNull(XYS, true);
            s1 = Utils.valNull(E0.ExceptionTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s != s1) SS += ", ExceptionTypeFK = " + s;

            // Dates are compared after ToDateString and valNull, so two values that format alike
            // count as unchanged.
            s = Utils.valNull(G.DateRaised.ToDateString());
            s1 = Utils.valNull(E0.DateRaised.ToDateString());
            if (s != s1) SS += ", DateRaised = " + s; 

            s = Utils.valNull(G.DateResolved.ToDateString());
            s1 = Utils.valNull(E0.DateResolved.ToDateString());
            if (s != s1) SS += ", DateResolved = " + s; 

            s = Utils.valNull(G.ExceptionNotes);
            s1 = Utils.valNull(E0.ExceptionNotes);
            if (s != s1) SS += ", ExceptionNotes = " + s;

            s = Utils.valNull(G.ResolutionNotes);
            s1 = Utils.valNull(E0.ResolutionNotes);
            if (s != s1) SS += ", ResolutionNotes = " + s;

            s = Utils.valNull(G.UpdatedBy.ToString(), true);
            s1 = Utils.valNull(E0.UpdatedBy.ToString(), true);
            if (s != s1) SS += ", UpdatedBy = " + s;

            s = Utils.valNull(G.UpdatedOn.ToDateString());
            s1 = Utils.valNull(E0.UpdatedOn.ToDateString());
            if (s != s1) SS += ", UpdatedOn = " + s;

            XYS = G.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            s = Utils.valNull(XYS, true);
            s1 = Utils.valNull(E0.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (s != s1) SS += ", IsDeleted = " + s;

            // When nothing changed, null is returned without any database call.
            if (SS == "") return null;
            // SS.Substring(2) drops the comma and space in front of the first assignment.
            SqlDataReader R = await Utils.K("spVesselOwnershipAppnProcessingException", SS.Substring(2), SQ1.Substring(5).Replace("SET", "WHERE"));
            return DTO.VesselOwnershipAppnProcessingException(R);
        }
        public static async Task<Int32> Delete(VesselOwnershipAppnProcessingException G) 
        {                
            // Like Edit, Delete validates and then relies on GetForUpdate for its row-version and
            // permission checks.
            await (BusinessLogic.ValidateBeforePost(G, Utils.CrudAction.Delete));
            string SQ1 = "", s = "";
            VesselOwnershipAppnProcessingException E0 = await GetForUpdate(G);
            SQ1 = G.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQ1)) SQ1 = "";
            // For key 7 this gives ", SET ENTRYID = 7", which reaches Utils.M as " ENTRYID = 7"
            // after five characters are cut.
            s += ", SET ENTRYID = " + SQ1;
            return await Utils.M("spVesselOwnershipAppnProcessingException", s.Substring(5).Replace("SET", "WHERE"));
        }
        ////<summary>
        ////Reads the stored record and checks that it may be changed
        ////</summary>  
        private static async Task<VesselOwnershipAppnProcessingException> GetForUpdate(VesselOwnershipAppnProcessingException G)
        {
            // Reads through the single-key overload further down, which selects straight from the
            // table.
            List<VesselOwnershipAppnProcessingException> L = await VesselOwnershipAppnProcessingException(G.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found");
            VesselOwnershipAppnProcessingException E0 = L[0];
            // A differing SysRowVersion means the row was saved by someone else after the caller
            // read it, so the change is refused.
            if (E0.SysRowVersion != G.SysRowVersion) throw new Exception("Record was changed by another user");
            // A user changing their own record, or a call without UpdatedBy, skips all permission
            // checks.
            if (G.UpdatedBy.HasValue && E0.CreatedBy.HasValue && E0.CreatedBy.Value != G.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updating user allows the change; the row's
                // content is not examined.
                List<Config> C = await DTO.Config("SELECT * FROM [dbo].[Config] WHERE UserFK = " + G.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (C != null && C.Count > 0) return E0;
                // Looks up the creator using the session user and session ID (empty text when
                // absent), asking for one row on page one.
                List<UserData> U = await DTO.UserData("EXEC spUserData @CurrentUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "")
                    + "', @EntryID = " + E0.CreatedBy.Value.ToString()
                    + ", @PageNum = " + 1.ToString() + ", @CountOnPage = " + 1.ToString());
                // An unknown, inactive or deleted creator skips the last check, so the change is
                // allowed.
                if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                {
                    DataTable T = await Utils.GetDTAsync("SELECT dbo.fnCanEditRecordOf(" + G.UpdatedBy.Value.ToString() + ", " + E0.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result or a first cell of "0" refuses the change; any other value
                    // allows it.
                    if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "0") throw new Exception("Not allowed to change a record of another user");
                }
            }
            return E0;
        }
        ////<summary>  
        ////All  
        ////</summary>   
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException() 
        {               
            // Uses an empty filter with Utils' default page number and size.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselOwnershipAppnProcessingException(R);
        }
        ////<summary>  
        ////One  
        ////</summary>   
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(int PK) 
        {               
            SqlDataReader R = await Utils.V("SELECT * FROM [dbo].[VesselOwnershipApplicationProcessingException] WHERE ENTRYID = " + PK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppnProcessingException(R);
        }     
        ////<summary>  
        ////Get  
        ////</summary>   
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(string FilterClause,
            string ExceptionTypeFK,
            string DateRaised)
        { 
            // Each filter must be empty or parse: "12" passes, "" passes and "abc" throws. A null
            // argument fails at ToLower with a NullReferenceException.
            if (FilterClause.ToLower() != "" && !int.TryParse(FilterClause, out _)) throw new Exception("FilterClause must be an integer or empty");
            if (ExceptionTypeFK.ToLower() != "" && !int.TryParse(ExceptionTypeFK, out _)) throw new Exception("ExceptionTypeFK must be an integer or empty");
            // DateTime.TryParse uses the current culture, so which date texts pass depends on the
            // server culture.
            if (DateRaised.ToLower() != "" && !DateTime.TryParse(DateRaised, out _)) throw new Exception("DateRaised must be a valid date or empty");
            // All three values are sent as quoted strings, so empty ones reach the procedure as
            // ''.
            SqlDataReader R = await Utils.V("EXEC spVesselOwnershipAppnProcessingExceptionGet @VesselOwnershipApplicationFK = '" + FilterClause
                + "', @ExceptionTypeFK = '" + ExceptionTypeFK + "', @DateRaised = '" + DateRaised + "'");
            return DTO.VesselOwnershipAppnProcessingException(R);
        }
        ////<summary>  
        ////Navigate VesselOwnershipAppnProcessingExceptions  
        ////</summary>   
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(
            string FilterClause, int PageNum, 
            int CountOnPage)
        { 
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingException.ALL(FilterClause,
                PageNum, CountOnPage));
            return DTO.VesselOwnershipAppnProcessingException(R);
        }
        ////<summary>  
        ////Navigate sorted VesselOwnershipAppnProcessingExceptions  
        ////</summary>   
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(
            string FilterClause, string SortColumn, int OrderByDesc, int PageNum, 
            int CountOnPage)
        { 
            // Single quotes in the sort column are doubled, so O'x is sent as 'O''x', and a null
            // column is sent as ''. OrderByDesc is appended as a plain invariant-culture number.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.VesselOwnershipAppnProcessingException.ALL(FilterClause,
                PageNum, CountOnPage) + ", '" + (SortColumn ?? "").Replace("'", "''") + "', " + OrderByDesc.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.VesselOwnershipAppnProcessingException(R);
        }
        #endregion Methods  
	}
}
