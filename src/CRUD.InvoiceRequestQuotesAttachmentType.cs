/*
 * Updates, deletes and reads InvoiceRequestQuotesAttachmentType rows by building SQL fragments as
 * strings, handing them to Utils helpers and mapping the returned reader through
 * DTO.InvoiceRequestQuotesAttachmentType. Update and delete both run
 * BusinessLogic.ValidateBeforePost first and then ValidateCurrentState. ValidateCurrentState
 * reloads the row by EntryID, refuses a stale SysRowVersion and may refuse an edit by someone
 * other than the creator. Update compares each editable field with that stored row and sends only
 * the fields that differ. The read overloads wrap either the model's ALL query or a key or name
 * lookup, and two of them append caller-supplied conditions after checking them.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs from the stored row, so a null result means
        /// nothing was written, not that the write failed.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesAttachmentType>> UpdateInvoiceRequestQuotesAttachmentType(InvoiceRequestQuotesAttachmentType item)
        {
            // Business validation runs before any read, so a rejected item never reaches the state
            // check or the database write.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // This throws if the row is missing, its version differs, or the ownership check
            // fails, so every comparison below is against the row as it is currently stored.
            InvoiceRequestQuotesAttachmentType current = await ValidateCurrentState(item);

            // The key goes only into whereClause, never into setClause, so an update can never
            // change EntryID.
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(item.InvoiceRequestQuotesAttachmentTypeName);
            oldValue = Utils.valNull(current.InvoiceRequestQuotesAttachmentTypeName);
            // A field is appended only when the formatted new value differs from the formatted
            // stored value, so two values that format to the same string count as unchanged.
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(2710003) + newValue;

            newValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1511143) + newValue;

            // Only the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are candidates;
            // CreatedBy and CreatedOn are never written by this method.
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492412) + newValue;

            // Dates are compared as the strings Utils.ToDateString produces for each side.
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause = setClause + global::A.OTWB.B(1492516) + newValue;

            // An empty setClause means every compared field matched, so the method returns before
            // Utils.K and no statement is sent.
            if (setClause == "")
            {
                return null;
            }

            // Substring(2) removes the first two characters of setClause and Substring(5) removes
            // the first five of whereClause, so each fragment appended above has to keep a leading
            // separator of that exact width.
            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2710090), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        /// <summary>
        /// Returns the int that Utils.M produces. The row is reloaded and checked first, so a stale
        /// or refused row throws before any delete is issued.
        /// </summary>
        public static async Task<int> DeleteInvoiceRequestQuotesAttachmentType(InvoiceRequestQuotesAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string whereClause = "";
            string value = "";
            // The returned row is not needed here; the call is made for the exceptions it raises.
            await ValidateCurrentState(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = global::A.OTWB.B(1525);
            }
            whereClause = whereClause + global::A.OTWB.B(1492638) + value;

            return await Utils.M(global::A.OTWB.B(2710090), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the stored row by EntryID, requires exactly one match and an equal SysRowVersion,
        /// then applies the creator check, and returns the stored row for the caller to compare
        /// against.
        /// </summary>
        private static async Task<InvoiceRequestQuotesAttachmentType> ValidateCurrentState(InvoiceRequestQuotesAttachmentType item)
        {
            List<InvoiceRequestQuotesAttachmentType> list = await InvoiceRequestQuotesAttachmentType(item.EntryID);
            // No row and several rows both raise the same exception.
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            InvoiceRequestQuotesAttachmentType current = list[0];
            // A different SysRowVersion means the row was saved after the caller read it, so the
            // change is refused rather than overwriting that save.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The creator check runs only when UpdatedBy and CreatedBy both have values and
            // differ. An editor changing their own row, or a row with no recorded creator, goes
            // straight to the final return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // If the Config lookup for the editor returns any row, the stored row is returned
                // at once and the remaining checks are skipped.
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                // The creator's user record is fetched using session values, which fall back to a
                // default when absent. Only a first row that is active and not deleted leads on to
                // the per-user setting query; otherwise the edit is allowed.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when the setting query returns no rows or its first cell
                    // equals the constant it is compared with; any other value lets it through.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Returns the unfiltered first page, using the default page number and page size from
        /// Utils.
        /// </summary>
        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(int entryID)
        {
            // entryID is formatted with the invariant culture, so the SQL text carries plain
            // digits whatever the thread culture is.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2710171) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string name)
        {
            // The 150-character limit applies unless the lowercased name equals the string it is
            // compared with. A null name fails at ToLower before any query runs.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2710327));
            }
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2710499) + Utils.SingleQuotesExceptNull(name));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachmentType.ALL(filter, page, pageSize));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string filter, string fieldName, int fieldValue, int page, int pageSize)
        {
            // fieldName is spliced into the SQL as an identifier, so only letters, digits,
            // underscores and dots are accepted. A null or empty name skips the check; fieldValue
            // is an int and needs no check.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z0-9_\.]+$"))
            {
                throw new ArgumentException("Invalid field name.", "fieldName");
            }
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachmentType.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }

        public static async Task<List<InvoiceRequestQuotesAttachmentType>> InvoiceRequestQuotesAttachmentType(string filter, int page, int pageSize, string extraClause)
        {
            // extraClause is appended verbatim after the ALL query text, so it must pass
            // IsFilterCondition; a rejected clause throws before any query runs.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesAttachmentType.ALL(filter, page, pageSize) + extraClause);
            return DTO.InvoiceRequestQuotesAttachmentType(reader);
        }
    }
}
