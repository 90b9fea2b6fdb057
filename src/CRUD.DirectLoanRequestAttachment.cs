/*
 * Supports attachment edits and attachment types. ReadCurrentForEditAsync reloads an attachment by
 * id and refuses the edit when the row is missing, its SysRowVersion changed, or the editor is not
 * the creator and fails the config, user and group checks. Several read helpers pass query text to
 * Utils.V and turn the SqlDataReader into a list through DTO. AddTypeAsync and UpdateTypeAsync
 * follow the attachment pattern. Both validate first. The add builds column, value, assignment and
 * condition strings for Utils.I. The update reads the current type row through
 * UpdateDirectLoanRequestAttachmentType and sends only changed assignments to Utils.K.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class is CRUD for all classes.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Returns the database copy of the attachment, which callers use as the baseline for
        /// comparisons. It throws unless the id query returns exactly one row. It also throws if
        /// the stored SysRowVersion differs from the caller's, so an edit based on an older read is
        /// refused. The ownership checks run only when the editor (UpdatedBy) and the creator
        /// (CreatedBy) both have values and differ. For example, UpdatedBy 5 on a row created by 5,
        /// or a null UpdatedBy, returns the row at once.
        /// </summary>
        public static async Task<DirectLoanRequestAttachment> ReadCurrentForEditAsync(DirectLoanRequestAttachment obj)
        {
            List<DirectLoanRequestAttachment> dbList = await CRUD.QueryByIdAsync(obj.EntryID);
            if (dbList == null || !(dbList.Count == 1)) throw new Exception(global::A.OTWB.B(1492669));
            DirectLoanRequestAttachment current = dbList[0];
            if (!(current.SysRowVersion == obj.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));
            if (obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // The config lookup uses the editor's id. When it returns any row, the remaining
                // checks are skipped and the edit is allowed.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs == null || configs.Count == 0)
                {
                    // The user query combines the session's user id and session id, read with a
                    // fallback value, with the creator's id and the numbers 1 and 1. The group
                    // check runs only when the first user returned is active and not deleted. When
                    // no such user comes back, the edit is allowed.
                    List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // The query is built from the editor's and creator's ids. The edit is
                        // refused when the table is null, has no rows, or its first cell equals a
                        // fixed comparison value.
                        System.Data.DataTable result = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        else
                        {
                            result = null;
                        }
                    }
                    users = null;
                }
                configs = null;
            }
            return current;
        }

        public static async Task<List<DirectLoanRequestAttachment>> ReadFirstPageAsync()
        {
            // Reads with an empty where text and the default page number and page size from Utils.
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachment>> QueryByIdAsync(int id)
        {
            // The id is rendered with the invariant culture, so the digits never carry
            // culture-specific formatting.
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2428161) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachment>> QueryByIdAndTextAsync(string id, string text)
        {
            int parsedId;
            // The id must equal a fixed text case-insensitively or parse as an int, and text
            // longer than 250 characters is refused unless it equals that same fixed text. Both
            // checks call ToLower, so a null id or null text throws a NullReferenceException.
            if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out parsedId))
            {
                throw new Exception(global::A.OTWB.B(2425889));
            }
            if (text.ToLower() != global::A.OTWB.B(1525) && text.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }
            // The id is concatenated as given, while the text goes through
            // Utils.SingleQuotesExceptNull.
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2428303) + id + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text));
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachment>> PageReadAsync(string where, int currentPage, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachment.ALL(where, currentPage, pageSize));
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachment>> PageReadFilteredAsync(string where, string column, int value, int currentPage, int pageSize)
        {
            // The column name is concatenated into the query, so it must pass IsColumnName.
            // Otherwise an ArgumentException naming the column parameter is thrown. The int value
            // is rendered with the invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachment.ALL(where, currentPage, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachment>> PageReadWithSuffixAsync(string where, int currentPage, int pageSize, string suffix)
        {
            // The suffix is appended directly after the paged query and must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DirectLoanRequestAttachment.ALL(where, currentPage, pageSize) + suffix);
            return DTO.DirectLoanRequestAttachment(dataReader);
        }

        /// <summary>
        /// Builds the same four parallel strings as the attachment create. Only the type name goes
        /// into the match condition. The last three fields are fixed texts rather than values taken
        /// from obj. Substring(2) and Substring(5) cut that many leading characters, so each string
        /// must begin with a separator of that length.
        /// </summary>
        public static async Task<List<DirectLoanRequestAttachmentType>> AddTypeAsync(DirectLoanRequestAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string sets = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.DirectLoanRequestAttachmentTypeName);
            condition = condition + global::A.OTWB.B(2428469) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2428556);
            sets = sets + global::A.OTWB.B(2428631) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1511118);
            sets = sets + global::A.OTWB.B(1511143) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492285);
            sets = sets + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492337);
            sets = sets + global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492389);
            sets = sets + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492441);
            sets = sets + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492493);
            sets = sets + global::A.OTWB.B(1492516) + value;
            SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2428712), columns.Substring(2), values.Substring(2), sets.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }

        public static async Task<List<DirectLoanRequestAttachmentType>> UpdateTypeAsync(DirectLoanRequestAttachmentType obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sets = "";
            string condition = "";
            string value = "";
            string dbValue = "";
            // UpdateDirectLoanRequestAttachmentType performs no update. It returns the stored row
            // after the same missing-row, SysRowVersion and ownership checks, and that row is the
            // baseline here.
            DirectLoanRequestAttachmentType current = await CRUD.UpdateDirectLoanRequestAttachmentType(obj);
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.DirectLoanRequestAttachmentTypeName);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(current.DirectLoanRequestAttachmentTypeName);
            if (value != dbValue) sets = sets + global::A.OTWB.B(2428631) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != dbValue) sets = sets + global::A.OTWB.B(1511143) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so this update leaves them as stored.
            if (value != dbValue) sets = sets + global::A.OTWB.B(1492412) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (value != dbValue) sets = sets + global::A.OTWB.B(1492464) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            dbValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != dbValue) sets = sets + global::A.OTWB.B(1492516) + value;
            // Returns null without calling Utils.K when no compared field differs.
            if (sets == "") return null;
            SqlDataReader dataReader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2428712), sets.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.DirectLoanRequestAttachmentType(dataReader);
        }
    }
}
