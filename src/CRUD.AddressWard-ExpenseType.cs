/*
 * Handles AddressWard reads and deletes and ExpenseType inserts by building SQL text for the Utils
 * helpers V, M and I, with DTO converting the awaited results. DELETEAddressWard relies on
 * CheckAddressWard, which reloads the stored row through AddressWard(int), rejects a missing or
 * stale copy and applies an ownership check before anything is sent. The read overloads fetch one
 * EntryID, filter on AdressWardID, or extend the AddressWard.ALL query with a bracketed column
 * test or an appended condition.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System;
using System.Globalization;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> DELETEAddressWard(AddressWard a)
        {
            string pr = "";
            string nv = "";
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);

            // The returned row is not used; the call is made for its exceptions, which stop the
            // delete before M is reached.
            AddressWard old = await CheckAddressWard(a);
            nv = a.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(nv)) nv = "null";
            pr = pr + " * @EntryID *" + nv;//add primary key to log csv always last 2 items
            return await M("vloc_Locations", pr.Substring(5).Replace(" * ", " @@ "));
        }
        /// <summary>
        /// Throws unless exactly one row has the caller's EntryID and the same SysRowVersion. When
        /// UpdatedBy and CreatedBy are both set and differ, an AllowEditAnyRecord Config row for
        /// the updater returns early; otherwise the creator is looked up through usp_UserData, and
        /// only if that user is active and not deleted must fn_CanEditFor return a first cell other
        /// than "0".
        /// </summary>
        public static async Task<AddressWard> CheckAddressWard(AddressWard a)
        {
            List<AddressWard> l = await AddressWard(a.EntryID);
            if (l == null || l.Count != 1) throw new Exception("Record not found.");
            AddressWard old = l[0];
            if (old.SysRowVersion != a.SysRowVersion) throw new Exception("Record has been modified by another user.");

            if (a.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != a.UpdatedBy.Value)
            {
                var settings = await DTO.Config(" WHERE [ConfigKey] = 'AllowEditAnyRecord' AND [UserEntryID] = " + a.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
                if (settings != null && settings.Count > 0) return old;

                var users = await DTO.UserData("EXEC [erp].[usp_UserData] @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + old.CreatedBy.Value.ToString() + ", @SkipN = " + 1.ToString() + ", @PickN = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT [erp].[fn_CanEditFor](" + a.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to modify this record.");
                }
            }
            return old;
        }
        public static async Task<List<AddressWard>> AddressWardAll()
        {
            var l = DTO.AddressWard(await V(ErpWeb.Services.Models.AddressWard.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            return l;
        }
        public static async Task<List<AddressWard>> AddressWard(int Id)
        {
            var l = DTO.AddressWard(await V("SELECT * from [erp].[vloc_Locations] WHERE [EntryID] = " + Id.ToString(CultureInfo.InvariantCulture)));
            return l;
        }
        public static async Task<List<AddressWard>> AddressWard(string AdressWardID, string WhereClause = "")
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            // AdressWardID must be the word null in any case or a whole number, and a WhereClause
            // other than null is limited to 150 characters.
            if (AdressWardID.ToLower() != "null" && !int.TryParse(AdressWardID, out _)) throw new Exception("Invalid usage of CRUD.AddressWard()");
            if (WhereClause.ToLower() != "null" && WhereClause.Length > 150) throw new Exception("CRUD.AddressWard() : suspected SQL injection attempt");

            // With "5" and an empty clause this yields WHERE [AdressWardID] = 5; with "null" it
            // yields IS NULL, and a non-empty clause other than null is joined with AND.
            var l = DTO.AddressWard(await V("SELECT * from [erp].[vloc_Locations] WHERE [AdressWardID]" + (AdressWardID.ToLower() == "null" ? " IS NULL" : " = " + AdressWardID) + (string.IsNullOrEmpty(WhereClause) || WhereClause.ToLower() == "null" ? "" : " AND " + WhereClause)));
            return l;
        }
        public static async Task<List<AddressWard>> AddressWardAll(string SearchField, int SkipN, int PickN)
        {
            var l = DTO.AddressWard(await V(ErpWeb.Services.Models.AddressWard.ALL(SearchField, SkipN, PickN)));
            return l;
        }
        public static async Task<List<AddressWard>> AddressWardFilter(string SearchField, string FilterField, int FilterValue, int SkipN, int PickN)
        {
            // FilterField is bracketed with every ] doubled, so a]b becomes [a]]b]; FilterValue is
            // written with invariant digits.
            var l = DTO.AddressWard(await V(ErpWeb.Services.Models.AddressWard.ALL(SearchField, SkipN, PickN) + " AND [" + FilterField.Replace("]", "]]") + "] = " + FilterValue.ToString(CultureInfo.InvariantCulture)));
            return l;
        }
        public static async Task<List<AddressWard>> AddressWardSearch(string SearchField, int SkipN, int PickN, string SearchKey)
        {
            // SearchKey is appended verbatim after ALL, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(SearchKey)) throw new Exception("Invalid filter");
            var l = DTO.AddressWard(await V(ErpWeb.Services.Models.AddressWard.ALL(SearchField, SkipN, PickN) + SearchKey));
            return l;
        }

        public static async Task<List<ExpenseType>> INSERTExpenseType(ExpenseType a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);

            string Fl = "";
            string Qy = "";
            string Vl = "";
            string DB = "";
            string _v = "";

            // Each column adds to parallel strings: Fl collects bracketed names, Qy the values and
            // DB the @name = value pairs, with value fragments starting with ", " that
            // Substring(2) removes before the call to I.
            _v = valNull(a.ExpenseTypeName);
            Vl = Vl + " @ExpenseTypeName * " + _v;
            Qy = Qy + ", " + _v;
            Fl += " [ExpenseTypeName] ";
            DB = DB + ", @ExpenseTypeName = " + _v;

            _v = valNull(a.CreatedBy.ToString(), true);
            Qy = Qy + ", " + _v;
            Fl += " [CreatedBy] ";
            DB = DB + ", @CreatedBy = " + _v;

            _v = valNull(ErpWeb.Services.MyCode.Utils.ToDateString(a.CreatedOn));
            Qy = Qy + ", " + _v;
            Fl += " [CreatedOn] ";
            DB = DB + ", @CreatedOn = " + _v;

            // A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the object holds.
            _v = "null";
            Qy = Qy + ", " + _v;
            Fl += " [UpdatedBy] ";
            DB = DB + ", @UpdatedBy = " + _v;

            _v = "null";
            Qy = Qy + ", " + _v;
            Fl += " [UpdatedOn] ";
            DB = DB + ", @UpdatedOn = " + _v;

            _v = "0";
            Qy = Qy + ", " + _v;
            Fl += " [IsDeleted] ";
            DB = DB + ", @IsDeleted = " + _v;

            var rdr = await I("ExpenseType", Fl.Substring(2), Qy.Substring(2), DB.Substring(2), Vl.Substring(5).Replace(" * ", " @@ "));
            return DTO.ExpenseType(rdr);
        }
    }

}
