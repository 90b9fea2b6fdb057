/*
 * Reads ClassTimetable rows by id, by optional course, room and start time, or through
 * ClassTimetable.ALL with extra conditions, and deletes one row after VerifyRecord. VerifyRecord
 * reloads the row by EntryID and enforces the row version. When the updater is not the creator, it
 * also consults Config, the creator's user data and dbo.CanCRUD_ClassTimetable before allowing the
 * change. CourseTeacherCreate builds parallel column, value and SET lists plus one more string for
 * a CourseTeacher insert, and passes all of them to I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ClassTimetable>> ClassTimetable()
        {
            return DTO.ClassTimetable(await MyCode.Utils.V(ErpWeb.Services.Models.ClassTimetable.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async Task<List<ClassTimetable>> ClassTimetable(int I)
        {
            // VerifyRecord uses this overload; the id is formatted with the invariant culture.
            return DTO.ClassTimetable(await MyCode.Utils.V("SELECT * FROM ClassTimetable WHERE EntryID = " + I.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<ClassTimetable>> ClassTimetable(string SchoolCourse_FK, string ClassRoom_FK, string DateTimeStarted)
        {
            // An empty string means no filter for that field. Any other text must parse as int or
            // DateTime, and only non-empty fields add an AND clause. For example, "3", "", ""
            // gives "WHERE 1=1 AND SchoolCourseFK = 3".
            if (SchoolCourse_FK.ToLower() != "" && !int.TryParse(SchoolCourse_FK, out int _)) throw new Exception("SchoolCourse_FK is invalid.");
            if (ClassRoom_FK.ToLower() != "" && !int.TryParse(ClassRoom_FK, out int _)) throw new Exception("ClassRoom_FK is invalid.");
            if (DateTimeStarted.ToLower() != "" && !DateTime.TryParse(DateTimeStarted, out DateTime _)) throw new Exception("Date Time Started is invalid.");
            // The start time is parsed again with the current culture and then formatted through
            // ToDateString and valNull. The SQL therefore holds that formatted form, not the
            // caller's text.
            return DTO.ClassTimetable(await MyCode.Utils.V("SELECT * FROM ClassTimetable WHERE 1=1" + (SchoolCourse_FK == "" ? "" : " AND SchoolCourseFK = " + SchoolCourse_FK) + (ClassRoom_FK == "" ? "" : " AND ClassRoomFK = " + ClassRoom_FK) + (DateTimeStarted == "" ? "" : " AND DateTimeStarted= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateTime.Parse(DateTimeStarted))))));
        }
        public static async Task<List<ClassTimetable>> ClassTimetable(string ClassEventType, int F, int I)
        {
            // The string argument goes to ClassTimetable.ALL together with F and I, with no check
            // here.
            return DTO.ClassTimetable(await MyCode.Utils.V(ErpWeb.Services.Models.ClassTimetable.ALL(ClassEventType, F, I)));
        }
        public static async Task<List<ClassTimetable>> ClassTimetable(string ClassEventType, int F, int I, string Active)
        {
            // Active must pass IsFilterCondition and is appended with no separator.
            if (!IsFilterCondition(Active)) throw new Exception("Invalid filter");
            return DTO.ClassTimetable(await MyCode.Utils.V(ErpWeb.Services.Models.ClassTimetable.ALL(ClassEventType, F, I) + Active));
        }
        public static async Task<List<ClassTimetable>> ClassTimetable(string ClassEventType, string Active, int CreatorEntryID, int F, int I)
        {
            // Active must parse as an invariant-culture int and is then rewritten from the parsed
            // value, so text such as " 1" or "+1" becomes "1" before it is added. CreatorEntryID
            // adds a CreatedBy match.
            if (Active == null || !int.TryParse(Active, NumberStyles.Integer, CultureInfo.InvariantCulture, out int activeValue)) throw new Exception("Active is invalid.");
            Active = activeValue.ToString(CultureInfo.InvariantCulture);
            return DTO.ClassTimetable(await MyCode.Utils.V(ErpWeb.Services.Models.ClassTimetable.ALL(ClassEventType, F, I) + " AND IsActive = " + Active + " AND CreatedBy = " + CreatorEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<int> D(ClassTimetable C)
        {
            string S = "";
            string V = "";
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Delete);
            S = "";
            V = "";
            // VerifyRecord runs before the where text is built, so a stale version or a refused
            // permission throws before M is reached.
            ClassTimetable R = await VerifyRecord(C);
            V = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(V)) V = "null";
            S += " WHERE EntryID = " + V;
            // Substring(7) drops the seven-character " WHERE " prefix, leaving text such as
            // "EntryID = 15" for M.
            return await MyCode.Utils.M("ClassTimetable", S.Substring(7).Replace(" WHERE ", " WHERE "));
        }
        public static async Task<ClassTimetable> VerifyRecord(ClassTimetable C)
        {
            var L = await ClassTimetable(C.EntryID);
            // Requires exactly one stored row and an unchanged SysRowVersion. The permission
            // checks that follow apply only when UpdatedBy and CreatedBy are both set and differ.
            if (L == null || L.Count != 1) throw new Exception("ERROR: The requested update could not be made. Unique record could not be found.");
            ClassTimetable R = L[0];
            if (R.SysRowVersion != C.SysRowVersion) throw new Exception("ERROR: The data was updated by another user. \\nYour changes cannot be saved. Please try again later.");
            if (C.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A Config match for the updater as SysAdminEntryID returns at once and skips the
                // remaining checks.
                List<Config> configList = await DTO.Config(" E.ConfigName = 'SysAdminEntryID' AND E.EntryID = '" + C.UpdatedBy.Value.ToString() + "' ");
                if (configList != null && configList.Count > 0) return R;
                // Session values default to "0". The function check runs only when the creator
                // comes back active and not deleted; otherwise the record is returned and the edit
                // is allowed.
                List<UserData> userData = await DTO.UserData("C.EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND C.SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND C.UserName = " + R.CreatedBy.Value.ToString() + " AND C.EntityID =  " + 1.ToString() + " AND " + 1.ToString());
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // dbo.CanCRUD_ClassTimetable receives the updater, the creator and 'U'. No
                    // row, or a first value of "N", refuses the edit; any other value allows it.
                    DataTable val = await MyCode.Utils.GetDTAsync("SELECT dbo.CanCRUD_ClassTimetable( " + C.UpdatedBy.Value.ToString() + ", " + R.CreatedBy.Value.ToString() + ",'U' )", false, "", "");
                    if (val == null || val.Rows.Count == 0 || val.Rows[0][0].ToString() == "N")
                        throw new Exception("ERROR: Update permission denied. You can only change class timetables updated by you. Contact your SysAdmin to update other class timetables.");
                }
            }
            return R;
        }
        public static async Task<List<CourseTeacher>> CourseTeacherCreate(CourseTeacher C)
        {
            string S = "";
            string V = "";
            // After validation for Create, each column is formatted once into _ and appended in
            // step to E, the SET list S, the value list V and the column list F.
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            S = "";
            V = "";
            string E = "";
            string F = "";
            string _;
            // Foreign keys go through valNull with true, and dates go through ToDateString first,
            // matching the formatting used elsewhere in CRUD.
            _ = C.SchoolCourseFK.ToString(CultureInfo.InvariantCulture);
            _ = MyCode.Utils.valNull(_, true);
            E = E + global::A.OTWB.B(2187322) + _;
            S = S + ", SchoolCourseFK = " + _;
            V = V + ", " + _;
            F += ", SchoolCourseFK";
            _ = C.TeacherFK.ToString(CultureInfo.InvariantCulture);
            _ = MyCode.Utils.valNull(_, true);
            E = E + global::A.OTWB.B(1700409) + _;
            S = S + ", TeacherFK = " + _;
            V = V + ", " + _;
            F += ", TeacherFK";
            _ = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateStarted));
            E = E + global::A.OTWB.B(1494544) + _;
            S = S + ", DateStarted = " + _;
            V = V + ", " + _;
            F += ", DateStarted";
            // DateStopped and every later column add nothing to E, so E is built only from
            // SchoolCourseFK, TeacherFK and DateStarted.
            _ = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateStopped));
            S = S + ", DateStopped = " + _;
            V = V + ", " + _;
            F += ", DateStopped";
            _ = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            S = S + ", CreatedBy = " + _;
            V = V + ", " + _;
            F += ", CreatedBy";
            _ = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
            S = S + ", CreatedOn = " + _;
            V = V + ", " + _;
            F += ", CreatedOn";
            // The last three columns take their fixed values and names from global::A.OTWB.B
            // rather than from C.
            _ = global::A.OTWB.B(1525);
            S = S + global::A.OTWB.B(1492412) + _;
            V = V + ", " + _;
            F += global::A.OTWB.B(1492389);
            _ = global::A.OTWB.B(1525);
            S = S + global::A.OTWB.B(1492464) + _;
            V = V + ", " + _;
            F += global::A.OTWB.B(1492441);
            _ = global::A.OTWB.B(1534);
            S = S + global::A.OTWB.B(1492516) + _;
            V = V + ", " + _;
            F += global::A.OTWB.B(1492493);
            return DTO.CourseTeacher(await MyCode.Utils.I(global::A.OTWB.B(2187367), F.Substring(2), V.Substring(2), S.Substring(2), E.Substring(5).Replace(" WHERE ", " WHERE ")));
        }
    }
}
