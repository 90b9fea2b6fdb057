/*
 * Reads SchoolDegree and StudentExitMode rows, and creates, edits and deletes StudentExitMode
 * rows. It builds SQL text for Utils.V, Utils.I, Utils.K and Utils.M and maps the results through
 * DTO converters. Put and Delete first call BusinessLogic.ValidateBeforePost and then
 * ValidateConflict. ValidateConflict reloads the stored record with StudentExitMode(int), requires
 * exactly one match with an unchanged SysRowVersion, and runs ownership lookups when the editor is
 * not the creator. Put compares the stored record with the incoming one and sends only the changed
 * fields, while Post sends every field with fixed audit defaults.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends the field name and value after the paged SchoolDegree query text, as "
        /// N',PageIndex=&lt;fieldName&gt;,Count=&lt;fieldValue&gt;". The value is formatted in the
        /// invariant culture.
        /// </summary>
        public static async Task<List<SchoolDegree>> SchoolDegree(string search, string fieldName, int fieldValue, int pageIndex, int count)
        {
            SqlDataReader Rs = await Utils.V(ErpWeb.Services.Models.SchoolDegree.ALL(search, pageIndex, count) + " N',PageIndex=" + fieldName + ",Count=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolDegree(Rs);
        }
        /// <summary>
        /// Appends filter only after IsFilterCondition accepts it. Otherwise it throws "Invalid
        /// filter" before any query runs.
        /// </summary>
        public static async Task<List<SchoolDegree>> SchoolDegree(string search, int pageIndex, int count, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader Rs = await Utils.V(ErpWeb.Services.Models.SchoolDegree.ALL(search, pageIndex, count) + filter);
            return DTO.SchoolDegree(Rs);
        }
        /// <summary>
        /// Reads the first StudentExitMode page with an empty search and the Utils defaults.
        /// </summary>
        public static async Task<List<StudentExitMode>> StudentExitMode()
        {
            SqlDataReader Rs = await Utils.V(ErpWeb.Services.Models.StudentExitMode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StudentExitMode(Rs);
        }

        /// <summary>
        /// Runs the studentexitmode_load procedure for one id. ValidateConflict uses it to fetch
        /// the stored record.
        /// </summary>
        public static async Task<List<StudentExitMode>> StudentExitMode(int EntryID)
        {
            SqlDataReader Rs = await Utils.V("exec studentexitmode_load " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.StudentExitMode(Rs);
        }

        /// <summary>
        /// Returns the stored record when the edit may proceed and throws otherwise. Put uses the
        /// returned record as the old values for its change comparison.
        /// </summary>
        private static async Task<StudentExitMode> ValidateConflict(StudentExitMode item)
        {
            List<StudentExitMode> oldData = await CRUD.StudentExitMode(item.EntryID);


            // Zero rows and several rows for the id both throw.
            if (oldData == null || oldData.Count != 1) throw new Exception("رکورد مورد نظر در جدول سیستم یافت نشد");


            StudentExitMode oldItem = oldData[0];


            // A row version that differs from the caller's means another edit was saved after the
            // caller read the record.
            if (item.SysRowVersion != oldItem.SysRowVersion) throw new Exception("کاربر دیگری این رکورد را تغییر داده است. یکبار دیگر تلاش کنید. در صورت مشاهده این پیغام، با پشتیبانی تماس بگیرید");

            // True only when UpdatedBy and CreatedBy are both set and differ. A null on either
            // side skips all the lookups below.
            var isOtherUserThanCreator = ((item.UpdatedBy != null && oldItem.CreatedBy != null) && (oldItem.CreatedBy.Value != item.UpdatedBy.Value));
            if (isOtherUserThanCreator)
            {
                // Any Config row found for the updater's pattern returns the stored record at
                // once, skipping the user and login checks.
                var updatedByUser = await DTO.Config("%|User|" + item.UpdatedBy.Value.ToString() + "|isPublicForAllSubsystems%");
                if (updatedByUser != null && updatedByUser.Count > 0) return oldItem;

                // Looks up the current session's user data, limited to rows last updated by the
                // creator or by entry id 1.
                var currentUsers = await DTO.UserData("SELECT * FROM UserData(NOLOCK) WHERE UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "' AND (LastUpdatedByUserEntryID=" + oldItem.CreatedBy.Value.ToString() + " OR LastUpdatedByUserEntryID in(" + 1.ToString() + "," + 1.ToString() + "))");
                if (currentUsers != null && currentUsers.Count > 0 && currentUsers[0].IsActive && !currentUsers[0].IsDeleted)
                {
                    // Reads one ClientInfo from the AccessLog login rows of either user.
                    var checkOnline = await Utils.GetDTAsync("SELECT TOP 1 [ClientInfo] FROM AccessLog(NOLOCK) WHERE RelatedLogEntryID IS NULL AND AccessLog.[Action]='login' AND AccessLog.SysEndUserEntryID IN(" + item.UpdatedBy.Value.ToString() + "," + oldItem.CreatedBy.Value.ToString() + ")");
                    // Throws when no login row exists or when the first ClientInfo is HTML5. Any
                    // other value lets the edit continue.
                    if (checkOnline == null || checkOnline.Rows.Count == 0 || checkOnline.Rows[0][0].ToString() == "HTML5")
                    {
                        throw new Exception("به دلیل فعال بودن تنظیم تشخیص همزمانی در قسمت تنظیمات، امکان به روز رسانی فراهم نمی باشد");
                    }
                    checkOnline = null;
                }
                updatedByUser = null;
                currentUsers = null;
            }

            return oldItem;
        }

        /// <summary>
        /// Deletes one row by id and returns the integer Utils.M yields. Validation and the
        /// conflict check run first, so a stale row version or a rejected ownership check throws
        /// before anything is sent.
        /// </summary>
        public static async Task<int> Delete(StudentExitMode item)
        {
            string returnResult;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string IDString;

            returnResult = "";
            var oldItem = await CRUD.ValidateConflict(item);
            var entityoOld = oldItem;
            oldItem = null;

            // The condition is a single EntryID=<id> pair. The leading comma is cut off before the
            // call, and any quoted null literal is unquoted.
            IDString = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(IDString)) IDString = "null";
            returnResult += ",EntryID=" + IDString;


            int cr_result = await Utils.M("tbStudentExitMode", returnResult.Substring(1).Replace("'null'", "null"));

            return cr_result;
        }

        /// <summary>
        /// Sends only the fields whose formatted value differs from the stored record. It returns
        /// null without calling Utils.K when nothing changed.
        /// </summary>
        public static async Task<List<StudentExitMode>> Put(StudentExitMode item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string returnResult;
            string FieldsString;

            returnResult = "";
            FieldsString = "";

            string auditingFieldValue;

            var oldItem = await CRUD.ValidateConflict(item);
            var oldItem2 = oldItem;
            oldItem = null;


            // The key condition holds only the id. Substring(5) below removes its leading " AND ".
            FieldsString += " AND EntryID = " + Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);



            // Each field is formatted the same way on both sides before the string compare, so raw
            // differences that format alike are not sent. Only ExitModeName, UpdatedBy, UpdatedOn
            // and IsDeleted are compared.
            auditingFieldValue = Utils.valNull(item.ExitModeName);
            var auditingFieldOldValue = Utils.valNull(oldItem2.ExitModeName);
            if (auditingFieldValue != auditingFieldOldValue) returnResult += ",ExitModeName=" + auditingFieldValue;




            auditingFieldValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            auditingFieldOldValue = Utils.valNull(oldItem2.UpdatedBy.ToString(), true);
            if (auditingFieldValue != auditingFieldOldValue) returnResult += ",UpdatedBy=" + auditingFieldValue;



            auditingFieldValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            auditingFieldOldValue = Utils.valNull(Utils.ToDateString(oldItem2.UpdatedOn));
            if (auditingFieldValue != auditingFieldOldValue) returnResult += ",UpdatedOn=" + auditingFieldValue;





            // Example: if only IsDeleted differs, returnResult is ",IsDeleted=<value>", and
            // Substring(1) below passes "IsDeleted=<value>".
            auditingFieldValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            auditingFieldOldValue = Utils.valNull(oldItem2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (auditingFieldValue != auditingFieldOldValue) returnResult += ",IsDeleted=" + auditingFieldValue;


            // An unchanged record returns null rather than an empty list, so callers must handle
            // null.
            if (returnResult == "") return null;


            SqlDataReader Rs = await Utils.K("tbStudentExitMode", returnResult.Substring(1), FieldsString.Substring(5).Replace("'null'", "null"));


            return DTO.StudentExitMode(Rs);
        }

        /// <summary>
        /// Inserts one row with every field. Utils.I receives the column list, the value list, the
        /// name=value list and a key condition on ExitModeName alone.
        /// </summary>
        public static async Task<List<StudentExitMode>> Post(StudentExitMode item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string returnResult;
            returnResult = "";
            string FieldsString;
            FieldsString = "";
            string FieldsValue;
            FieldsValue = "";
            string KeyString;
            KeyString = "";
            string auditingFieldValue;

            auditingFieldValue = Utils.valNull(item.ExitModeName);
            KeyString += " AND ExitModeName = " + auditingFieldValue;
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",ExitModeName";
            returnResult += ",ExitModeName=" + auditingFieldValue;

            auditingFieldValue = Utils.valNull(item.CreatedBy.ToString(), true);
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",CreatedBy";
            returnResult += ",CreatedBy=" + auditingFieldValue;

            auditingFieldValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",CreatedOn";
            returnResult += ",CreatedOn=" + auditingFieldValue;

            // New rows always get null for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
            // the entity carries.
            auditingFieldValue = "null";
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",UpdatedBy";
            returnResult += ",UpdatedBy=" + auditingFieldValue;

            auditingFieldValue = "null";
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",UpdatedOn";
            returnResult += ",UpdatedOn=" + auditingFieldValue;

            auditingFieldValue = "0";
            FieldsValue += "," + auditingFieldValue;
            FieldsString += ",IsDeleted";
            returnResult += ",IsDeleted=" + auditingFieldValue;


            // Substring(1) drops each list's leading comma and Substring(5) drops the key's
            // leading " AND ". A quoted null literal in the key is unquoted.
            SqlDataReader Rs = await Utils.I("tbStudentExitMode", FieldsString.Substring(1), FieldsValue.Substring(1), returnResult.Substring(1), KeyString.Substring(5).Replace("'null'", "null"));

            return DTO.StudentExitMode(Rs);
        }
    }
}
