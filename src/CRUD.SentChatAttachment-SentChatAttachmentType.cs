/*
 * Builds SQL text for paged SentChatAttachment and SentChatAttachmentType lists, and for
 * inserting, updating and deleting SentChatAttachmentType rows, then maps each returned
 * SqlDataReader to a list through the matching DTO method. Every write runs
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call Check4Update, which reloads
 * the row by EntryID through the parameterised SentChatAttachmentType(int) query and throws when
 * the row is missing or its SysRowVersion differs. The insert and update builders prefix every
 * piece with ", " or " AND " and strip that prefix with Substring before the MyCode.Utils call.
 * Sorted and filtered lists append to the text from SentChatAttachment.ALL only after the column
 * is quoted or the filter passes IsFilterCondition.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    /// <summary>
    /// CRUD operations
    /// </summary>
    public partial class CRUD
    {
        //================
        //=== GET LIST ===
        //================
        #region get multiple objects
        /// <summary>
        /// Gets all SentChatAttachment (up to 25)
        /// </summary>
        /// <returns>
        /// List of SentChatAttachment
        /// </returns>
        public static async Task<List<SentChatAttachment>> SentChatAttachments(string searchWords = "", int pageNumber = 1, int rowspPage = 25)
        {
            // SentChatAttachment.ALL turns the search words and paging values into query text,
            // which is awaited through MyCode.Utils.V; the reader it yields is mapped by
            // DTO.SentChatAttachment.
            SqlDataReader reader = await MyCode.Utils.V(Models.SentChatAttachment.ALL(searchWords, pageNumber, rowspPage));
            return DTO.SentChatAttachment(reader);
        }

        /// <summary>
        /// Gets the list of SentChatAttachment, sorted by the column provided
        /// </summary>
        /// <returns>
        /// List of SentChatAttachment
        /// </returns>
        public static async Task<List<SentChatAttachment>> SentChatAttachmentsSorted(
            string searchWords,
            string sortColumn,
            int sortOrder,
            int pageNumber,
            int rowspPage
            )
        {
            // The ORDER BY goes after the ALL text, and the column is bracket-quoted by
            // QuoteSortColumn. Any negative sortOrder gives DESC, and zero or positive gives ASC.
            // For example, sortColumn "Name" with sortOrder -1 appends " ORDER BY [Name] DESC".
            SqlDataReader reader = await MyCode.Utils.V(
                Models.SentChatAttachment.ALL(searchWords, pageNumber, rowspPage) +
                $" ORDER BY {QuoteSortColumn(sortColumn)} {(sortOrder < 0 ? "DESC" : "ASC")}"
                );
            return DTO.SentChatAttachment(reader);
        }

        /// <summary>
        /// SqlCommandBuilder.QuoteIdentifier wraps the name in square brackets and doubles any
        /// closing bracket inside it, so "a]b" becomes "[a]]b]" and cannot end the identifier
        /// early. The using block disposes the builder once the quoted string is returned.
        /// </summary>
        private static string QuoteSortColumn(string sortColumn)
        {
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                return builder.QuoteIdentifier(sortColumn);
            }
        }

        /// <summary>
        /// Gets the list of SentChatAttachment with the given clause appended to the query
        /// </summary>
        /// <returns>
        /// List of SentChatAttachment
        /// </returns>
        public static async Task<List<SentChatAttachment>> SentChatAttachmentsFiltered(string searchWords, int pageNumber, int rowspPage, string filter)
        {
            // The filter text is appended raw to the query, so it must pass IsFilterCondition
            // first; a rejected filter throws a plain Exception before any SQL is built.
            if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(Models.SentChatAttachment.ALL(searchWords, pageNumber, rowspPage) + filter);
            return DTO.SentChatAttachment(reader);
        }

        /// <summary>
        /// Gets all SentChatAttachmentType (up to 25)
        /// </summary>
        /// <returns>
        /// List of SentChatAttachmentType
        /// </returns>
        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentTypes()
        {
            // Takes no arguments, so the search is empty and paging comes from
            // MyCode.Utils.PageNumberDefault and PageSizeDefault rather than from the caller.
            SqlDataReader reader = await MyCode.Utils.V(Models.SentChatAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.SentChatAttachmentType(reader);
        }
        #endregion

        /// <summary>Inserts a SentChatAttachmentType</summary>
        /// <param name="current">The record to insert</param>
        /// <returns>
        /// List of SentChatAttachmentType
        /// </returns>
        public static async Task<List<SentChatAttachmentType>> Create(SentChatAttachmentType current)
        {
            // Validation runs before any SQL text exists, so a rejection throws before the insert
            // call is reached.
            await BusinessLogic.ValidateBeforePost(current, MyCode.Utils.CrudAction.Create);

            // fields, values and updates collect column names, literals and "col = literal" pairs
            // behind a ", " prefix, and condition collects match terms behind " AND ". The later
            // Substring(2) and Substring(5) calls drop exactly those prefixes.
            string fields = "";
            string condition = "";
            string vv = "";
            string values = "";
            string updates = "";

            // Only the name is added to condition, so it is the sole match term passed to
            // MyCode.Utils.I alongside the update pairs.
            vv = MyCode.Utils.valNull(current.SentChatAttachmentTypeName);
            condition += $" AND SentChatAttachmentTypeName = {vv}";
            values += $", {vv}";
            fields += ", SentChatAttachmentTypeName";
            updates += $", SentChatAttachmentTypeName = {vv}";

            // IsRequired is formatted with the invariant culture so the literal does not depend on
            // the server's regional settings.
            vv = MyCode.Utils.valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += $", {vv}";
            fields += ", IsRequired";
            updates += $", IsRequired = {vv}";

            vv = MyCode.Utils.valNull(current.CreatedBy.ToString(), true);
            values += $", {vv}";
            fields += ", CreatedBy";
            updates += $", CreatedBy = {vv}";

            vv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.CreatedOn));
            values += $", {vv}";
            fields += ", CreatedOn";
            updates += $", CreatedOn = {vv}";

            // On create, UpdatedBy and UpdatedOn are written as SQL NULL whatever current holds,
            // and IsDeleted is forced to 0 below.
            vv = "NULL";
            values += $", {vv}";
            fields += ", UpdatedBy";
            updates += $", UpdatedBy = {vv}";

            vv = "NULL";
            values += $", {vv}";
            fields += ", UpdatedOn";
            updates += $", UpdatedOn = {vv}";

            vv = "0";
            values += $", {vv}";
            fields += ", IsDeleted";
            updates += $", IsDeleted = {vv}";

            // Each builder received at least one piece above, so the Substring calls cannot run
            // past the string's start. For example, condition " AND SentChatAttachmentTypeName =
            // 'X'" becomes "SentChatAttachmentTypeName = 'X'". Any ") AUTO" in the condition is
            // replaced by ") ".
            SqlDataReader reader = await MyCode.Utils.I(
                new SentChatAttachmentType()._TableName,
                fields.Substring(2),
                values.Substring(2),
                updates.Substring(2),
                condition.Substring(5).Replace(") AUTO", ") ")
                );
            return DTO.SentChatAttachmentType(reader);
        }

        /// <summary>Updates the changed columns of a SentChatAttachmentType</summary>
        /// <param name="current">The record to Update</param>
        /// <returns>
        /// List of SentChatAttachmentType, or null when nothing changed
        /// </returns>
        public static async Task<List<SentChatAttachmentType>> Update(SentChatAttachmentType current)
        {
            // After validation, Check4Update throws if the row is gone or its SysRowVersion no
            // longer matches, so a stale edit never reaches the update.
            await BusinessLogic.ValidateBeforePost(current, MyCode.Utils.CrudAction.Edit);

            string values = "";
            string condition = "";
            string vv = "";
            string vvo = "";

            // original is the stored copy; each column below is compared against it as a formatted
            // SQL literal.
            SentChatAttachmentType original = await Check4Update(current);

            // EntryID only goes into the WHERE condition and is never part of the SET list.
            vv = MyCode.Utils.valNull(current.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += $" AND [EntryID] = {vv}";

            // A column is added to the SET list only when its new literal differs from the stored
            // one. For example, if only IsRequired changed, values ends as ", IsRequired = …" and
            // Substring(2) yields "IsRequired = …". CreatedBy and CreatedOn are never compared, so
            // Update leaves them untouched.
            vv = MyCode.Utils.valNull(current.SentChatAttachmentTypeName);
            vvo = MyCode.Utils.valNull(original.SentChatAttachmentTypeName);
            if (vv != vvo)
                values += $", SentChatAttachmentTypeName = {vv}";

            vv = MyCode.Utils.valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            vvo = MyCode.Utils.valNull(original.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (vv != vvo)
            {
                values += $", IsRequired = {vv}";
            }

            vv = MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            vvo = MyCode.Utils.valNull(original.UpdatedBy.ToString(), true);
            if (vv != vvo)
                values += $", UpdatedBy = {vv}";

            vv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.UpdatedOn));
            vvo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(original.UpdatedOn));
            if (vv != vvo)
                values += $", UpdatedOn = {vv}";

            vv = MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vvo = MyCode.Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vv != vvo)
                values += $", IsDeleted = {vv}";

            // When nothing differs, no statement is sent and null is returned, so callers must
            // handle a null list.
            if (values == "")
            {
                return null;
            }

            // Passes the table name, the SET list without its leading ", " and the key condition
            // without its leading " AND " to MyCode.Utils.K.
            SqlDataReader reader = await MyCode.Utils.K(
                new SentChatAttachmentType()._TableName,
                values.Substring(2),
                condition.Substring(5).Replace(") AUTO", ") ")
                );
            return DTO.SentChatAttachmentType(reader);
        }

        /// <summary>Deletes SentChatAttachmentType by entry ID</summary>
        /// <param name="aSentChatAttachment">The a SentChatAttachment.</param>
        /// <returns>
        /// int (rows affected)
        /// </returns>
        public static async Task<int> Delete(SentChatAttachmentType aSentChatAttachment)
        {
            // Validation runs with the Delete action before the row is reloaded.
            await BusinessLogic.ValidateBeforePost(aSentChatAttachment, MyCode.Utils.CrudAction.Delete);
            string condition = "";
            string entryID = "";
            // Check4Update is called for its checks: it throws when the row is missing or its
            // SysRowVersion differs, which stops the delete.
            SentChatAttachmentType originalRecord = await Check4Update(aSentChatAttachment);
            entryID = aSentChatAttachment.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "NULL";
            }

            // After Substring(5) strips " AND ", an EntryID of 42 yields the condition "[EntryID]
            // = 42".
            condition += $" AND [EntryID] = {entryID}";

            // The row count awaited from MyCode.Utils.M is returned as-is.
            return await MyCode.Utils.M(new SentChatAttachmentType()._TableName, condition.Substring(5).Replace(") AUTO", ") "));
        }

        /// <summary>
        /// Check if record is edited/Deleted
        /// </summary>
        /// <param name="current">current record</param>
        /// <returns>SentChatAttachmentType object</returns>
        public static async Task<SentChatAttachmentType> Check4Update(SentChatAttachmentType current)
        {
            // Exactly one stored row must come back for the EntryID; none, or more than one,
            // throws "Record was not found."
            List<SentChatAttachmentType> list = await SentChatAttachmentType(current.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record was not found.");
            SentChatAttachmentType orig = list[0];
            // SysRowVersion works as an optimistic lock: if the stored version differs from the
            // one the caller loaded, the edit is refused.
            if (orig.SysRowVersion != current.SysRowVersion)
                throw new Exception("Record was changed by another user.");

            // check if edited by someone other than the creator
            if (current.UpdatedBy.HasValue && orig.CreatedBy.HasValue && orig.CreatedBy.Value != current.UpdatedBy.Value)
            {
                // If the updater's id has a Config entry named AdminRole, the stored row is
                // returned at once and the creator and role checks below are skipped.
                List<Config> configForAdminRole = await DTO.Config($" AND configentryid = {current.UpdatedBy.Value.ToString()} AND ConfigName = 'AdminRole'");
                if (configForAdminRole != null && configForAdminRole.Count > 0)
                    return orig;

                // Looks up the creator among active, unlocked, undeleted users, restricted by the
                // session's UserEntryID and SessionID. A missing session value is inserted as the
                // text NULL.
                List<UserData> listUsers = await DTO.UserData(
                    $" AND ACTIVE = 1 AND ACCOUNTLOCKED = 0 AND ISDELETED = 0 AND UserEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")} AND SessionID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")} AND EntryID = {orig.CreatedBy.Value.ToString()} AND UserRoleIsActive = 1 AND IsActive = 1"
                    );
                // check if creator is valid user, that is active and not deleted
                if (listUsers != null && listUsers.Count > 0 && listUsers[0].IsActive && !listUsers[0].IsDeleted)
                {
                    // Reads RIGHT(RoleNames, 5) for both the updater and creator ids, but only the
                    // first row's first column is examined. No rows, or a value of "0", throws.
                    DataTable dt = await MyCode.Utils.GetDTAsync(
                            $"SELECT RIGHT(RoleNames, 5) FROM qrySentChatAttachmentType WHERE EntryID IN ({current.UpdatedBy.Value.ToString()}, {orig.CreatedBy.Value.ToString()})",
                            false, "", ""
                        );
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Record can not be reveretd back to its original version.");
                    }
                }
            }
            // The stored copy is returned so Update and Delete can compare against it or key on
            // it.
            return orig;
        }

        public static async Task<List<SentChatAttachmentType>> SentChatAttachmentType(int EntryID)
        {
            return DTO.SentChatAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM SentChatAttachmentType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
