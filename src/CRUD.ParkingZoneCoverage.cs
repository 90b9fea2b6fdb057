/*
 * Reads, adds, changes and deletes ParkingZoneCoverage rows by building SQL text from
 * Models.ParkingZoneCoverage.TABLE_NAME and nameof column names. Every read hands its
 * SqlDataReader to DTO.ParkingZoneCoverage and returns a list. Update and delete first run
 * BusinessLogic.ValidateBeforePost and then ParkingZoneCoverageCheck. That check reloads the
 * stored row by EntryID, rejects a SysRowVersion mismatch, and consults Config, the UserDataGet
 * procedure and dbo.UserCanEdit when someone other than the creator edits. Update compares each
 * field of the new object with the stored one and sends only the changed columns.
 */
#region snippet_1
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region snippet_2
        // получить список обьектов
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverageAll()
        {
            // выполняется запрос SELECT
            SqlDataReader dr = await V(Models.ParkingZoneCoverage.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ParkingZoneCoverage(dr); // сохраняются данные и возвращается список обьектов
        }
        #endregion

        #region snippet_3
        // получить конкретный обьект
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(int id)
        {
            // выполняется запрос SELECT
            SqlDataReader dr = await V("SELECT * FROM " + Models.ParkingZoneCoverage.TABLE_NAME + " WHERE " + nameof(Models.ParkingZoneCoverage.EntryID) + " = " + id.ToString(CultureInfo.InvariantCulture));
            // An unknown id yields an empty list, and ParkingZoneCoverageCheck requires exactly
            // one row from this call.
            return DTO.ParkingZoneCoverage(dr); // сохраняются данные и возвращается список обьектов
        }
        #endregion

        #region snippet_4 
        // получить список обьектов, отвечающих запросу
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(string sql, int StartRowIndex, int MaximumRows)
        {
            // выполняется запрос SELECT
            SqlDataReader dr = await V(Models.ParkingZoneCoverage.ALL(sql, StartRowIndex, MaximumRows));
            // sql goes to ParkingZoneCoverage.ALL as its filter, in the same position where
            // ParkingZoneCoverageAll passes an empty string.
            return DTO.ParkingZoneCoverage(dr); // сохраняются данные и возвращается список обьектов
        }
        #endregion

        #region snippet_4_1
        // получить список обьектов, отвечающих условиям
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(string prepaidParkingZoneFK, string parkingLocationFK, string dateAdded)
        {
            // i and d only receive TryParse results. Each argument must be the word "null" in any
            // case or else parse: the two keys as int and dateAdded as DateTime. Otherwise an
            // exception names the bad parameter before any query runs.
            int i; DateTime d;
            // проверка параметров
            if (prepaidParkingZoneFK.ToLower() != "null" && !int.TryParse(prepaidParkingZoneFK, out i)) throw new Exception("Неверное значение параметра prepaidParkingZoneFK");
            if (parkingLocationFK.ToLower() != "null" && !int.TryParse(parkingLocationFK, out i)) throw new Exception("Неверное значение параметра parkingLocationFK");
            // In the query built next, "null" becomes IS NULL and any other value becomes = value,
            // with dateAdded passed through SingleQuotesExceptNull. For example, ("5", "NULL",
            // "null") selects PrepaidParkingZoneFK = 5 AND ParkingLocationFK IS NULL AND DateAdded
            // IS NULL.
            if (dateAdded.ToLower() != "null" && !DateTime.TryParse(dateAdded, out d)) throw new Exception("Неверное значение параметра dateAdded");

            // выполняется запрос SELECT
            SqlDataReader dr = await V("SELECT * FROM " + Models.ParkingZoneCoverage.TABLE_NAME + " WHERE " + nameof(Models.ParkingZoneCoverage.PrepaidParkingZoneFK) + (prepaidParkingZoneFK.ToLower() == "null" ? " IS NULL" : " = " + prepaidParkingZoneFK) + " AND " + nameof(Models.ParkingZoneCoverage.ParkingLocationFK) + (parkingLocationFK.ToLower() == "null" ? " IS NULL" : " = " + parkingLocationFK) + " AND " + nameof(Models.ParkingZoneCoverage.DateAdded) + (dateAdded.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(dateAdded)));
            return DTO.ParkingZoneCoverage(dr); // сохраняются данные и возвращается список обьектов
        }
        #endregion

        #region snippet_4_2
        // получить список обьектов, отвечающих запросу
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(string sql, string sqlWhere, int sqlOrderBy, int StartRowIndex, int MaximumRows)
        {
            // выполняется запрос SELECT
            SqlDataReader dr = await V(Models.ParkingZoneCoverage.ALL(sql, StartRowIndex, MaximumRows) + Sql.WHERE + sqlWhere + Sql.ORDER_BY + sqlOrderBy.ToString(CultureInfo.InvariantCulture));
            // sqlWhere is appended after Sql.WHERE, and the integer sqlOrderBy in invariant form
            // after Sql.ORDER_BY, both following the text from ParkingZoneCoverage.ALL.
            return DTO.ParkingZoneCoverage(dr); // сохраняются данные и возвращается список обьектов
        }
        #endregion

        #region snippet_5
        // добавить обьект
        public async static Task<int> ParkingZoneCoverageAdd(ParkingZoneCoverage O)
        {
            // Only fields holding a non-default value are listed. A zero key, a DateTime.MinValue
            // date, a null Notes or a false IsDeleted leaves that column out, and the table
            // supplies its value. Names and values are appended in the same step, so their
            // positions always match.
            try
            {
                await BusinessLogic.ValidateBeforePost(O, CrudAction.Add); // валидация
                string sql = ""; string val = "";
                sql = Sql.INSERT_INTO + Models.ParkingZoneCoverage.TABLE_NAME; // получаем sql-запрос для добавления обьекта в БД

                // An EntryID of zero means no id is supplied; any other value is inserted
                // explicitly.
                if (O.EntryID != 0) { val += ", " + valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true); sql += ", " + nameof(Models.ParkingZoneCoverage.EntryID); } // * 1
                if (O.PrepaidParkingZoneFK != 0) { val += ", " + valNull(O.PrepaidParkingZoneFK.ToString(CultureInfo.InvariantCulture), true); sql += ", " + nameof(Models.ParkingZoneCoverage.PrepaidParkingZoneFK); } // * 2
                if (O.ParkingLocationFK != 0) { val += ", " + valNull(O.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true); sql += ", " + nameof(Models.ParkingZoneCoverage.ParkingLocationFK); } // * 3
                if (O.DateAdded != DateTime.MinValue) { val += ", " + valNull(O.DateAdded.ToDateString()); sql += ", " + nameof(Models.ParkingZoneCoverage.DateAdded); } // * 4
                if (O.DateRemoved != DateTime.MinValue) { val += ", " + valNull(O.DateRemoved.ToDateString()); sql += ", " + nameof(Models.ParkingZoneCoverage.DateRemoved); } // * 5
                if (O.Notes != null) { val += ", " + valNull(O.Notes); sql += ", " + nameof(Models.ParkingZoneCoverage.Notes); } // * 6
                // UpdatedBy is nullable, as ParkingZoneCoverageCheck reads its HasValue. A null
                // therefore also passes the != 0 test, and its empty ToString text is handed to
                // valNull.
                if (O.UpdatedBy != 0) { val += ", " + valNull(O.UpdatedBy.ToString(), true); sql += ", " + nameof(Models.ParkingZoneCoverage.UpdatedBy); } // * 7
                if (O.UpdatedOn != DateTime.MinValue) { val += ", " + valNull(O.UpdatedOn.ToDateString()); sql += ", " + nameof(Models.ParkingZoneCoverage.UpdatedOn); } // * 8
                if (O.IsDeleted != false) { val += ", " + valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sql += ", " + nameof(Models.ParkingZoneCoverage.IsDeleted); } // * 9


                // val.Substring(2) drops the leading ", ", and every Sql.t[1] in the values
                // becomes Sql.t[2]. M then receives the statement and the EntryID column name, and
                // its int result is returned.
                return await M(sql + Sql.CLOSE_BRACKET + Sql.VALUES + Sql.OPEN_BRACKET + val.Substring(2).Replace(Sql.t[1], Sql.t[2]) + Sql.CLOSE_BRACKET, nameof(Models.ParkingZoneCoverage.EntryID)); // запрос INSERT + ID добавленного обьекта для дальнейшего добавления последующих обьектов
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion

        #region snippet_6
        // изменить обьект
        public async static Task<List<ParkingZoneCoverage>> ParkingZoneCoverageUpdate(ParkingZoneCoverage N)
        {
            // Validation runs before the stored row is loaded, so a rejected object never triggers
            // the version or permission queries.
            await BusinessLogic.ValidateBeforePost(N, CrudAction.Edit); // валидация
            string d = ""; string s = ""; string n = ""; string o = ""; // обнуление переменных

            // O is the stored row. ParkingZoneCoverageCheck throws if the row is missing, has
            // another SysRowVersion, or may not be edited by N.UpdatedBy.
            ParkingZoneCoverage O = await ParkingZoneCoverageCheck(N); // получения обьекта

            // n and o hold the valNull text of the new and stored value for one field at a time,
            // and a column joins d only when they differ. If only Notes changed, d ends as ",
            // Notes = " plus valNull(N.Notes), and Substring(2) later drops the leading comma.
            n = valNull(N.EntryID.ToString(CultureInfo.InvariantCulture), true); // Преобразование в строку
            // s starts with Sql.WHERE, and s.Substring(5) below cuts its first five characters
            // before K receives it.
            s += Sql.WHERE + nameof(Models.ParkingZoneCoverage.EntryID) + " = " + n; // подгатовка sql-запроса

            n = valNull(N.PrepaidParkingZoneFK.ToString(CultureInfo.InvariantCulture), true); o = valNull(O.PrepaidParkingZoneFK.ToString(CultureInfo.InvariantCulture), true); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.PrepaidParkingZoneFK) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true); o = valNull(O.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.ParkingLocationFK) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.DateAdded.ToDateString()); o = valNull(O.DateAdded.ToDateString()); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.DateAdded) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.DateRemoved.ToDateString()); o = valNull(O.DateRemoved.ToDateString()); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.DateRemoved) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.Notes); o = valNull(O.Notes); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.Notes) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.UpdatedBy.ToString(), true); o = valNull(O.UpdatedBy.ToString(), true); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.UpdatedBy) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.UpdatedOn.ToDateString()); o = valNull(O.UpdatedOn.ToDateString()); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.UpdatedOn) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса
            n = valNull(N.IsDeleted.ToString(CultureInfo.InvariantCulture), true); o = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); // Преобразование в строку
            if (n != o) d += ", " + nameof(Models.ParkingZoneCoverage.IsDeleted) + " = " + n; // проверка обьекта на изменение и подготовка sql-запроса

            // In this case no statement is sent, so callers must treat null as no change rather
            // than as an error.
            if (d == "") return null; // если объект не изменился - возвращается null

            // подготовка к выполнению sql-запроса 
            return DTO.ParkingZoneCoverage(await K(Sql.UPDATE + Models.ParkingZoneCoverage.TABLE_NAME, d.Substring(2), s.Substring(5).Replace(Sql.t[1], Sql.t[2]))); // вернуть измененный обьект
        }
        #endregion

        #region snippet_7
        // удалить обьект
        public async static Task<int> ParkingZoneCoverageDelete(ParkingZoneCoverage O)
        {
            // Runs the same validation and ParkingZoneCoverageCheck as an update, so a stale
            // SysRowVersion or a missing permission stops the delete.
            await BusinessLogic.ValidateBeforePost(O, CrudAction.Delete); // валидация

            // Подготовка к выполнению sql-запроса
            string d = "";
            string s = "";

            await ParkingZoneCoverageCheck(O); // проверка обьекта

            s = O.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) { s = "NULL"; }// подготовка к выполнению sql-запроса
            d += Sql.WHERE + nameof(Models.ParkingZoneCoverage.EntryID) + " = " + s;// подготовка к выполнению sql-запроса

            // M receives Sql.UPDATE with the table name and the EntryID condition. The condition
            // has its first five characters removed and Sql.t[1] replaced by Sql.t[2]. M's int
            // result is returned.
            return await M(Sql.UPDATE + Models.ParkingZoneCoverage.TABLE_NAME, d.Substring(5).Replace(Sql.t[1], Sql.t[2])); // выполнение sql-запроса
        }
        #endregion

        #region snippet_8
        // проверить обьект перед изменением
        private static async Task<ParkingZoneCoverage> ParkingZoneCoverageCheck(ParkingZoneCoverage N)
        {
            // Exactly one row must come back for N.EntryID; zero rows or several rows throw.
            List<ParkingZoneCoverage> list = await ParkingZoneCoverage(N.EntryID); // получение обьекта из БД
            if (list == null || list.Count != 1) throw new Exception("Объект не найден");
            ParkingZoneCoverage O = list[0];
            if (O.SysRowVersion != N.SysRowVersion) throw new Exception("Объект был изменен другим пользователем");

            // проверка прав на изменение чужого обьекта
            if (N.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != N.UpdatedBy.Value)
            {
                // These checks run only when N.UpdatedBy and the stored CreatedBy both have values
                // and differ. Any non-deleted Config row with UserFK equal to the updater returns
                // O at once, skipping the user and function checks.
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE UserFK = " + N.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (config != null && config.Count > 0) return O;

                // Fetches the creator through UserDataGet with the session user and session id,
                // asking for one row from index 1. If none comes back, or the creator is inactive
                // or deleted, no further check runs and O is returned.
                List<UserData> user = await DTO.UserData("EXEC UserDataGet @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + O.CreatedBy.Value.ToString() + ", @StartRowIndex = " + 1.ToString() + ", @MaximumRows = " + 1.ToString());
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // dbo.UserCanEdit receives the updater and creator ids; no row, or a first
                    // cell of "0", refuses the edit.
                    DataTable dt = await GetDTAsync("SELECT dbo.UserCanEdit(" + N.UpdatedBy.Value.ToString() + ", " + O.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Нет прав на изменение обьекта");
                }
            }
            // Returns the stored row, not N, so the update code can compare old values with new
            // ones.
            return O;
        }
        #endregion
    }
}
