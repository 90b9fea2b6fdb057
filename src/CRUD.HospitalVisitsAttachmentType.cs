/*
 * Adds, updates, deletes and reads attachment type rows. Add builds a column list, a value list,
 * an assignment list and a name match condition, and passes them to Utils.I. Update and Delete
 * first load the stored row through GetCurrentHospitalVisitsAttachmentType, which checks the row
 * count, SysRowVersion and cross-user permission. Update then sends only the changed assignments
 * to K, keyed by EntryID, and Delete passes the EntryID condition to M. Reads go through V and
 * DTO.HospitalVisitsAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Add
        public static async Task<List<HospitalVisitsAttachmentType>> AddHospitalVisitsAttachmentType(HospitalVisitsAttachmentType model)
        {
            // Validation runs before any SQL text is built, so a rejected model never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            string fields = "";
            // Despite its name, this variable collects the name match condition, not an id.
            string entryID = "";
            string fieldsValue = "";
            string fieldsValueUD = "";

            string HospitalVisitsAttachmentTypeName = Utils.valNull(model.HospitalVisitsAttachmentTypeName);
            entryID += " AND \"HospitalVisitsAttachmentTypeName\" = " + HospitalVisitsAttachmentTypeName;
            fieldsValue += ", " + HospitalVisitsAttachmentTypeName;
            fields += ",\"HospitalVisitsAttachmentTypeName\"";
            fieldsValueUD += ",\"HospitalVisitsAttachmentTypeName\" = " + HospitalVisitsAttachmentTypeName;

            string IsRequired = Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            fieldsValue += ", " + IsRequired;
            fields += ",\"IsRequired\"";
            fieldsValueUD += ",\"IsRequired\" = " + IsRequired;

            string CreatedBy = Utils.valNull(model.CreatedBy.ToString(), true);
            fieldsValue += ", " + CreatedBy;
            fields += ",\"CreatedBy\"";
            fieldsValueUD += ",\"CreatedBy\" = " + CreatedBy;

            string CreatedOn = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            fieldsValue += ", " + CreatedOn;
            fields += ",\"CreatedOn\"";
            fieldsValueUD += ",\"CreatedOn\" = " + CreatedOn;

            // UpdatedBy and UpdatedOn are always null on add, and IsDeleted is always 0, whatever
            // the model holds.
            string UpdatedBy = "null";
            fieldsValue += ", " + UpdatedBy;
            fields += ",\"UpdatedBy\"";
            fieldsValueUD += ",\"UpdatedBy\" = " + UpdatedBy;

            string UpdatedOn = "null";
            fieldsValue += ", " + UpdatedOn;
            fields += ",\"UpdatedOn\"";
            fieldsValueUD += ",\"UpdatedOn\" = " + UpdatedOn;

            string IsDeleted = "0";
            fieldsValue += ", " + IsDeleted;
            fields += ",\"IsDeleted\"";
            fieldsValueUD += ",\"IsDeleted\" = " + IsDeleted;

            // Each Substring drops its list's leading separator: one character for "," and two for
            // ", ". The match condition drops five characters, for " AND ". For example, fields
            // becomes "\"HospitalVisitsAttachmentTypeName\",\"IsRequired\",..." with no leading
            // comma.
            return DTO.HospitalVisitsAttachmentType(await Utils.I("HospitalVisitsAttachmentType",
                fields.Substring(1),
                fieldsValue.Substring(2),
                fieldsValueUD.Substring(1),
                entryID.Substring(5).Replace("{TrackUserSystemID}", "")));
        }

        // Update
        public static async Task<List<HospitalVisitsAttachmentType>> UpdateHospitalVisitsAttachmentType(HospitalVisitsAttachmentType model)
        {
            // Update is validated as CrudAction.Edit, not Update.
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string fields = "";
            string entryID = "";
            // Throws for a missing, stale or permission-denied row before any field is compared.
            HospitalVisitsAttachmentType oldModel = await GetCurrentHospitalVisitsAttachmentType(model);

            string EntryID = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            entryID += " AND \"EntryID\" = " + EntryID;

            string HospitalVisitsAttachmentTypeName = Utils.valNull(model.HospitalVisitsAttachmentTypeName);
            string HospitalVisitsAttachmentTypeNameOld = Utils.valNull(oldModel.HospitalVisitsAttachmentTypeName);
            // Compares valNull-formatted values, so only real text differences produce an
            // assignment.
            if (HospitalVisitsAttachmentTypeName != HospitalVisitsAttachmentTypeNameOld)
                fields += ",\"HospitalVisitsAttachmentTypeName\" = " + HospitalVisitsAttachmentTypeName;

            string IsRequired = Utils.valNull(model.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            string IsRequiredOld = Utils.valNull(oldModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (IsRequired != IsRequiredOld)
                fields += ",\"IsRequired\" = " + IsRequired;

            string UpdatedBy = Utils.valNull(model.UpdatedBy.ToString(), true);
            string UpdatedByOld = Utils.valNull(oldModel.UpdatedBy.ToString(), true);
            if (UpdatedBy != UpdatedByOld)
                fields += ",\"UpdatedBy\" = " + UpdatedBy;

            string UpdatedOn = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            string UpdatedOnOld = Utils.valNull(Utils.ToDateString(oldModel.UpdatedOn));
            if (UpdatedOn != UpdatedOnOld)
                fields += ",\"UpdatedOn\" = " + UpdatedOn;

            string IsDeleted = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string IsDeletedOld = Utils.valNull(oldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (IsDeleted != IsDeletedOld)
                fields += ",\"IsDeleted\" = " + IsDeleted;

            // When nothing changed, it returns null without calling K, so callers must handle a
            // null list.
            if (fields != "")
            {
                return DTO.HospitalVisitsAttachmentType(await Utils.K("HospitalVisitsAttachmentType",
                    fields.Substring(1),
                    entryID.Substring(5).Replace("{TrackUserSystemID}", "")));
            }
            else
            {
                return null;
            }
        }

        // Delete
        public static async Task<int> DeleteHospitalVisitsAttachmentType(HospitalVisitsAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string kfields = "";
            string EntryIDValue = "";
            // The stored row is loaded only so its concurrency and permission checks run before
            // the delete.
            HospitalVisitsAttachmentType oldModel = await GetCurrentHospitalVisitsAttachmentType(model);

            EntryIDValue = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDValue)) EntryIDValue = "null";
            kfields += " AND \"EntryID\" = " + EntryIDValue;
            // Returns M's integer result; the condition is the EntryID equality with " AND "
            // removed.
            return await Utils.M("HospitalVisitsAttachmentType",
                kfields.Substring(5).Replace("{TrackUserSystemID}", ""));
        }

        // Select
        private static async Task<HospitalVisitsAttachmentType> GetCurrentHospitalVisitsAttachmentType(HospitalVisitsAttachmentType model)
        {
            // Requires exactly one row and an equal SysRowVersion. For an editor who is not the
            // creator, it may also need a permission check.
            List<HospitalVisitsAttachmentType> lst = await HospitalVisitsAttachmentType(model.EntryID);

            if (lst == null || lst.Count != 1)
                throw new Exception("HospitalVisitsAttachmentType!");

            HospitalVisitsAttachmentType oldModel = lst[0];

            if (oldModel.SysRowVersion != model.SysRowVersion)
                throw new Exception("The record has been changed by another user.");

            if (model.UpdatedBy.HasValue && oldModel.CreatedBy.HasValue && oldModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // Any active configuration row for the editing user returns the stored row without
                // further checks.
                List<Config> config = await DTO.Config("select * from Config where UserEntryID = " + model.UpdatedBy.Value.ToString() + " and IsActive = 1");
                if (config != null && config.Count > 0)
                    return oldModel;

                // Calls P_UserData_Get with the session's tracking values, using "null" when they
                // are absent. It asks for page 1 with size 1, so only the creator's first row
                // matters.
                List<UserData> users = await DTO.UserData("P_UserData_Get @TrackUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @TrackSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @EntryID = " + oldModel.CreatedBy.Value.ToString() +
                    ", @PageNumber = " + 1.ToString() +
                    ", @PageSize = " + 1.ToString());

                // Only an active, non-deleted creator triggers F_CanEditUserRecord. A missing
                // result row or a value of "0" throws, while an inactive or deleted creator lets
                // the edit through.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.F_CanEditUserRecord(" + model.UpdatedBy.Value.ToString() + ", " + oldModel.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to change this record.");
                }
            }

            return oldModel;
        }

        public static async Task<List<HospitalVisitsAttachmentType>> HospitalVisitsAttachmentType()
        {
            return DTO.HospitalVisitsAttachmentType((await Utils.V(ErpWeb.Services.Models.HospitalVisitsAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }

        public static async Task<List<HospitalVisitsAttachmentType>> GetHospitalVisitsAttachmentTypeByHospitalVisitsEventType(int HospitalVisitsEventTypeEntryID)
        {
            // Returns the attachment types that the stored procedure yields for the given event
            // type id.
            return DTO.HospitalVisitsAttachmentType((await Utils.V("P_GetHospitalVisitsAttachmentTypeByHospitalVisitsEventType " + HospitalVisitsEventTypeEntryID.ToString(CultureInfo.InvariantCulture))));
        }
        public static async Task<List<HospitalVisitsAttachmentType>> GetHospitalVisitsAttachmentTypeByName(string name)
        {
            // The text "null" skips the 150-character limit. A null argument throws
            // NullReferenceException from ToLower.
            if (name.ToLower() != "null" && name.Length > 150)
                throw new Exception("Search length must be 150 characters or less.");
            return DTO.HospitalVisitsAttachmentType((await Utils.V(
                " P_HospitalVisitsAttachmentType_Search " +
                " @HospitalVisitsAttachmentTypeName =" + Utils.SingleQuotesExceptNull(name) + ""
                )));
        }

        public static async Task<List<HospitalVisitsAttachmentType>> HospitalVisitsAttachmentType(int EntryID)
        {
            // Reads a single row by passing EntryID as a SqlParameter rather than appending it to
            // the SQL text.
            return DTO.HospitalVisitsAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbHospitalVisitsAttachmentType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
