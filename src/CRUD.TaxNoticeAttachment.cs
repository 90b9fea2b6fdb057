/*
 * Reads TaxNoticeAttachment rows through several lookup overloads, and creates or edits
 * TaxNoticeAttachmentType rows by building SQL fragments as strings. Each read builds SQL text,
 * passes it to Utils.V and maps the result with DTO.TaxNoticeAttachment. The create and edit paths
 * first await BusinessLogic.ValidateBeforePost. They then build comma-prefixed column, value and
 * assignment lists and an AND-prefixed criteria string, and cut off the leading separators before
 * calling Utils.I or Utils.K. The edit path relies on ValidateTaxNoticeAttachmentTypeChange, from
 * the other CRUD partial shown here, to reload the stored row and compare SysRowVersion;
 * GetForEdit runs the same kind of check for TaxNoticeAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the default page by calling ALL with an empty filter and the Utils page number and
        /// page size defaults.
        /// </summary>
        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment()
        {
            return DTO.TaxNoticeAttachment(await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment(int ID)
        {
            // ID is formatted with the invariant culture so the SQL holds plain digits; for
            // example, 1234 gives EntryID = 1234 with no group separator.
            return DTO.TaxNoticeAttachment(await Utils.V("SELECT * FROM TaxNoticeAttachment WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment
        (string phrase, string orderBy)
        {
            // phrase is spliced into the EXEC unquoted, so it must be the literal text null (any
            // case) or parse as an int; for example, "42" passes and "abc" throws InvalidPhrase.
            if (phrase.ToLower() != "null" && !int.TryParse(phrase, out _))
            {
                throw new Exception(GeneralValidation.InvalidPhrase);
            }
            // Apart from the literal null, orderBy may be at most 250 characters.
            if (orderBy.ToLower() != "null" && orderBy.Length > 250)
            {
                throw new Exception(GeneralValidation.InvalidOrderByLen);
            }
            // Only orderBy goes through Utils.SingleQuotesExceptNull; phrase is appended as it is,
            // which is why it was limited to an integer or null above.
            var reader = await Utils.V
            ("EXEC spTaxNoticeAttachmentSearch @Phrase = "
             + phrase
             + ", @OrderBy = "
             + Utils.SingleQuotesExceptNull(orderBy));

            return DTO.TaxNoticeAttachment(reader);
        }

        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment
        (string filter, int ID, int methodOptionINT)
        {
            return DTO.TaxNoticeAttachment(await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachment.ALL(filter, ID, methodOptionINT)));
        }

        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment
        (string filter, string column, int columnValue, int ID, int methodOptionINT)
        {
            // column is appended as an identifier, so IsColumnName has to accept it; for example,
            // column Status with value 3 appends AND Status = 3 after the ALL query.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            return DTO.TaxNoticeAttachment(await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachment.ALL(filter, ID, methodOptionINT) + " AND " + column + " = " + columnValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TaxNoticeAttachment>> TaxNoticeAttachment
        (string filter, int ID, int methodOptionINT, string suffix)
        {
            // suffix is appended directly after the ALL text with no separator, so it must pass
            // IsFilterCondition and must supply its own leading space or keyword.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.TaxNoticeAttachment(await Utils.V(ErpWeb.Services.Models.TaxNoticeAttachment.ALL(filter, ID, methodOptionINT) + suffix));
        }

        public static async Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentTypeCreate
        (TaxNoticeAttachmentType item)
        {
            // Validation is awaited before any SQL is built, so an exception from it leaves
            // nothing written.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // columns and values form the insert lists, assignments holds col = value pairs, and
            // criteria holds the AND conditions passed alongside them.
            string columns = "";
            string criteria = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(item.TaxNoticeAttachmentTypeName);
            // TaxNoticeAttachmentTypeName is the only field added to criteria.
            criteria += " AND TaxNoticeAttachmentTypeName = " + value;
            values += ", " + value;
            columns += ", TaxNoticeAttachmentTypeName";
            assignments = assignments + ", TaxNoticeAttachmentTypeName = " + value;
            // valNull gets true for numeric and boolean fields and no flag for text and dates, the
            // same split the other builders use.
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += ", " + value;
            columns += ", IsRequired";
            assignments = assignments + ", IsRequired = " + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            assignments = assignments + ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            assignments = assignments + ", CreatedOn = " + value;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the item holds.
            value = "null";
            values += ", " + value;
            columns += ", UpdatedBy";
            assignments = assignments + ", UpdatedBy = " + value;
            value = "null";
            values += ", " + value;
            columns += ", UpdatedOn";
            assignments = assignments + ", UpdatedOn = " + value;
            value = "0";
            values += ", " + value;
            columns += ", IsDeleted";
            assignments = assignments + ", IsDeleted = " + value;
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND "; for
            // example, " AND TaxNoticeAttachmentTypeName = null" becomes
            // "TaxNoticeAttachmentTypeName is null" after the Replace.
            return DTO.TaxNoticeAttachmentType(await Utils.I("spTaxNoticeAttachmentTypeC",
                                                             columns.Substring(2),
                                                             values.Substring(2),
                                                             assignments.Substring(2),
                                                             criteria.Substring(5).Replace("= null", "is null")));
        }

        public static async Task<List<TaxNoticeAttachmentType>> TaxNoticeAttachmentTypeEdit
        (TaxNoticeAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string changes = "";
            string criteria = "";
            string value = "";
            string oldValue = "";
            // Reloads the stored row and enforces the version and ownership checks; an exception
            // there stops the edit before any comparison.
            TaxNoticeAttachmentType existing = await ValidateTaxNoticeAttachmentTypeChange(item);
            // The criteria holds only the EntryID key.
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            criteria = criteria + " AND EntryID = " + value;
            // Each field is rendered from the item and from the stored row with the same valNull
            // call, and only differing fields reach changes; CreatedBy and CreatedOn are not
            // compared, so an edit never rewrites them.
            value = Utils.valNull(item.TaxNoticeAttachmentTypeName);
            oldValue = Utils.valNull(existing.TaxNoticeAttachmentTypeName);
            if (value != oldValue) changes = changes + ", TaxNoticeAttachmentTypeName = " + value;
            value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + ", IsRequired = " + value;
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) changes = changes + ", UpdatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) changes = changes + ", UpdatedOn = " + value;
            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + ", IsDeleted = " + value;

            // Returns null, not an empty list, when no field differs, so callers must handle null.
            return changes == ""
                       ? null
                       : DTO.TaxNoticeAttachmentType(await Utils.K("spTaxNoticeAttachmentTypeC",
                                                                   changes.Substring(2),
                                                                   criteria.Substring(5).Replace("= null", "is null")));
        }

        /// <summary>
        /// Reloads the row by EntryID, requires exactly one match with an equal SysRowVersion, and
        /// then decides whether an editor who is not the creator may proceed.
        /// </summary>
        private static async Task<TaxNoticeAttachment> GetForEdit(TaxNoticeAttachment item)
        {
            List<TaxNoticeAttachment> rows;
            rows = await TaxNoticeAttachment(item.EntryID);

            // Zero rows and duplicate rows are both reported as RowNotFound.
            if (rows == null || rows.Count != 1) throw new Exception(GeneralValidation.RowNotFound);

            var existing = rows[0];
            if (existing.SysRowVersion != item.SysRowVersion)
                throw new Exception(GeneralValidation.DifferentSysRowVersion);

            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the stored row is returned at once.
            if (item.UpdatedBy != null && existing.CreatedBy != null && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                DataTable roles;

                roles = await Utils.GetDTAsync("Select Count(*) From [UserRole]"
                                               + " Where UserID = "
                                               + item.UpdatedBy.Value.ToString()
                                               + @" And RoleID = 1",
                                               false,
                                               "",
                                               "");
                // A nonzero count of UserRole rows with RoleID 1 for the editor returns the row
                // immediately and skips the remaining checks.
                if (roles != null && roles.Rows.Count > 0 && roles.Rows[0][0].ToString() != "0")
                {
                    return existing;
                }
                // Filters DTO.UserlistQuery by the session EntryID and SessionID, the stored
                // creator, IsActive 1 and IsDeleted not 1; a missing session value becomes the
                // text null.
                List<UserData> users = await DTO.UserData(DTO.UserlistQuery
                                                          + @" Where EntryID = "
                                                          + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                                                          + " And SessionID = "
                                                          + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                                                          + " And CreatedBy = "
                                                          + existing.CreatedBy.Value.ToString()
                                                          + " And IsActive = "
                                                          + 1.ToString() // isactive
                                                          + " And IsDeleted <> "
                                                          + 1.ToString() // isdeleted
                                                         );

                // If no active, undeleted user comes back, the permission query is skipped and the
                // row is returned without error.
                if (users != null
                    && users.Count > 0
                    && (users[0].IsActive
                        && !users[0].IsDeleted))
                {
                    DataTable permissions = await Utils.GetDTAsync("Select aUserPermissions2("
                                                                   + item.UpdatedBy.Value
                                                                   + ", "
                                                                   + existing.CreatedBy.Value.ToString()
                                                                   + ",'TriggerDocs')",
                                                                   false,
                                                                   "",
                                                                   "");
                    // Only a first cell of exactly 1 from aUserPermissions2 allows the edit; a
                    // null table, no rows or any other value throws DifferentCreatedBy.
                    if (permissions == null || permissions.Rows.Count == 0 || permissions.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception(GeneralValidation.DifferentCreatedBy);
                    }
                }
            }

            return existing;
        }
    }
}
