/*
 * Creates, updates, deletes and reads BoreHoleCriteria rows by assembling SQL fragments as
 * strings, and adds two BoreHoleAttachmentType lookups. Each write first awaits
 * BusinessLogic.ValidateBeforePost. Update and Delete then call GetLatestRecord, which re-reads
 * the row, rejects a changed SysRowVersion and runs the author permission chain, so nothing is
 * written when it throws. Create fills its parallel lists with a leading separator on every piece
 * and strips that separator with Substring before the call. Update sends only the columns whose
 * formatted values differ from the stored row. Reads pass their reader through
 * DTO.BoreHoleCriteria.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using SqlClient = System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every field is appended to fieldList and valuesList in the same order, so columns and
        /// values line up by position. Only the name goes into whereList. UpdatedBy and UpdatedOn
        /// are fixed to NULL and IsDeleted to 0, whatever myObject holds.
        /// </summary>
        public static async Task<List<BoreHoleCriteria>> Create(BoreHoleCriteria myObject)
        {
            await BusinessLogic.ValidateBeforePost(myObject, CrudAction.Create);
            string fieldList = "";
            string whereList = "";
            string val = "";
            string valuesList = "";
            string updateList = "";

            // whereList.Substring(5) later drops the first five characters of the prefix added
            // here, so this must stay the first entry in whereList.
            val = valNull(myObject.BoreHoleCriteriaName);
            whereList += global::A.OTWB.B(1568431) + val;
            valuesList += "," + val;
            fieldList += global::A.OTWB.B(1568488);
            // The N is placed directly before val, so the text returned by valNull forms the rest
            // of the literal.
            updateList += ", BoreHoleCriteriaName = N" + val;

            // CreatedBy is a nullable int, and ToString on an empty nullable gives "", so a
            // missing creator reaches valNull as an empty string.
            val = valNull(myObject.CreatedBy.ToString(), true);
            valuesList += "," + val;
            fieldList += ", CreatedBy";
            updateList += global::A.OTWB.B(1492308) + val;

            val = valNull(ToDateString(myObject.CreatedOn));
            valuesList += "," + val;
            fieldList += ", CreatedOn";
            updateList += global::A.OTWB.B(1492360) + val;

            val = "NULL";
            valuesList += "," + val;
            fieldList += ", UpdatedBy";
            updateList += ", UpdatedBy = " + val;

            val = "NULL";
            valuesList += "," + val;
            fieldList += ", UpdatedOn";
            updateList += ", UpdatedOn = " + val;

            val = "0";
            valuesList += "," + val;
            fieldList += ", IsDeleted";
            updateList += ", IsDeleted = " + val;

            // Substring(2) strips the leading ", " from the field and update lists, but valuesList
            // was built with "," alone and so needs only Substring(1). None of these lists is ever
            // empty here, so the Substring calls cannot run past the end.
            var sqlDataReader = await Utils.I("BoreHoleCriteria", fieldList.Substring(2), valuesList.Substring(1), updateList.Substring(2),
                whereList.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var objects = DTO.BoreHoleCriteria(sqlDataReader);
            return objects;
        }

        /// <summary>
        /// CreatedBy and CreatedOn are never compared or written, so an edit cannot change the
        /// author. The only key is EntryID.
        /// </summary>
        public static async Task<List<BoreHoleCriteria>> Update(BoreHoleCriteria myObject)
        {
            await BusinessLogic.ValidateBeforePost(myObject, CrudAction.Edit);

            string valuesList = "";
            string pkWhere = "";
            string val = "";
            string myVal = "";
            BoreHoleCriteria oldObject;

            // Throws on a missing row, a stale SysRowVersion or a refused author check, so no
            // update text is built in those cases.
            oldObject = await GetLatestRecord(myObject);

            val = valNull((myObject.EntryID).ToString(CultureInfo.InvariantCulture), true);
            pkWhere += global::A.OTWB.B(1492638) + val;

            val = valNull(myObject.BoreHoleCriteriaName);
            myVal = valNull(oldObject.BoreHoleCriteriaName);
            // The comparison is made on the formatted text, so any character difference counts as
            // a change. For example, an old name "Pump" and a new name "Pump " add an assignment,
            // while equal names add nothing.
            if (val != myVal) valuesList += ", BoreHoleCriteriaName = N" + val;

            val = valNull(myObject.UpdatedBy.ToString(), true);
            myVal = valNull(oldObject.UpdatedBy.ToString(), true);
            if (val != myVal) valuesList += ", UpdatedBy = " + val;

            val = valNull(ToDateString(myObject.UpdatedOn));
            myVal = valNull(ToDateString(oldObject.UpdatedOn));
            if (val != myVal) valuesList += ", UpdatedOn = " + val;

            val = myObject.IsDeleted.ToString(CultureInfo.InvariantCulture);
            val = valNull(val, true);
            myVal = oldObject.IsDeleted.ToString(CultureInfo.InvariantCulture);
            myVal = valNull(myVal, true);
            if (val != myVal) valuesList += ", IsDeleted = " + val;

            // Callers receive null rather than an empty list when no column changed, and no
            // statement is sent.
            if (valuesList == "")
            {
                //Data is not updated
                return null;
            }
            else
            {
                // pkWhere gets the same Substring(5) and Replace treatment as whereList in Create.
                var sqlDataReader = await Utils.K("BoreHoleCriteria", valuesList.Substring(2),
                    pkWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                var objects = DTO.BoreHoleCriteria(sqlDataReader);
                return objects;
            }
        }

        /// <summary>
        /// The row loaded by GetLatestRecord is used only for its checks. The result is the int
        /// returned by Utils.M.
        /// </summary>
        public static async Task<int> Delete(BoreHoleCriteria myObject)
        {
            await BusinessLogic.ValidateBeforePost(myObject, CrudAction.Delete);

            string pkWhere = "";
            string val = "";
            BoreHoleCriteria oldObject;

            oldObject = await GetLatestRecord(myObject);

            val = myObject.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(val))
                val = "NULL";

            pkWhere += global::A.OTWB.B(1492638) + val;

            return await Utils.M(
                "BoreHoleCriteria",
                pkWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<List<BoreHoleCriteria>> BoreHoleCriteria()
        {
            var sqlDataReader =
                await Utils.V(ErpWeb.Services.Models.BoreHoleCriteria.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var objects = DTO.BoreHoleCriteria(sqlDataReader);
            return objects;
        }

        /// <summary>
        /// Shared guard for Update and Delete. For example, a row created by user 7 and edited by
        /// user 9 triggers the admin lookup. If user 9 is not an admin, the session user record is
        /// checked. If that record is active, the table query decides whether to allow the edit.
        /// </summary>
        private static async Task<BoreHoleCriteria> GetLatestRecord(BoreHoleCriteria myObject)
        {
            List<BoreHoleCriteria> objList;
            BoreHoleCriteria oldObject;

            objList = await BoreHoleCriteria(myObject.EntryID);
            if (objList == null || objList.Count != 1)
                throw new Exception("Problem in retriving the record. Please check the data and open it again.");
            oldObject = objList[0];

            if (oldObject.SysRowVersion != myObject.SysRowVersion)
                throw new Exception("Record is not latest one. This operation can not be proceed, please check the data and open it again.");

            if (myObject.UpdatedBy != null && oldObject.CreatedBy != null && oldObject.CreatedBy.Value != myObject.UpdatedBy.Value)
            {
                // STRING_SPLIT breaks SettingsValue on '|', so a SettingsValue of "3|9|12" for the
                // Admin key matches user 9. Any matching row skips all remaining checks.
                List<Config> adminUsers = await DTO.Config("'" + myObject.UpdatedBy.Value.ToString() + "' in (Select value from STRING_SPLIT(SettingsValue,'|')) AND SettingsKey = 'Admin'");
                if (adminUsers == null || adminUsers.Count == 0)
                {
                    List<UserData> user = await DTO.UserData("EntryID = " + GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID = " + GetSessionValue(Sessions.SessionID, "NULL") + " AND VerifiedBy = " + oldObject.CreatedBy.Value.ToString() +
                                            global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // When no user row comes back, or the first one is inactive or deleted, the
                    // method returns oldObject without raising an error.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + myObject.UpdatedBy.Value.ToString() +
                                                    "," + oldObject.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                        // The edit is refused when the table is null, has no rows, or its first
                        // cell reads "0". Any other first value lets the operation proceed.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Record was created by different user. You are not authorized to update or delete it.");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    user = null;
                }
                adminUsers = null;
            }

            return oldObject;
        }

        /// <summary>
        /// Filters only on EntryID, with no IsDeleted condition, so a soft-deleted row is still
        /// returned and can pass GetLatestRecord.
        /// </summary>
        public static async Task<List<BoreHoleCriteria>> BoreHoleCriteria(int EntryID)
        {
            var sqlDataReader =
                await Utils.V("SELECT * FROM BoreHoleCriteria WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            var objects = DTO.BoreHoleCriteria(sqlDataReader);
            return objects;
        }

        /// <summary>
        /// filterColumn is checked as a column name before it is spliced into the query.
        /// filterValue is formatted with the invariant culture so the digits are not affected by
        /// the current locale.
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentType(string forModule, string filterColumn, int filterValue,
            int formOfCriteriaEntry, int performedBy)
        {
            if (!IsColumnName(filterColumn)) throw new ArgumentException("Invalid column name.", nameof(filterColumn));
            var sqlDataReader =
                await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BoreHoleAttachmentType.ALL(forModule, formOfCriteriaEntry, performedBy) +
                    global::A.OTWB.B(1493668) + filterColumn + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture));
            var objects = DTO.BoreHoleAttachmentType(sqlDataReader);
            return objects;
        }

        /// <summary>
        /// searchType_ is appended directly after the ALL query, so it must pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<BoreHoleAttachmentType>> BoreHoleAttachmentType(string forModule, int formOfCriteriaEntry, int performedBy, string searchType_)
        {
            if (!IsFilterCondition(searchType_)) throw new Exception("Invalid filter");
            var sqlDataReader =
                await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BoreHoleAttachmentType.ALL(forModule, formOfCriteriaEntry, performedBy) + searchType_);
            var objects = DTO.BoreHoleAttachmentType(sqlDataReader);
            return objects;
        }
    }
}
