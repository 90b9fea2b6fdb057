/*
 * Creates, edits and deletes attachment rows stored in
 * TWRCNPCReversalRequests.ReversalRequestAttachments and reads them back as
 * ReversalRequestAttachment lists. Each write first awaits BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. Edit and delete then call GetOldDBRecord, which reloads the stored row,
 * enforces SysRowVersion equality and applies the cross-user rules before any write is issued. The
 * writes hand comma-joined column, value and parameter strings to the helpers I, K and M, and
 * every reader that comes back is mapped through DTO.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    { 
        /// <summary>
        /// Create new table ReversalRequestAttachment record
        /// </summary>
        /// <param name="record">A ReversalRequestAttachment object to insert</param>
        /// <returns>A list of objects</returns>
        public static async Task<List<ReversalRequestAttachment>> ReversalRequestAttachmentCreate(ReversalRequestAttachment record)
        {
            // Create builds four strings side by side. Fields holds column names, Values the
            // matching literals, SPParams named stored-procedure arguments, and SQLParams only the
            // parent key and filename. Each piece is appended with a leading separator that is
            // stripped at the end.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);
            string Fields = "", SQLParams = "", Value = "", Values = "", SPParams = "";

            // Numeric keys use the invariant culture, so the literal does not depend on the
            // server's regional settings.
            Value = Utils.valNull(record.ReversalRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLParams += ", " + Value;
            Values += ", " + Value;
            Fields += ", TWRCNPCReversalRequests[1]";
            SPParams += ", @ReversalRequestFK = " + Value;
            Value = Utils.valNull(record.Filename);
            SQLParams += " AND " + Value;
            Values += ", " + Value;
            Fields += ", Filename";
            SPParams += ", @Filename = " + Value;
            Value = Utils.valNull(record.FileSize.ToString(), true);
            Values += ", " + Value;
            Fields += ", FileSize";
            SPParams += ", @FileSize = " + Value;
            Value = Utils.valNull(record.MimeType);
            Values += ", " + Value;
            Fields += ", MimeType";
            SPParams += ", @MimeType = " + Value;
            Value = Utils.valNull(record.Notes);
            Values += ", " + Value;
            Fields += ", Notes";
            SPParams += ", @Notes = " + Value;
            Value = Utils.valNull(record.AttachmentType.ToString(), true);
            Values += ", " + Value;
            Fields += ", AttachmentType";
            SPParams += ", @AttachmentType = " + Value;
            Value = Utils.valNull(record.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Fields += ", CreatedBy";
            SPParams += ", @CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(record.CreatedOn));
            Values += ", " + Value;
            Fields += ", CreatedOn";
            SPParams += ", @CreatedOn = '" + Value;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as NULL;
            // of the audit fields, only CreatedBy and CreatedOn come from the record.
            Value = "null";
            Values += ", " + Value;
            Fields += ", UpdatedBy";
            SPParams += ", @UpdatedBy = " + Value;
            Value = "null";
            Values += ", " + Value;
            Fields += ", UpdatedOn";
            SPParams += ", @UpdatedOn = " + Value;
            Value = "NULL";
            Values += ", " + Value;
            Fields += ", IsDeleted";
            SPParams += ", @IsDeleted = " + Value;

            // Fields, Values and SPParams lose their leading ", " through Substring(2). SQLParams
            // has its first five characters removed, and any TWRCNPCReversalRequests text in it is
            // rewritten to the schema-qualified table name. All five strings then go to I.
            SqlDataReader dr = await Utils.I("ReversalRequestAttachment", Fields.Substring(2), Values.Substring(2), SPParams.Substring(2), SQLParams.Substring(5).Replace("TWRCNPCReversalRequests", "TWRCNPCReversalRequests.ReversalRequestAttachments"));
            return DTO.ReversalRequestAttachment(dr);
        }
       
        /// <summary>
        /// Put table ReversalRequestAttachment records
        /// </summary>
        /// <param name="record">A ReversalRequestAttachment object to insert</param>
        /// <returns>A list of objects</returns>
        [ErpWeb.Services.MyCode.Utils.CompareFields]
        public static async Task<List<ReversalRequestAttachment>> ReversalRequestAttachmentEdit(ReversalRequestAttachment record)
        {
            // Edit sends only changed columns. Each value is rendered the same way for the
            // incoming record and for the stored copy from GetOldDBRecord, and a named parameter
            // is added only when the two texts differ.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);
            string SPParams = "", SQLParams = "", Value = "", OldValue = ""; 
            ReversalRequestAttachment model = null;

            ReversalRequestAttachment found = await CRUD.GetOldDBRecord(record);
            model = found;
            found = null;
            // The key goes into SQLParams, not SPParams, so it never counts as a change on its
            // own.
            Value = Utils.valNull(record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLParams += ", @EntryID = " + Value;
            Value = Utils.valNull(record.ReversalRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(model.ReversalRequestFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != OldValue) SPParams += ", @ReversalRequestFK = " + Value;
            Value = Utils.valNull(record.Filename);
            OldValue = Utils.valNull(model.Filename);
            if (Value != OldValue) SPParams += ", @Filename = " + Value;
            Value = Utils.valNull(record.FileSize.ToString(), true);
            OldValue = Utils.valNull(model.FileSize.ToString(), true);
            if (Value != OldValue) SPParams += ", @FileSize = " + Value;
            Value = Utils.valNull(record.MimeType);
            OldValue = Utils.valNull(model.MimeType);
            if (Value != OldValue) SPParams += ", @MimeType = " + Value;
            Value = Utils.valNull(record.Notes);
            OldValue = Utils.valNull(model.Notes);
            if (Value != OldValue) SPParams += ", @Notes = " + Value;
            Value = Utils.valNull(record.AttachmentType.ToString(), true);
            OldValue = Utils.valNull(model.AttachmentType.ToString(), true);
            if (Value != OldValue) SPParams += ", @AttachmentType = " + Value;
            Value = Utils.valNull(record.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            if (Value != OldValue) SPParams += ", @UpdatedBy = " + Value;
            // Dates are compared after ToDateString and valNull on both sides. CreatedBy and
            // CreatedOn are not compared, so Edit never sends them.
            Value = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            OldValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            if (Value != OldValue) SPParams += ", @UpdatedOn = " + Value;
            Value = Utils.valNull(record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Value != OldValue) SPParams += ", @IsDeleted = " + Value;

            // If no column differs, nothing is written and null is returned instead of a list.
            if (SPParams == "")
            {
                return null;
            }
            // Both strings lose their leading ", " before reaching K: SPParams becomes the
            // changed-value list, e.g. ", @FileSize = 10" becomes "@FileSize = 10", and SQLParams
            // becomes the @EntryID key.
            SqlDataReader dr = await Utils.K("ReversalRequestAttachment", SPParams.Substring(2), SQLParams.Substring(2).Replace("TWRCNPCReversalRequests", "TWRCNPCReversalRequests.ReversalRequestAttachments"));
            return DTO.ReversalRequestAttachment(dr);
        }
       
        /// <summary>
        /// Delete a table ReversalRequestAttachment record
        /// </summary>
        /// <param name="record">The ReversalRequestAttachment record to delete</param>
        /// <returns>ReversalRequestAttachmentDelete</returns>
        public static async Task<int> ReversalRequestAttachmentDelete(ReversalRequestAttachment record)
        {
            // Delete validates, then calls GetOldDBRecord only for its version and ownership
            // checks, which throw on failure; the reloaded model is not used further. The only
            // argument M receives besides the name is the @EntryID parameter, and its int result
            // is returned.
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            string SPParams = "", Value = ""; 
            ReversalRequestAttachment model = null;

            ReversalRequestAttachment found = await CRUD.GetOldDBRecord(record);
            model = found;
            found = null;
            Value = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
                Value = "null";
            SPParams += ", @EntryID = " + Value;
            return await Utils.M("ReversalRequestAttachment", SPParams.Substring(2).Replace("TWRCNPCReversalRequests", "TWRCNPCReversalRequests.ReversalRequestAttachments"));
        }

        /// <summary>
        /// Get the stored ReversalRequestAttachment record
        /// </summary>
        /// <param name="record">The ReversalRequestAttachment object</param>
        /// <returns>ReversalRequestAttachment</returns>
        public static async Task<ReversalRequestAttachment> GetOldDBRecord(ReversalRequestAttachment record)
        {
            // Requires exactly one stored row for the EntryID, or throws "Not found". It also
            // requires a matching SysRowVersion, or throws, so edits based on an outdated copy are
            // refused.
            List<ReversalRequestAttachment> found = await CRUD.ReversalRequestAttachment(record.EntryID);
            if (found == null || found.Count != 1)
                throw new Exception("Not found");

            ReversalRequestAttachment model = found[0];
            if (model.SysRowVersion != record.SysRowVersion)
                throw new Exception("Version is not the same");

            // This cross-user rule applies only when the record names an updater who differs from
            // the creator. An updater with a SUPERVISOR config row passes outright. Otherwise the
            // creator is looked up through TWEntryDatas with the session user and session IDs, and
            // only an active, undeleted creator triggers the coworker query.
            if (record.UpdatedBy.HasValue && model.CreatedBy.HasValue && model.CreatedBy.Value != record.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("EntryID = " + record.UpdatedBy.Value + " AND ConfigCode = 'SUPERVISOR'");
                if (config == null || config.Count == 0)
                {
                    List<UserData> userData = await DTO.UserData("EXEC TWEntryDatas " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', " + model.CreatedBy.Value + ", " + 1 + ", " + 1);
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable coworker = await GetDTAsync("SELECT SameLocalCoworker FROM TWCoworkers WHERE UserFK = " + record.UpdatedBy.Value + ", " + model.CreatedBy.Value + "", false, "", "");
                        // No coworker row, or a first column whose text is "NULL", throws; any
                        // other value lets the change through. An inactive, deleted or unknown
                        // creator skips this query entirely.
                        if (coworker == null ||  coworker.Rows.Count == 0 || coworker.Rows[0][0].ToString() == "NULL")
                        {
                            throw new Exception("Another user created this record");
                        }
                        coworker = null;
                    }
                    userData = null;
                }
                config = null;
            }
            return model; 
        }
        /// <summary>
        /// Get all the ReversalRequestAttachment records
        /// </summary>
        /// <returns>A list of ReversalRequestAttachment</returns>
        public static async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment()
        {
            // Returns the first page at the default page number and size, with an empty filter.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.ReversalRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ReversalRequestAttachment(dr);
        }
        
        /// <summary>
        /// /Get a ReversalRequestAttachment record with a known Entry ID
        /// </summary>
        /// <param name="EntryID">The Entry ID</param>
        /// <returns> A list of ReversalRequestAttachment</returns>
        public static async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(int EntryID)
        {
            // Direct key lookup used by GetOldDBRecord, whose exactly-one-row check expects
            // EntryID to match at most one row.
            SqlDataReader dr = await Utils.V("SELECT * FROM TWRCNPCReversalRequests.ReversalRequestAttachments WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ReversalRequestAttachment(dr);
        }
        
        /// <summary>
        /// Gets table ReversalRequestAttachment filtered data using an SQL expression
        /// </summary>
        /// <param name="ParentEntryID">The parent's entryID</param>
        /// <param name="WhereLike">SQL expression</param>
        /// <returns>A list of rows data</returns>
        public static async Task<List<ReversalRequestAttachment>> ReversalRequestAttachment(string ParentEntryID, string WhereLike)
        {
            // Reads the children of one reversal request. WhereLike must pass IsFilterCondition.
            // ParentEntryID must parse as an int or be the text "null" in any casing. A WhereLike
            // longer than 250 characters is rejected unless it is "null".
            if (!IsFilterCondition(WhereLike)) throw new Exception("Invalid filter");
            if (ParentEntryID.ToLower() != "null" && ! int.TryParse(ParentEntryID, out int num))
            {
                throw new Exception(Language.ParameterError);
            }
            if (WhereLike.ToLower() != "null" && WhereLike.Length > 250)
            {
                throw new Exception(Language.WhereTooLongError);
            }
            // An empty or "null" WhereLike adds nothing, e.g. ParentEntryID "42" with WhereLike
            // "null" gives "... WHERE ReversalRequestFK = 42"; any other WhereLike is appended
            // after AND.
            SqlDataReader dr = await Utils.V("SELECT * FROM TWRCNPCReversalRequests.ReversalRequestAttachments WHERE ReversalRequestFK = " + ParentEntryID + (string.IsNullOrEmpty(WhereLike) || WhereLike.ToLower() == "null" ? "" : " AND " + WhereLike));
            return DTO.ReversalRequestAttachment(dr);
        }
    }
}
