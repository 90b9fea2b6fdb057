/*
 * Looks up QuestionBankAttachmentType rows and inserts, updates and deletes QuestionCategory rows,
 * taking most SQL fragments from OTWB.B by number instead of writing them inline. The update and
 * delete methods first call Create(QuestionCategory), which loads the stored category, rejects a
 * stale SysRowVersion and checks rights. The update then compares that row with the posted object
 * so only changed columns are sent. Caller-supplied column names and conditions must pass
 * IsColumnName or IsFilterCondition before they are appended to SQL text.
 */
using A;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends the invariant-culture digits of entryId to the fragment from OTWB.B(2203501).
        /// </summary>
        private static async Task<List<QuestionBankAttachmentType>> GetQuestionBankAttachmentTypeById(int entryId)
        {
            return ErpWeb.Services.Models.DTO.QuestionBankAttachmentType(await Utils.V(OTWB.B(2203501) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionBankAttachmentType>> GetQuestionBankAttachmentTypeByName(string name)
        {
            // Names longer than 150 characters throw unless the lower-cased name equals
            // OTWB.B(1525). Accepted names pass through SingleQuotesExceptNull before they are
            // appended.
            if (name.ToLower() != OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(OTWB.B(2203594));
            }
            return ErpWeb.Services.Models.DTO.QuestionBankAttachmentType(await Utils.V(OTWB.B(2203750) + Utils.SingleQuotesExceptNull(name)));
        }

        public static async Task<List<QuestionBankAttachmentType>> GetQuestionBankAttachmentTypes(string action, int userId, int companyId)
        {
            return ErpWeb.Services.Models.DTO.QuestionBankAttachmentType(await Utils.V(Models.QuestionBankAttachmentType.ALL(action, userId, companyId)));
        }

        public static async Task<List<QuestionBankAttachmentType>> GetQuestionBankAttachmentTypesByField(string action, string fieldName, int fieldValue, int userId, int companyId)
        {
            // fieldName goes into the SQL as an identifier, so it must pass IsColumnName first;
            // fieldValue is an int formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return ErpWeb.Services.Models.DTO.QuestionBankAttachmentType(await Utils.V(Models.QuestionBankAttachmentType.ALL(action, userId, companyId) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionBankAttachmentType>> GetQuestionBankAttachmentTypesWhere(string action, int userId, int companyId, string condition)
        {
            // condition is appended as given after the ALL query, so it is gated by
            // IsFilterCondition.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return ErpWeb.Services.Models.DTO.QuestionBankAttachmentType(await Utils.V(Models.QuestionBankAttachmentType.ALL(action, userId, companyId) + condition));
        }

        /// <summary>
        /// Each field appends to columns, values and assignments in the same order, so their
        /// positions line up. Only the name and ParentFK also go into conditions, which becomes the
        /// fifth argument to Utils.I. The last three fields take fixed fragments rather than posted
        /// values.
        /// </summary>
        public static async Task<List<QuestionCategory>> InsertQuestionCategory(QuestionCategory category)
        {
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Create);
            string columns = "";
            string conditions = "";
            string value = "";
            string values = "";
            string assignments = "";

            value = Utils.valNull(category.QuestionCategoryName);
            conditions = conditions + OTWB.B(2203936) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(2203993);
            assignments = assignments + OTWB.B(2204038) + value;

            value = Utils.valNull(category.ParentFK.ToString(), true);
            conditions = conditions + OTWB.B(1515402) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1515435);
            assignments = assignments + OTWB.B(1515456) + value;

            value = Utils.valNull(category.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(category.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;

            // Substring(2) drops the first two characters of each list, and Substring(5) drops the
            // first five characters of conditions.
            return ErpWeb.Services.Models.DTO.QuestionCategory(await Utils.I(OTWB.B(2204089), columns.Substring(2), values.Substring(2), assignments.Substring(2), conditions.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<List<QuestionCategory>> UpdateQuestionCategory(QuestionCategory category)
        {
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Edit);
            string changes = "";
            string conditions = "";
            string newValue = "";
            string oldValue = "";
            // Create(QuestionCategory) returns the stored row after the version and rights checks.
            // It throws on a missing or stale row, so nothing below runs in that case.
            QuestionCategory existing = await Create(category);

            newValue = Utils.valNull(category.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes only into conditions, never into changes.
            conditions = conditions + OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(category.QuestionCategoryName);
            oldValue = Utils.valNull(existing.QuestionCategoryName);
            if (newValue != oldValue) changes = changes + OTWB.B(2204038) + newValue;

            newValue = Utils.valNull(category.ParentFK.ToString(), true);
            oldValue = Utils.valNull(existing.ParentFK.ToString(), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1515456) + newValue;

            newValue = Utils.valNull(category.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(category.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes = changes + OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(category.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1492516) + newValue;

            // Returns null when no compared column differs.
            if (changes == "") return null;
            return ErpWeb.Services.Models.DTO.QuestionCategory(await Utils.K(OTWB.B(2204089), changes.Substring(2), conditions.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<int> DeleteQuestionCategory(QuestionCategory category)
        {
            await BusinessLogic.ValidateBeforePost(category, Utils.CrudAction.Delete);
            string conditions = "";
            string entryId = "";
            // existing is not read; the Create call matters for the exceptions it raises before
            // anything is removed.
            QuestionCategory existing = await Create(category);
            entryId = category.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                // The key text falls back to OTWB.B(1525) when empty.
                entryId = OTWB.B(1525);
            }
            conditions = conditions + OTWB.B(1492638) + entryId;
            int affected = await Utils.M(OTWB.B(2204089), conditions.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return affected;
        }
    }
}
