/*
 * Creates, edits and deletes VehicleInspectionAttachmentType rows by building SQL fragments as
 * strings. Each write first runs BusinessLogic.ValidateBeforePost. Edit and Delete then load the
 * stored record through VerifyVehicleInspectionAttachmentType, so its checks run before any SQL is
 * built. Each field is formatted once with Utils.valNull and appended, with a leading separator,
 * to several parallel strings. Those strings are trimmed just before being passed to Utils.I,
 * Utils.K or Utils.M. Create and Edit return rows through DTO.VehicleInspectionAttachmentType,
 * while Delete returns an integer.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleInspectionAttachmentType>> Create(VehicleInspectionAttachmentType PostData)
        {
            await BusinessLogic.ValidateBeforePost(PostData, Utils.CrudAction.Create);

            // Four parallel accumulators: sFld holds column names, sVal the matching values in the
            // same order, nVal the column = value pairs, and sWhr the condition. Every piece
            // starts with a separator so that the first one can be cut off at the end.
            string sFld = "", sWhr = "", FormattedText = "", sVal = "", nVal = "";

            // The name is the only field added to sWhr, so the condition passed on compares by
            // name alone. This string field goes to valNull without the second argument, unlike
            // the numeric, boolean and id fields below.
            FormattedText = Utils.valNull(PostData.VehicleInspectionAttachmentTypeName);
            sWhr = sWhr + " AND [VehicleInspectionAttachmentTypeName] = " + FormattedText;
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [VehicleInspectionAttachmentTypeName]";
            nVal = nVal + ", [VehicleInspectionAttachmentTypeName] = " + FormattedText;

            // Numeric and boolean values are turned into text with the invariant culture and
            // passed to valNull with true.
            FormattedText = Utils.valNull(PostData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [IsRequired]";
            nVal = nVal + ", [IsRequired] = " + FormattedText;

            FormattedText = Utils.valNull(PostData.CreatedBy.ToString(), true);
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [CreatedBy]";
            nVal = nVal + ", [CreatedBy] = " + FormattedText;

            FormattedText = Utils.valNull(Utils.ToDateString(PostData.CreatedOn));
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [CreatedOn]";
            nVal = nVal + ", [CreatedOn] = " + FormattedText;

            // The update audit columns are always written as the literal null on creation, and
            // IsDeleted below is always 0, whatever the posted object holds.
            FormattedText = "null";
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [UpdatedBy]";
            nVal = nVal + ", [UpdatedBy] = " + FormattedText;

            FormattedText = "null";
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [UpdatedOn]";
            nVal = nVal + ", [UpdatedOn] = " + FormattedText;

            FormattedText = "0";
            sVal = sVal + ", " + FormattedText;
            sFld = sFld + $@", [IsDeleted]";
            nVal = nVal + ", [IsDeleted] = " + FormattedText;

            // Substring(2) drops the leading ", " from the three lists and Substring(5) drops the
            // leading " AND " from the condition. For example, " AND
            // [VehicleInspectionAttachmentTypeName] = X" becomes
            // "[VehicleInspectionAttachmentTypeName] = X". The Replace turns a quoted 'Null' into
            // a bare Null, in the condition only.
            List<VehicleInspectionAttachmentType> L = DTO.VehicleInspectionAttachmentType(await Utils.I("VehicleInspectionAttachmentType", sFld.Substring(2), sVal.Substring(2), nVal.Substring(2), sWhr.Substring(5).Replace("'Null'", "Null")));
            return L;
        }

        public static async Task<List<VehicleInspectionAttachmentType>> Edit(VehicleInspectionAttachmentType PostData)
        {
            await BusinessLogic.ValidateBeforePost(PostData, Utils.CrudAction.Edit);

            // SET collects only the columns whose value differs from the stored row, and WHERE
            // holds the key condition.
            string SET = "", WHERE = "", FormattedText = "", FormattedTextLater = "";
            // This runs before any SQL text is built, so a failure in the lookup stops the edit.
            // Its result is the stored version that the new values are compared against.
            VehicleInspectionAttachmentType OldVehicleInspectionAttachmentType = await VerifyVehicleInspectionAttachmentType(PostData);

            // The row is targeted by EntryID alone.
            FormattedText = Utils.valNull(PostData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + " AND [EntryID] = " + FormattedText;

            FormattedText = Utils.valNull(PostData.VehicleInspectionAttachmentTypeName);
            FormattedTextLater = Utils.valNull(OldVehicleInspectionAttachmentType.VehicleInspectionAttachmentTypeName);
            // Both sides pass through the same formatting, so the comparison is between the SQL
            // texts that would be written, not between the raw values.
            if (FormattedText != FormattedTextLater)
                SET = SET + ", [VehicleInspectionAttachmentTypeName] = " + FormattedText;

            FormattedText = Utils.valNull(PostData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            FormattedTextLater = Utils.valNull(OldVehicleInspectionAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (FormattedText != FormattedTextLater)
                SET = SET + ", [IsRequired] = " + FormattedText;

            // The created columns are never compared, so an edit cannot change CreatedBy or
            // CreatedOn.
            FormattedText = Utils.valNull(PostData.UpdatedBy.ToString(), true);
            FormattedTextLater = Utils.valNull(OldVehicleInspectionAttachmentType.UpdatedBy.ToString(), true);
            if (FormattedText != FormattedTextLater)
                SET = SET + ", [UpdatedBy] = " + FormattedText;

            FormattedText = Utils.valNull(Utils.ToDateString(PostData.UpdatedOn));
            FormattedTextLater = Utils.valNull(Utils.ToDateString(OldVehicleInspectionAttachmentType.UpdatedOn));
            if (FormattedText != FormattedTextLater)
                SET = SET + ", [UpdatedOn] = " + FormattedText;

            FormattedText = Utils.valNull(PostData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FormattedTextLater = Utils.valNull(OldVehicleInspectionAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FormattedText != FormattedTextLater)
                SET = SET + ", [IsDeleted] = " + FormattedText;

            // When nothing differs, no statement is issued and null is returned. This check also
            // keeps SET.Substring(2) from running on an empty string, which would throw.
            if (SET == "") 
                return null;

            // For example, if only IsRequired changed, SET is ", [IsRequired] = <value>" and
            // Substring(2) leaves "[IsRequired] = <value>".
            SqlDataReader R = await Utils.K("VehicleInspectionAttachmentType", SET.Substring(2), WHERE.Substring(5).Replace("'Null'", "Null"));
            List<VehicleInspectionAttachmentType> L = DTO.VehicleInspectionAttachmentType(R);
            return L;
        }

        public static async Task<int> Delete(VehicleInspectionAttachmentType PostData)
        {
            await BusinessLogic.ValidateBeforePost(PostData, Utils.CrudAction.Delete);

            string WHERE = "", cWHERE = "";
            // The record is loaded for its checks, which must pass before the delete condition is
            // built.
            VehicleInspectionAttachmentType PD = await VerifyVehicleInspectionAttachmentType(PostData);

            cWHERE = PostData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cWHERE)) 
                cWHERE = "NULL";

            WHERE += " AND [EntryID] = " + cWHERE;

            // The integer from Utils.M is returned to the caller unchanged.
            int EntryID = await Utils.M("VehicleInspectionAttachmentType", WHERE.Substring(5).Replace("'Null'", "Null"));

            return EntryID;
        }
    }
}
