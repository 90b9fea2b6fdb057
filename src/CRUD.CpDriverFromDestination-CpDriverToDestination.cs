/*
 * Adds create, edit, delete and single-record read helpers for driver-to-destination records to
 * the partial CRUD class, plus three Config overloads that read CpDriverFromDestination rows. The
 * reads build SQL text from CpDriverFromDestination.ALL plus an optional filter suffix, run it
 * through Utils.V and map the reader with DTO. Create, Edit and DELETE each call
 * BusinessLogic.ValidateBeforePost first. Edit and DELETE then load the stored row through the
 * single-record CpDriverToDestination overload, which enforces one matching row, an equal
 * SysRowVersion and, for a different updater, configuration and role lookups. Writes go through
 * Utils.I, Utils.K and Utils.M with clauses built by string concatenation.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    /// <summary>
    /// DestinationScheduleFK and the fro and to values are passed straight to ALL, with no suffix.
    /// </summary>
    public static async Task<List<CpDriverFromDestination>> Config(string DestinationScheduleFK, int fro, int to)
    {

        var reader = await MyCode.Utils.V(ErpWeb.Services.Models.CpDriverFromDestination.ALL(DestinationScheduleFK, fro, to));
        return DTO.CpDriverFromDestination(reader);
    }

    public static async Task<List<CpDriverFromDestination>> Config(string DestinationScheduleFK, string whr, int ScheduledDate, int fro, int to)
    {
        // whr must pass IsFilterCondition before it is placed after " Where ", and the
        // invariant-culture ScheduledDate is added as a second condition. For example, whr
        // "VehicleFK = 3" with ScheduledDate 5 appends " Where VehicleFK = 3 And ScheduledDate =
        // 5".
        if (!IsFilterCondition(whr)) throw new Exception("Invalid filter");

        var reader = await MyCode.Utils.V(ErpWeb.Services.Models.CpDriverFromDestination.ALL(DestinationScheduleFK, fro, to) + " Where " + whr + " And ScheduledDate = " + ScheduledDate.ToString(System.Globalization.CultureInfo.InvariantCulture));
        return DTO.CpDriverFromDestination(reader);
    }

    public static async Task<List<CpDriverFromDestination>> Config(string DestinationScheduleFK, int fro, int to, string whr)
    {

        if (!IsFilterCondition(whr)) throw new Exception("Invalid filter");
        // Unlike the overload above, whr is appended with no Where keyword, so it must supply its
        // own.
        var reader = await MyCode.Utils.V(ErpWeb.Services.Models.CpDriverFromDestination.ALL(DestinationScheduleFK, fro, to) + whr);
        return DTO.CpDriverFromDestination(reader);
    }

    public static async Task<List<CpDriverToDestination>> Create(CpDriverToDestination q)
    {
        await BusinessLogic.ValidateBeforePost(q, MyCode.Utils.CrudAction.Create);

          string str1 = "";
          string str2 = "";
          string str3 = "";
          string str4 = "";
          string str5 = "";

            // Each column updates parallel strings. str3 holds the formatted value, str4 the value
            // list, str1 the column list, str5 a "column = value" list, and str2 an AND-joined
            // condition. Only the first three columns go into str2.
            str3 = MyCode.Utils.valNull(q.DestinationScheduleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str2 = str2 + " AND DestinationScheduleFK = " + str3;
            str4 = str4 + ", " + str3;
            str1 = str1 + ", DestinationScheduleFK";
            str5 = str5 + ", DestinationScheduleFK = " + str3;

            str3 = MyCode.Utils.valNull(q.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str2 = str2 + " AND VehicleFK = " + str3;
            str4 = str4 + ", " + str3;
            str1 = str1 + ", VehicleFK";
            str5 = str5 + ", VehicleFK = " + str3;

            // The date goes through ToDateString and valNull without the second argument, unlike
            // the numeric keys.
            str3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(q.ScheduledDate));
            str2 = str2 + " AND ScheduledDate = " + str3;
            str4 = str4 + ", " + str3;
            str1 = str1 + ", ScheduledDate";
            str5 = str5 + ", ScheduledDate = " + str3;

            str3 = MyCode.Utils.valNull(q.CreatedBy.ToString(), true);
            str4 = str4 + ", " + str3;
            str1 = str1 + ", CreatedBy";
            str5 = str5 + ", CreatedBy = " + str3;

            str3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(q.CreatedOn));
            str4 = str4 + ", " + str3;
            str1 = str1 + ", CreatedOn";
            str5 = str5 + ", CreatedOn = " + str3;

            // A new row always gets the same audit values: UpdatedBy and UpdatedOn are Null and
            // IsDeleted is 0, while CreatedBy and CreatedOn come from q.
            str3 = "Null";
            str4 = str4 + ", " + str3;
            str1 = str1 + ", UpdatedBy";
            str5 = str5 + ", UpdatedBy = " + str3;

            str3 = "Null";
            str4 = str4 + ", " + str3;
            str1 = str1 + ", UpdatedOn";
            str5 = str5 + ", UpdatedOn = " + str3;

            str3 = "0";
            str4 = str4 + ", " + str3;
            str1 = str1 + ", IsDeleted";
            str5 = str5 + ", IsDeleted = " + str3;
        // Every list begins with ", ", which Substring(2) removes, and str2 begins with " AND ",
        // which Substring(5) removes. The resulting condition has the form "DestinationScheduleFK
        // = a AND VehicleFK = b AND ScheduledDate = d", with ", Null" upper-cased.
        var reader = await MyCode.Utils.I("CpDriverToDestination", str1.Substring(2), str4.Substring(2), str5.Substring(2), str2.Substring(5).Replace(", Null",", NULL"));
        return DTO.CpDriverToDestination(reader);
    }

    public static async Task<List<CpDriverToDestination>> Edit(CpDriverToDestination q)
    {
        await BusinessLogic.ValidateBeforePost(q, MyCode.Utils.CrudAction.Edit);

          string str1 = "";
          string str2 = "";
          string str3 = "";
          string str4 = "";

            // r is the stored row after the concurrency and ownership checks, and it is the
            // baseline for each comparison below.
            var r = await CRUD.CpDriverToDestination(q);

            // str2 holds the EntryID condition, written with a leading ", " that Substring(2)
            // removes later.
            str3 = MyCode.Utils.valNull(q.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str2 = str2 + ", EntryID = " + str3;

            str3 = MyCode.Utils.valNull(q.DestinationScheduleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str4 = MyCode.Utils.valNull(r.DestinationScheduleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each column appends to str1 only when q's formatted value differs from r's.
            // CreatedBy and CreatedOn are never compared, so Edit never changes them.
            if (str3 != str4) str1 = str1 + ", DestinationScheduleFK = " + str3;

            str3 = MyCode.Utils.valNull(q.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str4 = MyCode.Utils.valNull(r.VehicleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (str3 != str4) str1 = str1 + ", VehicleFK = " + str3;

            str3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(q.ScheduledDate));
            str4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.ScheduledDate));
            if (str3 != str4) str1 = str1 + ", ScheduledDate = " + str3;

            str3 = MyCode.Utils.valNull(q.UpdatedBy.ToString(), true);
            str4 = MyCode.Utils.valNull(r.UpdatedBy.ToString(), true);
            if (str3 != str4) str1 = str1 + ", UpdatedBy = " + str3;

            str3 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(q.UpdatedOn));
            str4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(r.UpdatedOn));
            if (str3 != str4) str1 = str1 + ", UpdatedOn = " + str3;

            str3 = MyCode.Utils.valNull(q.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            str4 = MyCode.Utils.valNull(r.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (str3 != str4) str1 = str1 + ", IsDeleted = " + str3;
        // When nothing differs, no update runs and the result is null rather than an empty list.
        if (str1 == "") return null;
        var reader = await MyCode.Utils.K("CpDriverToDestination", str1.Substring(2), str2.Substring(2).Replace(", Null",", NULL"));
        return DTO.CpDriverToDestination(reader);
    }

    public static async Task<int> DELETE(CpDriverToDestination q)
    {
        await BusinessLogic.ValidateBeforePost(q, MyCode.Utils.CrudAction.Delete);

          string str1 = "";
          string str2 = "";

            // The stored row is not used afterwards; the call is there so its exceptions stop the
            // delete.
            var r = await CRUD.CpDriverToDestination(q);
            str2 = q.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(str2)) str2 = "Null";
            str1 = str1 + ", EntryID = " + str2;
        // After Substring(2) the condition passed to Utils.M reads "EntryID = n".
        return await MyCode.Utils.M("CpDriverToDestination", str1.Substring(2).Replace(", Null",", NULL"));
    }

    /// <summary>
    /// Returns the stored row for q.EntryID or throws. Edit and DELETE use it as their gate.
    /// </summary>
    public static async Task<CpDriverToDestination> CpDriverToDestination(CpDriverToDestination q)
    {
        var rows = await CRUD.CpDriverToDestination(q.EntryID);
        if (rows == null || !(rows.Count == 1))
        throw new Exception("Invalid request. Record not found.");
        var r = rows[0];
        if (!(r.SysRowVersion == q.SysRowVersion))
        throw new Exception("Invalid request. User attempted to update a deleted record or stale data.");
        // Returns at once unless UpdatedBy and CreatedBy are both present and differ.
        if (!(q.UpdatedBy.HasValue && r.CreatedBy.HasValue && r.CreatedBy.Value != q.UpdatedBy.Value))
        return r;
        // Any active IDTYPE Config row whose EntryID equals the updater lets the request through.
        // A null list gives a null count, which compares false, so the check falls through.
        if ((await DTO.Config("Where IsActive=1 And IsDeleted=0 And TypeCode = 'IDTYPE' And FieldName = 'WRKA0100' And EntryID = " + q.UpdatedBy.Value.ToString() + ""))?.Count > 0)
        return r;
        // Looks up the creator among active users matching the session user and session values
        // with role 1. The role list repeats 1, so it matches role 1 only.
        var auths = await DTO.UserData("Where IsActive=1 And IsDeleted=0 And UserName = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Null") + " And Password = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Null") + " And EntryID IN (" + r.CreatedBy.Value.ToString() + ") And RoleFK In (" + 1.ToString() + "," + 1.ToString() + ")");
        // The role query runs only if the first user found is active and not deleted; otherwise r
        // is returned without any exception.
        if (auths != null && auths.Count > 0 && auths[0].IsActive && !auths[0].IsDeleted)
        {
        var dt = await MyCode.Utils.GetDTAsync("Select RoleFK From (Select RoleFK From Auth_UsersRoles Where IsActive=1 And IsDeleted=0 And UserFK IN (" + q.UpdatedBy.Value.ToString() + ", " + r.CreatedBy.Value.ToString() + ")) A Where RoleFK In (1,1)", false, "", "");
        // Throws when the role query gives no table, no rows, or a first RoleFK that reads "0".
        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
        throw new Exception("[UpdateCpDriverToDestination] User cannot update this record as this record was not created by this User.");
        dt = null;
        }
        return r;
    }


    /// <summary>
    /// EntryID is sent as a SqlParameter rather than joined into the query text.
    /// </summary>
    public static async Task<List<CpDriverToDestination>> CpDriverToDestination(int EntryID)
    {
        return DTO.CpDriverToDestination(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCpDriverToDestination] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
    }
    }
}
