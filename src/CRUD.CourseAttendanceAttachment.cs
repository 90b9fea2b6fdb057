/*
 * Checks and reads CourseAttendanceAttachment records, and creates and edits
 * CourseAttendanceAttachmentType records. Every SQL fragment, comparison value and error message
 * comes from OTWB.B with a numeric key. CourseAttendanceAttachment_Save reloads the stored row
 * through the int overload and requires one match and an equal SysRowVersion. When updater and
 * creator differ, it also runs config, user and database checks before returning the stored copy.
 * The create and edit methods validate through BusinessLogic, build column, value, update and
 * condition strings, and send them to Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite the name, no write happens here; the stored record is returned when every check
        /// passes.
        /// </summary>
        public static async Task<CourseAttendanceAttachment> CourseAttendanceAttachment_Save(CourseAttendanceAttachment courseAttendanceAttachment)
        {
            List<CourseAttendanceAttachment> ls = await CourseAttendanceAttachment(courseAttendanceAttachment.EntryID);
            // Anything but exactly one row, or a null list, throws before the [0] read below.
            if (ls == null || ls.Count != 1)
                throw new Exception(OTWB.B(1492669));
            CourseAttendanceAttachment courseAttendanceAttachmentFromDB = ls[0];
            // A SysRowVersion that differs from the stored one means the record changed since the
            // caller read it, and the save is refused.
            if (courseAttendanceAttachmentFromDB.SysRowVersion != courseAttendanceAttachment.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            // The int casts follow null checks on both IDs, so they only run when the updater and
            // creator are both set.
            if (courseAttendanceAttachment.UpdatedBy != null && courseAttendanceAttachmentFromDB.CreatedBy != null && (int)courseAttendanceAttachmentFromDB.CreatedBy != (int)courseAttendanceAttachment.UpdatedBy)
            {

                List<Config> LSConfig = await DTO.Config(OTWB.B(14533) + (int)courseAttendanceAttachment.UpdatedBy + OTWB.B(14705));
                // The user and function checks run only when no config row comes back; any config
                // row skips them.
                if (LSConfig == null || LSConfig.Count == 0)
                {
                    // Session values fall back to the OTWB.B(1525) text when absent.
                    List<UserData> LSUserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                        + OTWB.B(393186) + (int)courseAttendanceAttachmentFromDB.CreatedBy
                        + OTWB.B(16452) + 1
                        + OTWB.B(16477) + 1);
                    // An inactive or deleted creator, or no matching user, ends the checks, and
                    // the stored record is returned.
                    if ((LSUserData != null && LSUserData.Count > 0 && LSUserData[0].IsActive && !LSUserData[0].IsDeleted))
                    {
                        // The first cell of the result decides: a null table, no rows, or a cell
                        // equal to the OTWB.B(1534) text throws.
                        DataTable GroupAdmin = await Utils.GetDTAsync(OTWB.B(1492892) + (int)courseAttendanceAttachment.UpdatedBy + OTWB.B(2226) + (int)courseAttendanceAttachmentFromDB.CreatedBy + OTWB.B(1492969));
                        if (GroupAdmin == null || GroupAdmin.Rows.Count == 0 || GroupAdmin.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return courseAttendanceAttachmentFromDB;
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment()
        {
            // Reads with an empty filter and the default page number and size from Utils.
            SqlDataReader sqlDataReader = await Utils.V(Models.CourseAttendanceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(int CourseAttendanceAttachmentID)
        {
            // The ID is written with the invariant culture, so 42 always becomes "42" after the
            // fragment.
            SqlDataReader sqlDataReader = await Utils.V(OTWB.B(2436037) + CourseAttendanceAttachmentID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(string CourseEntryID, string StudentEntryID)
        {
            // CourseEntryID is spliced unquoted, so it must either match the OTWB.B(1525) text in
            // lower case or parse as an int; a null argument throws at ToLower.
            if (CourseEntryID.ToLower() != OTWB.B(1525) && !int.TryParse(CourseEntryID, out int c))
                throw new Exception(OTWB.B(2436177));
            // Other values longer than 250 characters throw; exactly 250 passes.
            if (StudentEntryID.ToLower() != OTWB.B(1525) && StudentEntryID.Length > 250)
                throw new Exception(OTWB.B(1510688));

            // StudentEntryID goes through SingleQuotesExceptNull; the interpolated string adds
            // nothing around it.
            SqlDataReader sqlDataReader = await Utils.V(OTWB.B(2436274) + CourseEntryID + OTWB.B(1510186) + $@"{Utils.SingleQuotesExceptNull(StudentEntryID)}");
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(string CourseEntryID, int page, int maxRows)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.CourseAttendanceAttachment.ALL(CourseEntryID, page, maxRows));
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(string CourseEntryID, string search, int searchValue, int page, int maxRows)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            // search must pass IsFilterCondition and then sits between two fragments, with
            // searchValue written in the invariant culture after them.
            SqlDataReader sqlDataReader = await Utils.V(Models.CourseAttendanceAttachment.ALL(CourseEntryID, page, maxRows) + OTWB.B(1493668) + search + OTWB.B(1493675) + searchValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachment>> CourseAttendanceAttachment(string CourseEntryID, int page, int maxRows, string search)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            // The clause is appended to the ALL text with no separator.
            SqlDataReader sqlDataReader = await Utils.V(Models.CourseAttendanceAttachment.ALL(CourseEntryID, page, maxRows) + search);
            return DTO.CourseAttendanceAttachment(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType_Create(CourseAttendanceAttachmentType courseAttendanceAttachmentType)
        {
            // Validation runs first, so a rejected object builds no SQL.
            await BusinessLogic.ValidateBeforePost(courseAttendanceAttachmentType, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string updates = "";

            // Only the name field is added to condition; every field feeds values, columns and
            // updates.
            value = Utils.valNull(courseAttendanceAttachmentType.CourseAttendanceAttachmentTypeName);
            condition = condition + OTWB.B(2436436) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2436521);
            updates = updates + OTWB.B(2436594) + value;

            value = Utils.valNull(courseAttendanceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1511118);
            updates = updates + OTWB.B(1511143) + value;

            value = Utils.valNull(courseAttendanceAttachmentType.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            updates = updates + OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(courseAttendanceAttachmentType.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            updates = updates + OTWB.B(1492360) + value;

            // The last three columns get fixed OTWB.B values instead of fields from the object.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            updates = updates + OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            updates = updates + OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            updates = updates + OTWB.B(1492516) + value;

            // Before the call, each list loses its leading characters: two for columns, values and
            // updates, and five for condition. The arguments go in the order columns, values,
            // updates, condition, with a replacement applied to condition.
            SqlDataReader sqlDataReader = await Utils.I(OTWB.B(2436673), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CourseAttendanceAttachmentType(sqlDataReader);
        }
        public static async Task<List<CourseAttendanceAttachmentType>> CourseAttendanceAttachmentType_Edit(CourseAttendanceAttachmentType courseAttendanceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(courseAttendanceAttachmentType, Utils.CrudAction.Edit);
            string updates = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";

            // ValidateUpdate supplies the stored record, whose fields serve as the old values
            // below.
            CourseAttendanceAttachmentType courseAttendanceAttachmentTypeFromDB = await ValidateUpdate(courseAttendanceAttachmentType, Utils.CrudAction.Edit);

            // EntryID forms the condition only; it is never compared or updated.
            newValue = Utils.valNull(courseAttendanceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(courseAttendanceAttachmentType.CourseAttendanceAttachmentTypeName);
            oldValue = Utils.valNull(courseAttendanceAttachmentTypeFromDB.CourseAttendanceAttachmentTypeName);
            // A field enters updates only when its formatted new value differs from the formatted
            // stored value, so unchanged fields are not written.
            if (newValue != oldValue)
                updates = updates + OTWB.B(2436594) + newValue;

            newValue = Utils.valNull(courseAttendanceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(courseAttendanceAttachmentTypeFromDB.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                updates = updates + OTWB.B(1511143) + newValue;

            newValue = Utils.valNull(courseAttendanceAttachmentType.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(courseAttendanceAttachmentTypeFromDB.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                updates = updates + OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(courseAttendanceAttachmentType.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(courseAttendanceAttachmentTypeFromDB.UpdatedOn));
            if (newValue != oldValue)
                updates = updates + OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(courseAttendanceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(courseAttendanceAttachmentTypeFromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                updates = updates + OTWB.B(1492516) + newValue;

            // When no field changed, the method returns null and sends no update, so callers must
            // handle null.
            if (updates == "")
                return null;

            // Utils.K receives the table fragment, the updates without their first two characters,
            // and the condition without its first five.
            SqlDataReader sqlDataReader = await Utils.K(OTWB.B(2436673), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CourseAttendanceAttachmentType(sqlDataReader);
        }
    }
}
