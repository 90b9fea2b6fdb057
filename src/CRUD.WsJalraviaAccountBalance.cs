/*
 * Reads WsJalraviaAccountBalance records and checks a record before it is changed.
 * CheckBeforeUpdate reloads the stored row by EntryID and requires exactly one row with the same
 * SysRowVersion. When a different user is updating, it also runs the Config, UserData and
 * permission lookups in turn. The reader overloads build command text, pass it to MyCode.Utils.V
 * and map the reader with DTO.WsJalraviaAccountBalance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Check before update
        public static async Task<WsJalraviaAccountBalance> CheckBeforeUpdate(WsJalraviaAccountBalance obj)
        {
            List<WsJalraviaAccountBalance> l_List = await WsJalraviaAccountBalance(obj.EntryID);
            if (l_List == null || l_List.Count != 1)
            {
                throw new Exception("-Error- , Record not found");
            }
            WsJalraviaAccountBalance l_Old = l_List[0];
            if (!(l_Old.SysRowVersion == obj.SysRowVersion))
            {
                throw new Exception("-Error- , Record was changed by another user");
            }
            // The ownership lookups run only when both ids are set and differ. A missing UpdatedBy
            // or CreatedBy, or the creator updating their own row, returns the stored row at once.
            if (obj.UpdatedBy.HasValue && l_Old.CreatedBy.HasValue && l_Old.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                List<Config> l_Config = await DTO.Config("" + obj.UpdatedBy.Value.ToString() + "");
                // Any Config row for the updater allows the change without the user and permission
                // lookups.
                if (l_Config != null && l_Config.Count > 0)
                {
                    return l_Old;
                }
                List<UserData> l_Users = await DTO.UserData("" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "" + l_Old.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // Only an active, non-deleted first user row leads to the permission query. An
                // empty list or an inactive or deleted user returns the stored row without it.
                if (l_Users != null && l_Users.Count > 0 && l_Users[0].IsActive && !l_Users[0].IsDeleted)
                {
                    DataTable l_dt = await MyCode.Utils.GetDTAsync("" + obj.UpdatedBy.Value.ToString() + ", " + l_Old.CreatedBy.Value.ToString() + "", false, "", "");
                    // Missing result rows, or a first cell of "0", are treated as a refusal.
                    if (l_dt == null || l_dt.Rows.Count == 0 || l_dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("-Error- , You are not allowed to change this record");
                    }
                }
            }
            return l_Old;
        }
        //Retrieve
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance()
        {
            // Reads with an empty where argument and the default page number and size from
            // MyCode.Utils.
            SqlDataReader l_dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsJalraviaAccountBalance.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsJalraviaAccountBalance(l_dr);
        }
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(int EntryID)
        {
            SqlDataReader l_dr = await MyCode.Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsJalraviaAccountBalance(l_dr);
        }
        /// <summary>
        /// Any argument equal to "null" in any letter case skips its check, and a null argument
        /// throws at ToLower. Example: Keyword "42" passes and "4a" throws, a 51-character Title
        /// throws, and Date "abc" throws.
        /// </summary>
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(string Keyword, string Title, string Date)
        {
            int result;
            if (Keyword.ToLower() != "null" && !int.TryParse(Keyword, out result))
            {
                throw new Exception("-Error- , Keyword should be number becuase exact match");
            }
            if (Title.ToLower() != "null" && Title.Length > 50)
            {
                throw new Exception("-Error- , Maximum 50 Characters in Title");
            }
            DateTime result1;
            if (Date.ToLower() != "null" && !(DateTime.TryParse(Date, out result1)))
            {
                throw new Exception("-Error- , Date not valid");
            }

            // Read from database
            SqlDataReader l_dr = await MyCode.Utils.V("" + Keyword + "," + MyCode.Utils.SingleQuotesExceptNull(Title) + ",'" + Date + "'");
            return DTO.WsJalraviaAccountBalance(l_dr);
        }

        /// <summary>
        /// PageSize comes before PageNo in this signature, but ALL takes the page number first, so
        /// the two are swapped when passed on. RequestType has its single quotes doubled, and a
        /// null becomes empty text, before it goes inside quotes in the appended where text.
        /// </summary>
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(string Keyword, string RequestType, int IdentifierType, int PageSize, int PageNo)
        {
            // Read from database
            SqlDataReader l_dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsJalraviaAccountBalance.ALL(Keyword, PageNo, PageSize) + " where requesttype='" + (RequestType ?? "").Replace("'", "''") + "' and IdentifierType=" + IdentifierType.ToString(CultureInfo.InvariantCulture));
            return DTO.WsJalraviaAccountBalance(l_dr);
        }

        /// <summary>
        /// Uses the same PageNo and PageSize swap into ALL as above, with no extra condition.
        /// </summary>
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(string Keyword, int PageSize, int PageNo)
        {
            // Read from database
            SqlDataReader l_dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsJalraviaAccountBalance.ALL(Keyword, PageNo, PageSize));
            return DTO.WsJalraviaAccountBalance(l_dr);
        }
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(string Keyword, int PageSize, int PageNo, string SearchFor)
        {
            // SearchFor is appended as given, so a false IsFilterCondition result throws before
            // any reading.
            if (!IsFilterCondition(SearchFor)) throw new Exception("Invalid filter");
            // Read from database
            SqlDataReader l_dr = await MyCode.Utils.V(ErpWeb.Services.Models.WsJalraviaAccountBalance.ALL(Keyword, PageNo, PageSize) + SearchFor);
            return DTO.WsJalraviaAccountBalance(l_dr);
        }
        
    }
}
