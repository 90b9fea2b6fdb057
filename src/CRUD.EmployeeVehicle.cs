/*
 * Reads, creates, updates and deletes EmployeeVehicle rows by building SQL text and passing it to
 * Utils.V, Utils.I, Utils.K or Utils.M, then mapping each returned reader through
 * DTO.EmployeeVehicle. Create, update and delete all await BusinessLogic.ValidateBeforePost first.
 * Update and delete then go through GetOldEmployeeVehicle, which reloads the row by EntryID,
 * rejects a stale SysRowVersion and runs an approval check when the editor is not the creator.
 * Update writes only the columns whose formatted value differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Selects by primary key, with the id formatted in the invariant culture so the text does
        /// not depend on the thread culture. GetOldEmployeeVehicle expects exactly one element back
        /// for an existing row.
        /// </summary>
        public static async Task<List<EmployeeVehicle>> EmployeeVehicle(int Id)
        {
            var a = await Utils.V(
                "SELECT * FROM EmployeeVehicle WHERE EntryID=" + Id.ToString(CultureInfo.InvariantCulture));

            return DTO.EmployeeVehicle(a);
        }

        /// <summary>
        /// Each argument is either the word null in any casing, which becomes an IS NULL test, or
        /// text that must parse as an int or a DateTime. Otherwise an exception is thrown before
        /// any SQL is built. For example, VehicleFK "Null" and EmployeeFK "12" give "VehicleFK IS
        /// NULL and EmployeeFK=12 and StartDate...". A null argument throws NullReferenceException
        /// at ToLower.
        /// </summary>
        public static async Task<List<EmployeeVehicle>> EmployeeVehicle(string VehicleFK,
            string EmployeeFK, string StartDate)
        {
            if (VehicleFK.ToLower() != "null" && !int.TryParse(VehicleFK, out int I))
                throw new Exception("Invalid VehicleFK parameter");
            if (EmployeeFK.ToLower() != "null" && !int.TryParse(EmployeeFK, out I))
                throw new Exception("Invalid EmployeeFK parameter");
            if (StartDate.ToLower() != "null" && !DateTime.TryParse(StartDate, out DateTime D))
                throw new Exception("Invalid StartDate parameter");

            var a = await Utils.V(
                "SELECT * FROM EmployeeVehicle WHERE VehicleFK" + (VehicleFK.ToLower() == "null" ? " IS NULL" : "=" + VehicleFK) + " and EmployeeFK" + (EmployeeFK.ToLower() == "null" ? " IS NULL" : "=" + EmployeeFK) + " and StartDate" + (StartDate.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(StartDate)));
            
            return DTO.EmployeeVehicle(a);
        }

        /// <summary>
        /// Returns what EmployeeVehicle.ALL describes for an empty first argument and Utils'
        /// default page number and page size.
        /// </summary>
        public static async Task<List<EmployeeVehicle>> EmployeeVehicle()
        {
            var a = await Utils.V(
                ErpWeb.Services.Models.EmployeeVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.EmployeeVehicle(a);
        }

        /// <summary>
        /// Four strings grow in step. c lists the columns, b lists the values in the same order, a
        /// holds column=value pairs, and e holds an and-joined test on VehicleFK, EmployeeFK and
        /// StartDate. A new column must go into c and b at the same position, or values shift into
        /// the wrong columns.
        /// </summary>
        public static async Task<List<EmployeeVehicle>> CreateEmployeeVehicle(EmployeeVehicle M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);

            var a = "";
            var b = "";
            var c = "";
            var e = "";
            a += ", VehicleFK=" + Utils.valNull(M.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            b += ", " + Utils.valNull(M.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            c += ", VehicleFK";
            e += " and VehicleFK=" + Utils.valNull(M.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            a += ", EmployeeFK=" + Utils.valNull(M.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            b += ", " + Utils.valNull(M.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            c += ", EmployeeFK";
            e += " and EmployeeFK=" + Utils.valNull(M.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            b += ", " + Utils.valNull(Utils.ToDateString(M.StartDate));
            a += ", StartDate=" + Utils.valNull(Utils.ToDateString(M.StartDate));
            c += ", StartDate";
            e += " and StartDate=" + Utils.valNull(Utils.ToDateString(M.StartDate));
            b += ", " + Utils.valNull(Utils.ToDateString(M.EndDate));
            a += ", EndDate=" + Utils.valNull(Utils.ToDateString(M.EndDate));
            c += ", EndDate";
            b += ", " + Utils.valNull(M.CreatedBy.ToString(), true);
            a += ", CreatedBy=" + Utils.valNull(M.CreatedBy.ToString(), true);
            c += ", CreatedBy";
            b += ", " + Utils.valNull(Utils.ToDateString(M.CreatedOn));
            a += ", CreatedOn=" + Utils.valNull(Utils.ToDateString(M.CreatedOn));
            c += ", CreatedOn";
            // UpdatedBy and UpdatedOn are always inserted as NULL and IsDeleted as 0, whatever M
            // holds.
            b += ", NULL";
            a += ", UpdatedBy=NULL";
            c += ", UpdatedBy";
            b += ", NULL";
            a += ", UpdatedOn=NULL";
            c += ", UpdatedOn";
            b += ", 0";
            a += ", IsDeleted=0";
            c += ", IsDeleted";
            // Each piece starts with ", " (two characters) or " and " (five characters), so
            // Substring(2) and Substring(5) drop the leading separator. For example, " and
            // VehicleFK=3 and ..." becomes "VehicleFK=3 and ...". The Replace turns any quoted
            // 'NULL' in the test into the bare keyword.
            var r = await Utils.I("EmployeeVehicle", c.Substring(2), b.Substring(2), a.Substring(2), e.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.EmployeeVehicle(r);
        }

        /// <summary>
        /// Each field of M and of the stored row is formatted the same way and compared as text,
        /// and only a differing value is appended to a. CreatedBy and CreatedOn are never updated.
        /// When nothing differs it returns null without calling Utils.K, so callers must handle a
        /// null list.
        /// </summary>
        public static async Task<List<EmployeeVehicle>> UpdateEmployeeVehicle(EmployeeVehicle M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);

            var a = "";
            var b = "";
            var c = "";
            var d = "";

            // Must run before the comparisons. It throws when the row is missing, the version is
            // stale or approval fails; otherwise it supplies the values to compare against.
            var old = await GetOldEmployeeVehicle(M);

            b += " and EntryID=" + Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            c = Utils.valNull(M.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            d = Utils.valNull(old.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (c != d) a += ", VehicleFK=" + c;
            c = Utils.valNull(M.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            d = Utils.valNull(old.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (c != d) a += ", EmployeeFK=" + c;
            c = Utils.valNull(Utils.ToDateString(M.StartDate));
            d = Utils.valNull(Utils.ToDateString(old.StartDate));
            if (c != d) a += ", StartDate=" + c;
            c = Utils.valNull(Utils.ToDateString(M.EndDate));
            d = Utils.valNull(Utils.ToDateString(old.EndDate));
            if (c != d) a += ", EndDate=" + c;
            c = Utils.valNull(M.UpdatedBy.ToString(), true);
            d = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (c != d) a += ", UpdatedBy=" + c;
            c = Utils.valNull(Utils.ToDateString(M.UpdatedOn));
            d = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (c != d) a += ", UpdatedOn=" + c;
            c = Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            d = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (c != d) a += ", IsDeleted=" + c;

            if (a == "") return null;

            var r = await Utils.K("EmployeeVehicle", a.Substring(2), b.Substring(5).Replace("'NULL'", "NULL"));
            return DTO.EmployeeVehicle(r);
        }

        /// <summary>
        /// GetOldEmployeeVehicle is awaited after validation, so a missing row, stale SysRowVersion
        /// or failed approval stops the delete. Returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DeleteEmployeeVehicle(EmployeeVehicle M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Delete);

            var old = await GetOldEmployeeVehicle(M);

            var a = "";
            string Id = M.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Id))
                Id = "NULL";

            // For id 5 this gives " and EntryID=5", which Substring(5) turns into "EntryID=5".
            a = a + " and EntryID=" + Id;

            return await Utils.M("EmployeeVehicle", a.Substring(5).Replace("'NULL'", "NULL"));
        }

        /// <summary>
        /// Shared by update and delete. Exactly one row must exist and its SysRowVersion must equal
        /// the caller's. When UpdatedBy is set and differs from CreatedBy, the approval check is
        /// skipped if a Config row ApplyApproveLevel with Value '0' exists for the updater. It is
        /// also skipped if the session-user query finds no active, undeleted row. In both cases the
        /// stored row is returned.
        /// </summary>
        private static async Task<EmployeeVehicle> GetOldEmployeeVehicle(EmployeeVehicle M)
        {
            var list = await EmployeeVehicle(M.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("This record is not found. Please refresh your data and try again");

            var old = list[0];
            if (old.SysRowVersion != M.SysRowVersion)
                throw new Exception("This transaction is failed to saved because your data is not match with server. Please refresh your data and try again");

            if (M.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != M.UpdatedBy.Value)
            {
                var RL = await DTO.Config("Name='ApplyApproveLevel' and UserFK=" + M.UpdatedBy.Value.ToString() + " and Value='0'");
                if (RL != null && RL.Count > 0)
                    return old;

                // Missing session values are inserted as the text NULL. The row's creator is
                // excluded, and both the user and the role must be active.
                var AL = await DTO.UserData("select r.AccessLevel from [Security].Users u Join [Security].Roles r on u.UserRoleFK = r.EntryID where u.EntryID = "
                    + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + " and u.SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                    + " and u.EntryID <> " + old.CreatedBy.Value.ToString()
                    + " and u.IsActive = " + "1"
                    + " and r.IsActive = " + "1");
                if (AL != null && AL.Count > 0 && AL[0].IsActive && !AL[0].IsDeleted)
                {
                    // Qualified is the smallest AccessLevel-minus-role-AccessLevel across the
                    // updater and the creator, and isnull turns an empty result into 0.
                    // Differences of 2 and 3 give 2, and the edit passes. A 0 beside a positive
                    // value gives 0, which throws below. Any nonzero result, negative included,
                    // passes.
                    DataTable AP = await Utils.GetDTAsync("Select isnull(MIN(u.AccessLevel-r.AccessLevel),0) as Qualified From [Security].Users u Join [Security].Roles r on u.UserRoleFK = r.EntryID Where u.EntryID in ("
                        + M.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (AP == null || AP.Rows.Count == 0 || AP.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not qualified to approve this transaction. Please contact your Branch Manager");
                    }
                }
            }

            return old;
        }
    }
}
