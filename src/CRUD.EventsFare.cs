/*
 * Reads, edits and deletes EventsFare rows by building SQL text, handing it to Utils helpers and
 * mapping the result through DTO.EventsFare. Edit and delete both run
 * BusinessLogic.ValidateBeforePost first and then the EventsFare(EventsFare) overload. That
 * overload reloads the row by EntryID, demands exactly one match and an equal SysRowVersion, and
 * runs an access check when the updater is not the creator. Edit compares every column of the
 * incoming object with that reloaded row and passes only the differing ones to Utils.K. The read
 * overloads differ only in the SQL text they hand to Utils.V.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no column differs from the stored row, so callers
        /// must handle null as "nothing changed".
        /// </summary>
        public static async Task<List<EventsFare>> EditEventsFare(EventsFare EventsFare_p)
        {
            await BusinessLogic.ValidateBeforePost(EventsFare_p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string auditData = "";
            string tmpBefore = "";
            string tmpAfter = "";
            string txt = "";
            // Throws if the row is missing, duplicated or has a different SysRowVersion, so no
            // changes are sent for a stale object.
            var EventsFareBefore = await CRUD.EventsFare(EventsFare_p);
            // Despite its name, EventsFareAfter holds the stored row and serves as the "before"
            // side of every comparison below; nulling EventsFareBefore only drops the second
            // reference.
            var EventsFareAfter = EventsFareBefore;
            EventsFareBefore = null;

            // EntryID only feeds the key condition in txt and is never compared, so it can never
            // appear in auditData.
            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            txt += "[EntryID]" + " = " + tmpAfter;

            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.EventsFK.ToString(CultureInfo.InvariantCulture), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.EventsFK.ToString(CultureInfo.InvariantCulture), true);
            // Every column follows this pattern: both sides go through valNull with the same
            // arguments and are compared as strings. If only EventsFK and IsDeleted differ,
            // auditData becomes ",[EventsFK] = a,[IsDeleted] = b", where a and b are the valNull
            // outputs.
            if (tmpAfter != tmpBefore) { auditData += "," + "[EventsFK]" + " = " + tmpAfter; }

            // The null-conditional call hands null to valNull for a missing TicketTypeFK instead
            // of throwing.
            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.TicketTypeFK?.ToString(CultureInfo.InvariantCulture), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.TicketTypeFK?.ToString(CultureInfo.InvariantCulture), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[TicketTypeFK]" + " = " + tmpAfter;
            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.EventsLocation.ToString(CultureInfo.InvariantCulture), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.EventsLocation.ToString(CultureInfo.InvariantCulture), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[EventsLocation]" + " = " + tmpAfter;


            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.FareAmount.ToString(CultureInfo.InvariantCulture), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.FareAmount.ToString(CultureInfo.InvariantCulture), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[FareAmount]" + " = " + tmpAfter;

            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.CurrencyFK.ToString(), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.CurrencyFK.ToString(), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[CurrencyFK]" + " = " + tmpAfter;

            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.UpdatedBy.ToString(), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.UpdatedBy.ToString(), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[UpdatedBy]" + " = " + tmpAfter;

            // Dates are compared after ToDateString, and valNull is called here without the second
            // argument used for the other columns.
            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EventsFare_p.UpdatedOn));
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EventsFareAfter.UpdatedOn));
            if (tmpAfter != tmpBefore) auditData += "," + "[UpdatedOn]" + " = " + tmpAfter;

            tmpAfter = ErpWeb.Services.MyCode.Utils.valNull(EventsFare_p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmpBefore = ErpWeb.Services.MyCode.Utils.valNull(EventsFareAfter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmpAfter != tmpBefore) auditData += "," + "[IsDeleted]" + " = " + tmpAfter;

            if (auditData == "") return null;

            // Substring(1) removes the leading comma, so the SET text starts at the first changed
            // column.
            var tmpRet = await ErpWeb.Services.MyCode.Utils.K("EventsFare", auditData.Substring(1), txt.Substring(0).Replace("and", "and "));
            return DTO.EventsFare(tmpRet);
        }


        /// <summary>
        /// The reloaded record is not used afterwards, but the call still makes the delete fail on
        /// a missing row, a SysRowVersion mismatch or a refused access check.
        /// </summary>
        public static async Task<int> DeleteEventsFare(EventsFare EventsFare_p)
        {
            await BusinessLogic.ValidateBeforePost(EventsFare_p, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            {
                string auditData = "";
                string txt = "";
                var EventsFare = await CRUD.EventsFare(EventsFare_p);
                txt = EventsFare_p.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(txt))
                    txt = "1 = 0"; // Never delete without condition
                // For EntryID 42 this yields "and[EntryID] = 42"; Substring(3) below removes the
                // leading "and", leaving "[EntryID] = 42".
                auditData += "" + "and" + "[EntryID]" + " = " + txt;

                int recordChanged = await ErpWeb.Services.MyCode.Utils.M("EventsFare", auditData.Substring(3).Replace("and", "and "));
                return recordChanged;
            }
        }


        /// <summary>
        /// Both the edit and delete paths go through this method, so its exceptions are what stop a
        /// write.
        /// </summary>
        public static async Task<EventsFare> EventsFare(EventsFare EventsFare_p)
        {
            var EventsFare_l = await CRUD.EventsFare(EventsFare_p.EntryID);
            // Zero matches and several matches are both rejected.
            if (EventsFare_l == null || EventsFare_l.Count != 1)
                throw new Exception("Unable to lock record.");
            var EventsFare_db = EventsFare_l[0];
            if (EventsFare_db.SysRowVersion != EventsFare_p.SysRowVersion)
                throw new Exception("Unable to verify SysRowVersion.");

            // The access branch runs only when both UpdatedBy and CreatedBy have values and they
            // differ; otherwise the stored row is returned at once.
            if (EventsFare_p.UpdatedBy.HasValue && EventsFare_db.CreatedBy.HasValue && EventsFare_db.CreatedBy.Value != EventsFare_p.UpdatedBy.Value)
            {
                List<Config> Configs;
                List<UserData> userData;
                Configs = await DTO.Config("select RoleFK from users where EntryID = " + EventsFare_p.UpdatedBy.Value + " ");
                // Any row for the updater from this query ends the check and returns the stored
                // row.
                if (Configs != null && Configs.Count > 0)
                    return EventsFare_db;
                // Loads at most one user record for the creator, with the session's user and
                // session IDs as the first arguments.
                userData = await DTO.UserData("spr_users_sel @CompanyID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @sessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @p_cEntryID = " + EventsFare_db.CreatedBy.Value + ", @pageNo = " + 1 + ", @pageSize = " + 1);
                // Only an active, undeleted creator leads to the InterCompanyAccess check; if no
                // user comes back, the row is returned without that check.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // check Inter Company Access --------------                    
                    DataTable dt;
                    dt = await Utils.GetDTAsync("select 1 from [dbo].[InterCompanyAccess] where (CompanyID = " + EventsFare_p.UpdatedBy.Value + " and LinkedCompanyID = " + EventsFare_db.CreatedBy.Value + ")");
                    // Access needs a row linking the updater as CompanyID to the creator as
                    // LinkedCompanyID whose first column reads "1"; anything else throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("Inter company access not available");
                    }
                    dt = null;
                }
                Configs = null;
                userData = null;
            }
            return EventsFare_db;
        }
        /// <summary>
        /// Uses an empty search string with the default page number and page size.
        /// </summary>
        public static async Task<List<EventsFare>> EventsFare()
        {
            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EventsFare.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
           return DTO.EventsFare(SqlDataReaderMaster);
        }

        public static async Task<List<EventsFare>> EventsFare(int EntryID)
        {
            // Can return zero or several rows; only EventsFare(EventsFare) requires exactly one.
            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V("select * from [EventsFare] where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
           return DTO.EventsFare(SqlDataReaderMaster);           

        }
        

        public static async Task<List<EventsFare>> EventsFare_OrderBy(string ColName, string Order, string PageNo)
        {
            // Each argument must be the text "null" in any case or an integer string, or the
            // method throws. A null argument throws at ToLower. For "3", "null" and "2" the call
            // text is "spr_EventsFare_OrderBy @ColName = 3, @Order = null, @PageNo = 2".
            if (ColName.ToLower() != "null" && int.TryParse(ColName, out _) == false) { throw new Exception("SQL Injection Check-Error-1"); }
            if (Order.ToLower() != "null" && int.TryParse(Order, out _) == false) { throw new Exception("SQL Injection Check-Error-2"); }
            if (PageNo.ToLower() != "null" && int.TryParse(PageNo, out _) == false) { throw new Exception("SQL Injection Check-Error-3"); }



            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V("spr_EventsFare_OrderBy @ColName = " + ColName + ", @Order = " + Order + ", @PageNo = " + PageNo);
            return DTO.EventsFare(SqlDataReaderMaster);

        }


        public static async Task<List<EventsFare>> EventsFare_Search(string SearchAll, string ColName, int ColValue, int PageNo, int PageSize)
        {
            // Allows only letters, digits, '_', '[', ']' and '.'; for example
            // "[EventsFare].[CurrencyFK]" passes and "a b" throws. Null or empty skips the check.
            if (!string.IsNullOrEmpty(ColName) && !ColName.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '[' || ch == ']' || ch == '.'))
                throw new Exception("Invalid column name.");
            // Appends an equality on the named column to the paged ALL text, with ColValue in
            // invariant-culture form.
            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EventsFare.ALL(SearchAll, PageNo, PageSize) + " and " + ColName + " = " + ColValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EventsFare(SqlDataReaderMaster);

        }


        public static async Task<List<EventsFare>> EventsFare(string SearchAll, int PageNo, int PageSize)
        {
            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EventsFare.ALL(SearchAll, PageNo, PageSize));            
            return DTO.EventsFare(SqlDataReaderMaster);
        }


        public static async Task<List<EventsFare>> EventsFare(string SearchAll, int PageNo, int PageSize, string Filter)
        {
            // The filter is appended to the query text unchanged, and only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader SqlDataReaderMaster = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.EventsFare.ALL(SearchAll, PageNo, PageSize) + Filter);
            return DTO.EventsFare(SqlDataReaderMaster);
        }

    }
}
