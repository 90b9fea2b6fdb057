/*
 * Reads BuildingAttachment rows and creates, edits and deletes BuildingAttachmentType rows by
 * building SQL text from string pieces. Each read method joins fragments from
 * Models.Config.SQL.BuildingAttachment or the string from Models.BuildingAttachment.ALL with its
 * arguments, passes the text to Utils.V and maps the result through DTO.BuildingAttachment. The
 * write methods first run BusinessLogic.ValidateBeforePost. They then collect column lists,
 * values, assignments and conditions in strings, each piece starting with a separator that is cut
 * off before Utils.I, Utils.K or Utils.M is called. Edit and Delete call GetOriginal beforehand,
 * so a missing row, a SysRowVersion mismatch or a denied cross-user edit throws before anything is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The ID is formatted with the invariant culture and appended to the ReadWithID fragment,
        /// so 42 gives that fragment followed by "42".
        /// </summary>
        public static async Task<List<BuildingAttachment>> GetByIDAsync(int intID)
        {
            var rdo = await Utils.V(Models.Config.SQL.BuildingAttachment.ReadWithID + intID.ToString(CultureInfo.InvariantCulture));
            return DTO.BuildingAttachment(rdo);
        }

        public static async Task<List<BuildingAttachment>> GetByFilterAsync(string strBuildingID, string strData)
        {
            // Models.Config.Empty1, compared against the lower-cased input, skips the numeric
            // check; any other value must parse as an int, so "12" passes and "abc" throws before
            // a query is built.
            if (strBuildingID.ToLower() != Models.Config.Empty1 && !int.TryParse(strBuildingID, out _))
            {
                throw new Exception("Invalid Parameter, Building ID if left blank it must be a number.");
            }
            // The sentinel value also skips the 250-character limit; a 251-character value throws.
            if (strData.ToLower() != Models.Config.Empty1 && strData.Length > 250)
            {
                throw new Exception("Values must not be more than 250 characters long.");
            }
            // The building ID is inserted as it stands, which relies on the check above having
            // limited it to a number or the sentinel, while strData goes through
            // Utils.SingleQuotesExceptNull.
            var rdo = await Utils.V(Models.Config.SQL.BuildingAttachment.ReadWithBuildingID + strBuildingID + Models.Config.SQL.BuildingAttachment.FilterByData + Utils.SingleQuotesExceptNull(strData));
            return DTO.BuildingAttachment(rdo);
        }

        public static async Task<List<BuildingAttachment>> GetByPKAsync(string strID, int intCreatedBy, int intUpdatedBy)
        {
            // The string from Models.BuildingAttachment.ALL is used as the whole query, with no
            // extra filter.
            var rdo = await Utils.V(Models.BuildingAttachment.ALL(strID, intCreatedBy, intUpdatedBy));
            return DTO.BuildingAttachment(rdo);
        }

        public static async Task<List<BuildingAttachment>> GetAllDataAsync(string strID, string strQry, int intEntryID, int intCreatedBy, int intUpdatedBy)
        {
            // Single quotes in strQry are doubled, so "O'Neil" becomes "O''Neil"; a null strQry
            // adds nothing, because C# concatenation treats null as an empty string.
            var rdo = await Utils.V(Models.BuildingAttachment.ALL(strID, intCreatedBy, intUpdatedBy) + Models.Config.SQL.BuildingAttachment.FilterByQuery + strQry?.Replace("'", "''") + Models.Config.SQL.BuildingAttachment.FilterByDiffEntryID + intEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BuildingAttachment(rdo);
        }

        public static async Task<List<BuildingAttachment>> GetOrderByAsync(string strID, int intCreatedBy, int intUpdatedBy, string strOrder)
        {
            // strOrder must pass IsFilterCondition before it is appended; an invalid value throws
            // before Utils.V is called.
            if (!IsFilterCondition(strOrder)) throw new Exception("Invalid filter");
            var rdo = await Utils.V(Models.BuildingAttachment.ALL(strID, intCreatedBy, intUpdatedBy) + strOrder);
            return DTO.BuildingAttachment(rdo);
        }

        public static async Task<List<BuildingAttachmentType>> CreateAsync(BuildingAttachmentType buildingattachmenttype)
        {
            // Validation runs before any SQL text is built, so a rejected entity never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(buildingattachmenttype, Utils.CrudAction.Create);

            // 2022.02.25 // update all table insert sql clause
            string strInsertField = "";
            // Each accumulator below gains pieces that begin with ", " or " AND ", and the leading
            // separator is removed with Substring just before the call.
            string strConditions = "";
            string strField = "";
            string strInsertFieldValue = "";
            string strUpdateFieldValue = "";

            strField = Utils.valNull(buildingattachmenttype.BuildingAttachmentTypeName);
            // Only the type name goes into the conditions, giving " AND
            // [BuildingAttachmentTypeName] = " plus the value; Substring(5) later removes the
            // leading " AND ".
            strConditions = strConditions + " AND [BuildingAttachmentTypeName] = " + strField;
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [BuildingAttachmentTypeName]";
            strUpdateFieldValue = strUpdateFieldValue + ", [BuildingAttachmentTypeName] = " + strField;

            // update 2022-05-16 adding sIsRequired
            strField = Utils.valNull(buildingattachmenttype.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            // Non-text values pass true to Utils.valNull, while the name and dates use the
            // one-argument form.
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [IsRequired]";
            strUpdateFieldValue = strUpdateFieldValue + ", [IsRequired] = " + strField;

            // update 2022-05-16 adding sCreatedBy
            strField = Utils.valNull(buildingattachmenttype.CreatedBy.ToString(), true);
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [CreatedBy]";
            strUpdateFieldValue = strUpdateFieldValue + ", [CreatedBy] = " + strField;

            // update 2022-05-16 adding sCreatedOn
            strField = Utils.valNull(Utils.ToDateString(buildingattachmenttype.CreatedOn));
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [CreatedOn]";
            strUpdateFieldValue = strUpdateFieldValue + ", [CreatedOn] = " + strField;

            // update 2022-05-16 adding sUpdatedBy
            strField = Models.Config.Empty1;
            // UpdatedBy and UpdatedOn are written as Models.Config.Empty1 on create, whatever the
            // entity holds.
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [UpdatedBy]";
            strUpdateFieldValue = strUpdateFieldValue + ", [UpdatedBy] = " + strField;

            // update 2022-05-16 adding sUpdateOn
            strField = Models.Config.Empty1;
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [UpdatedOn]";
            strUpdateFieldValue = strUpdateFieldValue + ", [UpdatedOn] = " + strField;

            // update 2022-05-16 adding bIsDeleted
            strField = Models.Config.Empty0;
            // IsDeleted is written as Models.Config.Empty0 on create, whatever the entity holds.
            strInsertFieldValue = strInsertFieldValue + ", " + strField;
            strInsertField += ", [IsDeleted]";
            strUpdateFieldValue = strUpdateFieldValue + ", [IsDeleted] = " + strField;

            // Substring(2) drops the leading ", ", so ", [BuildingAttachmentTypeName],
            // [IsRequired]" becomes "[BuildingAttachmentTypeName], [IsRequired]". This works
            // because every accumulator always gains at least one piece above. Only the condition
            // has Delimited replaced by Delimiter.
            var rdo = await Utils.I("BuildingAttachmentType", strInsertField.Substring(2), strInsertFieldValue.Substring(2), strUpdateFieldValue.Substring(2), strConditions.Substring(5).Replace(Models.Config.Delimited, Models.Config.Delimiter));
            return DTO.BuildingAttachmentType(rdo);
        }

        public static async Task<List<BuildingAttachmentType>> EditAsync(BuildingAttachmentType buildingattachmenttype)
        {
            // Validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(buildingattachmenttype, Utils.CrudAction.Edit);

            // 2022.02.25 // update all table update sql clause
            string strUpdateFieldValue = "";
            string strConditions = "";
            string strValue = "";
            string strOldValue = "";

            // The stored row returned by GetOriginal is the baseline for the change checks below,
            // and its checks throw before any update text is built.
            BuildingAttachmentType beforeObj = await GetOriginal(buildingattachmenttype);

            strValue = Utils.valNull(buildingattachmenttype.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only condition, so exactly the edited row is targeted.
            strConditions = strConditions + " AND [EntryID] = " + strValue;

            strValue = Utils.valNull(buildingattachmenttype.BuildingAttachmentTypeName);
            strOldValue = Utils.valNull(beforeObj.BuildingAttachmentTypeName);
            // Old and new values are compared after the same formatting, so only columns whose
            // text differs are added. CreatedBy and CreatedOn are not compared here and stay
            // unchanged.
            if (strValue != strOldValue) strUpdateFieldValue = strUpdateFieldValue + ", [BuildingAttachmentTypeName] = " + strValue;

            // update 2022-05-16 adding sIsRequired
            strValue = Utils.valNull(buildingattachmenttype.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(beforeObj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strOldValue) strUpdateFieldValue = strUpdateFieldValue + ", [IsRequired] = " + strValue;

            // update 2022-05-16 adding sUpdatedBy
            strValue = Utils.valNull(buildingattachmenttype.UpdatedBy.ToString(), true);
            strOldValue = Utils.valNull(beforeObj.UpdatedBy.ToString(), true);
            if (strValue != strOldValue) strUpdateFieldValue = strUpdateFieldValue + ", [UpdatedBy] = " + strValue;

            // update 2022-05-16 adding sUpdateOn
            strValue = Utils.valNull(Utils.ToDateString(buildingattachmenttype.UpdatedOn));
            strOldValue = Utils.valNull(Utils.ToDateString(beforeObj.UpdatedOn));
            if (strValue != strOldValue) strUpdateFieldValue = strUpdateFieldValue + ", [UpdatedOn] = " + strValue;

            // update 2022-05-16 adding bIsDeleted
            strValue = Utils.valNull(buildingattachmenttype.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOldValue = Utils.valNull(beforeObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strOldValue) strUpdateFieldValue = strUpdateFieldValue + ", [IsDeleted] = " + strValue;

            // When nothing differs the method returns null rather than an empty list and skips
            // Utils.K, so callers must handle null.
            if (strUpdateFieldValue == "") return null;

            // there is a change has been made
            var rdo = await Utils.K("BuildingAttachmentType", strUpdateFieldValue.Substring(2), strConditions.Substring(5).Replace(Models.Config.Delimited, Models.Config.Delimiter));
            return DTO.BuildingAttachmentType(rdo);
        }

        public static async Task<int> DeleteAsync(BuildingAttachmentType buildingattachmenttype)
        {
            // Delete runs the same validation with the Delete action first.
            await BusinessLogic.ValidateBeforePost(buildingattachmenttype, Utils.CrudAction.Delete);

            string strConditions = "";
            string strValue = "";

            // GetOriginal is called for its checks: a missing row, a changed SysRowVersion or a
            // denied access throws before the delete.
            BuildingAttachmentType beforeObj = await GetOriginal(buildingattachmenttype);

            strValue = buildingattachmenttype.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue))
                strValue = Models.Config.Empty1;
            // The condition holds only EntryID, as in EditAsync.
            strConditions = strConditions + " AND [EntryID] = " + strValue;

            // The integer result of Utils.M is returned unchanged to the caller.
            return await Utils.M("BuildingAttachmentType", strConditions.Substring(5).Replace(Models.Config.Delimited, Models.Config.Delimiter));
        }
    }
}
