/*
 * Inserts, updates and deletes VesselClassification rows, and lists or looks up VesselClass rows.
 * SQL fragments come from OTWB.B by number, and each field uses the same keys in insert and
 * update, so their column and assignment texts match. Insert builds the same four parallel strings
 * as the other create methods and passes them to Utils.I. Update and delete first await
 * VesselClassificationEditCheckSafe, which reloads the stored row and throws on a mismatch, before
 * calling Utils.K or Utils.M.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// VesselFK, VesselClassFK and DateStarted also feed the where string, while DateStopped
        /// and later fields go only into columns, values and assignments. The Substring calls at
        /// the return trim the first prefix from each builder.
        /// </summary>
        async public static Task<List<VesselClassification>> VesselClassificationInsert(VesselClassification item)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(item.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1891684) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1891717);
            assignments = assignments + OTWB.B(1891738) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.VesselClassFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1893261) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1893304);
            assignments = assignments + OTWB.B(1893335) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStarted));
            where = where + OTWB.B(1494544) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1494583);
            assignments = assignments + OTWB.B(1494610) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStopped));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1494682);
            assignments = assignments + OTWB.B(1494709) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;
            // The last three columns get constants from OTWB.B(1525), OTWB.B(1525) and
            // OTWB.B(1534), independent of item.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;
            // The table name comes from OTWB.B(1893372), which update and delete use too, and the
            // reader is mapped through DTO.VesselClassification.
            return (DTO.VesselClassification(await ErpWeb.Services.MyCode.Utils.I(OTWB.B(1893372), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)))));
        }
        /// <summary>
        /// Validates for Edit, then compares each posted field with the stored row after identical
        /// formatting. Only differing fields add an assignment, using the same OTWB keys as the
        /// insert.
        /// </summary>
        async public static Task<List<VesselClassification>> VesselClassificationUpdate(VesselClassification item)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string assignments = "";
            string where = "";
            string newValue = "";
            string oldValue = "";
            // Throws before any SQL is built if the row is missing, its version differs, or the
            // approval lookup fails.
            VesselClassification current = await VesselClassificationEditCheckSafe(item);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + OTWB.B(1891738) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.VesselClassFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.VesselClassFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + OTWB.B(1893335) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStarted));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.DateStarted));
            if (newValue != oldValue) assignments = assignments + OTWB.B(1494610) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.DateStopped));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.DateStopped));
            if (newValue != oldValue) assignments = assignments + OTWB.B(1494709) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + OTWB.B(1492516) + newValue;
            // No changed field means no Utils.K call and a null result.
            if (assignments == "") {
				return null;
            }
 			return (DTO.VesselClassification(await ErpWeb.Services.MyCode.Utils.K(OTWB.B(1893372), assignments.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)))));
        }
        /// <summary>
        /// The row returned by VesselClassificationEditCheckSafe is discarded, because only its
        /// exceptions gate the delete. The where text is cut by Substring(5) exactly as in update
        /// before Utils.M runs.
        /// </summary>
        async public static Task<int> VesselClassificationDelete(VesselClassification item)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "";
            string id = "";
            await VesselClassificationEditCheckSafe(item);
            id = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) {
                id = OTWB.B(1525);
			}
            where = where + OTWB.B(1492638) + id;
			return (await ErpWeb.Services.MyCode.Utils.M(OTWB.B(1893372), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }
        async public static Task<List<VesselClass>> VesselClassList(string search, int page, int pageSize)
        {
            return (DTO.VesselClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselClass.ALL(search, page, pageSize))));
        }
        /// <summary>
        /// field must pass IsColumnName, otherwise an ArgumentException naming the parameter is
        /// thrown. value is written in invariant culture.
        /// </summary>
        async public static Task<List<VesselClass>> VesselClassListByField(string search, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return (DTO.VesselClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselClass.ALL(search, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture))));
        }
        async public static Task<List<VesselClass>> VesselClassListWhere(string search, int page, int pageSize, string condition)
        {
            // condition is appended directly after the ALL query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return (DTO.VesselClass(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VesselClass.ALL(search, page, pageSize) + condition)));
        }
        async public static Task<List<VesselClass>> VesselClassFind(string value)
        {
            // A value equal to OTWB.B(1525) after lowering skips the 250-character limit. A null
            // value throws at ToLower.
            if (value.ToLower() != OTWB.B(1525) && value.Length > 250) {
                throw new Exception(OTWB.B(1893011));
            }
            return (DTO.VesselClass(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1893136) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(value))));
        }
    }
}
