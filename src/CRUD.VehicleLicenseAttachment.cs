/*
 * Holds the pre-change check for vehicle license attachments, plus update and create for vehicle
 * license attachment types. The update and create build SQL text fragments from an entity and send
 * them through Utils.K or Utils.I, then map the reader with DTO.VehicleLicenseAttachmentType. The
 * attachment-type update depends on CheckBeforeChange, defined in the attachment-type file, to
 * supply the stored row and to throw on a missing row, a differing SysRowVersion or a failed
 * ownership check. Only changed columns are sent on update, and nothing is sent when none differ.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Update"
        /// <summary>
        /// Doesn't write anything: it loads the stored attachment, runs the row-version and
        /// ownership checks, and returns the stored row.
        /// </summary>
        public static async Task<VehicleLicenseAttachment> VehicleLicenseAttachment(VehicleLicenseAttachment UpdatedVehicleLicenseAttachment)
        {
            List<VehicleLicenseAttachment> vehiclelicenseAttachmentList = await VehicleLicenseAttachment(UpdatedVehicleLicenseAttachment.EntryID);
            List<Config> configList;
            List<UserData> userdataList;
            // The lookup must return exactly one row, or it throws.
            if (vehiclelicenseAttachmentList == null || vehiclelicenseAttachmentList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            VehicleLicenseAttachment vehiclelicenseAttachment = vehiclelicenseAttachmentList[0];
            // A different SysRowVersion means the stored row changed after the caller read it.
            if (vehiclelicenseAttachment.SysRowVersion != UpdatedVehicleLicenseAttachment.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // Ownership is checked only when both UpdatedBy and the stored CreatedBy have values
            // and they differ.
            if (UpdatedVehicleLicenseAttachment.UpdatedBy.HasValue && vehiclelicenseAttachment.CreatedBy.HasValue
                    && vehiclelicenseAttachment.CreatedBy.Value != UpdatedVehicleLicenseAttachment.UpdatedBy.Value)
            {
                configList = await DTO.Config(global::A.OTWB.B(14533) + UpdatedVehicleLicenseAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configList != null && configList.Count > 0)
                {
                    // A matching Config row for the updater ends the check early and returns the
                    // stored row.
                    return vehiclelicenseAttachment;
                }
                // Session UserEntryID and SessionID default to the B(1525) text when absent. The
                // creator's id and two literal 1s complete the filter.
                userdataList = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + vehiclelicenseAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only for an active, non-deleted user row. With no such
                // row the method returns without throwing.
                if (userdataList != null && userdataList.Count > 0 && userdataList[0].IsActive && !userdataList[0].IsDeleted)
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + UpdatedVehicleLicenseAttachment.UpdatedBy.Value.ToString() +
                            global::A.OTWB.B(2226) + vehiclelicenseAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No table, zero rows, or a first cell equal to the B(1534) text all throw.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return vehiclelicenseAttachment;
        }
        /// <summary>
        /// Updates a VehicleLicenseAttachmentType, keyed by EntryID. Here fieldNames holds the key
        /// condition and values holds the changed assignments.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachment(VehicleLicenseAttachmentType VehicleLicenseAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehicleLicenseAttachmentType, Utils.CrudAction.Edit);
            string fieldNames, values = "", fieldValue, AppValFieldValue;
            // Must run before the comparisons: it supplies the stored values and throws before any
            // write when the checks fail.
            VehicleLicenseAttachmentType _VehicleLicenseAttachmentType = await CheckBeforeChange(VehicleLicenseAttachmentType);
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // values is still empty at this point, so fieldNames receives only the key fragment
            // and the EntryID.
            fieldNames = values + global::A.OTWB.B(1492638) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.VehicleLicenseAttachmentTypeName);
            AppValFieldValue = Utils.valNull(_VehicleLicenseAttachmentType.VehicleLicenseAttachmentTypeName);
            // A column is added only when its formatted new value differs from the stored one.
            // CreatedBy and CreatedOn are never compared.
            if (fieldValue != AppValFieldValue)
                values = values + global::A.OTWB.B(1766656) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AppValFieldValue = Utils.valNull(_VehicleLicenseAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (fieldValue != AppValFieldValue)
                values = values + global::A.OTWB.B(1511143) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.UpdatedBy.ToString(), true);
            AppValFieldValue = Utils.valNull(_VehicleLicenseAttachmentType.UpdatedBy.ToString(), true);
            if (fieldValue != AppValFieldValue)
                values = values + global::A.OTWB.B(1492412) + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(VehicleLicenseAttachmentType.UpdatedOn));
            AppValFieldValue = Utils.valNull(Utils.ToDateString(_VehicleLicenseAttachmentType.UpdatedOn));
            if (fieldValue != AppValFieldValue)
                values = values + global::A.OTWB.B(1492464) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            AppValFieldValue = Utils.valNull(_VehicleLicenseAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (fieldValue != AppValFieldValue)
                values = values + global::A.OTWB.B(1492516) + fieldValue;
            // With no changed column the database is not called and null is returned.
            if (values == "") { return null; }
            // Substring(2) drops the first two characters of the assignment list, and Substring(5)
            // the first five of the key condition, before the fixed text replacement is applied.
            System.Data.SqlClient.SqlDataReader dr = await Utils.K(global::A.OTWB.B(1766731), values.Substring(2),
                                                        fieldNames.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleLicenseAttachmentType(dr);
        }
        #endregion
        #region "Create"
        /// <summary>
        /// Inserts a VehicleLicenseAttachmentType. TempField collects column fragments, fieldNames
        /// the values, setValues the assignments, and values a key condition built only from the
        /// type name.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentCreate(VehicleLicenseAttachmentType VehicleLicenseAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehicleLicenseAttachmentType, Utils.CrudAction.Create);
            string fieldNames = "", values = "", fieldValue = "", setValues = "", TempField = "";
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.VehicleLicenseAttachmentTypeName);
            values = values + global::A.OTWB.B(1766506) + fieldValue;
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1766587);
            setValues = setValues + global::A.OTWB.B(1766656) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1511118);
            setValues = setValues + global::A.OTWB.B(1511143) + fieldValue;
            fieldValue = Utils.valNull(VehicleLicenseAttachmentType.CreatedBy.ToString(), true);
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1492285);
            setValues = setValues + global::A.OTWB.B(1492308) + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(VehicleLicenseAttachmentType.CreatedOn));
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1492337);
            setValues = setValues + global::A.OTWB.B(1492360) + fieldValue;
            // The last three values are fixed fragments rather than values taken from the entity.
            fieldValue = global::A.OTWB.B(1525);
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1492389);
            setValues = setValues + global::A.OTWB.B(1492412) + fieldValue;
            fieldValue = global::A.OTWB.B(1525);
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1492441);
            setValues = setValues + global::A.OTWB.B(1492464) + fieldValue;
            fieldValue = global::A.OTWB.B(1534);
            fieldNames = fieldNames + global::A.OTWB.B(2226) + fieldValue;
            TempField = TempField + global::A.OTWB.B(1492493);
            setValues = setValues + global::A.OTWB.B(1492516) + fieldValue;
            // Utils.I receives the columns, values and assignments with their first two characters
            // removed, and the key condition with its first five removed and the fixed replacement
            // applied.
            System.Data.SqlClient.SqlDataReader dr = await Utils.I(global::A.OTWB.B(1766731),
                TempField.Substring(2), fieldNames.Substring(2), setValues.Substring(2),
                values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleLicenseAttachmentType(dr);
        }
        #endregion
    }
}
