/*
 * Reads, updates, deletes and searches vehicle inspection attachment rows by building SQL text and
 * handing it to Utils helpers, with DTO.VehicleInspectionAttachment turning each reader result
 * into a list. Update and delete share one path: BusinessLogic.ValidateBeforePost runs first, then
 * CheckVehicleInspectionAttachment reloads the stored row by EntryID, requires its SysRowVersion
 * to match the caller's copy and applies the rule for editing another user's record. The stored
 * row it returns is the baseline that the update compares against field by field, so only changed
 * columns are written. The search methods pass caller-supplied column names and order text through
 * IsColumnName and IsFilterCondition before appending them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gets the vehicle inspection attachment by entryID.
        /// </summary>
        /// <param name="entryID">The entry ID.</param>
        public static async Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachment(int entryID)
        {
            // EntryID is an int formatted with the invariant culture, so the WHERE clause holds
            // only digits and an optional minus sign whatever the server culture is.
            var reader = await
                Utils.V("Select * From VehicleInspectionAttachment Where EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionAttachment(reader);
        }

        /// <summary>
        /// Loads the stored vehicle inspection attachment and checks that it may be changed.
        /// </summary>
        /// <param name="ep">The vehicle inspection attachment.</param>
        private static async Task<VehicleInspectionAttachment> CheckVehicleInspectionAttachment(VehicleInspectionAttachment ep)
        {
            // Both update and delete depend on this check: a missing row, or more than one row for
            // the same EntryID, stops the change before any write.
            List<VehicleInspectionAttachment> list = await CRUD.VehicleInspectionAttachment(ep.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Record not found.");
            VehicleInspectionAttachment epOld = list[0];
            // The caller must send back the SysRowVersion it read. If the stored row has changed
            // since then, the edit is refused instead of overwriting the newer data.
            if (!(epOld.SysRowVersion == ep.SysRowVersion))
                throw new Exception("The record was modified by another user.");

            // The ownership rule applies only when both the editor and the creator are known and
            // they differ. A record with no CreatedBy, or an edit with no UpdatedBy, skips every
            // permission check below.
            if (ep.UpdatedBy.HasValue && epOld.CreatedBy.HasValue && epOld.CreatedBy.Value != ep.UpdatedBy.Value)
            {
                // Any row returned for the EditOthersRecords key is enough to allow the edit; the
                // content of that row is not inspected.
                List<Config> config = await DTO.Config("exec Config_Get @UserID=" + ep.UpdatedBy.Value.ToString() + ", @ConfigKey='EditOthersRecords'");
                if (config != null && config.Count > 0)
                    return epOld;

                // Looks up the creator's user row with page 1 and a page size of 1, so at most the
                // first match is considered.
                List<UserData> users = await DTO.UserData("exec UserData_Get @CurrentUserID=" +
                                                          Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                          ", @SessionID=" +
                                                          Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                          ", @EntryID=" + epOld.CreatedBy.Value.ToString() +
                                                          ", @PageNumber=" + 1.ToString() +
                                                          ", @PageSize=" + 1.ToString());
                // The supervisor check runs only when the creator is found, active and not
                // deleted. If the creator's row is missing, inactive or deleted, the edit goes
                // ahead without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select dbo.IsUserSupervisor(" + ep.UpdatedBy.Value.ToString() + ", " +
                                                          epOld.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing result row counts the same as a returned 0, so the edit is refused
                    // unless the function returns something other than 0.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return epOld;
        }

        /// <summary>
        /// Updates the vehicle inspection attachment.
        /// </summary>
        /// <param name="ep">The vehicle inspection attachment.</param>
        public static async Task<List<VehicleInspectionAttachment>> UpdateVehicleInspectionAttachment(VehicleInspectionAttachment ep)
        {
            // Validation runs before the stored row is loaded, so a request that fails it never
            // reaches the concurrency or ownership checks.
            await BusinessLogic.ValidateBeforePost(ep, Utils.CrudAction.Edit);
            string oldValues = "", newvalues = "", tmp1 = "", tmp2 = "";

            // epOld is the stored row and supplies the old value for each comparison below.
            VehicleInspectionAttachment epOld = await CheckVehicleInspectionAttachment(ep);

            tmp1 = Utils.valNull(ep.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key condition starts with " AND " so that Substring(5) later strips exactly
            // those five characters, leaving "EntryID = 42" for EntryID 42.
            oldValues += " AND EntryID = " + tmp1;
            tmp1 = Utils.valNull(ep.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(epOld.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as formatted text, and a column joins the SET list only when
            // its text differs from the stored text. CreatedBy and CreatedOn are not compared, so
            // an update never sends them.
            if (tmp1 != tmp2)
                newvalues += ",VehicleInspectionFK=" + tmp1;
            tmp1 = Utils.valNull(ep.Filename);
            tmp2 = Utils.valNull(epOld.Filename);
            if (tmp1 != tmp2)
                newvalues += ",Filename=" + tmp1;
            tmp1 = Utils.valNull(ep.FileSize.ToString(), true);
            tmp2 = Utils.valNull(epOld.FileSize.ToString(), true);
            if (tmp1 != tmp2)
                newvalues += ",FileSize=" + tmp1;
            tmp1 = Utils.valNull(ep.MimeType);
            tmp2 = Utils.valNull(epOld.MimeType);
            if (tmp1 != tmp2)
                newvalues += ",MimeType=" + tmp1;
            tmp1 = Utils.valNull(ep.Notes);
            tmp2 = Utils.valNull(epOld.Notes);
            if (tmp1 != tmp2)
                newvalues += ",Notes=" + tmp1;
            tmp1 = Utils.valNull(ep.AttachmentType.ToString(), true);
            tmp2 = Utils.valNull(epOld.AttachmentType.ToString(), true);
            if (tmp1 != tmp2)
                newvalues += ",AttachmentType=" + tmp1;
            tmp1 = Utils.valNull(ep.UpdatedBy.ToString(), true);
            tmp2 = Utils.valNull(epOld.UpdatedBy.ToString(), true);
            if (tmp1 != tmp2)
                newvalues += ",UpdatedBy=" + tmp1;
            // Dates go through Utils.ToDateString on both sides, so old and new values are
            // compared in the same text form.
            tmp1 = Utils.valNull(Utils.ToDateString(ep.UpdatedOn));
            tmp2 = Utils.valNull(Utils.ToDateString(epOld.UpdatedOn));
            if (tmp1 != tmp2)
                newvalues += ",UpdatedOn=" + tmp1;
            tmp1 = Utils.valNull(ep.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(epOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmp1 != tmp2)
                newvalues += ",IsDeleted=" + tmp1;

            // When no field differs, nothing is written and the method returns null. Callers must
            // treat null as "no change", not as an empty list.
            if (newvalues == "")
                return null;

            // Substring(1) drops the leading comma: if only Notes and IsDeleted changed,
            // ",Notes=...,IsDeleted=..." becomes "Notes=...,IsDeleted=...". Any quoted 'null' in
            // the key condition is turned into a bare NULL.
            var dr = await Utils.K("VehicleInspectionAttachment", newvalues.Substring(1),
                oldValues.Substring(5).Replace("'null'", "NULL"));
            return DTO.VehicleInspectionAttachment(dr);
        }

        /// <summary>
        /// Deletes the vehicle inspection attachment.
        /// </summary>
        /// <param name="ep">The VehicleInspectionAttachment.</param>
        public static async Task<int> DeleteVehicleInspectionAttachment(VehicleInspectionAttachment ep)
        {
            // Delete goes through the same validation and the same row-version and ownership
            // checks as update, so a stale row, or one the ownership rule refuses, is not removed.
            await BusinessLogic.ValidateBeforePost(ep, Utils.CrudAction.Delete);
            string oldValues = "", tmpID = "";

            VehicleInspectionAttachment dsOld = await CheckVehicleInspectionAttachment(ep);
            tmpID = ep.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tmpID))
                tmpID = 0.ToString(CultureInfo.InvariantCulture);
            // The key is written as a comma-prefixed pair, and Substring(1) removes the comma,
            // giving "EntryID=42" for EntryID 42.
            oldValues += ",EntryID=" + tmpID;
            return await Utils.M("VehicleInspectionAttachment", oldValues.Substring(1).Replace("'null'", "NULL"));
        }

        /// <summary>
        /// Gets All the vehicle inspection attachments.
        /// </summary>
        public static async Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachmentALL()
        {
            // Uses empty search text with the default page number and page size from Utils.
            var reader =
                await Utils.V(Models.VehicleInspectionAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleInspectionAttachment(reader);
        }

        /// <summary>
        /// Finds vehicle inspection attachments by vehicle inspection and file name.
        /// </summary>
        /// <param name="vehicleInspectionFK"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static async Task<List<VehicleInspectionAttachment>> FindVehicleInspectionAttachment(string vehicleInspectionFK, string filename)
        {
            int parsedID;
            // "0" is accepted as it is, without parsing; any other value must parse as an int. For
            // example, "12" and "0" pass, while "12a" throws.
            if (vehicleInspectionFK.ToLower() != "0" && !int.TryParse(vehicleInspectionFK, out parsedID))
                throw new Exception("Invalid vehicle inspection value.");
            // The file name gets the same "0" allowance; otherwise, names longer than 250
            // characters are refused before the query is built.
            if (filename.ToLower() != "0" && filename.Length > 250)
                throw new Exception("The file name is too long.");

            // The inspection key is inserted without quotes, which is why it must be "0" or a
            // valid integer. The file name goes through Utils.SingleQuotesExceptNull.
            var reader = await Utils.V("exec VehicleInspectionAttachment_Find @VehicleInspectionFK=" +
                                                        vehicleInspectionFK + ", @Filename=" +
                                                        Utils.SingleQuotesExceptNull(filename));
            return DTO.VehicleInspectionAttachment(reader);
        }

        /// <summary>
        /// Search vehicle inspection attachments
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static async Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachmentALL(string search, int pageNumber,
            int pageSize)
        {
            var reader = await Utils.V(Models.VehicleInspectionAttachment.ALL(search, pageNumber, pageSize));
            return DTO.VehicleInspectionAttachment(reader);
        }

        /// <summary>
        /// Search vehicle inspection attachments
        /// </summary>
        /// <param name="search"></param>
        /// <param name="parentField"></param>
        /// <param name="parentID"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static async Task<List<VehicleInspectionAttachment>> VehicleInspectionAttachmentsByParentID(string search, string parentField,
            int parentID, int pageNumber, int pageSize)
        {
            // parentField is concatenated into the SQL as a column name, so it must pass
            // IsColumnName first. parentID is an int and is formatted invariantly.
            if (!IsColumnName(parentField)) throw new ArgumentException("Invalid column name.", nameof(parentField));
            var reader = await Utils.V(Models.VehicleInspectionAttachment.ALL(search, pageNumber, pageSize) +
                                                        " and " + parentField + "=" +
                                                        parentID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionAttachment(reader);
        }

        /// <summary>
        /// Search vehicle inspection attachments
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        public static async Task<List<VehicleInspectionAttachment>> SearchVehicleInspectionAttachment(string search, int pageNumber, int pageSize,
            string orderBy)
        {
            // orderBy is appended directly after the ALL text with no separator added, so it must
            // pass IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.VehicleInspectionAttachment.ALL(search, pageNumber, pageSize) +
                                                        orderBy);
            return DTO.VehicleInspectionAttachment(reader);
        }
    }
}
