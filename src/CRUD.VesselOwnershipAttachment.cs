/*
 * Searches VesselOwnershipAttachment rows by OldEntryID, and creates, edits and deletes
 * VesselOwnershipAttachmentType rows through SL schema procedures. The search overloads either
 * query SL.VIEW_R_VesselOwnershipAttachment directly or append caller text to ALL's paged query.
 * DTO.VesselOwnershipAttachment maps each reader to a list. The type writers validate first.
 * EditAsync and DeleteAsync then load the stored row through CRUD.VesselOwnershipAttachmentType,
 * which checks the row version and cross-user rights, before building the update assignments or
 * the EntryID condition.
 */
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachment>> ByOldEntryIDAndSearch(string oldEntryID, string search)
        {
            // The text "null" in any letter case skips the number check and is placed into the
            // query unchanged; any other value must parse as an int.
            if (oldEntryID.ToLower() != "null")
            {
                int dummy;
                if (!int.TryParse(oldEntryID, out dummy))
                {
                    throw new Exception("مقدار شماره عملیات قبل باید عدد انتخاب شده باشد");
                }
            }

            // As with oldEntryID, the literal text "null" skips the length check.
            if (search.ToLower() != "null")
            {
                // Search text longer than 250 characters is refused before any query runs.
                if (search.Length > 250)
                {
                    throw new Exception("تعداد کاراکتر مجاز در جست و جو  500 کاراکتر می باشد");
                }
            }

            // The type name column is passed through dbo.StrPersian before the LIKE, and the
            // search text is quoted by Utils.SingleQuotesExceptNull.
            System.Data.SqlClient.SqlDataReader dr =
                await Utils.V("SELECT * FROM SL.VIEW_R_VesselOwnershipAttachment WHERE (OldEntryID = "
                + oldEntryID + ") AND (dbo.StrPersian(VesselOwnershipAttachmentTypeName) LIKE "
                + Utils.SingleQuotesExceptNull(search));

            return DTO.VesselOwnershipAttachment(dr);
        }
        /// <summary>
        /// oldEntryID fills ALL's search argument, and skip and take fill its page number and page
        /// size arguments in that order.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachment>> ByOldEntryID(string oldEntryID, int skip, int take)
        {
            System.Data.SqlClient.SqlDataReader dr =
                await Utils.V(Models.VesselOwnershipAttachment.ALL(oldEntryID, skip, take));

            return DTO.VesselOwnershipAttachment(dr);
        }
        /// <summary>
        /// field and value are appended with nothing between them or after ALL's text, so field
        /// must carry its own spacing and operator. For example, field " AND AttachmentType = "
        /// with value 3 appends " AND AttachmentType = 3".
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachment>> ByOldEntryIDAndField(string oldEntryID, string field, int value, int skip, int take)
        {
            System.Data.SqlClient.SqlDataReader dr =
                await Utils.V(Models.VesselOwnershipAttachment.ALL(oldEntryID, skip, take)
                + "" + field + "" + value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.VesselOwnershipAttachment(dr);
        }
        /// <summary>
        /// search is appended verbatim after ALL's text, so it must continue that text correctly.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachment>> ByOldEntryIDAndSearch(string oldEntryID, int skip, int take, string search)
        {
            System.Data.SqlClient.SqlDataReader dr =
                await Utils.V(Models.VesselOwnershipAttachment.ALL(oldEntryID, skip, take)
                + search);

            return DTO.VesselOwnershipAttachment(dr);
        }
        /// <summary>
        /// Only the type name goes into the last argument given to Utils.I. IsRequired, CreatedBy
        /// and CreatedOn go only into the column, value and assignment lists.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachmentType>> CreateAsync(VesselOwnershipAttachmentType VesselOwnershipAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnershipAttachmentType, Utils.CrudAction.Create);

            string fields;
            string values;
            string fieldsValues;
            string fieldsWhere;
            string val;

            fields = "";
            values = "";
            fieldsValues = "";
            fieldsWhere = "";
            val = "";

            //VesselOwnershipAttachmentTypeName
            val = Utils.valNull(VesselOwnershipAttachmentType.VesselOwnershipAttachmentTypeName);
            // Every column is added to fields, values and fieldsValues in the same order, so the
            // column list and value list line up position by position.
            values = values + ", " + val;
            fieldsWhere = fieldsWhere + ", " + val;
            fields = fields + ", VesselOwnershipAttachmentTypeName";
            fieldsValues = fieldsValues + ", VesselOwnershipAttachmentTypeName=" + val;

            //IsRequired
            val = Utils.valNull(VesselOwnershipAttachmentType.IsRequired.ToString(), true);
            values = values + ", " + val;
            fields = fields + ", IsRequired";
            fieldsValues = fieldsValues + ", IsRequired=" + val;

            //CreatedBy
            val = Utils.valNull(VesselOwnershipAttachmentType.CreatedBy.ToString(), true);
            values = values + ", " + val;
            fields = fields + ", CreatedBy";
            fieldsValues = fieldsValues + ", CreatedBy=" + val;

            //CreatedOn
            val = Utils.valNull(Utils.ToDateString(VesselOwnershipAttachmentType.CreatedOn));
            values = values + ", " + val;
            fields = fields + ", CreatedOn";
            fieldsValues = fieldsValues + ", CreatedOn=" + val;

            //UpdatedBy
            val = "null";
            // UpdatedBy, UpdatedOn and IsDeleted ignore the input and are always null, null and 0.
            values = values + ", " + val;
            fields = fields + ", UpdatedBy";
            fieldsValues = fieldsValues + ", UpdatedBy=" + val;

            //UpdatedOn
            val = "null";
            values = values + ", " + val;
            fields = fields + ", UpdatedOn";
            fieldsValues = fieldsValues + ", UpdatedOn=" + val;

            //IsDeleted
            val = "0";
            values = values + ", " + val;
            fields = fields + ", IsDeleted";
            fieldsValues = fieldsValues + ", IsDeleted=" + val;


            // Substring(2) strips the leading ", " from each string before the call.
            System.Data.SqlClient.SqlDataReader dr =
                await Utils.I("SL.PR_C_VesselOwnershipAttachmentType", fields.Substring(2),
                values.Substring(2), fieldsValues.Substring(2), fieldsWhere.Substring(2).Replace(", ", "], ["));

            return DTO.VesselOwnershipAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<VesselOwnershipAttachmentType>> EditAsync(VesselOwnershipAttachmentType VesselOwnershipAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnershipAttachmentType, Utils.CrudAction.Edit);

            string fields;
            string fieldsWhere;
            string val;

            fields = "";
            fieldsWhere = "";
            
            // Throws on a missing row, a stale SysRowVersion or a refused cross-user edit; on
            // success it is the stored row used for comparison.
            VesselOwnershipAttachmentType oldVesselOwnershipAttachmentType = await CRUD.VesselOwnershipAttachmentType(VesselOwnershipAttachmentType);
            
            val = Utils.valNull(VesselOwnershipAttachmentType.EntryID.ToString(), true);
            // fieldsWhere becomes " AND EntryID = K", and Substring(5) later removes " AND " to
            // leave "EntryID = K".
            fieldsWhere = fieldsWhere + " AND EntryID = " + val;

            string StrnewVesselOwnershipAttachmentType = Utils.valNull(VesselOwnershipAttachmentType.VesselOwnershipAttachmentTypeName);
            string StroldVesselOwnershipAttachmentType = Utils.valNull(oldVesselOwnershipAttachmentType.VesselOwnershipAttachmentTypeName);
            // A column is added only when its valNull text differs from the stored row's.
            // CreatedBy and CreatedOn are never updated here.
            if (StrnewVesselOwnershipAttachmentType != StroldVesselOwnershipAttachmentType) fields = fields + ", VesselOwnershipAttachmentTypeName" + " = " + StrnewVesselOwnershipAttachmentType;

            string StrnewIsRequired = Utils.valNull(VesselOwnershipAttachmentType.IsRequired.ToString(), true);
            string StroldIsRequired = Utils.valNull(oldVesselOwnershipAttachmentType.IsRequired.ToString(), true);
            if (StrnewIsRequired != StroldIsRequired) fields = fields + ", IsRequired" + " = " + StrnewIsRequired;
 
            string StrnewUpdatedBy = Utils.valNull(VesselOwnershipAttachmentType.UpdatedBy.ToString(), true);
            string StroldUpdatedBy = Utils.valNull(oldVesselOwnershipAttachmentType.UpdatedBy.ToString(), true);
            if (StrnewUpdatedBy != StroldUpdatedBy) fields = fields + ", UpdatedBy" + " = " + StrnewUpdatedBy;

            string StrnewUpdatedOn = Utils.valNull(Utils.ToDateString(VesselOwnershipAttachmentType.UpdatedOn));
            string StroldUpdatedOn = Utils.valNull(Utils.ToDateString(oldVesselOwnershipAttachmentType.UpdatedOn));
            if (StrnewUpdatedOn != StroldUpdatedOn) fields = fields + ", UpdatedOn" + " = " + StrnewUpdatedOn;

            string StrnewIsDeleted = Utils.valNull(VesselOwnershipAttachmentType.IsDeleted.ToString(), true);
            string StroldIsDeleted = Utils.valNull(oldVesselOwnershipAttachmentType.IsDeleted.ToString(), true);
            if (StrnewIsDeleted != StroldIsDeleted) fields = fields + ", IsDeleted" + " = " + StrnewIsDeleted;


            // When nothing changed, null is returned and the update procedure is not called.
            if (fields == "") return null;

            System.Data.SqlClient.SqlDataReader dr =
                await Utils.K("SL.PR_U_VesselOwnershipAttachmentType", fields.Substring(2),
                fieldsWhere.Substring(5).Replace(", ", "], ["));

            return DTO.VesselOwnershipAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<int> DeleteAsync(VesselOwnershipAttachmentType VesselOwnershipAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselOwnershipAttachmentType, Utils.CrudAction.Delete);

            string fieldsWhere;

            fieldsWhere = "";

            // The load throws on a missing, stale or forbidden row, so no delete is attempted in
            // those cases.
            VesselOwnershipAttachmentType oldVesselOwnershipAttachmentType = await CRUD.VesselOwnershipAttachmentType(VesselOwnershipAttachmentType);
           
            string val = VesselOwnershipAttachmentType.EntryID.ToString();
            if (string.IsNullOrEmpty(val)) val = "null";
            fieldsWhere = fieldsWhere + " AND EntryID = " + val;

            // Returns the integer from Utils.M unchanged for the condition "EntryID = K".
            int affectedRows =
                await Utils.M("SL.PR_D_VesselOwnershipAttachmentType", fieldsWhere.Substring(5).Replace(", ", "], ["));

            return affectedRows;
        }
    }
}
