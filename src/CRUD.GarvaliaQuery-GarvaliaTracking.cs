/*
 * More GarvaliaQuery reads and a tracking write on the partial CRUD class. Each GarvaliaQueryAll
 * overload builds SELECT or EXEC text, runs it through Utils.V and maps the reader with
 * DTO.GarvaliaQuery. Caller strings are checked by int or date parsing, IsColumnName or
 * IsFilterCondition before they are spliced into that text. CreateOrUpdate builds column, value,
 * assignment and key fragments for Tracking and passes them to Utils.I. ReadTrackingByUpdatedBy
 * loads the stored query row with GarvaliaQuery(int) and requires the posted SysRowVersion to
 * match. When the poster is not the creator, it runs config, user and role lookups that can throw
 * to refuse the update.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll()
        {
            // An empty first argument and 1, 25 ask ALL for the first page of 25 rows.
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.GarvaliaQuery.ALL("",
                                                                                                                    1,
                                                                                                                    25));
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="MonthFilter">The month filter.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll(int MonthFilter)
        {
            // DATEDIFF(MONTH) counts calendar month boundaries crossed, so MonthFilter 0 keeps
            // only rows created in the current month and 1 also keeps the previous month, whatever
            // the day.
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V("SELECT * FROM GarvaliaQuery WHERE DATEDIFF(MONTH, CreatedOn, GETDATE()) <= " + MonthFilter.ToString(CultureInfo.InvariantCulture));
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="GsnFilter">The GSN filter.</param>
        /// <param name="UserFilter">The user filter.</param>
        /// <param name="DateFilter">The date filter.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll(string GsnFilter,
                                                              string UserFilter,
                                                              string DateFilter)
        {
            int _Number;
            DateTime _Date;
            // Each filter must be the word null in any letter case or parse as its type; otherwise
            // a specific exception names the bad filter before the procedure is called.
            if (GsnFilter.ToLower() != "null" && !int.TryParse(GsnFilter, out _Number))
                throw new Exception("Invalid GSN filter");
            if (UserFilter.ToLower() != "null" && !int.TryParse(UserFilter, out _Number))
                throw new Exception("Invalid user filter");
            if (DateFilter.ToLower() != "null" && !DateTime.TryParse(DateFilter, out _Date))
                throw new Exception("Invalid date filter");
            // Integer filters and the null word go into the EXEC text as written, so null reaches
            // the procedure as SQL NULL. A date is parsed in the current culture, then rewritten
            // in a fixed invariant yyyy-MM-ddTHH:mm:ss form inside quotes.
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V("EXEC GarvaliaQuery_Filter " + GsnFilter
                                                                               + ", " + UserFilter
                                                                               + ", " + (DateFilter.ToLower() != "null" ? "'" + DateTime.Parse(DateFilter).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'" : DateFilter));
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="pGSNFilter">The p g s n filter.</param>
        /// <param name="OnlyMine">The only mine.</param>
        /// <param name="MonthFilter">The month filter.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll(string OnlyMine,
                                                       int pGSNFilter,
                                                       int MonthFilter)
        {
            // All three arguments go to ALL, which produces the complete query text; nothing is
            // appended.
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.GarvaliaQuery.ALL(OnlyMine,
                                                                                               pGSNFilter,
                                                                                               MonthFilter));
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="OnlyMine">The only mine.</param>
        /// <param name="FieldName">The field name.</param>
        /// <param name="FieldValue">The field value.</param>
        /// <param name="pGSNFilter">The p g s n filter.</param>
        /// <param name="MonthFilter">The month filter.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll(string OnlyMine,
                                                              string FieldName,
                                                              int FieldValue,
                                                              int pGSNFilter,
                                                              int MonthFilter)
        {
            // FieldName must pass IsColumnName, and FieldValue is an int in invariant form; the
            // result is appended as " AND name = value" after ALL's text.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.GarvaliaQuery.ALL(OnlyMine,
                                                                                               pGSNFilter,
                                                                                               MonthFilter) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Gets the asynchronous.
        /// </summary>
        /// <param name="pGSNFilter">The p g s n filter.</param>
        /// <param name="OnlyMine">The only mine.</param>
        /// <param name="MonthFilter">The month filter.</param>
        /// <param name="QueryAddition">The query addition.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaQuery>> GarvaliaQueryAll(string OnlyMine,
                                                              int pGSNFilter,
                                                              int MonthFilter,
                                                       string QueryAddition)
        {
            // QueryAddition must pass IsFilterCondition and is appended with no space added, so
            // the accepted text must carry its own leading separator.
            if (!IsFilterCondition(QueryAddition)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.V(ErpWeb.Services.Models.GarvaliaQuery.ALL(OnlyMine,
                                                                                               pGSNFilter,
                                                                                               MonthFilter) + QueryAddition);
            List<GarvaliaQuery> _Garvalia = DTO.GarvaliaQuery(_SqlDataReader);
            return _Garvalia;
        }

        /// <summary>
        /// Creates the or update.
        /// </summary>
        /// <param name="c">The c.</param>
        /// <returns></returns>
        private async static Task<List<GarvaliaTracking>> CreateOrUpdate(GarvaliaTracking c)
        {
            // This checks with CrudAction.Create even though the fragments below also carry an
            // assignment list for an existing row.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            // _Keys joins TrackTime, CourierCustomerFK and PickupRequestScheduleFK into an AND
            // condition; _Columns, _Values and _Updates hold the column names, literals and "col =
            // value" assignments.
            string _Columns = "",
                   _Keys = "",
                   _v = "",
                   _Values = "",
                   _Updates = "";
            _v = Utils.valNull(Utils.ToDateString(c.TrackTime));
            _Keys += " AND TrackTime = " + _v;
            _Columns += ", TrackTime";
            _Values += ", " + _v;
            _Updates += ", TrackTime = " + _v;
            _v = Utils.valNull(c.Lat.ToString(CultureInfo.InvariantCulture), true);
            _Columns += ", Lat";
            _Values += ", " + _v;
            _Updates += ", Lat = " + _v;
            _v = Utils.valNull(c.Lng.ToString(CultureInfo.InvariantCulture), true);
            _Columns += ", Lng";
            _Values += ", " + _v;
            _Updates += ", Lng = " + _v;
            _v = Utils.valNull(c.CreatedBy.ToString(), true);
            _Columns += ", CreatedBy";
            _Values += ", " + _v;
            _Updates += ", CreatedBy = " + _v;
            _v = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            _Columns += ", CreatedOn";
            _Values += ", " + _v;
            _Updates += ", CreatedOn = " + _v;
            // IsDeleted, Is_created and issynced are written as 0 in both the value list and the
            // assignment list, so the assignment text also resets them.
            _v = "0";
            _Columns += ", IsDeleted";
            _Values += ", " + _v;
            _Updates += ", IsDeleted = " + _v;
            _v = "0";
            _Columns += ", Is_created";
            _Values += ", " + _v;
            _Updates += ", Is_created = " + _v;
            _v = "0";
            _Columns += ", issynced";
            _Values += ", " + _v;
            _Updates += ", issynced = " + _v;
            _v = Utils.valNull(c.IpAddress);
            _Columns += ", IpAddress";
            _Values += ", " + _v;
            _Updates += ", IpAddress = " + _v;
            _v = Utils.valNull(c.GsnFK.ToString(), true);
            _Columns += ", GsnFK";
            _Values += ", " + _v;
            _Updates += ", GsnFK = " + _v;
            _v = Utils.valNull(c.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            _Keys += " AND CourierCustomerFK = " + _v;
            _Columns += ", CourierCustomerFK";
            _Values += ", " + _v;
            _Updates += ", CourierCustomerFK = " + _v;
            _v = Utils.valNull(c.PickupRequestScheduleFK.ToString(), true);
            _Keys += " AND PickupRequestScheduleFK = " + _v;
            _Columns += ", PickupRequestScheduleFK";
            _Values += ", " + _v;
            _Updates += ", PickupRequestScheduleFK = " + _v;
            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // " AND " from the key text. For example, " AND TrackTime = t AND CourierCustomerFK =
            // 3 ..." becomes "TrackTime = t AND CourierCustomerFK = 3 ...", and any ", " left in
            // it is collapsed to ",".
            System.Data.SqlClient.SqlDataReader _SqlDataReader = await Utils.I("Tracking",
                                                                                _Columns.Substring(2),
                                                                                _Values.Substring(2),
                                                                                _Updates.Substring(2),
                                                                                _Keys.Substring(5).Replace(", ", ","));
            List<GarvaliaTracking> _Tracking = DTO.GarvaliaTracking(_SqlDataReader);
            return _Tracking;
        }

        /// <summary>
        /// Reads the tracking by updated by.
        /// </summary>
        /// <param name="c">The c.</param>
        /// <returns></returns>
        public static async Task<GarvaliaQuery> ReadTrackingByUpdatedBy(GarvaliaTracking c)
        {
            // The stored row comes from GarvaliaQuery(int) below, which reads by a parameterised
            // EntryID.
            List<GarvaliaQuery> _GarvaliaQueries = await CRUD.GarvaliaQuery(c.EntryID);
            GarvaliaQuery _l;
            // Both no stored row and several stored rows end here with an exception.
            if ((_GarvaliaQueries == null) || _GarvaliaQueries.Count != 1)
                throw new Exception("Cannot find database record");

            // sysRowVesion should be equal with the data posted from UI
            if (_GarvaliaQueries[0].SysRowVersion != c.SysRowVersion)
                throw new Exception("Recrod has changed since last read, please press F5 Key to update the data");

            _l = _GarvaliaQueries[0];

            // If posted UpdatedBy is different with the UserData was Created Tracking
            if (c.UpdatedBy.HasValue && (_l.CreatedBy.HasValue))
            {
                if (_l.CreatedBy.Value != c.UpdatedBy.Value)
                {
                    // Get User data created this Tracking
                    List<Config> _Config = await DTO.Config("C2C861F0-2123-4699-AAB1-513BDD0EAF9D" + c.UpdatedBy.Value.ToString() + "CFDDD472-4BC1-4A10-B828-66BB0155AD7B");
                    if (_Config == null || _Config.Count == 0)
                    {
                        // The user must be the creator, must not be deleted, and must be a
                        // non-deleted UsersGroup member matched on the session user and session
                        // ids. The two "1 = 1" terms are always true.
                        List<UserData> _l2 = await DTO.UserData("AND d.IsDeleted = 0 AND d.EntryID IN (SELECT ug.UsersFK FROM UsersGroup ug WHERE ug.IsDeleted = 0"
                                                                                 + " AND ug.EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, String.Empty) + "'"
                                                                                 + " AND ug.GroupsFK = '" + Utils.GetSessionValue(Sessions.SessionID, String.Empty) + "')"
                                                                                 + " AND d.EntryID = '" + _l.CreatedBy.Value.ToString() + "'"
                                                                                 + " AND 1 = " + 1.ToString() + " AND 1 = " + 1.ToString());
                        // If the creator is not found, is inactive or is deleted, no role check
                        // runs and the update is allowed.
                        if ((_l2 != null) && (_l2.Count > 0) && (_l2[0].IsActive) && (!_l2[0].IsDeleted))
                        {
                            // This looks up the role codes of whoever created the pickup schedules
                            // that are assigned to this courier (UpdatedBy) for this creator's
                            // UsersFK.
                            System.Data.DataTable _DataTable = await Utils.GetDTAsync("SELECT r.Code FROM PickupRequestSchedule ReqSch JOIN RefUserRoles r on ReqSch.CreatedByUserRoleFK = r.EntryID WHERE ReqSch.EntryID IN (SELECT PickupRequestScheduleFK FROM CourierAssignedSchedule where IsDeleted = 0 AND CourierUserDataFK =" + c.UpdatedBy.Value.ToString() + " AND UsersFK = " + _l.CreatedBy.Value.ToString() + ")");

                            // Only the first row is checked: no rows, or a first code of
                            // "Courier", refuses the update; any other code lets it through.
                            if (_DataTable == null || _DataTable.Rows.Count == 0 || _DataTable.Rows[0][0].ToString() == "Courier")
                            {
                                throw new Exception("You cannot Update Tracking, " +
                                     " You are only allowed to View the Tracking");
                            }
                            else
                                _DataTable = null;
                        }
                        _l2 = null;
                    }
                    _Config = null;
                }
            }
            // The stored row, not the posted one, is returned so callers work from database
            // values.
            return _l;
        }

        public static async Task<List<GarvaliaQuery>> GarvaliaQuery(int EntryID)
        {
            // EntryID is bound as a SqlParameter; the result can be empty, and the caller above
            // treats that as not found.
            return DTO.GarvaliaQuery(await Utils.V("SELECT * FROM [dbo].[tbGarvaliaQuery] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
