/*
 * Checks a stored attachment before it changes, reads attachment rows and creates or updates
 * attachment types. All query text, column fragments and messages here come from OTWB.B with
 * numeric keys, and are joined with the values in the same way as the other CRUD files.
 * VesselRegisterAppnAttachmentCheck is the method Edit and Delete call before they write. Reads go
 * through Utils.V and writes through Utils.I or Utils.K, and each result is turned into objects by
 * the matching DTO method. Caller-supplied column names and filters must pass IsColumnName or
 * IsFilterCondition before they are appended.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Requires exactly one stored row for item.EntryID with the same SysRowVersion. It returns
        /// that stored row, which Edit then compares field by field with item.
        /// </summary>
        public static async Task<VesselRegisterAppnAttachment> VesselRegisterAppnAttachmentCheck(VesselRegisterAppnAttachment item)
        {
            List<VesselRegisterAppnAttachment> existing = await VesselRegisterAppnAttachment(item.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception(OTWB.B(1492669));
            VesselRegisterAppnAttachment dbItem = existing[0];
            if (dbItem.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The self-edit rules apply only when both the updater and the creator are known and
            // they differ.
            if (item.UpdatedBy.HasValue && dbItem.CreatedBy.HasValue && dbItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // The user and rights lookups run only when the config query returns no rows. Any
                // returned config row lets the check pass.
                if (configs == null || configs.Count == 0)
                {
                    // Builds the user lookup from the session user ID and session ID, each
                    // defaulting to the OTWB.B(1525) text, together with the creator's ID and two
                    // numeric flags.
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + dbItem.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Looks up rights for both the updater and the creator, but only the first
                        // row returned decides the outcome.
                        System.Data.DataTable rights = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + dbItem.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // Throws when no rights row exists or the first value equals the
                        // OTWB.B(1534) text.
                        if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            // Returns the database copy, so callers compare it with item rather than with a fresh
            // read.
            return dbItem;
        }
        /// <summary>
        /// Returns the first page using an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(int entryID)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1912532) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string id, string value)
        {
            // id must either equal the OTWB.B(1525) text, compared after lowering, or parse as an
            // integer. Otherwise the call throws before any query runs.
            int parsedID;bool invalidID = id.ToLower() != OTWB.B(1525) && !int.TryParse(id, out parsedID);
            if (invalidID)
            {
                throw new Exception(OTWB.B(1912676));
            }
            // A value longer than 250 characters throws unless it equals that same text.
            if (value.ToLower() != OTWB.B(1525) && value.Length > 250)
            {
                throw new Exception(OTWB.B(1510688));
            }
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1912777) + id + OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(value));
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachment.ALL(filter, pageNumber, pageSize));
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string filter, string field, int fieldValue, int pageNumber, int pageSize)
        {
            // field is appended as a column name, so it must pass IsColumnName first. fieldValue
            // is formatted with the invariant culture.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachment.ALL(filter, pageNumber, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        public static async Task<List<VesselRegisterAppnAttachment>> VesselRegisterAppnAttachment(string filter, int pageNumber, int pageSize, string extraFilter)
        {
            // extraFilter is appended to the query as it stands after passing IsFilterCondition.
            if (!IsFilterCondition(extraFilter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselRegisterAppnAttachment.ALL(filter, pageNumber, pageSize) + extraFilter);
            return DTO.VesselRegisterAppnAttachment(reader);
        }
        /// <summary>
        /// Validates for Create, then builds the column, value, assignment and condition strings in
        /// parallel. Only the type name goes into the condition.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachmentType>> CreateVesselRegisterAppnAttachmentType(VesselRegisterAppnAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
            string columns,condition,value,values,assignments;
            columns = condition = value = values = assignments = "";
            
            value = ErpWeb.Services.MyCode.Utils.valNull(item.VesselRegisterAppnAttachmentTypeName);
            condition = condition + OTWB.B(1912947) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1913036);
            assignments = assignments + OTWB.B(1913113) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1511118);
            assignments = assignments + OTWB.B(1511143) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;
            // The last three columns take fixed OTWB.B values rather than anything from item.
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
            // The Substring calls drop the first 2 characters of each list and the first 5 of the
            // condition, matching the separators the first fragments add. The condition also gets
            // a text replacement before Utils.I runs.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1913196), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.VesselRegisterAppnAttachmentType(reader);
        }
        /// <summary>
        /// Validates for Edit and takes the stored row from Update(item). It then sends only the
        /// fields whose valNull text differs from the stored row.
        /// </summary>
        public static async Task<List<VesselRegisterAppnAttachmentType>> UpdateVesselRegisterAppnAttachmentType(VesselRegisterAppnAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
            string changes,oldValue,condition,newValue;changes = oldValue = condition = newValue = "";
            VesselRegisterAppnAttachmentType loaded = await Update(item);
            VesselRegisterAppnAttachmentType dbItem = loaded;
            loaded = null;
            // The condition holds only EntryID. The value assigned to newValue here is overwritten
            // by the next line.
            condition = condition + OTWB.B(1492638) + (newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true));
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.VesselRegisterAppnAttachmentTypeName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbItem.VesselRegisterAppnAttachmentTypeName);
            if (newValue != oldValue) changes = changes + OTWB.B(1913113) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbItem.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1511143) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbItem.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbItem.UpdatedOn));
            if (newValue != oldValue) changes = changes + OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + OTWB.B(1492516) + newValue;
            // Returns null when no field differs, and Utils.K is never called.
            if (changes == "") return null;
            // Utils.K receives the table name, the changed assignments without their first 2
            // characters, and the key condition.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(1913196), changes.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.VesselRegisterAppnAttachmentType(reader);
        }
    }
}
