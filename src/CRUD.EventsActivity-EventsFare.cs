/*
 * Loads EventsActivity rows through several query shapes, with ownership checks on the single-row
 * load, and inserts EventsFare rows. Each public method returns the Task of a local async function
 * WE, so the work and any exception it throws surface when the caller awaits. EventActivity
 * reloads a row by EntryID through the EventsActivity(int) overload and requires exactly one row
 * with the caller's SysRowVersion. It then applies config, user and team checks when someone other
 * than the creator is editing. The U and D methods call it before writing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row; every failure is thrown as an exception inside the returned
        /// task.
        /// </summary>
        public static Task<EventsActivity> EventActivity(EventsActivity update)
        {
            return WE();
            async Task<EventsActivity> WE()
            {
                List<EventsActivity> rows = await CRUD.EventsActivity(update.EntryID);

                // Zero rows and more than one row are both treated as not found.
                if (rows == null || rows.Count != 1) throw new Exception("Record not found.");

                EventsActivity deleted = rows[0];

                // A SysRowVersion mismatch throws an exception with an empty message.
                if (deleted.SysRowVersion != update.SysRowVersion) throw new Exception("");

                // The further checks apply only when UpdatedBy and the stored CreatedBy are both
                // set and differ.
                if (update.UpdatedBy.HasValue && deleted.CreatedBy.HasValue && deleted.CreatedBy.Value != update.UpdatedBy.Value)
                {
                    List<Config> configs = await DTO.Config("Config.Value" + update.UpdatedBy.Value + "QIUUser");

                    // Any config row returned lets the editor through; otherwise the creator's
                    // user row is checked.
                    if (configs == null || configs.Count == 0)
                    {
                        List<UserData> users = await DTO.UserData("UserData.UserName" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + 
                                                                            "(AND) AND UserData.SessionID" + Utils.GetSessionValue(Sessions.SessionID, "null") + 
                                                                                                            "(AND) AND UserData.EntryID" + deleted.CreatedBy.Value + 
                                                                                                                                         "(AND) AND UserData.IsActive" + 1 + 
                                                                                                                                                             "(AND) AND UserData.IsDeleted" + 0);

                        // If the user row is missing, inactive or deleted, the team check is
                        // skipped and the stored row is returned.
                        if (users != null && users.Count > 0 && users[0].IsActive && 
                                !users[0].IsDeleted)
                        {
                            DataTable dt2 = await Utils.GetDTAsync("TeamsMembers.TeamFK" + update.UpdatedBy.Value + 
                                                                        ", " + deleted.CreatedBy.Value +
                                                                        ", Top = 1, Select = Case When TeamsMembers.UserID> 0 Then 1 Else 0 End", false, "", "");

                            // No rows, or "0" in the first column of the first row, refuses the
                            // change with an exception.
                            if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("لا يمكن اعتماد الحذف تحت التقسيم الاداري في الصلاحيات");
                            }
                        }                        
                    }
                }
                return deleted;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity()
        {
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                SqlDataReader dr = await Utils.V(Models.EventsActivity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity(int FilterEQ_EventsActivity)
        {
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                // The EntryID is formatted with the invariant culture; this is the overload that
                // EventActivity reloads through.
                SqlDataReader dr = await Utils.V("SELECT * FROM EventsActivity WHERE EventsActivity.EntryID = " + FilterEQ_EventsActivity.ToString(CultureInfo.InvariantCulture));
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity(string CountToSelect, string DateFrom)
        {
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                // Either argument may be the text "null" in any case. Otherwise CountToSelect must
                // parse as an int and DateFrom as a DateTime under the current culture, or an
                // exception is thrown. A null argument throws at ToLower.
                if (CountToSelect.ToLower() != "null" && !int.TryParse(CountToSelect, out int count))
                {
                    throw new Exception("Invalid count to select.");
                }
                if (DateFrom.ToLower() != "null" && !DateTime.TryParse(DateFrom, out DateTime date))
                {
                    throw new Exception("Invalid date.");
                }

                // The original strings are sent, not the parsed values, with the count bare and
                // the date quoted. Example: "null" and "null" give "EXEC EventsActivity_Select
                // @Count=null, @Date=null".
                SqlDataReader dr = await Utils.V("EXEC EventsActivity_Select @Count=" + CountToSelect + ", @Date=" + (DateFrom.ToLower() == "null" ? "null" : "'" + DateFrom + "'"));
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity(string FilterBy, int RowStart, int RowEnd)
        {
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                SqlDataReader dr = await Utils.V(Models.EventsActivity.ALL(FilterBy, RowStart, RowEnd));
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity(string FilterBy, string FilterField, int FilterEQ, int RowStart, int RowEnd)
        {
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                // Every character that is not a word character or a dot is removed, and null
                // becomes empty. Example: "a.Status; x" becomes "a.Statusx".
                string field = Regex.Replace(FilterField ?? "", @"[^\w\.]", "");
                // Example: FilterField "a.Status" with FilterEQ 3 appends " AND a.Status = 3" to
                // the ALL text.
                SqlDataReader dr = await Utils.V(Models.EventsActivity.ALL(FilterBy, RowStart, RowEnd) + " AND " + field + " = " + FilterEQ.ToString(CultureInfo.InvariantCulture));
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }

        public static Task<List<EventsActivity>> EventsActivity(string FilterBy, int RowStart, int RowEnd, string Condition)
        {
            // This check runs before WE is created, so an invalid condition throws at the call
            // itself rather than when the task is awaited, unlike the argument checks in the other
            // overloads.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return WE();
            async Task<List<EventsActivity>> WE()
            {
                // Condition is appended with no separator and must bring its own leading space.
                SqlDataReader dr = await Utils.V(Models.EventsActivity.ALL(FilterBy, RowStart, RowEnd) + Condition);
                List<EventsActivity> res = DTO.EventsActivity(dr);
                return res;
            }
        }
       
        public static Task<List<EventsFare>> CreateEventsFare(EventsFare insert)
        {
            return WE();
            async Task<List<EventsFare>> WE()
            {
                await BusinessLogic.ValidateBeforePost(insert, Utils.CrudAction.Create);

                // Submit all fields to here
                string V, FM, PM, PY, ES;
                // V holds the current value, PM the column names, PY the values, FM the
                // "column=value" pairs and ES the match condition.
                V = FM = PM = PY = ES = "";
                V = Utils.valNull(insert.EventsFK.ToString(CultureInfo.InvariantCulture), true);
                PM += ", EventsFK";
                PY += ", " + V;
                FM = FM + ", EventsFK=" + V;
                // Only EventsFK, TicketTypeFK and EventsLocation enter the match condition.
                ES = ES + " AND EventsFare.EventsFK=" + V;

                // TicketTypeFK may be null, in which case the null-conditional call hands null to
                // valNull.
                V = Utils.valNull(insert.TicketTypeFK?.ToString(CultureInfo.InvariantCulture), true);
                PM += ", TicketTypeFK";
                PY += ", " + V;
                FM = FM + ", TicketTypeFK=" + V;
                ES = ES + " AND EventsFare.TicketTypeFK=" + V;

                V = Utils.valNull(insert.EventsLocation.ToString(CultureInfo.InvariantCulture), true);
                PM += ", EventsLocation";
                PY += ", " + V;
                FM = FM + ", EventsLocation=" + V;
                ES = ES + " AND EventsFare.EventsLocation=" + V;

                V = Utils.valNull(insert.FareAmount.ToString(CultureInfo.InvariantCulture), true);
                PM += ", FareAmount";
                PY += ", " + V;
                FM = FM + ", FareAmount=" + V;

                V = Utils.valNull(insert.CurrencyFK.ToString(), true);
                PM += ", CurrencyFK";
                PY += ", " + V;
                FM = FM + ", CurrencyFK=" + V;

                V = Utils.valNull(insert.CreatedBy.ToString(), true);
                PM += ", CreatedBy";
                PY += ", " + V;
                FM = FM + ", CreatedBy=" + V;

                V = Utils.valNull(Utils.ToDateString(insert.CreatedOn));
                PM += ", CreatedOn";
                PY += ", " + V;
                FM = FM + ", CreatedOn=" + V;

                // For a new fare, UpdatedBy and UpdatedOn are written as Null and SysRowVersion as
                // 0.
                V = "Null";
                PM += ", UpdatedBy";
                PY += ", " + V;
                FM = FM + ", UpdatedBy=" + V;

                V = "Null";
                PM += ", UpdatedOn";
                PY += ", " + V;
                FM = FM + ", UpdatedOn=" + V;

                V = "0";
                PM += ", SysRowVersion";
                PY += ", " + V;
                FM = FM + ", SysRowVersion=" + V;

                // Substring(2) drops the leading ", " from the lists and Substring(5) the leading
                // " AND " from ES; any "- Select -" text in the condition is replaced by null.
                SqlDataReader dr = await Utils.I("EventsFare", PM.Substring(2), PY.Substring(2), FM.Substring(2), ES.Substring(5).Replace("- Select -", "null"));

                List<EventsFare> res = DTO.EventsFare(dr);
                return res;
            }
        }
    }

}
