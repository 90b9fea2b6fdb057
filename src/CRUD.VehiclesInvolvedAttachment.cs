using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the first page with no filter, using Utils' default page number and page size as
        /// ALL's paging arguments.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachment>> GetVehiclesInvolvedAttachment()
        {
            var dr = await Utils.V(Models.VehiclesInvolvedAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehiclesInvolvedAttachment(dr);
        }

        public static async Task<List<VehiclesInvolvedAttachment>> GetVehiclesInvolvedAttachmentByID(int ID)
        {
            // ID is an int formatted with the invariant culture, so only digits and a possible
            // minus sign reach the WHERE clause. The LEFT JOIN keeps attachments whose type ID
            // matches no type row; for those, the type name comes back null.
            var dr = await Utils.V(" SELECT VIA.EntryID, VIA.FileName, VIA.FilePath, VIA.FileSize, VIA.FileExtension, VIA.VehiclesInvolvedAttachmentTypeID, " +
                    " VIAT.VehiclesInvolvedAttachmentTypeName FROM VehiclesInvolvedAttachment VIA " +
                    " LEFT JOIN VehiclesInvolvedAttachmentType VIAT ON VIAT.EntryID = VIA.VehiclesInvolvedAttachmentTypeID  WHERE VIA.EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclesInvolvedAttachment(dr);
        }

        /// <summary>
        /// Matches both columns exactly. The literal text "null", in any letter case, becomes an IS
        /// NULL test instead of an equality. Neither argument may be a null reference, because
        /// ToLower is called on each.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachment>> SearchVehiclesInvolvedAttachment(string FileName, string VehiclesInvolvedAttachmentTypeID)
        {
            // The length limit is skipped for the text "null", since that value is never quoted
            // into the query.
            if (FileName.ToLower() != "null" && FileName.Length > 250)
            {
                throw new Exception("File name too long 250 chars max");
            }
            if (VehiclesInvolvedAttachmentTypeID.ToLower() != "null" && VehiclesInvolvedAttachmentTypeID.Length > 250)
            {
                throw new Exception("Title too long 250 chars max");
            }

            // For FileName "NULL" and type ID "3", the condition becomes "FileName IS NULL AND
            // VehiclesInvolvedAttachmentTypeID = " followed by SingleQuotesExceptNull("3"). This
            // query also returns UploadedFrom, AttachmentDate and EntryDocumentID, which the by-ID
            // query does not select.
            var dr = await Utils.V(@"SELECT VIA.EntryID, VIA.FileName, VIA.FilePath, VIA.FileSize, VIA.FileExtension, VIA.VehiclesInvolvedAttachmentTypeID, 
                                           VIAT.VehiclesInvolvedAttachmentTypeName, VIA.UploadedFrom, VIA.AttachmentDate, VIA.EntryDocumentID FROM VehiclesInvolvedAttachment VIA
                                           LEFT JOIN VehiclesInvolvedAttachmentType VIAT ON VIAT.EntryID = VIA.VehiclesInvolvedAttachmentTypeID
                                           WHERE FileName" + (FileName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(FileName)) + @" AND VehiclesInvolvedAttachmentTypeID" + (VehiclesInvolvedAttachmentTypeID.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(VehiclesInvolvedAttachmentTypeID)));

            return DTO.VehiclesInvolvedAttachment(dr);
        }
        /// <summary>
        /// The caller supplies the filter and both numbers passed as ALL's second and third
        /// arguments.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachment>> GetVehiclesInvolvedAttachmentPaginated(string Filter, int Skip, int Take)
        {
            var dr = await Utils.V(Models.VehiclesInvolvedAttachment.ALL(Filter, Skip, Take));
            return DTO.VehiclesInvolvedAttachment(dr);
        }
        public static async Task<List<VehiclesInvolvedAttachment>> SearchVehiclesInvolvedAttachmentPaginated(string Filter, string SearchField, int SearchValue, int Skip, int Take)
        {
            // SearchField is pasted into the SQL as a column name, so it must pass IsColumnName
            // first. SearchValue is an int formatted with the invariant culture.
            if (!IsColumnName(SearchField)) throw new Exception("Invalid search field");

            // The extra condition is joined with " AND ", so it relies on ALL's text ending where
            // another condition can follow.
            var dr = await Utils.V(Models.VehiclesInvolvedAttachment.ALL(Filter, Skip, Take) + " AND " + SearchField + " = " + SearchValue.ToString(CultureInfo.InvariantCulture));

            return DTO.VehiclesInvolvedAttachment(dr);
        }
        public static async Task<List<VehiclesInvolvedAttachment>> GetVehiclesInvolvedAttachmentPaginatedOrdered(string Filter, int Skip, int Take, string OrderBy)
        {
            // OrderBy is appended straight after ALL's text with no separator. It must therefore
            // carry its own leading space and keywords, and it must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.VehiclesInvolvedAttachment.ALL(Filter, Skip, Take) + OrderBy);
            return DTO.VehiclesInvolvedAttachment(dr);
        }
        /// <summary>
        /// Builds a column list, a value list and a "column = value" list in parallel, plus a match
        /// condition on the type name. All four are then passed to Utils.I.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachmentType>> InsertVehiclesInvolvedAttachmentType(VehiclesInvolvedAttachmentType VehiclesInvolvedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehiclesInvolvedAttachmentType, Utils.CrudAction.Create);

            string ValuesToInsert = "";
            string FieldsToInsert = "";
            string VarVal = "";
            string FormattedString = "";
            string FieldsToUpdate = "";

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.VehiclesInvolvedAttachmentTypeName);
            // The type name is the only column placed in the match condition given to Utils.I as
            // its last argument.
            FormattedString += "WHERE VehiclesInvolvedAttachmentTypeName = " + VarVal;
            FieldsToInsert += ",VehiclesInvolvedAttachmentTypeName";
            ValuesToInsert += "," + VarVal;
            FieldsToUpdate += ",VehiclesInvolvedAttachmentTypeName = " + VarVal;

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",IsRequired";
            FieldsToUpdate += ",IsRequired = " + VarVal;

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.CreatedBy.ToString(), true);
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",CreatedBy";
            FieldsToUpdate += ",CreatedBy = " + VarVal;

            VarVal = Utils.valNull(Utils.ToDateString(VehiclesInvolvedAttachmentType.CreatedOn));
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",CreatedOn";
            FieldsToUpdate += ",CreatedOn = " + VarVal;

            // A new row always gets null UpdatedBy, null UpdatedOn and IsDeleted 0, whatever the
            // passed object holds.
            VarVal = "null";
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",UpdatedBy";
            FieldsToUpdate += ",UpdatedBy = " + VarVal;

            VarVal = "null";
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",UpdatedOn";
            FieldsToUpdate += ",UpdatedOn = " + VarVal;

            VarVal = "0";
            ValuesToInsert += "," + VarVal;
            FieldsToInsert += ",IsDeleted";
            FieldsToUpdate += ",IsDeleted = " + VarVal;
            // Substring(1) drops each list's leading comma. Substring(5) removes the leading
            // "WHERE", so "WHERE VehiclesInvolvedAttachmentTypeName = x" becomes "
            // VehiclesInvolvedAttachmentTypeName = x".
            var dr = await Utils.I("VehiclesInvolvedAttachmentType", FieldsToInsert.Substring(1), ValuesToInsert.Substring(1), FieldsToUpdate.Substring(1), FormattedString.Substring(5).Replace("WHERE", " "));
            return DTO.VehiclesInvolvedAttachmentType(dr);
        }
        /// <summary>
        /// Sends only the columns whose rendered SQL text differs from the stored row's.
        /// </summary>
        public static async Task<List<VehiclesInvolvedAttachmentType>> UpdateVehiclesInvolvedAttachmentType(VehiclesInvolvedAttachmentType VehiclesInvolvedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehiclesInvolvedAttachmentType, Utils.CrudAction.Edit);

            string FieldsToUpdate = "";
            string FormattedString = "";
            string VarVal = "";
            string NewVarVal = "";
            // Must run before the comparisons, because they diff against this stored row. It
            // throws if the row is missing or its SysRowVersion differs.
            var OldVehiclesInvolvedAttachmentType = await ReferentialIntegrity(VehiclesInvolvedAttachmentType);

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            FormattedString += "WHERE EntryID = " + VarVal;

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.VehiclesInvolvedAttachmentTypeName);
            // NewVarVal holds the stored row's rendered value, and VarVal holds the incoming one.
            NewVarVal = Utils.valNull(OldVehiclesInvolvedAttachmentType.VehiclesInvolvedAttachmentTypeName);
            if (VarVal != NewVarVal)
                FieldsToUpdate += ",VehiclesInvolvedAttachmentTypeName = " + VarVal;

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NewVarVal = Utils.valNull(OldVehiclesInvolvedAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (VarVal != NewVarVal)
                FieldsToUpdate += ",IsRequired = " + VarVal;

            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.UpdatedBy.ToString(), true);
            NewVarVal = Utils.valNull(OldVehiclesInvolvedAttachmentType.UpdatedBy.ToString(), true);
            if (VarVal != NewVarVal)
                FieldsToUpdate += ",UpdatedBy = " + VarVal;

            VarVal = Utils.valNull(Utils.ToDateString(VehiclesInvolvedAttachmentType.UpdatedOn));
            NewVarVal = Utils.valNull(Utils.ToDateString(OldVehiclesInvolvedAttachmentType.UpdatedOn));
            if (VarVal != NewVarVal)
                FieldsToUpdate += ",UpdatedOn = " + VarVal;

            VarVal = Utils.valNull(VehiclesInvolvedAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVarVal = Utils.valNull(OldVehiclesInvolvedAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (VarVal != NewVarVal)
                FieldsToUpdate += ",IsDeleted = " + VarVal;

            // Returns null, not an empty list, when nothing differs, and no query is sent in that
            // case.
            if (FieldsToUpdate == "")
            {
                return null;
            }

            // Substring(5) turns "WHERE EntryID = 12" into " EntryID = 12" for Utils.K.
            var dr = await Utils.K("VehiclesInvolvedAttachmentType", FieldsToUpdate.Substring(1), FormattedString.Substring(5).Replace("WHERE", " "));
            return  DTO.VehiclesInvolvedAttachmentType(dr);
        }
        /// <summary>
        /// ReferentialIntegrity runs before the delete, so a missing row, a stale SysRowVersion or
        /// a denied permission throws before Utils.M is called. The int returned is whatever
        /// Utils.M returns.
        /// </summary>
        public static async Task<int> DeleteVehiclesInvolvedAttachmentType(VehiclesInvolvedAttachmentType VehiclesInvolvedAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VehiclesInvolvedAttachmentType, Utils.CrudAction.Delete);

            string FormattedString = "";
            string EntryID;

            var OldVehiclesInvolvedAttachmentType = await ReferentialIntegrity(VehiclesInvolvedAttachmentType);

            EntryID = VehiclesInvolvedAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = "null";
            }
            FormattedString += "WHERE EntryID = " + EntryID;

            var r = await Utils.M("VehiclesInvolvedAttachmentType", FormattedString.Substring(5).Replace("WHERE", " "));

            return r;
        }

    }
}
