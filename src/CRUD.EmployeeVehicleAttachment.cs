/*
 * Reads, creates, edits and deletes vehicle attachment rows through the shared CRUD class. It
 * builds each SQL text by concatenating A.OTWB.B fragments, ALL results and entity values. Each
 * read overload sends its text to Utils.V and turns the returned SqlDataReader into a list with
 * DTO.EmployeeVehicleAttachment. The attachment-type writers first await
 * BusinessLogic.ValidateBeforePost; Edit and Delete then load the stored row through
 * EmployeeVehicleAttachmentTypeUpdate, whose row-version and approver checks must pass before
 * anything is written. Create hands Utils.I four parallel strings, Edit hands Utils.K only the
 * changed columns, and Delete hands Utils.M the key condition and returns its integer result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Employee Vehicle Attachment"

        /// <summary>
        /// Key lookup: EntryID is rendered with the invariant culture, so the number carries no
        /// culture-specific sign or grouping symbols when it is appended after the fragment.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(int EntryID)
        {
            SqlDataReader DRD = await Utils.V(A.OTWB.B(2659920) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // DTO.EmployeeVehicleAttachment maps the reader into the list that each read overload
            // in this region returns.
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }

        /// <summary>
        /// Unfiltered read: an empty ModelID and Utils.PageNumberDefault and PageSizeDefault are
        /// given to ALL, so only that one default page comes back, not every row.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment()
        {
            SqlDataReader DRD = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }



        /// <summary>
        /// Paged read: ModelID, PageIndex and PageSize go straight to ALL, and this method does no
        /// validation of its own.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(string ModelID, int PageIndex, int PageSize)
        {
            SqlDataReader DRD = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachment.ALL(ModelID, PageIndex, PageSize));
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }

        /// <summary>
        /// WhereClause must pass IsFilterCondition, or "Invalid filter" is thrown before any text
        /// is built. FilterID is appended after a second fragment as an invariant-culture integer.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(string ModelID, string WhereClause, int FilterID, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader DRD = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachment.ALL(ModelID, PageIndex, PageSize) + A.OTWB.B(1493668) + WhereClause + A.OTWB.B(1493675) + FilterID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }

        /// <summary>
        /// AddWhere is appended directly after the ALL text with no fragment between them, so any
        /// separator it needs must be part of AddWhere itself. It is checked by IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(string ModelID, int PageIndex, int PageSize, string AddWhere)
        {
            if (!IsFilterCondition(AddWhere)) throw new Exception("Invalid filter");
            SqlDataReader DRD = await Utils.V(ErpWeb.Services.Models.EmployeeVehicleAttachment.ALL(ModelID, PageIndex, PageSize) + AddWhere);
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }

        /// <summary>
        /// Lookup by master ID and date type. A null ModelID or DateType throws
        /// NullReferenceException at ToLower before any check.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachment>> EmployeeVehicleAttachment(string ModelID, string DateType)
        {
            // ModelID must either equal the A.OTWB.B(1525) fragment ignoring case or parse as an
            // int. For example, "42" passes and "4x" throws.
            if (ModelID.ToLower() != A.OTWB.B(1525))
            {
                if (!int.TryParse(ModelID, out int MasterEntryID))
                    throw new Exception(A.OTWB.B(2660058));
            }
            // DateType longer than 250 characters throws, unless it equals that same fragment
            // ignoring case.
            if (DateType.ToLower() != A.OTWB.B(1525))
                if (DateType.Length > 250)
                    throw new Exception(A.OTWB.B(1510688));
            // ModelID is appended exactly as the caller passed it, while DateType goes through
            // Utils.SingleQuotesExceptNull.
            SqlDataReader DRD = await Utils.V(A.OTWB.B(2660153) + ModelID + A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(DateType));
            List<EmployeeVehicleAttachment> ILSV = DTO.EmployeeVehicleAttachment(DRD);
            return ILSV;
        }

        #endregion

        #region "Employee Vehicle Attachment Type"

        #region "CURD OPERATION"
        /// <summary>
        /// Inserts one attachment type. For each column four strings grow in step and go to Utils.I
        /// in the same positions as EmploymentApplicationInsert's column list, value list, pair
        /// list and match condition. Only VehicleAttachmentTypeName feeds ColumnNames, so the
        /// condition is built from the name alone.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeCreate(EmployeeVehicleAttachmentType D)
        {
            // Validation runs before any string building, so a rejected entity never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Create);

            string ActionString = "";
            string ColumnNames = "";
            string ColumnValues = "";
            string ValueToInsert = "";
            string DataStringForSql = "";
            ValueToInsert = Utils.valNull(D.VehicleAttachmentTypeName);
            ColumnNames = ColumnNames + A.OTWB.B(1951461) + ValueToInsert;
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1951528);
            ColumnValues = ColumnValues + A.OTWB.B(1951583) + ValueToInsert;
            // IsRequired and CreatedBy pass true as valNull's second argument, unlike the name;
            // CreatedOn is first formatted by Utils.ToDateString.
            ValueToInsert = Utils.valNull(D.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1511118);
            ColumnValues = ColumnValues + A.OTWB.B(1511143) + ValueToInsert;
            ValueToInsert = Utils.valNull(D.CreatedBy.ToString(), true);
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1492285);
            ColumnValues = ColumnValues + A.OTWB.B(1492308) + ValueToInsert;
            ValueToInsert = Utils.valNull(Utils.ToDateString(D.CreatedOn));
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1492337);
            ColumnValues = ColumnValues + A.OTWB.B(1492360) + ValueToInsert;
            // The last three columns take fixed fragments instead of values from D. They use the
            // same column fragments that Edit pairs with UpdatedBy, UpdatedOn and IsDeleted, so
            // the insert sets those, not the entity.
            ValueToInsert = A.OTWB.B(1525);
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1492389);
            ColumnValues = ColumnValues + A.OTWB.B(1492412) + ValueToInsert;
            ValueToInsert = A.OTWB.B(1525);
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1492441);
            ColumnValues = ColumnValues + A.OTWB.B(1492464) + ValueToInsert;
            ValueToInsert = A.OTWB.B(1534);
            DataStringForSql = DataStringForSql + A.OTWB.B(2226) + ValueToInsert;
            ActionString = ActionString + A.OTWB.B(1492493);
            ColumnValues = ColumnValues + A.OTWB.B(1492516) + ValueToInsert;
            // Substring(2) and Substring(5) drop the leading separator that each first fragment
            // carries. Every column above appended to all four strings, so none is too short here.
            // The Replace swaps one fragment for another in the condition before the call.
            SqlDataReader DRD = await Utils.I(A.OTWB.B(2660311), ActionString.Substring(2), DataStringForSql.Substring(2), ColumnValues.Substring(2), ColumnNames.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            List<EmployeeVehicleAttachmentType> ILSV = DTO.EmployeeVehicleAttachmentType(DRD);
            return ILSV;
        }


        /// <summary>
        /// Sends only columns whose formatted value differs from the stored row.
        /// EmployeeVehicleAttachmentTypeUpdate throws if the row is missing, its SysRowVersion
        /// differs or the approver check fails, so a stale or refused edit stops before any write.
        /// </summary>
        public static async Task<List<EmployeeVehicleAttachmentType>> EmployeeVehicleAttachmentTypeEdit(EmployeeVehicleAttachmentType D)
        {
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Edit);
            string ColumnValues = "";
            string ValueToInsert = "";
            string DataStringForSql = "";
            EmployeeVehicleAttachmentType DOLD = await EmployeeVehicleAttachmentTypeUpdate(D);
            EmployeeVehicleAttachmentType DDB = DOLD;
            DOLD = null;
            // The EntryID condition is always built, so DataStringForSql is never empty when
            // Substring(5) runs on it.
            ValueToInsert = Utils.valNull(D.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            DataStringForSql = DataStringForSql + A.OTWB.B(1492638) + ValueToInsert;
            ValueToInsert = Utils.valNull(D.VehicleAttachmentTypeName);
            // Both sides go through the same valNull formatting. For example, IsRequired true in
            // both copies gives equal strings and is skipped, while a change to false adds that
            // column.
            if (ValueToInsert != Utils.valNull(DDB.VehicleAttachmentTypeName)) ColumnValues = ColumnValues + A.OTWB.B(1951583) + ValueToInsert;
            ValueToInsert = Utils.valNull(D.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueToInsert != Utils.valNull(DDB.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) ColumnValues = ColumnValues + A.OTWB.B(1511143) + ValueToInsert;
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values;
            // CreatedBy and CreatedOn are never compared, so an edit never changes them.
            ValueToInsert = Utils.valNull(D.UpdatedBy.ToString(), true);
            if (ValueToInsert != Utils.valNull(DDB.UpdatedBy.ToString(), true)) ColumnValues = ColumnValues + A.OTWB.B(1492412) + ValueToInsert;
            ValueToInsert = Utils.valNull(Utils.ToDateString(D.UpdatedOn));
            if (ValueToInsert != Utils.valNull(Utils.ToDateString(DDB.UpdatedOn))) ColumnValues = ColumnValues + A.OTWB.B(1492464) + ValueToInsert;
            ValueToInsert = Utils.valNull(D.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ValueToInsert != Utils.valNull(DDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) ColumnValues = ColumnValues + A.OTWB.B(1492516) + ValueToInsert;
            // When nothing changed, null is returned instead of an empty list and no command is
            // sent, so callers must handle a null result.
            if (ColumnValues == "") return null;
            SqlDataReader DRD = await Utils.K(A.OTWB.B(2660311), ColumnValues.Substring(2), DataStringForSql.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            List<EmployeeVehicleAttachmentType> ILSV = DTO.EmployeeVehicleAttachmentType(DRD);
            return ILSV;
        }

        /// <summary>
        /// Validates for Delete, then loads the stored row through
        /// EmployeeVehicleAttachmentTypeUpdate for its checks. A stale SysRowVersion or a failed
        /// approver check throws before Utils.M is reached.
        /// </summary>
        public static async Task<int> EmployeeVehicleAttachmentTypeDelete(EmployeeVehicleAttachmentType D)
        {
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);

            string ActionString = "";
            string EntryIDToDel = "";
            EmployeeVehicleAttachmentType DOLD = await EmployeeVehicleAttachmentTypeUpdate(D);
            EmployeeVehicleAttachmentType DDB = DOLD;
            DOLD = null;
            EntryIDToDel = D.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDToDel))
            {
                EntryIDToDel = A.OTWB.B(1525);
            }
            ActionString = ActionString + A.OTWB.B(1492638) + EntryIDToDel;

            // Utils.M gets the key condition with its five-character leading separator removed,
            // and its integer result is returned unchanged.
            int rows = await Utils.M(A.OTWB.B(2660311), ActionString.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return rows;
        }


        #endregion

        #endregion
    }
}
