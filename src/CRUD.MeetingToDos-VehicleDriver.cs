/*
 * Reads MeetingToDos rows and adds, changes and removes VehicleDriver rows by building SQL text
 * and field fragments. Every MeetingToDos read builds one query string, awaits Utils.V, maps the
 * result through DTO.MeetingToDos and rethrows any failure unchanged. Each VehicleDriver write
 * starts with BusinessLogic.ValidateBeforePost for its action. Set and Remove then load the stored
 * row through UpdateVehicleDriver, and Set sends only the fields whose formatted value differs
 * from it. Add goes to Utils.I with CrudAdd, Set to Utils.K with CrudSet and Remove to Utils.M
 * with CrudRemove.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // select ALL
        public static async System.Threading.Tasks.Task<List<MeetingToDos>> MeetingToDos()
        {
            // Starts as an empty list and is replaced by the mapped list once the read succeeds.
            var s = new List<MeetingToDos>();
            SqlDataReader dr;

            try
            {
                //get data
                dr = await Utils.V(Models.MeetingToDos.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

                s = DTO.MeetingToDos(dr);
            }
            catch (Exception ex)
            {
                // throw; rethrows with the stack trace intact, so callers see the original
                // exception.
                throw;
            }

            return s;
        }

        // paginate
        public static async System.Threading.Tasks.Task<List<MeetingToDos>> GetPaginateAsync(string filter, int pageIndex, int pageSize)
        {
            // Works like the full read, but takes the caller's filter, page index and page size.
            var s = new List<MeetingToDos>();
            SqlDataReader dr;

            try
            {
                //get data
                dr = await Utils.V(Models.MeetingToDos.ALL(filter, pageIndex, pageSize));

                s = DTO.MeetingToDos(dr);
            }
            catch (Exception ex)
            {
                throw;
            }

            return s;
        }

        public static async System.Threading.Tasks.Task<List<MeetingToDos>> GetListByOrder(string filter, int pageIndex, int pageSize, string strOrderBy)
        {
            // strOrderBy is appended raw after the ALL text, so it must pass IsFilterCondition
            // before anything is sent.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            var s = new List<MeetingToDos>();
            SqlDataReader dr;

            try
            {
                dr = await Utils.V(Models.MeetingToDos.ALL(filter, pageIndex, pageSize) + strOrderBy);

                s = DTO.MeetingToDos(dr);
            }
            catch
            {
                throw;
            }

            return s;
        }

        public static async System.Threading.Tasks.Task<List<MeetingToDos>> GetCursorByMeetingToDoIDAsync(string filter, string column, int lastValue, int pageIndex, int pageSize)
        {
            var s = new List<MeetingToDos>();
            SqlDataReader dr;

            try
            {
                // Appends an upper bound on the given column. For example, column MeetingToDoID
                // with lastValue 50 adds " and MeetingToDoID <= 50". The column name is inserted
                // exactly as given.
                dr = await Utils.V(Models.MeetingToDos.ALL(filter, pageIndex, pageSize) + " and " +
                    column + " <= " + lastValue.ToString(CultureInfo.InvariantCulture));

                s = DTO.MeetingToDos(dr);
            }
            catch
            {
                throw;
            }

            return s;
        }

        // narrow with table arguements 
        // opting for lowercase first letter
        public static async System.Threading.Tasks.Task<List<MeetingToDos>> GetByMeetingToDoIDAsync(int meetingToDoID)
        {
            var s = new List<MeetingToDos>();

            SqlDataReader dr;

            try
            {
                // Invariant culture keeps the id as plain digits in the query text.
                dr = await Utils.V("select * from MeetingToDos where MeetingToDos.MeetingToDoID = " +
                    meetingToDoID.ToString(CultureInfo.InvariantCulture));

                s = DTO.MeetingToDos(dr);
            }
            catch
            {
                throw;
            }

            return s;
        }


        // narrow with table arguements 
        // opting for lowercase first letter
        public static async System.Threading.Tasks.Task<List<MeetingToDos>> GetByMeetingToDoIDPartialAsync(string meetingToDoID, string meetingID)
        {
            var s = new List<MeetingToDos>();

            SqlDataReader dr;

            var MeetingToDoIDCriteria = meetingToDoID;
            var MeetingIDCriteria = meetingID;
            int id;

            // The word all, in any case, skips a criterion. Anything else must parse as an int or
            // the method throws before a query is built, so only integer text reaches the SQL.
            if (MeetingToDoIDCriteria.ToLower() != "all") { if (!int.TryParse(MeetingToDoIDCriteria, out id)) { throw new Exception("Invalid MeetingToDoID."); } }

            if (MeetingIDCriteria.ToLower() != "all" && !int.TryParse(MeetingIDCriteria, out id)) { throw new Exception("Invalid MeetingID."); }

            try
            {
                // where 1 = 1 lets each optional clause start with and. ("all", "7") gives select
                // * from MeetingToDos where 1 = 1 and MeetingToDos.MeetingID = 7, and ("all",
                // "all") adds no clause at all.
                dr = await Utils.V("select * from MeetingToDos where 1 = 1" + (meetingToDoID.ToLower() != "all" ? " and MeetingToDos.MeetingToDoID = " + meetingToDoID : "") +
                    (meetingID.ToLower() != "all" ? " and MeetingToDos.MeetingID = " + meetingID : ""));

                s = DTO.MeetingToDos(dr);
            }
            catch
            {
                throw;
            }

            return s;
        }


        //C --------------------------------------------------
        // Create

        public static async System.Threading.Tasks.Task<List<VehicleDriver>> Add(VehicleDriver item)
        {
            // Validates as a Create, then grows four comma-led strings per column. fields2 holds
            // the qualified column names and values holds the values. edits and fields hold
            // Given.value fragments that end in the value.
            var s = new List<VehicleDriver>();

            try
            {
                await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

                var fields = "";
                var fields2 = "";
                var values = "";
                var edits = "";

                var val = "";

                val = Utils.valNull(item.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
                fields2 += @",VehicleDriver.VehicleFK";
                // fields gets fragments only for VehicleFK, DriverFK and StartDate; edits gets one
                // for every column.
                fields += @",Given.value('@ns:VehicleFK[1]','" + val;
                values += @"," + val;
                edits += @",Given.value('@ns:VehicleFK[1]','" + val;

                val = Utils.valNull(item.DriverFK.ToString(CultureInfo.InvariantCulture), true);
                fields2 += @",VehicleDriver.DriverFK";
                fields += @",Given.value('@ns:DriverFK[1]','" + val;
                values += @"," + val;
                edits += @",Given.value('@ns:DriverFK[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.StartDate));
                fields2 += @",VehicleDriver.StartDate";
                fields += @",Given.value('@ns:StartDate[1]','" + val;
                values += @"," + val;
                edits += @",Given.value('@ns:StartDate[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.EndDate));
                fields2 += @",VehicleDriver.EndDate";
                values += @"," + val;
                edits += @",Given.value('@ns:EndDate[1]','" + val;

                val = Utils.valNull(item.CreatedBy.ToString(), true);
                fields2 += @",VehicleDriver.CreatedBy";
                values += @"," + val;
                edits += @",Given.value('@ns:CreatedBy[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.CreatedOn));
                fields2 += @",VehicleDriver.CreatedOn";
                values += @"," + val;
                edits += @",Given.value('@ns:CreatedOn[1]','" + val;

                // On create, UpdatedBy and UpdatedOn are sent as NULL and IsDeleted as 0, whatever
                // the item holds.
                val = "NULL";
                fields2 += @",VehicleDriver.UpdatedBy";
                values += @"," + val;
                edits += @",Given.value('@ns:UpdatedBy[1]','" + val;

                val = "NULL";
                fields2 += @",VehicleDriver.UpdatedOn";
                values += @"," + val;
                edits += @",Given.value('@ns:UpdatedOn[1]','" + val;

                val = "0";
                fields2 += @",VehicleDriver.IsDeleted";
                values += @"," + val;
                edits += @",Given.value('@ns:IsDeleted[1]','" + val;

                //get data

                var dr = await Utils.I("CrudAdd",
                    fields2.Substring(1), values.Substring(1), edits.Substring(1), fields.Substring(1).Replace(
                    "@ns:", "@")); //proc param

                // The call above receives each string without its leading comma, with @ns: in
                // fields turned into @; its reader is mapped here.
                s = DTO.VehicleDriver(dr);
            }
            catch (Exception ex)
            {
                throw;
            }

            return s;
        }

        //  U --------------------------------------------------
        //  Update

        public static async System.Threading.Tasks.Task<List<VehicleDriver>> Set(VehicleDriver item)
        {
            // Validates as an Edit and compares each field with the stored row. It sends only
            // changed fields to CrudSet and returns null when nothing differs.
            var s = new List<VehicleDriver>();

            try
            {
                await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

                var fields = "";
                var edits = "";

                var val = "";
                var val2 = "";

                // The stored row is the baseline for every comparison below.
                VehicleDriver oldItem = await UpdateVehicleDriver(item);

                //capture the id value first
                val = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // EntryID always goes into fields to pick the row, and never into edits.
                fields += @",Given.value('@ns:EntryID[1]','" + val;

                val = Utils.valNull(item.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
                val2 = Utils.valNull(oldItem.VehicleFK.ToString(CultureInfo.InvariantCulture), true);

                if (val != val2) edits += @",Given.value('@ns:VehicleFK[1]','" + val;

                val = Utils.valNull(item.DriverFK.ToString(CultureInfo.InvariantCulture), true);
                val2 = Utils.valNull(oldItem.DriverFK.ToString(CultureInfo.InvariantCulture), true);

                // Both sides are formatted the same way, so only real differences add a fragment;
                // a stored DriverFK of 3 and a sent 4 adds only the DriverFK fragment.
                if (val != val2) edits += @",Given.value('@ns:DriverFK[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.StartDate));
                val2 = Utils.valNull(Utils.ToDateString(oldItem.StartDate));

                if (val != val2) edits += @",Given.value('@ns:StartDate[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.EndDate));
                val2 = Utils.valNull(Utils.ToDateString(oldItem.EndDate));

                if (val != val2) edits += @",Given.value('@ns:EndDate[1]','" + val;

                // CreatedBy and CreatedOn are never compared, so Set never sends them.
                val = Utils.valNull(item.UpdatedBy.ToString(), true);
                val2 = Utils.valNull(oldItem.UpdatedBy.ToString(), true);

                if (val != val2) edits += @",Given.value('@ns:UpdatedBy[1]','" + val;

                val = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
                val2 = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));

                if (val != val2) edits += @",Given.value('@ns:UpdatedOn[1]','" + val;

                val = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                val2 = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

                if (val != val2) edits += @",Given.value('@ns:IsDeleted[1]','" + val;

                // When no field changed, the method returns null rather than an empty list, and
                // nothing is sent.
                if (edits == "")
                {
                    //nothing is changed
                    s = null;
                }
                else
                {
                    //get data
                    var dr = await Utils.K("CrudSet",
                        edits.Substring(1), // xedits param
                        fields.Substring(1).Replace("@ns:", "@")); //proc param

                    // edits without its leading comma is the edit list, and fields with @ns:
                    // turned into @ is the proc parameter.
                    s = DTO.VehicleDriver(dr);
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return s;
        }

        //  D --------------------------------------------------
        //  Delete

        public static async System.Threading.Tasks.Task<int> Remove(VehicleDriver item)
        {
            // Validates as a Delete and loads the stored row. It then sends only an EntryID
            // fragment to CrudRemove and returns the int that Utils.M yields.
            var s = 0;
            var l = "";

            try
            {
                await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

                var fields = "";

                VehicleDriver oldItem = await UpdateVehicleDriver(item);
                l = item.EntryID.ToString(CultureInfo.InvariantCulture);
                // Empty id text falls back to NULL in the fragment.
                if (string.IsNullOrEmpty(l)) { l = "NULL"; }
                fields += @",Given.value('@ns:EntryID[1]','" + l;

                //get data

                s = await Utils.M("CrudRemove",
                    fields.Substring(1).Replace(
                    "@ns:", "@")); //proc param
            }
            catch (Exception ex)
            {
                throw;
            }

            return s;
        }
    }
}
