/*
 * Reads ProbateAttachment rows and inserts or updates ProbateAttachmentType rows. The read
 * overloads build SELECT or EXEC text, pass it to Utils.V, and map the awaited result with
 * DTO.ProbateAttachment. ValidateExisting reloads a record by id, rejects a changed SysRowVersion,
 * and runs permission lookups when the updater is not the creator; its error texts come from
 * Utils.M with numeric codes and the current UI culture. Insert and Update for
 * ProbateAttachmentType have no access modifier, so they are private to CRUD. Both validate
 * through BusinessLogic before building column text, and Update first obtains the existing row
 * from VerifyBeforeChange.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Se realizan las validaciones antes de crear o actualizar un registro existente en Table 'ProbateAttachment' del esquema [dbo].
        /// </summary>
        public static async Task<ProbateAttachment> ValidateExisting(ProbateAttachment record) {
            // The record must reload as exactly one row. A null list, zero rows or several rows
            // throw message 32501.
            List<ProbateAttachment> found = await ProbateAttachment(record.EntryID);
            if (found == null || found.Count != 1) {
                throw new Exception(Utils.M(32501, System.Globalization.CultureInfo.CurrentUICulture));
            }
            ProbateAttachment existing = found[0];
            // A differing SysRowVersion means another write happened after the record was read,
            // and message 32502 is thrown.
            if (existing.SysRowVersion != record.SysRowVersion)
                throw new Exception(Utils.M(32502, System.Globalization.CultureInfo.CurrentUICulture));

            // #0001 - Validaciones cuando el campo [UpdatedBy] cambia de valor.
            if ((record.UpdatedBy.HasValue && existing.CreatedBy.HasValue) && (existing.CreatedBy.Value != record.UpdatedBy.Value)) {
                // Any Config row whose EntryID equals the updater's id skips the remaining checks.
                List<Config> config = await DTO.Config("SELECT * FROM dbo.[Config] WHERE EntryID = " + record.UpdatedBy.Value.ToString());
                if (config == null || config.Count == 0) {
                    // The stored procedure receives the session's user id unquoted and the session
                    // id quoted by SingleQuotesExceptNull, with page 1 and page size 1.
                    List<UserData> users = await DTO.UserData("EXEC dbo.[UserDataGet] @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                       ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                                       ", @UserDataID = " + existing.CreatedBy.Value.ToString() +
                                       ", @PageNumber = " + 1.ToString() +
                                       ", @PageSize = " + 1.ToString());
                    // Only an active, non-deleted first user triggers the permission query.
                    // Otherwise the existing row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                        // This query combines the updater's own Config value with Config values
                        // linked to the creator's active, non-deleted UserData rows.
                        DataTable permission = await Utils.GetDTAsync("SELECT [Column_1] = Valor FROM dbo.[Config] WHERE EntryID = " + record.UpdatedBy.Value.ToString() + " " +
                                       "UNION ALL " +
                                       "SELECT [Column_1] = Valor FROM dbo.[Config] WHERE EntryID IN (SELECT [ConfigID] FROM dbo.[UserData] WHERE [IsActive] = 1 AND [IsDeleted] = 0 AND [UserDataID] = " + existing.CreatedBy.Value.ToString() + ")", false, "", "");
                        // The first cell of the first row decides. No table, no rows, or "0"
                        // throws message 32505.
                        if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0") {
                            throw new Exception(Utils.M(32505, System.Globalization.CultureInfo.CurrentUICulture));
                        }
                    }
                }
            }

            // The database copy is returned, not the caller's record.
            return existing;
        }

        /// <summary>
        /// Se obtiene la primera página de registros de 'ProbateAttachment' del esquema [dbo].
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment() {
            // Returns the first page, using empty filter text and the default page number and
            // size.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se obtiene el registro de 'ProbateAttachment' del esquema [dbo] por su identificador.
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(int entryID) {
            // The id is formatted in invariant culture. The result may hold zero, one or several
            // rows.
            SqlDataReader R = await Utils.V("SELECT * FROM dbo.[ProbateAttachment] WHERE [EntryID] = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se buscan registros de 'ProbateAttachment' del esquema [dbo] por identificador y texto.
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(string id, string text) {
            int number;
            // A null id or text throws a NullReferenceException from ToLower. id must be "null" in
            // any letter case or an int, and text must be "null" or at most 250 characters, so a
            // 251-character text throws.
            if (id.ToLower() != "null" && !int.TryParse(id, out number)) {
                throw new Exception("El identificador no es un número válido.");
            }
            if (text.ToLower() != "null" && text.Length > 250) {
                throw new Exception("El texto excede la longitud máxima de 250 caracteres.");
            }

            // id is spliced in raw, which the check above limits to "null" or digits. text is
            // quoted by SingleQuotesExceptNull.
            SqlDataReader R = await Utils.V("EXEC dbo.[ProbateAttachmentSearch] @ID = " + id + ", @Text = " + Utils.SingleQuotesExceptNull(text));
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se obtiene una página de registros de 'ProbateAttachment' del esquema [dbo].
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(string filter, int page, int pageSize) {
            // filter, page and pageSize are passed straight to the model's ALL builder.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAttachment.ALL(filter, page, pageSize));
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se obtiene una página de registros de 'ProbateAttachment' del esquema [dbo] filtrada por el valor de un campo.
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(string filter, string fieldName, int fieldValue, int page, int pageSize) {
            // fieldName is wrapped in brackets with each "]" doubled, so "a]b" becomes "[a]]b]". A
            // null fieldName yields "[]".
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAttachment.ALL(filter, page, pageSize) +
                                       " AND [" + (fieldName ?? "").Replace("]", "]]") + "] = " +
                                       fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se obtiene una página de registros de 'ProbateAttachment' del esquema [dbo] con una cláusula adicional.
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(string filter, int page, int pageSize, string suffix) {
            // suffix must pass IsFilterCondition. It is then appended directly, so it needs its
            // own leading spacing.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ProbateAttachment.ALL(filter, page, pageSize) + suffix);
            return DTO.ProbateAttachment(R);
        }

        /// <summary>
        /// Se realizan las validaciones antes de crear 'ProbateAttachmentType' del esquema [dbo].
        /// </summary>
        static async Task<List<ProbateAttachmentType>> Insert(ProbateAttachmentType record) {
            // The Create validation runs first. INSERT_A collects column names, INSERT_B collects
            // values, INSERT_C collects assignments, and WHERE collects the matching condition.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            string WHERE = "";
            string INSERT_A = "";
            string INSERT_B = "";
            string INSERT_C = "";
            string X = "";

            X = Utils.valNull(record.ProbateAttachmentTypeName);

            INSERT_A = INSERT_A + ", [ProbateAttachmentTypeName]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [ProbateAttachmentTypeName] = " + X;

            // Only ProbateAttachmentTypeName enters WHERE, so it is the sole condition passed to
            // Utils.I.
            WHERE = WHERE + " AND [ProbateAttachmentTypeName] = " + X;

            X = Utils.valNull(record.IsRequired.ToString(), true);

            INSERT_A = INSERT_A + ", [IsRequired]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [IsRequired] = " + X;

            X = Utils.valNull(record.CreatedBy.ToString(), true);

            INSERT_A = INSERT_A + ", [CreatedBy]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [CreatedBy] = " + X;

            X = Utils.valNull(Utils.ToDateString(record.CreatedOn));

            INSERT_A = INSERT_A + ", [CreatedOn]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [CreatedOn] = " + X;

            // UpdatedBy and UpdatedOn are always null on insert, and IsDeleted is always 0,
            // whatever the record holds.
            X = "null";

            INSERT_A = INSERT_A + ", [UpdatedBy]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [UpdatedBy] = " + X;

            X = "null";

            INSERT_A = INSERT_A + ", [UpdatedOn]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [UpdatedOn] = " + X;

            X = "0"; // false

            INSERT_A = INSERT_A + ", [IsDeleted]";
            INSERT_B = INSERT_B + ", " + X;
            INSERT_C = INSERT_C + ", [IsDeleted] = " + X;

            // Substring(2) drops the leading ", " from each list. Substring(5) drops the leading "
            // AND " from the condition before Replace runs.
            SqlDataReader R = await Utils.I("dbo.[ProbateAttachmentType]",
                                       INSERT_A.Substring(2),
                                       INSERT_B.Substring(2),
                                       INSERT_C.Substring(2),
                                       WHERE.Substring(5).Replace("AND", "WHERE"));

            return DTO.ProbateAttachmentType(R);
        }

        /// <summary>
        /// Se realizan las validaciones antes de actualizar 'ProbateAttachmentType' del esquema [dbo].
        /// </summary>
        static async Task<List<ProbateAttachmentType>> Update(ProbateAttachmentType record) {
            // validaciones básicas
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            // WHERE holds only the EntryID match, and UPDATE collects the changed assignments.
            string WHERE = "";
            string UPDATE = "";

            string X = "";
            string Y = "";

            // existing, as returned by VerifyBeforeChange, is the baseline for the comparisons
            // below.
            ProbateAttachmentType existing = await VerifyBeforeChange(record);

            X = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);

            WHERE = WHERE + " AND [EntryID] = " + X;

            // Each field is compared by its valNull text, and an assignment is added only when the
            // two texts differ.
            X = Utils.valNull(record.ProbateAttachmentTypeName);
            Y = Utils.valNull(existing.ProbateAttachmentTypeName);

            if (X != Y) UPDATE = UPDATE + ", [ProbateAttachmentTypeName] = " + X;

            X = Utils.valNull(record.IsRequired.ToString(System.Globalization.CultureInfo.CurrentUICulture), true);
            Y = Utils.valNull(existing.IsRequired.ToString(System.Globalization.CultureInfo.CurrentUICulture), true);

            if (X != Y) UPDATE = UPDATE + ", [IsRequired] = " + X;

            // ProbateAttachmentTypeName, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are
            // compared. CreatedBy and CreatedOn are never updated.
            X = Utils.valNull(record.UpdatedBy.ToString(), true);
            Y = Utils.valNull(existing.UpdatedBy.ToString(), true);

            if (X != Y) UPDATE = UPDATE + ", [UpdatedBy] = " + X;

            X = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            Y = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));

            if (X != Y) UPDATE = UPDATE + ", [UpdatedOn] = " + X;

            X = Utils.valNull(record.IsDeleted.ToString(System.Globalization.CultureInfo.CurrentUICulture), true);
            Y = Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.CurrentUICulture), true);

            if (X != Y) UPDATE = UPDATE + ", [IsDeleted] = " + X;

            // When nothing differs, null is returned and Utils.K is not called, so callers must
            // handle null.
            if (UPDATE == "") return null;

            // The changed assignments and the EntryID condition are passed with their leading
            // separators stripped.
            SqlDataReader R = await Utils.K("dbo.[ProbateAttachmentType]",
                                       UPDATE.Substring(2),
                                       WHERE.Substring(5).Replace("AND", "WHERE"));
            return DTO.ProbateAttachmentType(R);
        }
    }
}
