/*
 * Data access for vessel register entries: deleting, updating and several ways of reading them.
 * Delete and Update first run BusinessLogic.ValidateBeforePost, then GetCurrentForPost, which
 * loads the stored row and throws if the caller may not change it. Only then do they pass a pipe-
 * or comma-separated field list to M or K. Every read overload builds a query text, runs it
 * through V and maps the rows with DTO.VesselRegister.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns whatever M returns for the delete of the entry identified by dto.EntryID.
        /// </summary>
        public static async Task<int> Delete(VesselRegister dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, CrudAction.Delete);

            var spValues = "";
            // The returned row is not used here, but the call must stay: it throws when the entry
            // is missing, was changed since it was read, or belongs to another user without
            // access.
            VesselRegister dtoR = await GetCurrentForPost(dto);

            var entryID = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "0";

            //SPValues
            spValues += ",EntryID:" + entryID;

            var result = await M("dbo.L_VesselRegister", spValues.Substring(5).Replace(",", "|"));
            return result;
        }
        public static async Task<List<VesselRegister>> Update(VesselRegister dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, CrudAction.Edit);

            var spValues = "";
            var fieldAudit = "";
            var fieldValue = "";
            var fieldValueR = "";
            // The stored row is the baseline, so only fields the caller actually changed are sent.
            VesselRegister dtoR = await GetCurrentForPost(dto);

            //AuditLog
            fieldValue = valNull(dto.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID always goes into the audit text as the key, whether or not anything else
            // changed.
            fieldAudit = fieldAudit + ",EntryID:" + fieldValue;
            fieldValue = valNull(dto.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            fieldValueR = valNull(dtoR.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as formatted text. For example, if only DateStopped differs
            // from the stored row, spValues ends up as a comma, then DateStopped:, then the new
            // value.
            if (fieldValue != fieldValueR) spValues = spValues + ",VesselFK:" + fieldValue;
            fieldValue = valNull(dto.VesselRegistryFK.ToString(CultureInfo.InvariantCulture), true);
            fieldValueR = valNull(dtoR.VesselRegistryFK.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldValueR) spValues = spValues + ",VesselRegistryFK:" + fieldValue;
            fieldValue = valNull(dto.DateStarted.ToDateString());
            fieldValueR = valNull(dtoR.DateStarted.ToDateString());
            if (fieldValue != fieldValueR) spValues = spValues + ",DateStarted:" + fieldValue;
            fieldValue = valNull(dto.DateStopped.ToDateString());
            fieldValueR = valNull(dtoR.DateStopped.ToDateString());
            if (fieldValue != fieldValueR) spValues = spValues + ",DateStopped:" + fieldValue;
            fieldValue = valNull(dto.VesselRegisterAppnFK.ToString(), true);
            fieldValueR = valNull(dtoR.VesselRegisterAppnFK.ToString(), true);
            if (fieldValue != fieldValueR) spValues = spValues + ",VesselRegisterAppnFK:" + fieldValue;
            fieldValue = valNull(dto.UpdatedBy.ToString(), true);
            fieldValueR = valNull(dtoR.UpdatedBy.ToString(), true);
            if (fieldValue != fieldValueR) spValues = spValues + ",UpdatedBy:" + fieldValue;
            fieldValue = valNull(dto.UpdatedOn.ToDateString());
            fieldValueR = valNull(dtoR.UpdatedOn.ToDateString());
            if (fieldValue != fieldValueR) spValues = spValues + ",UpdatedOn:" + fieldValue;
            fieldValue = valNull(dto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldValueR = valNull(dtoR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldValue != fieldValueR) spValues = spValues + ",IsDeleted:" + fieldValue;

            // Returns null when no field differs, and K is never called.
            if (spValues == "") return null;

            //Update  
            //Identity type fields are removed
            var dr = await K("dbo.L_VesselRegister", spValues.Substring(1), fieldAudit.Substring(5).Replace(",", "|"));
            return DTO.VesselRegister(dr);
        }
        /// <summary>
        /// Throws unless exactly one row matches dto.EntryID and its SysRowVersion equals the
        /// caller's, so an edit based on a stale copy fails. Otherwise it returns the stored row.
        /// </summary>
        private static async Task<VesselRegister> GetCurrentForPost(VesselRegister dto)
        {
            var found = await VesselRegister(dto.EntryID);
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var current = found[0];
            if (!(current.SysRowVersion == dto.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The ownership checks run only when UpdatedBy is set, the row has a creator, and the
            // two users differ. A user editing their own row skips them.
            if (dto.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + dto.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any matching config row for the updating user lets the edit through without
                // looking at the owner.
                if (config != null && config.Count > 0) return current;

                // The owner lookup uses the current session's user and session IDs, falling back
                // to "0" when they are absent.
                var owner = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, "0") + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, "0") + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // If the owner is not found, or is inactive or deleted, no access check runs and
                // the edit is allowed.
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    var access = await GetDTAsync(global::A.OTWB.B(1492892) + dto.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when the access query returns no rows or its first cell
                    // equals the fixed rejection value.
                    if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }
        public static async Task<List<VesselRegister>> VesselRegister(int EntryID)
        {
            var dr = global::A.OTWB.B(1911784) + EntryID.ToString(CultureInfo.InvariantCulture);
            return DTO.VesselRegister(await V(dr));
        }
        /// <summary>
        /// Each argument must be "0" or parse as an int, or as a date for DateStarted, before it is
        /// concatenated into the query. A null argument fails at ToLower. DateTime.TryParse here
        /// uses the current culture.
        /// </summary>
        public static async Task<List<VesselRegister>> VesselRegister(string VesselFK, string VesselRegistryFK, string DateStarted)
        {
            int parsedNumber;
            DateTime parsedDate;

            if (VesselFK.ToLower() != "0" && !int.TryParse(VesselFK, out parsedNumber)) throw new Exception(global::A.OTWB.B(1891929));
            if (VesselRegistryFK.ToLower() != "0" && !int.TryParse(VesselRegistryFK, out parsedNumber)) throw new Exception(global::A.OTWB.B(1911899));
            if (DateStarted.ToLower() != "0" && !DateTime.TryParse(DateStarted, out parsedDate)) throw new Exception(global::A.OTWB.B(1495405));

            var dr = global::A.OTWB.B(1911992) + VesselFK + global::A.OTWB.B(1911518) + VesselRegistryFK + global::A.OTWB.B(1494544) + DateStarted;
            return DTO.VesselRegister(await V(dr));
        }
        public static async Task<List<VesselRegister>> VesselRegister()
        {
            // Reads with an empty CodingID and the default page number and page size.
            var dr = ErpWeb.Services.Models.VesselRegister.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            return DTO.VesselRegister(await V(dr));
        }
        public static async Task<List<VesselRegister>> VesselRegister(string CodingID, int restrictionCondition, int UserEntryID)
        {
            var dr = ErpWeb.Services.Models.VesselRegister.ALL(CodingID, restrictionCondition, UserEntryID);
            return DTO.VesselRegister(await V(dr));
        }
        public static async Task<List<VesselRegister>> VesselRegister(string CodingID, string conditionField, int conditionValue, int restrictionCondition, int UserEntryID)
        {
            // conditionField is checked with IsColumnName because it is placed into the query text
            // as is. The value is an int formatted with the invariant culture.
            if (!IsColumnName(conditionField)) throw new ArgumentException("Invalid column name.", nameof(conditionField));
            var dr = ErpWeb.Services.Models.VesselRegister.ALL(CodingID, restrictionCondition, UserEntryID) + global::A.OTWB.B(1493668) + conditionField + global::A.OTWB.B(1493675) + conditionValue.ToString(CultureInfo.InvariantCulture);
            return DTO.VesselRegister(await V(dr));
        }
        public static async Task<List<VesselRegister>> VesselRegister(string CodingID, int restrictionCondition, int UserEntryID, string aditionalCondition)
        {
            // aditionalCondition is appended to the query text exactly as given, with no check.
            var dr = ErpWeb.Services.Models.VesselRegister.ALL(CodingID, restrictionCondition, UserEntryID) + aditionalCondition;
            return DTO.VesselRegister(await V(dr));
        }
    }
}
