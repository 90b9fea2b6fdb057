/*
 * Reads, creates, updates and deletes InvoiceItemAttachment rows, and reads pages of
 * VehicleOwnershipChangeProcessingException rows, by building SQL text and passing it to Utils
 * helpers, whose readers DTO maps to typed lists. Update and delete both call OldValue first. It
 * loads the stored row, rejects a stale SysRowVersion, and applies a cross-user permission check
 * before any write is built. Create sends every column plus an InvoiceItemFK/Filename predicate to
 * Utils.I. Update sends only the columns whose formatted value differs from the stored row to
 * Utils.K. Delete sends an EntryID predicate to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Get all records

        //Get a page of VehicleOwnershipChangeProcessingExceptions
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(string where, int pageNo, int pageSize, string orderBy)
        {
            // orderBy is appended raw after the paged query that ALL builds, so it must pass
            // IsFilterCondition first; a rejected value throws before any database call.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // where, pageNo and pageSize go to ALL unchanged; the order clause is simply
            // concatenated onto its result.
            var dr = await Utils.V(Models.VehicleOwnershipChangeProcessingException.ALL(where, pageNo, pageSize) + orderBy);
            return DTO.VehicleOwnershipChangeProcessingException(dr);
        }

        //Get all InvoiceItemAttachments
        public static async Task<List<InvoiceItemAttachment>> InvoiceItemAttachment()
        {
            // Uses the default page number and page size, so this returns one default-sized page
            // rather than every row.
            var dr = await Utils.V(Models.InvoiceItemAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceItemAttachment(dr);
        }

        //Get the detail of a specific InvoiceItemAttachment
        public static async Task<List<InvoiceItemAttachment>> InvoiceItemAttachment(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended to the Strings.vSq011
            // prefix to form the single-row lookup.
            var dr = await Utils.V(Strings.vSq011 + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceItemAttachment(dr);
        }

        //Load the stored record and check that it is unchanged and that the user may modify it.
        private static async Task<InvoiceItemAttachment> OldValue(InvoiceItemAttachment data)
        {
            // The lookup must return exactly one row; zero rows or duplicates both throw.
            List<InvoiceItemAttachment> records = await CRUD.InvoiceItemAttachment(data.EntryID);
            if (records == null || records.Count != 1) throw new Exception("The record could not be found.");

            InvoiceItemAttachment dataOldValue = records[0];
            // Optimistic concurrency check: the caller's SysRowVersion must equal the stored one,
            // so a stale edit fails here instead of overwriting newer data.
            if (dataOldValue.SysRowVersion != data.SysRowVersion) throw new Exception("The record has been changed by another user. Please reload it and try again.");

            // The ownership check runs only when both UpdatedBy and CreatedBy have values and they
            // differ; if either is null, or the editor is the creator, the record is returned at
            // once.
            if (data.UpdatedBy.HasValue && dataOldValue.CreatedBy.HasValue && dataOldValue.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any Config row named CanEditOthersRecords for the updater grants the override;
                // only the row count is checked, not the row's value.
                List<Config> config = await DTO.Config(" WHERE [UserFK]=" + data.UpdatedBy.Value.ToString() + " AND [Name]='CanEditOthersRecords'");
                if (config != null && config.Count > 0) return dataOldValue;

                // The creator is loaded through the UserData_Get procedure with the current
                // session's user and session IDs, asking for page 1 of size 1.
                List<UserData> creator = await DTO.UserData("EXEC [UserData_Get] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Strings.vSP0) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, Strings.vSP0) + "', @EntryID=" + dataOldValue.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // If the creator is missing, inactive or deleted, the supervisor check is skipped
                // and the edit is allowed.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // dbo.IsSupervisorOf returns a scalar; no rows, or a first cell of "0", means
                    // the updater is not allowed.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsSupervisorOf(" + data.UpdatedBy.Value.ToString() + "," + dataOldValue.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to modify a record created by another user.");
                    }
                }
            }

            // The stored row is returned so that UpdateInvoiceItemAttachment can diff against it.
            return dataOldValue;
        }

        //Add new record
        public static async Task<List<InvoiceItemAttachment>> CreateInvoiceItemAttachment(InvoiceItemAttachment data)
        {
            // Business validation runs before any SQL is built; if it throws, nothing is written.
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            //remove the identity field
            string columns = "", valueIC = "", value = "", valueU = "", id = "";

            // Each line appends to parallel lists: columns, insert values (valueIC) and update
            // assignments (valueU). Only InvoiceItemFK and Filename also go into the id predicate
            // handed to Utils.I. Every fragment starts with a separator, which Substring later
            // removes.
            value = Utils.valNull(data.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true); id += " AND [InvoiceItemFK] = " + value; valueIC += "," + value; columns += ",[InvoiceItemFK]"; valueU += ",[InvoiceItemFK]=" + value;
            value = Utils.valNull(data.Filename); id += " AND [Filename] = " + value; valueIC += "," + value; columns += ",[Filename]"; valueU += ",[Filename]=" + value;
            value = Utils.valNull(data.FileSize.ToString(), true); valueIC += "," + value; columns += ",[FileSize]"; valueU += ",[FileSize]=" + value;
            value = Utils.valNull(data.MimeType); valueIC += "," + value; columns += ",[MimeType]"; valueU += ",[MimeType]=" + value;
            value = Utils.valNull(data.Notes); valueIC += "," + value; columns += ",[Notes]"; valueU += ",[Notes]=" + value;
            value = Utils.valNull(data.AttachmentType.ToString(), true); valueIC += "," + value; columns += ",[AttachmentType]"; valueU += ",[AttachmentType]=" + value;
            value = Utils.valNull(data.CreatedBy.ToString(), true); valueIC += "," + value; columns += ",[CreatedBy]"; valueU += ",[CreatedBy]=" + value;
            value = Utils.valNull(Utils.ToDateString(data.CreatedOn)); valueIC += "," + value; columns += ",[CreatedOn]"; valueU += ",[CreatedOn]=" + value;
            // On create, UpdatedBy and UpdatedOn both receive Strings.vSP0 rather than a value
            // taken from data.
            value = Strings.vSP0; valueIC += "," + value; columns += ",[UpdatedBy]"; valueU += ",[UpdatedBy]=" + value;
            value = Strings.vSP0; valueIC += "," + value; columns += ",[UpdatedOn]"; valueU += ",[UpdatedOn]=" + value;
            // New rows always start with IsDeleted = 0, whatever the caller passed.
            value = "0"; valueIC += "," + value; columns += ",[IsDeleted]"; valueU += ",[IsDeleted]=" + value;

            // Substring(1) drops the leading comma from each list, and Substring(5) drops the
            // leading " AND " from the predicate, so " AND [InvoiceItemFK] = 7 AND …" begins with
            // the column name.
            var dr = await Utils.I(Strings.Create, columns.Substring(1), valueIC.Substring(1), valueU.Substring(1), id.Substring(5).Replace("[", ""));
            return DTO.InvoiceItemAttachment(dr);
        }

        //Update an existing record.
        public static async Task<List<InvoiceItemAttachment>> UpdateInvoiceItemAttachment(InvoiceItemAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            //Update only the fields that have been modified. This approach helps minimize concurrency issues.
            string columns = "", value = "", value2 = "", id = "";

            // OldValue runs before the diff, so a version mismatch or denied permission throws
            // before any update is sent.
            InvoiceItemAttachment dataOldValue = await OldValue(data);
            // EntryID forms the predicate of the update; it is never placed in the changed-column
            // list.
            value = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true); id += ",[EntryID]=" + value;
            // New and stored values are compared after the same valNull formatting. For example,
            // if only Notes changed, columns ends up as ",[Notes]=…" and only that column is
            // written. CreatedBy and CreatedOn are never compared, so an update never changes
            // them.
            value = Utils.valNull(data.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(dataOldValue.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true); if (value != value2) { columns += ",[InvoiceItemFK]=" + value; }
            value = Utils.valNull(data.Filename); value2 = Utils.valNull(dataOldValue.Filename); if (value != value2) { columns += ",[Filename]=" + value; }
            value = Utils.valNull(data.FileSize.ToString(), true); value2 = Utils.valNull(dataOldValue.FileSize.ToString(), true); if (value != value2) { columns += ",[FileSize]=" + value; }
            value = Utils.valNull(data.MimeType); value2 = Utils.valNull(dataOldValue.MimeType); if (value != value2) { columns += ",[MimeType]=" + value; }
            value = Utils.valNull(data.Notes); value2 = Utils.valNull(dataOldValue.Notes); if (value != value2) { columns += ",[Notes]=" + value; }
            value = Utils.valNull(data.AttachmentType.ToString(), true); value2 = Utils.valNull(dataOldValue.AttachmentType.ToString(), true); if (value != value2) { columns += ",[AttachmentType]=" + value; }
            value = Utils.valNull(data.UpdatedBy.ToString(), true); value2 = Utils.valNull(dataOldValue.UpdatedBy.ToString(), true); if (value != value2) { columns += ",[UpdatedBy]=" + value; }
            value = Utils.valNull(Utils.ToDateString(data.UpdatedOn)); value2 = Utils.valNull(Utils.ToDateString(dataOldValue.UpdatedOn)); if (value != value2) { columns += ",[UpdatedOn]=" + value; }
            value = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true); value2 = Utils.valNull(dataOldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (value != value2) { columns += ",[IsDeleted]=" + value; }

            // Returns null, not an empty list, when nothing changed; callers must handle a null
            // result.
            if (columns == "") return null;
            var dr = await Utils.K(Strings.Create, columns.Substring(1), id.Substring(1).Replace("[", ""));

            return DTO.InvoiceItemAttachment(dr);
        }

        //Delete an existing record.
        public static async Task<int> DeleteInvoiceItemAttachment(InvoiceItemAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string columns = "", id = "";

            // Called only for its concurrency and permission checks; if either throws, the delete
            // is not sent.
            InvoiceItemAttachment dataOldValue = await OldValue(data);
            id = data.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(id)) { id = Strings.vSP0; } columns += ",[EntryID]=" + id;

            // The integer returned by Utils.M is passed straight back to the caller.
            int i = await Utils.M(Strings.Create, columns.Substring(1).Replace("[", ""));
            return i;
        }
    }
}
