/*
 * Searches and reads SchoolManager rows and creates, updates and deletes SchoolTimetable rows.
 * Every read ends in Utils.V and DTO.SchoolManager. The write methods first run
 * BusinessLogic.ValidateBeforePost, then build bracketed column lists and value fragments for
 * Utils.I, Utils.K and Utils.M. Put and Delete call GetExistingSchoolTimetable before writing, and
 * Put sends only the fields whose formatted text differs from the record it returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SchoolManager>> SearchManager(string name, string status)
        {
            // Each argument must be the text null in any case, or parse as an int, before it is
            // placed into the procedure call. For example, name "12" and status "NULL" give "exec
            // EasyCoachSearch 12,NULL".
            if (name.ToLower() != "null" && !int.TryParse(name, out var _))
                throw new Exception("Name is Invalid");

            if (status.ToLower() != "null" && !int.TryParse(status, out var _))
                throw new Exception("Status is Invalid");

            var reader = await Utils.V("exec EasyCoachSearch " + name + "," + status);
            var rsp = DTO.SchoolManager(reader);
            return rsp;
        }

        public static async Task<List<SchoolManager>> GetManager(string username, int crudType, int memberId)
        {
            // Passes username, crudType and memberId straight to ALL and maps the reader.
            var reader = await Utils.V(Models.SchoolManager.ALL(username, crudType, memberId));
            var rsp = DTO.SchoolManager(reader);
            return rsp;
        }

        public static async Task<List<SchoolManager>> GetManager(string username, int crudType, int memberId, string sConditions)
        {
            // sConditions is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(sConditions)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.SchoolManager.ALL(username, crudType, memberId) + sConditions);
            var rsp = DTO.SchoolManager(reader);
            return rsp;
        }

        public static async Task<List<SchoolManager>> GetManager(string username, string sConditions, int intPageSize, int crudType, int memberId)
        {
            if (!IsFilterCondition(sConditions)) throw new Exception("Invalid filter");
            // Adds sConditions after " And ", followed by an EntryID IN clause sized by
            // intPageSize in invariant form.
            var sqlstring = Models.SchoolManager.ALL(username, crudType, memberId) + " And " + sConditions + " And EntryID IN (SELECT TOP " + intPageSize.ToString(CultureInfo.InvariantCulture);
            var reader = await Utils.V(sqlstring);
            var rsp = DTO.SchoolManager(reader);
            return rsp;
        }

        public static async Task<List<SchoolTimetable>> Post(SchoolTimetable obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // Four strings grow in step: dbFields holds the bracketed column names, sql_Value the
            // values, sqlIns the column=value assignments and sql_Select an And-joined match
            // condition. Every entry starts with a separator that is removed before the call.
            var dbFields = "";
            var sql_Select = "";
            var sql_Value = "";
            var sqlIns = "";

            var sql_Para = Utils.valNull(obj.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            // Only CourseVenueFK and StartDate enter sql_Select, so they form the condition passed
            // last to Utils.I.
            sql_Select += " And [CourseVenueFK]=" + sql_Para;
            sql_Value += "," + sql_Para;
            dbFields += ",[CourseVenueFK]";
            sqlIns += ",[CourseVenueFK]=" + sql_Para;

            sql_Para = Utils.valNull(Utils.ToDateString(obj.StartDate));
            sql_Select += " And [StartDate]=" + sql_Para;
            sql_Value += "," + sql_Para;
            dbFields += ",[StartDate]";
            sqlIns += ",[StartDate]=" + sql_Para;

            sql_Para = Utils.valNull(Utils.ToDateString(obj.EndDate));
            sql_Value += "," + sql_Para;
            dbFields += ",[EndDate]";
            sqlIns += ",[EndDate]=" + sql_Para;

            sql_Para = Utils.valNull(obj.IsExamTimetable.ToString(CultureInfo.InvariantCulture), true);
            sql_Value += "," + sql_Para;
            dbFields += ",[IsExamTimetable]";
            sqlIns += ",[IsExamTimetable]=" + sql_Para;

            sql_Para = Utils.valNull(obj.CreatedBy.ToString(), true);
            sql_Value += "," + sql_Para;
            dbFields += ",[CreatedBy]";
            sqlIns += ",[CreatedBy]=" + sql_Para;

            sql_Para = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            sql_Value += "," + sql_Para;
            dbFields += ",[CreatedOn]";
            sqlIns += ",[CreatedOn]=" + sql_Para;

            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 on create,
            // whatever obj holds.
            sql_Para = "null";
            sql_Value += "," + sql_Para;
            dbFields += ",[UpdatedBy]";
            sqlIns += ",[UpdatedBy]=" + sql_Para;

            sql_Para = "null";
            sql_Value += "," + sql_Para;
            dbFields += ",[UpdatedOn]";
            sqlIns += ",[UpdatedOn]=" + sql_Para;

            sql_Para = "0";
            sql_Value += "," + sql_Para;
            dbFields += ",[IsDeleted]";
            sqlIns += ",[IsDeleted]=" + sql_Para;

            // Substring(1) drops each leading comma and Substring(5) the leading " And ", turning
            // " And [CourseVenueFK]=3 And [StartDate]=d" into "[CourseVenueFK]=3 And
            // [StartDate]=d".
            var reader = await Utils.I(
                "SchoolTimetable",
                dbFields.Substring(1),
                sql_Value.Substring(1),
                sqlIns.Substring(1),
                sql_Select.Substring(5)
            );
            var rsp = DTO.SchoolTimetable(reader);
            return rsp;
        }

        public static async Task<List<SchoolTimetable>> Put(SchoolTimetable newobj)
        {
            await BusinessLogic.ValidateBeforePost(newobj, Utils.CrudAction.Edit);

            var dbFields = "";
            var sql_Value = "";
            var newfield = "";
            var oldfield = "";

            // oobj is the record returned by GetExistingSchoolTimetable, and each field of newobj
            // is compared with it as formatted text.
            var oobj = await GetExistingSchoolTimetable(newobj);

            // EntryID is used only as the key, never as an assignment.
            sql_Value += " And [EntryID]=" + Utils.valNull(newobj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            newfield = Utils.valNull(newobj.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            oldfield = Utils.valNull(oobj.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            if (newfield != oldfield) dbFields += ",[CourseVenueFK]=" + newfield;
            newfield = Utils.valNull(Utils.ToDateString(newobj.StartDate));
            oldfield = Utils.valNull(Utils.ToDateString(oobj.StartDate));
            if (newfield != oldfield) dbFields += ",[StartDate]=" + newfield;
            newfield = Utils.valNull(Utils.ToDateString(newobj.EndDate));
            oldfield = Utils.valNull(Utils.ToDateString(oobj.EndDate));
            if (newfield != oldfield) dbFields += ",[EndDate]=" + newfield;
            newfield = Utils.valNull(newobj.IsExamTimetable.ToString(CultureInfo.InvariantCulture), true);
            oldfield = Utils.valNull(oobj.IsExamTimetable.ToString(CultureInfo.InvariantCulture), true);
            if (newfield != oldfield) dbFields += ",[IsExamTimetable]=" + newfield;
            // CreatedBy and CreatedOn are not compared, so an update never writes them.
            newfield = Utils.valNull(newobj.UpdatedBy.ToString(), true);
            oldfield = Utils.valNull(oobj.UpdatedBy.ToString(), true);
            if (newfield != oldfield) dbFields += ",[UpdatedBy]=" + newfield;
            newfield = Utils.valNull(Utils.ToDateString(newobj.UpdatedOn));
            oldfield = Utils.valNull(Utils.ToDateString(oobj.UpdatedOn));
            if (newfield != oldfield) dbFields += ",[UpdatedOn]=" + newfield;
            newfield = Utils.valNull(newobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldfield = Utils.valNull(oobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newfield != oldfield) dbFields += ",[IsDeleted]=" + newfield;

            // If nothing differs, no statement is sent and the caller receives null.
            if (dbFields == "") return null;
            // The key " And [EntryID]=5" becomes "[EntryID]=5" after Substring(5), and Replace
            // then turns any remaining "And" into "Where".
            var reader = await Utils.K("SchoolTimetable", dbFields.Substring(1), sql_Value.Substring(5).Replace("And", "Where"));
            var rsp = DTO.SchoolTimetable(reader);
            return rsp;
        }

        public static async Task<int> Delete(SchoolTimetable obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            var sql_Cond = "";

            // The record is fetched through GetExistingSchoolTimetable before the delete is
            // issued.
            var oobj = await GetExistingSchoolTimetable(obj);

            var sql_Para = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sql_Para)) sql_Para = "null";
            sql_Cond += " And [EntryID]=" + sql_Para;

            // Returns the int reported by Utils.M for the delete.
            var rows = await Utils.M("SchoolTimetable", sql_Cond.Substring(5).Replace("And", "Where"));
            return rows;
        }
    }
}
