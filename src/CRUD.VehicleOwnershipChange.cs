/*
 * Serves vehicle ownership change records and their attachments through instance methods of CRUD,
 * so callers need a CRUD object. The read methods validate or escape their arguments, add clauses
 * to the text from VehicleOwnershipChange.ALL, pass it to Utils.V and map the reader with
 * DTO.VehicleOwnershipChange. The attachment create, update and delete methods each begin with
 * BusinessLogic.ValidateBeforePost for the matching CrudAction. Update and delete then call
 * VehicleOwnershipChangeAttachmentCheck, which rejects a missing or concurrently changed row. Each
 * method then builds column text for the vh_attachments table and passes it to Utils.I, Utils.K or
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<List<VehicleOwnershipChange>> GetVehicleOwnershipChange(string company,
            string ownershipChangeId = "1", string entryId = "1")
        {
            // Each of the three arguments must be the word all, in any letter case, or parse as a
            // 32-bit integer. Anything else stops with 'Invalid parameter' before SQL is built.
            // Example: '12' and 'ALL' pass, while '12a' fails. A null argument throws from
            // ToLower.
            if (company.ToLower() != "all" && !Int32.TryParse(company, out _))
            {
                throw new Exception("Invalid parameter");
            }

            if (ownershipChangeId.ToLower() != "all" && !Int32.TryParse(ownershipChangeId, out _))
            {
                throw new Exception("Invalid parameter");
            }

            if (entryId.ToLower() != "all" && !Int32.TryParse(entryId, out _))
            {
                throw new Exception("Invalid parameter");
            }

            // Both ids are placed inside quotes, and the checks above are what limit them to an
            // integer string or all.
            var dr = await MyCode.Utils.V(VehicleOwnershipChange.ALL(company) +
                $" and a.VehicleOwnershipChangeFK = '{ownershipChangeId}' and a.EntryID = '{entryId}'");

            return DTO.VehicleOwnershipChange(dr);
        }

        public async Task<List<VehicleOwnershipChange>> GetVehicleOwnershipChanges(string company,
            int filter = 0, int state = 1)
        {
            // filter and state go straight to ALL, with defaults of 0 and 1.
            var dr = await MyCode.Utils.V(VehicleOwnershipChange.ALL(company, filter, state));

            return DTO.VehicleOwnershipChange(dr);
        }

        public async Task<List<VehicleOwnershipChange>> SearchVehicleOwnershipChanges(string company,
            string search, int page = 0, int filter = 1, int state = 1)
        {
            // Doubling single quotes keeps the search text inside its LIKE literal, and a null
            // search becomes empty, giving '%%'. Rows are ordered by EntryID, and page is written
            // after offset as the number of rows to skip. The filter default here is 1, unlike the
            // other listing methods.
            var dr = await MyCode.Utils.V(VehicleOwnershipChange.ALL(company, filter, state) +
                    " and Description like '%" + (search ?? "").Replace("'", "''") + "%'" +
                    " order by EntryID" +
                    " offset " + page.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.VehicleOwnershipChange(dr);
        }

        public async Task<List<VehicleOwnershipChange>> GetVehicleOwnershipChangesWhere(string company,
            int filter = 0, int state = 1, string extraClause = "")
        {
            // extraClause is appended directly after ALL's text, so IsFilterCondition must accept
            // it first. The empty default also goes through that check.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(VehicleOwnershipChange.ALL(company, filter, state) + extraClause);

            return DTO.VehicleOwnershipChange(dr);
        }

        public async Task<List<VehicleOwnershipChangeAttachment>> CreateVehicleOwnershipChangeAttachment(
            VehicleOwnershipChangeAttachment attachment)
        {
            // Builds parallel text per column: setClause gets column names, valueList gets values,
            // and outputList gets name/value pairs. keyColumns only receives
            // VehicleOwnershipChangeFK and Filename.
            string setClause, keyColumns, value, valueList, outputList;

            // Validation runs before any text is built, so a failing rule stops the insert with
            // nothing sent.
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);

            setClause = "";
            keyColumns = "";
            value = "";
            valueList = "";
            outputList = "";

            // Numbers and flags are passed to valNull with the second argument true, while text
            // and dates are passed without it.
            value = Utils.valNull(attachment.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            keyColumns += " AND [VehicleOwnershipChangeFK] = " + value;
            valueList += ", '" + value;
            setClause += ", \r\n     [VehicleOwnershipChangeFK] = '";
            outputList += ", \r\n   [VehicleOwnershipChangeFK] = '" + value;
            value = Utils.valNull(attachment.Filename);
            keyColumns += " AND [Filename] = " + value;
            valueList += ", " + value;
            setClause += ", \r\n     [Filename] = '";
            outputList += ", \r\n   [Filename] = " + value;
            value = Utils.valNull(attachment.FileSize.ToString(), true);
            valueList += ", '" + value;
            setClause += ", \r\n     [FileSize] = '";
            outputList += ", \r\n   [FileSize] = '" + value;
            value = Utils.valNull(attachment.MimeType);
            valueList += ", " + value;
            setClause += ", \r\n     [MimeType] = '";
            outputList += ", \r\n   [MimeType] = " + value;
            value = Utils.valNull(attachment.Notes);
            valueList += ", " + value;
            setClause += ", \r\n     [Notes] = '";
            outputList += ", \r\n   [Notes] = " + value;
            value = Utils.valNull(attachment.AttachmentType.ToString(), true);
            valueList += ", '" + value;
            setClause += ", \r\n     [AttachmentType] = '";
            outputList += ", \r\n   [AttachmentType] = '" + value;
            value = Utils.valNull(attachment.CreatedBy.ToString(), true);
            valueList += ", '" + value;
            setClause += ", \r\n     [CreatedBy] = '";
            outputList += ", \r\n   [vh_attachments].[CreatedBy]'" + value;
            value = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
            valueList += ", " + value;
            setClause += ", \r\n     [CreatedOn] = '";
            outputList += ", \r\n   [vh_attachments].[CreatedOn]'" + value;
            // UpdatedBy and UpdatedOn are set to the fixed text 1, and IsDeleted to 0, rather than
            // taken from the attachment, so a new row starts as not deleted.
            value = "1";
            valueList += ", '" + value;
            setClause += ", \r\n     [UpdatedBy] = '";
            outputList += ", \r\n   [UpdatedBy] = '" + value;
            value = "1";
            valueList += ", '" + value;
            setClause += ", \r\n     [UpdatedOn] = '";
            outputList += ", \r\n   [UpdatedOn] = '" + value;
            value = "0";
            valueList += ", '" + value;
            setClause += ", \r\n     [IsDeleted] = '";
            outputList += ", \r\n   [IsDeleted] = '" + value;
            // Substring(2) drops the leading comma and space each list got from its first append.
            // Substring(5) drops the leading ' AND ' from keyColumns, so for a foreign-key text of
            // 7 it reads '[VehicleOwnershipChangeFK] = 7 AND [Filename] = ...'.
            var dr = await Utils.I("[dbo].[vh_attachments]", setClause.Substring(2), valueList.Substring(2),
                outputList.Substring(2), keyColumns.Substring(5).Replace("], [", "],\r\n               ["));

            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public async Task<List<VehicleOwnershipChangeAttachment>> UpdateVehicleOwnershipChangeAttachment(
            VehicleOwnershipChangeAttachment attachment)
        {
            string setClause, keyClause, newValue, oldValue;
            VehicleOwnershipChangeAttachment existing, loaded;

            // Edit validation happens before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);

            setClause = "";
            keyClause = "";
            newValue = "";
            oldValue = "";

            // Throws if the row is gone or its SysRowVersion no longer matches. Otherwise it
            // returns the stored row, which is the baseline for the comparisons below.
            loaded = await VehicleOwnershipChangeAttachmentCheck(attachment);
            existing = loaded;
            loaded = null;

            // EntryID only forms the key clause and never enters the set list, so it cannot be
            // changed here.
            newValue = Utils.valNull(attachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyClause += ", [EntryID] = " + newValue;
            newValue = Utils.valNull(attachment.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only columns whose new text differs from the stored text are appended. CreatedBy and
            // CreatedOn are not compared, so an update leaves them alone.
            if (newValue != oldValue) setClause += ", \r\n   [VehicleOwnershipChangeFK] = '" + newValue;
            newValue = Utils.valNull(attachment.Filename);
            oldValue = Utils.valNull(existing.Filename);
            if (newValue != oldValue) setClause += ", \r\n   [Filename] = " + newValue;
            newValue = Utils.valNull(attachment.FileSize.ToString(), true);
            oldValue = Utils.valNull(existing.FileSize.ToString(), true);
            if (newValue != oldValue) setClause += ", \r\n   [FileSize] = '" + newValue;
            newValue = Utils.valNull(attachment.MimeType);
            oldValue = Utils.valNull(existing.MimeType);
            if (newValue != oldValue) setClause += ", \r\n   [MimeType] = " + newValue;
            newValue = Utils.valNull(attachment.Notes);
            oldValue = Utils.valNull(existing.Notes);
            if (newValue != oldValue) setClause += ", \r\n   [Notes] = " + newValue;
            newValue = Utils.valNull(attachment.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(existing.AttachmentType.ToString(), true);
            if (newValue != oldValue) setClause += ", \r\n   [AttachmentType] = '" + newValue;
            newValue = Utils.valNull(attachment.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += ", \r\n   [UpdatedBy] = '" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) setClause += ", \r\n   [UpdatedOn] = " + newValue;
            newValue = Utils.valNull(attachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += ", \r\n   [IsDeleted] = '" + newValue;

            // When nothing changed, the method returns null and sends no update.
            if (setClause == "") { return null; }

            // Example: a new Notes value alone gives a setClause that starts with a comma and a
            // line break before [Notes]. Substring(2) removes that leading comma and space, and
            // for entry 5 the key clause becomes '[EntryID] = 5'.
            var dr = await Utils.K("[dbo].[vh_attachments]", setClause.Substring(2),
                keyClause.Substring(2).Replace("], [", "],\r\n               ["));

            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public async Task<int> DeleteVehicleOwnershipChangeAttachment(VehicleOwnershipChangeAttachment attachment)
        {
            string whereClause, entryId;
            VehicleOwnershipChangeAttachment existing, loaded;

            // Delete validation runs first, then the check throws on a missing or changed row. The
            // returned row itself is not used.
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);

            whereClause = "";
            entryId = "";
            loaded = await VehicleOwnershipChangeAttachmentCheck(attachment);
            existing = loaded;
            loaded = null;

            // If the conversion yields empty text, 0 is used as the entry id.
            entryId = Convert.ToString(attachment.EntryID, CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(entryId))
            {
                entryId = "0";
            }

            whereClause = whereClause + ", [EntryID] = " + entryId;

            // For entry 5, the condition passed to M is '[EntryID] = 5' once Substring(2) drops
            // the leading comma and space.
            return await Utils.M("[dbo].[vh_attachments]",
                whereClause.Substring(2).Replace("], [", "],\r\n               ["));
        }
    }
}
