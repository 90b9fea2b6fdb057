/*
 * Updates, deletes and reads SchoolCurriculum rows. Update and delete both run
 * BusinessLogic.ValidateBeforePost and then GetSchoolCurriculumAsync. That method reloads the row
 * by EntryID, requires exactly one match and an equal SysRowVersion, and applies the creator check
 * before Utils.K or Utils.M runs. The read overloads build text from SchoolCurriculum.ALL, a fixed
 * SELECT or an EXEC, and map the results with DTO.SchoolCurriculum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SchoolCurriculum>> UpdateSchoolCurriculumAsync(SchoolCurriculum C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            // In the comparisons below, _origValue holds the caller's value from C and _newValue
            // the stored value from source. The SET list always writes _origValue.
            string Changes = "", SQL = "", _origValue = "", _newValue = "";

            // GetSchoolCurriculumAsync throws on a missing row, stale version or failed creator
            // check, so no comparison runs on outdated data.
            SchoolCurriculum _item = await CRUD.GetSchoolCurriculumAsync(C);
            SchoolCurriculum source = _item;
            _item = null;
            // The key condition starts with " AND ", which SQL.Substring(5) removes at the end.
            _origValue = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true); SQL = SQL + " AND EntryID = " + _origValue;
            _newValue = Utils.valNull(source.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true); _origValue = Utils.valNull(C.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is included only when the caller's value differs from the stored one. For
            // example, SchoolYearFK 4 stored and 5 sent appends ", SchoolYearFK = 5".
            if (_origValue != _newValue) Changes = Changes + ", SchoolYearFK = " + _origValue;
            _newValue = Utils.valNull(source.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true); _origValue = Utils.valNull(C.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (_origValue != _newValue) Changes = Changes + ", SchoolCourseFK = " + _origValue;
            _origValue = Utils.valNull(C.Notes); _newValue = Utils.valNull(source.Notes);
            if (_origValue != _newValue) Changes = Changes + ", Notes = " + _origValue;
            _origValue = Utils.valNull(C.UpdatedBy.ToString(), true); _newValue = Utils.valNull(source.UpdatedBy.ToString(), true);
            if (_origValue != _newValue) Changes = Changes + ", UpdatedBy = " + _origValue;
            _origValue = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); _newValue = Utils.valNull(Utils.ToDateString(source.UpdatedOn));
            if (_origValue != _newValue) Changes = Changes + ", UpdatedOn = " + _origValue;
            _origValue = Utils.valNull(C.IsDeleted.ToString(), true); _newValue = Utils.valNull(source.IsDeleted.ToString(), true);
            if (_origValue != _newValue) Changes = Changes + ", IsDeleted = " + _origValue;

            // null means nothing changed and no write was sent.
            if (Changes == "")
                return null;

            // Substring(2) drops the leading ", ". In the key text, an empty quoted literal '' is
            // replaced with NULL.
            return DTO.SchoolCurriculum(await Utils.K("SchoolCurriculum", Changes.Substring(2), SQL.Substring(5).Replace("''", "NULL")));
        }
       
        public static async Task<int> DeleteSchoolCurriculumAsync(SchoolCurriculum C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string SQL = "", _I = "";
            // The concurrency and creator checks must pass before the delete key is built.
            SchoolCurriculum Item = await CRUD.GetSchoolCurriculumAsync(C);
            
            _I = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_I)) _I = "null";
            SQL = SQL + " AND EntryID = " + _I;
            
            // Returns the count from Utils.M after trimming the leading " AND " from the key.
            return await Utils.M("SchoolCurriculum", SQL.Substring(5).Replace("''", "NULL"));
        }

        private static async Task<SchoolCurriculum> GetSchoolCurriculumAsync(SchoolCurriculum C)
        {
            // Loads the stored row by EntryID.
            List<SchoolCurriculum> _items = await CRUD.SchoolCurriculum(C.EntryID);
            // Zero rows or more than one row both throw.
            if (_items == null || _items.Count != 1)
                throw new Exception("The record could not be found!");
            SchoolCurriculum source = _items[0];
            // Rejects the call when another writer changed the row since C was fetched.
            if (source.SysRowVersion != C.SysRowVersion)
                throw new Exception("The record has been modified by another user!");

            // The creator check applies only when UpdatedBy and CreatedBy are both set and differ.
            if (C.UpdatedBy.HasValue && source.CreatedBy.HasValue && source.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("WHERE UserFK = " + C.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // A Config match for the editor returns the stored row without further checks.
                if (config != null && config.Count > 0)
                    return source;

                List<UserData> userInfo = await DTO.UserData("WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND LoginTicket = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND RecordsCreatedBy = " + source.CreatedBy.Value.ToString() + " AND ISNULL(RCNT, 1) = " + 1.ToString() + " AND ISNULL(ActiveStatus, 1) = " + 1.ToString());
                // The relationship check runs only for an active, non-deleted user. Otherwise the
                // method falls through to return source.
                if (userInfo != null && userInfo.Count > 0 && userInfo[0].IsActive && ! userInfo[0].IsDeleted)
                {
                    DataTable _T = await Utils.GetDTAsync(@"SELECT TOP 1 1 FROM RELATIONSHIPMANAGER WHERE RManager = " + C.UpdatedBy.Value.ToString() + " AND REmployee = " + source.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false);
                    // No row, or a first cell of "0", means no manager relationship was found, so
                    // the call throws.
                    if (_T == null || _T.Rows.Count == 0 || _T.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not authorized to modify records from users other than yourself!");
                    _T = null;
                }
                config = null;
                userInfo = null;
            }

            return source;
        }

        public static async Task<List<SchoolCurriculum>> SchoolCurriculum()
        {
            return DTO.SchoolCurriculum(await Utils.V(ErpWeb.Services.Models.SchoolCurriculum.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        
        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(
            int EntryID)
        {
            return DTO.SchoolCurriculum(await Utils.V("SELECT * FROM SchoolCurriculum WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(
            string FromRow,
            string ToRow)
        {
            int _FromRow = 0;
            // Both arguments must be "null" in any case or an integer. Both parse into _FromRow,
            // whose value is unused. For example, "null" and "20" produce "EXEC
            // SchoolCurriculum_List null, 20".
            if (FromRow.ToLower() != "null" && ! int.TryParse(FromRow, out _FromRow)) 
                throw new Exception("Invalid Function Parameter"); 
            if (ToRow.ToLower() != "null" && ! int.TryParse(ToRow, out _FromRow)) 
                throw new Exception("Invalid Function Parameter");
            return DTO.SchoolCurriculum(await Utils.V("EXEC SchoolCurriculum_List " + FromRow + ", " + ToRow));
        }
        
        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(
            string WhereClause,
            int FromRow,
            int ToRow)
        {
            return DTO.SchoolCurriculum(await Utils.V(ErpWeb.Services.Models.SchoolCurriculum.ALL(WhereClause, 
                FromRow, 
                ToRow))
                );
        }

        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(
            string WhereClause,
            string FieldName,
            int FieldValue,
            int FromRow,
            int ToRow)
        {
            // FieldName must pass IsColumnName before it is concatenated, otherwise an
            // ArgumentException is thrown.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.SchoolCurriculum(await Utils.V(ErpWeb.Services.Models.SchoolCurriculum.ALL(WhereClause, FromRow, ToRow) + 
                " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }
        
        public static async Task<List<SchoolCurriculum>> SchoolCurriculum(
            string WhereClause,
            int FromRow,
            int ToRow,
            string OrderBy)
        {
            // OrderBy is appended verbatim after the ALL text.
            return DTO.SchoolCurriculum(await Utils.V(ErpWeb.Services.Models.SchoolCurriculum.ALL(WhereClause, 
                FromRow, 
                ToRow) + 
                OrderBy));
        }
    }
}
