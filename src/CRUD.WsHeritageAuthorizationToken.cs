/*
 * Reads, updates and deletes WsHeritageAuthorizationToken records, whose columns include
 * CustomerID, WsheritageApiFK, UserName, Password, Token, ResponseCode and ErrorMessage. Reads
 * build SQL from Models.WsHeritageAuthorizationToken.ALL or a stored procedure and map the reader
 * through DTO.WsHeritageAuthorizationToken. Update and Delete both call
 * BusinessLogic.ValidateBeforePost and then GetForUpdate, which reloads the record and enforces
 * the row-version and sacred-user rules before any write. Update passes only changed columns to
 * Utils.K, and Delete passes only the key condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns every row produced by ALL(), with no filter or paging.
        /// </summary>
        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken()
        {
            return DTO.WsHeritageAuthorizationToken(await Utils.V(Models.WsHeritageAuthorizationToken.ALL()));
        }

        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(int EntryID)
        {
            // Adds an equality filter on T.EntryID to ALL()'s text. GetForUpdate requires this to
            // return exactly one row.
            return DTO.WsHeritageAuthorizationToken(await Utils.V(string.Concat(Models.WsHeritageAuthorizationToken.ALL(), " Where T.EntryID = ", EntryID.ToString(CultureInfo.InvariantCulture))));
        }                 

        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(string EntryID, string CustomerID, int WsheritageApiFK, int pageNumber, int pageSize)
        {
            // EntryID is checked first, so a non-numeric value throws before any SQL is built.
            ValidateEntryID(EntryID);
            // Single quotes in CustomerID are doubled, so O'Neil is sent as 'O''Neil'. A null
            // CustomerID becomes the empty literal ''.
            return DTO.WsHeritageAuthorizationToken(await Utils.V(Models.WsHeritageAuthorizationToken.ALL(EntryID, pageNumber, pageSize) + @" Where T.CustomerID = '" + CustomerID?.Replace("'", "''") + @"' and T.WsheritageApiFK = " + WsheritageApiFK.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(string EntryID, int pageNumber, int pageSize)
        {
            ValidateEntryID(EntryID);
            return DTO.WsHeritageAuthorizationToken(await Utils.V(Models.WsHeritageAuthorizationToken.ALL(EntryID, pageNumber, pageSize)));
        }

        /// <summary>
        /// Accepts null, the literal "null" in any case, or an int. For example, "12" passes and
        /// "12a" throws.
        /// </summary>
        private static void ValidateEntryID(string EntryID)
        {
            if (EntryID != null && EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int _))
            {
                throw new Exception("EntryID should be an integer or null!");
            }
        }

        /// <summary>
        /// All three arguments must be non-null strings, and the literal "null" skips a check. This
        /// overload checks EntryID inline rather than through ValidateEntryID.
        /// </summary>
        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(string EntryID, string CustomerID, string UserName)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int _))
            {
                throw new Exception("EntryID should be an integer or null!");
            }

            // Values of exactly 50 characters for CustomerID, or 150 for UserName, still pass;
            // only longer values throw.
            if (CustomerID.ToLower() != "null" && CustomerID.Length > 50)
            {
                throw new Exception("CustomerID should have less than 50 characters or should be null!");
            }

            if (UserName.ToLower() != "null" && UserName.Length > 150)
            {
                throw new Exception("UserName should have less than 150 characters or should be null!");
            }
            
            // EntryID goes in unquoted, so it must be a number or the word null. The other two go
            // through Utils.SingleQuotesExceptNull.
            return DTO.WsHeritageAuthorizationToken(await Utils.V(@"dbo.usp_WsHeritageAuthorizationToken_Get " + EntryID + @", " + Utils.SingleQuotesExceptNull(CustomerID) + @", " + Utils.SingleQuotesExceptNull(UserName)));
        }        

        /// <summary>
        /// Returns the database copy that Update compares against. It throws unless exactly one row
        /// matches and its SysRowVersion equals the caller's.
        /// </summary>
        public static async Task<WsHeritageAuthorizationToken> GetForUpdate(WsHeritageAuthorizationToken WsHeritageAuthorizationToken)
        {
            List<WsHeritageAuthorizationToken> R = await CRUD.WsHeritageAuthorizationToken(WsHeritageAuthorizationToken.EntryID);
            if (R == null || R.Count != 1) throw new Exception("There is an integrity problem! Retrieved record should be exactly one!");

            WsHeritageAuthorizationToken DbWsHeritageAuthorizationToken = R[0];
            if (DbWsHeritageAuthorizationToken.SysRowVersion != WsHeritageAuthorizationToken.SysRowVersion) throw new Exception("Record was updated by some other users. Please reload the current page. Please ensure that you want to overwrite updates.");

            // The sacred-user rules apply only when both UpdatedBy and CreatedBy are set and
            // differ. A creator editing their own row is never checked here.
            if (WsHeritageAuthorizationToken.UpdatedBy.HasValue && DbWsHeritageAuthorizationToken.CreatedBy.HasValue && DbWsHeritageAuthorizationToken.CreatedBy.Value != WsHeritageAuthorizationToken.UpdatedBy.Value)
            {
                List<Config> SacredAdmin = await DTO.Config("dbo.usp_get filter CFKey = 99 and CFName = 'Sacred_admin' and CFValue = " + WsHeritageAuthorizationToken.UpdatedBy.Value.ToString()); //the person who adds SacredUser, can also update it
                if (SacredAdmin == null || SacredAdmin.Count == 0)
                {
                    // Looks up the creator using the session's UserEntryID and SessionID. The
                    // SessionID is quoted through SingleQuotesExceptNull.
                    List<UserData> U = await DTO.UserData(@"dbo.usp_get_user_data @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + $", @ForUserEntryID = {DbWsHeritageAuthorizationToken.CreatedBy.Value.ToString() }, @GetNavigationItems = 1, @GetSacred = 1");                
                    //Sacred User
                    if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                    {
                        //current user with RevealSacredUser can open it
                        DataTable DT = await Utils.GetDTAsync($"select ISNULL((select top 1 1 from dbo.navigation_item_security  where navigation_item_ik = (select top 1 id from dbo.navigation_item where Route ='/RevealSacredUser') and UserFK = {WsHeritageAuthorizationToken.UpdatedBy.Value.ToString() }" +
                            $" and (UserGroupFK in (select UserGroupFK from UserGroupMember where UserFK = {DbWsHeritageAuthorizationToken.CreatedBy.Value.ToString()}) or UserGroupFK =4) and IsActive = 1 and IsDeleted = 0), 0) as HasSacredAccessUser");

                        // HasSacredAccessUser is 1 only when the updater has an active,
                        // non-deleted security row for the /RevealSacredUser item, in one of the
                        // creator's groups or in group 4. ISNULL turns no match into 0, and 0
                        // throws.
                        if (DT==null || DT.Rows.Count==0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("This is a Sacred User! Only admins with Reveal Sacred User access can modify it!");
                        }
                        DT = null;
                    }
                    SacredAdmin = null;
                    U = null;
                }
                else
                {
                    //Anyone with the right code can open it, it's a sacred admin
                    return DbWsHeritageAuthorizationToken;
                }
            }

            return DbWsHeritageAuthorizationToken;
        }

        /// <summary>
        /// Returns null when no column differs, so callers must read null as nothing saved.
        /// Otherwise it returns the list that DTO builds from the result of Utils.K.
        /// </summary>
        public static async Task<List<WsHeritageAuthorizationToken>> Update(WsHeritageAuthorizationToken WsHeritageAuthorizationToken)
        {
            await BusinessLogic.ValidateBeforePost(WsHeritageAuthorizationToken, Utils.CrudAction.Edit);
            string Updatable = "";
            string stNew = "";

            string Db = "";
            string New = "";
            // GetForUpdate must run before the comparisons, because it supplies the stored values
            // and throws on a stale SysRowVersion or a failed sacred-user check.
            WsHeritageAuthorizationToken DbWsHeritageAuthorizationToken = await GetForUpdate(WsHeritageAuthorizationToken);

            New = Utils.valNull(WsHeritageAuthorizationToken.EntryID.ToString(CultureInfo.InvariantCulture),true);
            // Each condition part starts with " and ", and Substring(5) strips the first one
            // later.
            stNew = stNew + " and EntryID=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.WsheritageApiFK.ToString(CultureInfo.InvariantCulture),true);
            New = Utils.valNull(WsHeritageAuthorizationToken.WsheritageApiFK.ToString(CultureInfo.InvariantCulture),true);
            // Each column is compared as text after the same Utils.valNull conversion on both
            // sides. ", Column=value" is appended only when the two differ.
            if (Db != New) Updatable = Updatable + ", WsheritageApiFK=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.CustomerID);
            New = Utils.valNull(WsHeritageAuthorizationToken.CustomerID);
            if (Db != New) Updatable = Updatable + ", CustomerID=" + New;
            
            Db = Utils.valNull(DbWsHeritageAuthorizationToken.UserName);
            New = Utils.valNull(WsHeritageAuthorizationToken.UserName);
            if (Db != New) Updatable = Updatable + ", UserName=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.Password);
            New = Utils.valNull(WsHeritageAuthorizationToken.Password);
            if (Db != New) Updatable = Updatable + ", Password=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.Token);
            New = Utils.valNull(WsHeritageAuthorizationToken.Token);
            if (Db != New) Updatable = Updatable + ", Token=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.ResponseCode);
            New = Utils.valNull(WsHeritageAuthorizationToken.ResponseCode);
            if (Db != New) Updatable = Updatable + ", ResponseCode=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.ErrorMessage);
            New = Utils.valNull(WsHeritageAuthorizationToken.ErrorMessage);
            if (Db != New) Updatable = Updatable + ", ErrorMessage=" + New;

            // UpdatedBy is nullable, so ToString() yields an empty string when it has no value,
            // before valNull runs.
            Db = Utils.valNull(DbWsHeritageAuthorizationToken.UpdatedBy.ToString(),true);
            New = Utils.valNull(WsHeritageAuthorizationToken.UpdatedBy.ToString(),true);
            if (Db != New) Updatable = Updatable + ", UpdatedBy=" + New;

            Db = Utils.valNull(Utils.ToDateString(DbWsHeritageAuthorizationToken.UpdatedOn));
            New = Utils.valNull(Utils.ToDateString(WsHeritageAuthorizationToken.UpdatedOn));
            if (Db != New) Updatable = Updatable + ", UpdatedOn=" + New;

            Db = Utils.valNull(DbWsHeritageAuthorizationToken.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            New = Utils.valNull(WsHeritageAuthorizationToken.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
            if (Db != New) Updatable = Updatable + ", IsDeleted=" + New;

            if (Updatable == "")
            {
                return null;
            }
            else
            {
                // Example: if only Token changed on EntryID 7, Updatable ", Token=..." becomes
                // "Token=..." after Substring(2), and stNew " and EntryID=7" becomes "EntryID=7".
                // Any "= null" is then replaced with BusinessLogic.SqlIsNull.
                return DTO.WsHeritageAuthorizationToken(await Utils.K("WsHeritageAuthorizationToken", Updatable.Substring(2), stNew.Substring(5).Replace("= null",ErpWeb.Services.Models.BusinessLogic.SqlIsNull)));
            }
        }

        /// <summary>
        /// Returns the integer from Utils.M. Validation with CrudAction.Delete and GetForUpdate run
        /// first, so a stale or disallowed delete throws before M is called.
        /// </summary>
        public static async Task<int> Delete(WsHeritageAuthorizationToken WsHeritageAuthorizationToken)
        {
            await BusinessLogic.ValidateBeforePost(WsHeritageAuthorizationToken, Utils.CrudAction.Delete);
            string stNew = "";
            string Value = "";

            WsHeritageAuthorizationToken DbWsHeritageAuthorizationToken = await GetForUpdate(WsHeritageAuthorizationToken);

            Value = WsHeritageAuthorizationToken.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
            {
                Value = "null";
            }
            stNew = stNew + " and EntryID=" + Value;

            // " and EntryID=7" becomes "EntryID=7" after Substring(5). The table name is passed as
            // a separate argument.
            return await Utils.M("WsHeritageAuthorizationToken", stNew.Substring(5).Replace("= null", ErpWeb.Services.Models.BusinessLogic.SqlIsNull));
        }
    }
}
