/*
 * Implements create, edit, delete and the read overloads for NoncorporateLocationAttachmentType.
 * The SQL fragments, the target passed to I, K and M, and the exception messages all come from
 * A.OTWB.B calls by number. Create grows where, values, columns and assignments in step, one
 * property at a time. Edit and Delete first await GetForUpdate, which reloads the row through the
 * int overload and applies the row-version and ownership checks. Edit then compares old and new
 * formatted values, so only changed columns reach K.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        /// <summary>
        /// Only the type name feeds where, so it alone forms the match condition. IsRequired,
        /// CreatedBy and CreatedOn come from the argument. The last three columns take fixed B
        /// values, B(1525) twice and then B(1534), so they never depend on the argument.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateLocationAttachmentType>> Create(NoncorporateLocationAttachmentType NoncorporateLocationAttachmentType)
        {
            // Validation is awaited before any text is built; an exception here stops the create.
            await BusinessLogic.ValidateBeforePost(NoncorporateLocationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            global::System.String columns = string.Empty, where = string.Empty, value = string.Empty;
            global::System.String values = string.Empty, assignments = string.Empty;
            value = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.NoncorporateLocationAttachmentTypeName);
            where = where + global::A.OTWB.B(1632234) + value; values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1632327); assignments = assignments + global::A.OTWB.B(1632408) + value;
            #pragma warning disable CA1304
            // IsRequired is formatted with the invariant culture and passed to valNull with true,
            // like the other non-text values.
            value = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1511118); assignments = assignments + global::A.OTWB.B(1511143) + value;
            #pragma warning restore CA1304
            value = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1492285); assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NoncorporateLocationAttachmentType.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1492337); assignments = assignments + global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1492389); assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1492441); assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value; columns = columns + global::A.OTWB.B(1492493); assignments = assignments + global::A.OTWB.B(1492516) + value;
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1632495), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentTypeList = DTO.NoncorporateLocationAttachmentType(reader);
            return NoncorporateLocationAttachmentTypeList;
        }
        /// <summary>
        /// Edit formats each editable property for both the argument and the stored row, and adds a
        /// column to changes only when the two strings differ. CreatedBy and CreatedOn are never
        /// compared, so Edit cannot change them, and the match condition is EntryID alone.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NoncorporateLocationAttachmentType>> Edit(NoncorporateLocationAttachmentType NoncorporateLocationAttachmentTypeAttributes)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateLocationAttachmentTypeAttributes, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            // GetForUpdate throws on a missing row, a stale SysRowVersion or a failed ownership
            // check before any comparison is made.
            global::System.String changes = string.Empty, where = string.Empty, newValue = string.Empty, oldValue = string.Empty; NoncorporateLocationAttachmentType NoncorporateLocationAttachmentType = await ErpWeb.Services.Models.CRUD.GetForUpdate(NoncorporateLocationAttachmentTypeAttributes);
            where = where + global::A.OTWB.B(1492638) + (newValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentTypeAttributes.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true));
            // The assignment numbers used here (1632408, 1511143, 1492412, 1492464, 1492516) are
            // the same ones Create uses. Changing one in either method changes that column's text
            // in only that path.
            if ((newValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentTypeAttributes.NoncorporateLocationAttachmentTypeName)) != (oldValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.NoncorporateLocationAttachmentTypeName)))
                changes = changes + global::A.OTWB.B(1632408) + newValue;
            #pragma warning disable CA1304
            if ((newValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentTypeAttributes.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) != (oldValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true)))
                changes = changes + global::A.OTWB.B(1511143) + newValue;
            #pragma warning restore CA1304
            // UpdatedBy and UpdatedOn are compared like any other column, so they are written only
            // when the caller supplies values that differ from the stored ones.
            if ((newValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentTypeAttributes.UpdatedBy.ToString(), true)) != (oldValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.UpdatedBy.ToString(), true)))
                changes = changes + global::A.OTWB.B(1492412) + newValue;
            if ((newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NoncorporateLocationAttachmentTypeAttributes.UpdatedOn))) != (oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(NoncorporateLocationAttachmentType.UpdatedOn))))
                changes = changes + global::A.OTWB.B(1492464) + newValue;
            #pragma warning disable CA1304
            if ((newValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentTypeAttributes.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) != (oldValue = ErpWeb.Services.MyCode.Utils.valNull(NoncorporateLocationAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)))
                changes = changes + global::A.OTWB.B(1492516) + newValue;
            #pragma warning restore CA1304
            // With nothing changed the method returns null and sends no statement, so callers must
            // accept a null list.
            if (changes == string.Empty) return null;
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1632495), changes.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentTypeList = DTO.NoncorporateLocationAttachmentType(reader);
            return NoncorporateLocationAttachmentTypeList;
        }
        public static async System.Threading.Tasks.Task<int> Delete(NoncorporateLocationAttachmentType NoncorporateLocationAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateLocationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            // GetForUpdate runs first, so a missing row, a stale SysRowVersion or a failed
            // ownership check throws before M. The where text starts from the same B(1492638)
            // fragment that Edit uses.
            global::System.String where = string.Empty, entryId = string.Empty; NoncorporateLocationAttachmentType current = await ErpWeb.Services.Models.CRUD.GetForUpdate(NoncorporateLocationAttachmentType); entryId = NoncorporateLocationAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entryId)) entryId = global::A.OTWB.B(1525); where = where + global::A.OTWB.B(1492638) + entryId;
            // The where text gets the same Substring(5) trim and B replacement as Create and Edit
            // before M; M's int result is returned unchanged.
            int affected = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1632495), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); return affected;
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(System.String filter)
        {
            // A filter longer than 150 characters throws unless its lowercase form equals B(1525).
            // For example, 151 characters throws and 150 passes. A null filter throws at ToLower.
            if (filter.ToLower() != global::A.OTWB.B(1525) && filter.Length > 150) throw new System.Exception(global::A.OTWB.B(1632685));
            // The filter goes through SingleQuotesExceptNull before it is appended to the
            // B(1632857) fragment.
            global::System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1632857) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(filter));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType = DTO.NoncorporateLocationAttachmentType(reader); return NoncorporateLocationAttachmentType;
        }
        public static async System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::ErpWeb.Services.Models.NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(System.Int32 entryId)
        {
            // entryId is formatted with the invariant culture. GetForUpdate calls this overload
            // and demands exactly one row back.
            global::System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1632576) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType = DTO.NoncorporateLocationAttachmentType(reader); return NoncorporateLocationAttachmentType;
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(System.String filter, System.Int32 pageNumber, System.Int32 pageSize)
        {
            global::System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachmentType.ALL(filter, pageNumber, pageSize));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType = DTO.NoncorporateLocationAttachmentType(reader); return NoncorporateLocationAttachmentType;
        }
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType()
        {
            // Uses an empty search text with the shared default page number and page size.
            global::System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateLocationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType = DTO.NoncorporateLocationAttachmentType(reader); return NoncorporateLocationAttachmentType;
        }
        /// <summary>
        /// Throws unless exactly one row exists for the EntryID and its SysRowVersion equals the
        /// argument's. When UpdatedBy and the stored CreatedBy are both set and differ, any Config
        /// row for the editor returns the stored row at once. Otherwise an active, non-deleted
        /// session user found for the creator triggers a lookup on both ids. An empty result, or a
        /// first cell equal to B(1534), then throws.
        /// </summary>
        private static async System.Threading.Tasks.Task<NoncorporateLocationAttachmentType> GetForUpdate(NoncorporateLocationAttachmentType NoncorporateLocationAttachmentTypeAttributes)
        {
            List<NoncorporateLocationAttachmentType> existing = await ErpWeb.Services.Models.CRUD.NoncorporateLocationAttachmentType(NoncorporateLocationAttachmentTypeAttributes.EntryID);
            if (existing == null || existing.Count != 1) throw new System.Exception(global::A.OTWB.B(1492669));
            NoncorporateLocationAttachmentType NoncorporateLocationAttachmentType = existing[0];
            if (NoncorporateLocationAttachmentType.SysRowVersion != NoncorporateLocationAttachmentTypeAttributes.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            // These are nullable comparisons, so a missing UpdatedBy or CreatedBy skips the
            // ownership checks entirely.
            if (NoncorporateLocationAttachmentTypeAttributes.UpdatedBy != null && NoncorporateLocationAttachmentType.CreatedBy != null && NoncorporateLocationAttachmentType.CreatedBy != NoncorporateLocationAttachmentTypeAttributes.UpdatedBy)
            {
                List<Models.Config> ConfigList = await Models.DTO.Config(global::A.OTWB.B(14533) + NoncorporateLocationAttachmentTypeAttributes.UpdatedBy + global::A.OTWB.B(14705));
                if (ConfigList != null && ConfigList.Count > 0) return NoncorporateLocationAttachmentType;
                // Session values fall back to B(1525) when absent and are concatenated as
                // returned; the two trailing 1 values are appended as plain digits.
                List<Models.UserData> UserDataList = await Models.DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + NoncorporateLocationAttachmentType.CreatedBy + global::A.OTWB.B(16452) + 1
                    + global::A.OTWB.B(16477) + 1);
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    // UpdatedBy and CreatedBy are joined with the same B(2226) separator used in
                    // Create's value list.
                    global::System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + NoncorporateLocationAttachmentTypeAttributes.UpdatedBy
                                    + global::A.OTWB.B(2226) + NoncorporateLocationAttachmentType.CreatedBy + global::A.OTWB.B(1492969), false, "", "");
                    // Only the first row's first cell is inspected.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new System.Exception(global::A.OTWB.B(1492988));
                    dt = null;
                }
                UserDataList = null;
            }
            return NoncorporateLocationAttachmentType;
        }
    }
}
