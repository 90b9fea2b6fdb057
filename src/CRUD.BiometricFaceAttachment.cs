/*
 * Reads BiometricFaceAttachment rows through several query overloads, checks an edited attachment
 * against its stored row, and inserts or updates BiometricFaceAttachmentType rows. Each read
 * builds a query text, awaits MyCode.Utils.V on it and passes the result to
 * DTO.BiometricFaceAttachment, so the overloads differ only in how the text is built and what they
 * check first. CheckConcurrency uses the single-key overload to load the stored row, compares
 * SysRowVersion and, when another user created the record, runs config, user and position lookups
 * before returning the stored copy. Insert and Update both call BusinessLogic.ValidateBeforePost
 * first and then assemble separator-prefixed fragments whose leading characters are cut off before
 * the final call.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment()
        {
            // An empty search with the default page number and size from Utils gives the first
            // page of the unfiltered listing.
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(int id)
        {
            // The key is formatted with the invariant culture, so the appended number has no group
            // separators or locale digits; for example, 1234 becomes "1234".
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(global::A.OTWB.B(1617806) + id.ToString(CultureInfo.InvariantCulture))));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string id, string text)
        {
            // id is accepted only if it parses as an int or, once lowercased, equals the text this
            // check compares against; any other value throws before a query is built.
            if(id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out _))
                throw new System.Exception(global::A.OTWB.B(1617940));

            // Unless text equals that same compared text, anything over 250 characters throws. A
            // 251-character string fails and a 250-character one passes.
            if(text.ToLower() != global::A.OTWB.B(1525) && text.Length > 250)
                throw new System.Exception(global::A.OTWB.B(1510688));

            // id is appended exactly as given, which is why it has to pass the int check above.
            // Only text goes through SingleQuotesExceptNull.
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(global::A.OTWB.B(1618031) + id + global::A.OTWB.B(1510186) + MyCode.Utils.SingleQuotesExceptNull(text))));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string search, int page, int pageSize)
        {
            // This uses the same query builder as the parameterless overload, but takes search,
            // page and page size from the caller.
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceAttachment.ALL(search, page, pageSize))));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string search, int page, int pageSize, string filter)
        {
            // filter is appended unchanged after the built query, so IsFilterCondition has to
            // accept it first. A rejected filter throws before any query runs.
            if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceAttachment.ALL(search, page, pageSize) + filter)));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string search, string column, int value, int page, int pageSize)
        {
            // column is concatenated into the query as a name, so IsColumnName has to accept it.
            // value is an int formatted with the invariant culture and needs no such check.
            if (!IsColumnName(column)) throw new System.ArgumentException("Invalid column name.", nameof(column));
            return DTO.BiometricFaceAttachment(await (MyCode.Utils.V(ErpWeb.Services.Models.BiometricFaceAttachment.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture))));
        }
        /// <summary>
        /// Loads the stored row by EntryID and throws one error unless exactly one row comes back,
        /// and another if its SysRowVersion differs from the caller's copy.
        /// </summary>
        public static async Task<BiometricFaceAttachment> CheckConcurrency(BiometricFaceAttachment attachment)
        {
            List<BiometricFaceAttachment> current;
            current = await (CRUD.BiometricFaceAttachment(attachment.EntryID));
            if (current == null || current.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));

            BiometricFaceAttachment stored;
            stored = current[0];
            if ((stored.SysRowVersion != attachment.SysRowVersion))
                throw new System.Exception(global::A.OTWB.B(1492740));

            // This check runs only when UpdatedBy and CreatedBy both have values and differ.
            // Editing your own record, or a record with no creator, goes straight to returning the
            // stored row.
            if (attachment.UpdatedBy != null && stored.CreatedBy != null && stored.CreatedBy.Value != attachment.UpdatedBy.Value)
            {
                List<Config> configs;
                // Any returned config row skips the user and position lookups. Only a null or
                // empty result leads into them.
                configs = await (DTO.Config(global::A.OTWB.B(14533) + attachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)));
                List<Models.UserData> users = null;
                if (configs == null || configs.Count == 0)
                {
                    // The user query combines the session's user entry and session id, with the
                    // fallback text when either is absent, the record creator's id and two literal
                    // 1 values.
                    users = await (Models.DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString()));
                    // Only an active, undeleted first user row leads to the permission query; in
                    // any other case nothing is thrown here.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable permission;
                        // Relates the updater id to the creator id in one query. The two ids are
                        // joined by the same separator text that Insert puts between values.
                        permission = await (ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + attachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", ""));
                        // Throws when the table is null, has no rows, or its first cell's text
                        // equals the compared constant; otherwise the stored row is returned.
                        if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new System.Exception(global::A.OTWB.B(1492988));
                        }

                        permission = null;
                    }
                }

                configs = null;
                users = null;
            }

            // The stored copy is returned, not the caller's, so callers get the database's current
            // field values.
            return stored;
        }
        /// <summary>
        /// Inserts a BiometricFaceAttachmentType after validation as a create. The values, columns
        /// and assignments builders grow in step, one fragment per field, while only the type name
        /// feeds the condition. Each fragment starts with a separator that is stripped once at the
        /// end.
        /// </summary>
        static async Task<List<BiometricFaceAttachmentType>> Insert(BiometricFaceAttachmentType attachmentType)
        {
            await (BusinessLogic.ValidateBeforePost(attachmentType, MyCode.Utils.CrudAction.Create));
            string columns, condition, value, values, assignments;
            columns = "";
            condition = "";
            value = "";
            values = "";
            assignments = "";
            // Text and date fields call valNull without the second argument, and numeric and flag
            // fields pass true. The same value string goes into values and assignments so they
            // stay aligned with columns position by position.
            value = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.BiometricFaceAttachmentTypeName);
            condition = condition + global::A.OTWB.B(1618181) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1618260);
            assignments = assignments + global::A.OTWB.B(1618327) + value;

            // The invariant culture keeps the boolean text the same whatever the server locale.
            value = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            assignments = assignments + global::A.OTWB.B(1511143) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(attachmentType.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed texts rather than fields from the object, so
            // nothing the caller set reaches them on insert.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            SqlDataReader reader;
            // Columns, values and assignments each lose their first two characters, the leading
            // separator. The condition loses its first five and has one text replaced by another
            // before the call.
            reader = await (ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1618400), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return (DTO.BiometricFaceAttachmentType(reader));
        }
        /// <summary>
        /// Validates as an edit, loads the stored row through GetServerData, and builds an
        /// assignment list containing only the fields whose formatted new value differs from the
        /// stored one.
        /// </summary>
        static async Task<List<BiometricFaceAttachmentType>> Update(BiometricFaceAttachmentType attachmentType)
        {
            await (BusinessLogic.ValidateBeforePost(attachmentType, MyCode.Utils.CrudAction.Edit));
            string changes, condition, newValue, oldValue;
            changes = "";
            condition = "";
            newValue = "";
            oldValue = "";
            Models.BiometricFaceAttachmentType stored;
            stored = await (CRUD.GetServerData(attachmentType));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the condition and is never compared, so this method cannot change
            // it.
            condition = condition + global::A.OTWB.B(1492638) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.BiometricFaceAttachmentTypeName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(stored.BiometricFaceAttachmentTypeName);
            if (newValue != oldValue)
                changes = changes + global::A.OTWB.B(1618327) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(stored.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                changes = changes + global::A.OTWB.B(1511143) + newValue;

            // Only the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, so
            // CreatedBy and CreatedOn are never written on update.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(stored.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                changes = changes + global::A.OTWB.B(1492412) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(attachmentType.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(stored.UpdatedOn));
            if (newValue != oldValue)
                changes = changes + global::A.OTWB.B(1492464) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                changes = changes + global::A.OTWB.B(1492516) + newValue;

            // When no field differs the method returns null without another database call, so
            // callers must read null as nothing changed rather than as failure.
            if ((changes == ""))
                return null;

            // changes loses its leading two-character separator, so one changed field leaves a
            // single assignment.
            return (DTO.BiometricFaceAttachmentType(await (ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1618400), changes.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))));
        }
    }
}
