/*
 * Validates MedicalSpecialists objects and formats their values into SQL fragments for the create,
 * edit and delete paths, which go to Utils.I, Utils.K and Utils.M. Rows are read back with SELECT
 * text through Utils.V, and every reader is mapped by DTO.MedicalSpecialists. Each write first
 * awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then
 * reload the stored row through GetCurrentMedicalSpecialists, which throws unless the row exists
 * once, its SysRowVersion matches and the caller may change another user's record. Reads go by
 * EntryID, by the SpecialistFK/Specialisation pair, or by the default page.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region **  Study MedicalSpecialists  **
        /// <summary>
        /// Four fragments grow together: a column list, a value list, a Column=value list and a
        /// filter. The filter covers only SpecialistFK and Specialisation. Each fragment begins
        /// with its separator, which the final call strips.
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(MedicalSpecialists medicalSpecialists)
        {
            await BusinessLogic.ValidateBeforePost(medicalSpecialists, Utils.CrudAction.Create);

            string strData = "";
            string strColumn = "";
            string strValue = "";
            string strWhere = "";
            string strValues = "";

            strValue = Utils.valNull(medicalSpecialists.SpecialistFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            strColumn += ",SpecialistFK"; strWhere += " AND SpecialistFK=" + strValue;
            strValues += ", " + strValue;
            strData += ",SpecialistFK=" + strValue;

            strValue = Utils.valNull(medicalSpecialists.Specialisation.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            strColumn += ",Specialisation"; strWhere += " AND Specialisation=" + strValue;
            strValues += ", " + strValue;
            strData += ",Specialisation=" + strValue;

            strValue = Utils.valNull(medicalSpecialists.Notes);
            strColumn += ",Notes";
            strValues += ", " + strValue;
            strData += ",Notes=" + strValue;

            // CreatedBy is nullable, so a missing value turns into an empty string from ToString()
            // before valNull sees it.
            strValue = Utils.valNull(medicalSpecialists.CreatedBy.ToString(), isNumeric: true);
            strColumn += ",CreatedBy";
            strValues += ", " + strValue;
            strData += ",CreatedBy=" + strValue;

            strValue = Utils.valNull(Utils.ToDateString(medicalSpecialists.CreatedOn));
            strColumn += ",CreatedOn";
            strValues += ", " + strValue;
            strData += ",CreatedOn=" + strValue;

            // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object, so a new row always
            // starts with NULL update stamps and IsDeleted 0.
            strValue = "NULL";
            strColumn += ",UpdatedBy";
            strValues += ", " + strValue;
            strData += ",UpdatedBy=" + strValue;

            strValue = "NULL";
            strColumn += ",UpdatedOn";
            strValues += ", " + strValue;
            strData += ",UpdatedOn=" + strValue;

            strValue = "0";
            strColumn += ",IsDeleted";
            strValues += ", " + strValue;
            strData += ",IsDeleted=" + strValue;

            // Each Substring removes its fragment's leading separator: one comma for strColumn and
            // strData, comma plus space for strValues, five characters for strWhere. For example,
            // " AND SpecialistFK=3 AND Specialisation=7" becomes "SpecialistFK=3 AND
            // Specialisation=7".
            var sqlDataReader = await Utils.I("MedicalSpecialists", strColumn.Substring(1), strValues.Substring(2), strData.Substring(1), strWhere.Substring(5));
            return DTO.MedicalSpecialists(sqlDataReader);
        }

        #endregion

        #region **  Study MedicalSpecialists  **
        /// <summary>
        /// Only columns whose formatted new value differs from the stored row enter strData.
        /// CreatedBy and CreatedOn are never compared, so they cannot change here.
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists_Edit(MedicalSpecialists updated)
        {
            await BusinessLogic.ValidateBeforePost(updated, Utils.CrudAction.Edit);
            string strData = "";
            string strWhere = "";
            string valnew = "";
            string valold = "";


            // Reloading and checking first means a missing row, a stale SysRowVersion or a refused
            // cross-user change throws before any text is built.
            MedicalSpecialists previous = await GetCurrentMedicalSpecialists(updated);


            valnew = Utils.valNull(updated.EntryID.ToString(CultureInfo.InvariantCulture), isNumeric: true); strWhere += " AND EntryID=" + valnew;

            valnew = Utils.valNull(updated.SpecialistFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            valold = Utils.valNull(previous.SpecialistFK.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            // Both sides go through identical valNull formatting, so the comparison is made on the
            // text that would be written.
            if (valnew != valold) strData += ",SpecialistFK" + "=" + valnew;

            valnew = Utils.valNull(updated.Specialisation.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            valold = Utils.valNull(previous.Specialisation.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (valnew != valold) strData += ",Specialisation" + "=" + valnew;

            valnew = Utils.valNull(updated.Notes);
            valold = Utils.valNull(previous.Notes);
            if (valnew != valold) strData += ",Notes" + "=" + valnew;

            valnew = Utils.valNull(updated.UpdatedBy.ToString(), isNumeric: true);
            valold = Utils.valNull(previous.UpdatedBy.ToString(), isNumeric: true);
            if (valnew != valold) strData += ",UpdatedBy" + "=" + valnew;

            valnew = Utils.valNull(Utils.ToDateString(updated.UpdatedOn));
            valold = Utils.valNull(Utils.ToDateString(previous.UpdatedOn));
            if (valnew != valold) strData += ",UpdatedOn" + "=" + valnew;

            valnew = Utils.valNull(updated.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            valold = Utils.valNull(previous.IsDeleted.ToString(CultureInfo.InvariantCulture), isNumeric: true);
            if (valnew != valold) strData += ",IsDeleted" + "=" + valnew;
            // When no column differs, no call is made and null is returned, so callers must handle
            // null as well as a list.
            if (strData == "")
            {
                return null;
            }
            else
            {
                // For EntryID 12 the filter " AND EntryID=12" becomes "EntryID=12". With a single
                // condition the Replace finds nothing left to remove.
                var sqlDataReader = await Utils.K("MedicalSpecialists", strData.Substring(1), strWhere.Substring(5).Replace(" AND ", ""));
                return DTO.MedicalSpecialists(sqlDataReader);
            }
        }

        #endregion

        #region **  Study MedicalSpecialists  **
        public static async Task<int> MedicalSpecialists_Delete(MedicalSpecialists medicalSpecialists)
        {
            await BusinessLogic.ValidateBeforePost(medicalSpecialists, Utils.CrudAction.Delete);
            string strWhere = "";
            string valnew = "";
            int valans;

            // Awaited for its checks: any exception stops the method before Utils.M runs.
            MedicalSpecialists previous = await GetCurrentMedicalSpecialists(medicalSpecialists);

            valnew = medicalSpecialists.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valnew)) valnew = "null";
            strWhere += " AND EntryID=" + valnew;

            valans = await Utils.M("MedicalSpecialists", strWhere.Substring(5).Replace(" AND ", ""));
            return valans;
        }

        /// <summary>
        /// Applies three rules in order: exactly one row for the EntryID, an unchanged
        /// SysRowVersion so another user's save is not overwritten, and a permission chain when the
        /// updater is not the creator. The stored row is returned for comparison.
        /// </summary>
        private static async Task<MedicalSpecialists> GetCurrentMedicalSpecialists(MedicalSpecialists medicalSpecialists)
        {
            List<MedicalSpecialists> found = await MedicalSpecialists(medicalSpecialists.EntryID);
            if (found == null || found.Count != 1) throw new Exception("The record was not found.");

            MedicalSpecialists current = found[0];
            if (current.SysRowVersion != medicalSpecialists.SysRowVersion) throw new Exception("The record has been changed by another user.");

            // Example: UpdatedBy 5 and CreatedBy 9, no Config row for AdminUserID 5, an active
            // undeleted creator, and fnCanEditUserRecords(5, 9) returning 0 make the method throw.
            // A creator who is not found, inactive or deleted skips the function call.
            if (medicalSpecialists.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != medicalSpecialists.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(" WHERE AdminUserID = " + medicalSpecialists.UpdatedBy.Value.ToString() + "");
                // Any Config row for the updater as AdminUserID lets the change through without
                // the later checks.
                if (config != null && config.Count > 0) return current;

                List<UserData> users = await DTO.UserData("EXEC dbo.UserData_Get " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + current.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dataTable = await Utils.GetDTAsync("SELECT dbo.fnCanEditUserRecords(" + medicalSpecialists.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table or a first cell of "0" all count as a refusal.
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change records of another user.");
                    }
                }
            }

            return current;
        }

        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(int ID)
        {
            var sqlDataReader = await Utils.V("SELECT * FROM dbo.MedicalSpecialists WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.MedicalSpecialists(sqlDataReader);
        }

        /// <summary>
        /// Each argument must be the word null in any letter case or an integer; null becomes IS
        /// NULL. For ("12", "NULL") the filter is SpecialistFK=12 AND Specialisation IS NULL. Null
        /// references throw from ToLower.
        /// </summary>
        public static async Task<List<MedicalSpecialists>> MedicalSpecialists(string specialistFK, string specialisation)
        {
            int parsed;
            if (specialistFK.ToLower() != "null" && !int.TryParse(specialistFK, out parsed))
            {
                throw new Exception("Invalid SpecialistFK.");
            }
            if (specialisation.ToLower() != "null" && !int.TryParse(specialisation, out parsed))
            {
                throw new Exception("Invalid Specialisation.");
            }

            var sqlDataReader = await Utils.V("SELECT * FROM dbo.MedicalSpecialists WHERE SpecialistFK" + (specialistFK.ToLower() == "null" ? " IS NULL" : "=" + specialistFK) + " AND Specialisation" + (specialisation.ToLower() == "null" ? " IS NULL" : "=" + specialisation));
            return DTO.MedicalSpecialists(sqlDataReader);
        }

        public static async Task<List<MedicalSpecialists>> MedicalSpecialists()
        {
            // Uses an empty filter with the Utils default page number and size.
            var sqlDataReader = await Utils.V(Models.MedicalSpecialists.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MedicalSpecialists(sqlDataReader);
        }
        #endregion
    }
}
