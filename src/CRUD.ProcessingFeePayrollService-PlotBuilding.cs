/*
 * Builds query and command text for ProcessingFeePayrollService reads and PlotBuilding writes,
 * hands it to Utils helpers, and turns each returned reader into a typed list through DTO. The
 * read overloads start from ProcessingFeePayrollService.ALL or fixed OTWB.B fragments and append
 * caller input only after a format check. Create awaits BusinessLogic.ValidateBeforePost before
 * any text is built, then grows four parallel strings field by field in a fixed order. Edit loads
 * the stored record through CheckBeforeDelete and appends only the fields whose rendered value
 * differs, returning null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read
        /// <summary>
        /// Passes an empty filter with the default page number and page size from Utils, so paging
        /// follows those defaults rather than anything the caller chooses.
        /// </summary>
        public static async Task<List<ProcessingFeePayrollService>> ProcessingFeePayrollService()
        {
            var Reader = await Utils.V(Models.ProcessingFeePayrollService.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.ProcessingFeePayrollService(Reader);
        }
        public static async Task<List<ProcessingFeePayrollService>> ProcessingFeePayrollService(int EntryID)
        {
            // The EntryID is formatted with the invariant culture, so the appended digits do not
            // depend on the server's culture settings.
            var Reader = await Utils.V(OTWB.B(2235337) + EntryID.ToString(CultureInfo.InvariantCulture)); return DTO.ProcessingFeePayrollService(Reader);
        }
        public static async Task<List<ProcessingFeePayrollService>> GetProcessingFeePayrollService(string filter, int skip, int take)
        {
            var Reader = await Utils.V(Models.ProcessingFeePayrollService.ALL(filter, skip, take)); return DTO.ProcessingFeePayrollService(Reader);
        }
        public static async Task<List<ProcessingFeePayrollService>> GetProcessingFeePayrollService(string filter, int skip, int take, string idd)
        {
            // idd is appended raw after the ALL text, so IsFilterCondition must accept it first; a
            // rejected value throws before any text is passed on.
            if (!IsFilterCondition(idd)) throw new Exception("Invalid filter");
            var Reader = await Utils.V(Models.ProcessingFeePayrollService.ALL(filter, skip, take) + idd); return DTO.ProcessingFeePayrollService(Reader);
        }

        public static async Task<List<ProcessingFeePayrollService>> SearchProcessingFeePayrollServiceOr(string fieldName, string value, string fieldName2, string value2)
        {
            // Each of the four arguments must either equal the OTWB.B(1525) fragment, ignoring
            // case, or parse as an int, or an exception is thrown; a null argument fails earlier
            // with a NullReferenceException from ToLower.
            if (fieldName.ToLower() != OTWB.B(1525) && !int.TryParse(fieldName, out _)) throw new Exception(OTWB.B(2235479));
            if (value.ToLower() != OTWB.B(1525) && !int.TryParse(value, out _)) throw new Exception(OTWB.B(2232323));
            if (fieldName2.ToLower() != OTWB.B(1525) && !int.TryParse(fieldName2, out _)) throw new Exception(OTWB.B(2235479));
            if (value2.ToLower() != OTWB.B(1525) && !int.TryParse(value2, out _)) throw new Exception(OTWB.B(2232323));
            // The checked values are interleaved with fixed fragments in the order fieldName,
            // value, fieldName2, value2.
            var Reader = await Utils.V(OTWB.B(2235619) + fieldName + OTWB.B(2232612) + value + OTWB.B(2232665) + fieldName2 + OTWB.B(2232746) + value2); return DTO.ProcessingFeePayrollService(Reader);
        }

        public static async Task<List<ProcessingFeePayrollService>> SearchProcessingFeePayrollService(string filter, string fieldName, int value, int skip, int take)
        {
            // A null or empty fieldName skips the pattern check. Any other name may hold only
            // letters, digits, underscore, dot and square brackets, so "A.[Code]" passes while
            // "Code;" throws.
            if (!string.IsNullOrEmpty(fieldName) && !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^[A-Za-z0-9_\.\[\]]+$")) throw new Exception("Invalid column name");
            var Reader = await Utils.V(Models.ProcessingFeePayrollService.ALL(filter, skip, take) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)); return DTO.ProcessingFeePayrollService(Reader);
        }

        public static async Task<List<PlotBuilding>> Create(PlotBuilding model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Create);
            // SQL collects only the first two fields, urlParam and ValueList collect every value,
            // v collects the field fragments, and F holds the value currently being rendered.
            string SQL = "", v = "", F = "", urlParam = "", ValueList = ""; F = Utils.valNull(model.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            SQL += OTWB.B(2010463) + F; urlParam += OTWB.B(2226) + F; v += OTWB.B(2010522); ValueList += OTWB.B(2010569) + F; F = Utils.valNull(model.BuildingTypeFK.ToString(CultureInfo.InvariantCulture), true);
            SQL += OTWB.B(2235851) + F; urlParam += OTWB.B(2226) + F; v += OTWB.B(2235896); ValueList += OTWB.B(2235929) + F; F = Utils.valNull(model.BuildingValuation.ToString(CultureInfo.InvariantCulture), true);
            // From here on, values go only into urlParam, v and ValueList, so only
            // PlotOwnershipChangeFK and BuildingTypeFK shape the SQL argument.
            urlParam += OTWB.B(2226) + F; v += OTWB.B(2235968); ValueList += OTWB.B(2236007) + F; F = Utils.valNull(model.ConstructionDurationMonths.ToString(CultureInfo.InvariantCulture), true);
            urlParam += OTWB.B(2226) + F; v += OTWB.B(2236052); ValueList += OTWB.B(2236109) + F; F = Utils.valNull(Utils.ToDateString(model.ConstructionStartDate));
            urlParam += OTWB.B(2226) + F; v += OTWB.B(2236172); ValueList += OTWB.B(2236219) + F; F = Utils.valNull(model.CreatedBy.ToString(), true);
            urlParam += OTWB.B(2226) + F; v += OTWB.B(1492285); ValueList += OTWB.B(1492308) + F; F = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            // The last three fields ignore the model: two get the OTWB.B(1525) fragment and the
            // last gets OTWB.B(1534), whatever the caller set.
            urlParam += OTWB.B(2226) + F; v += OTWB.B(1492337); ValueList += OTWB.B(1492360) + F; F = OTWB.B(1525);
            urlParam += OTWB.B(2226) + F; v += OTWB.B(1492389); ValueList += OTWB.B(1492412) + F; F = OTWB.B(1525);
            urlParam += OTWB.B(2226) + F; v += OTWB.B(1492441); ValueList += OTWB.B(1492464) + F; F = OTWB.B(1534);
            urlParam += OTWB.B(2226) + F; v += OTWB.B(1492493); ValueList += OTWB.B(1492516) + F;

            // Substring(2) and Substring(5) strip the leading separator each accumulator starts
            // with, so these offsets must match the lengths of the prefix fragments used in the
            // appends above.
            var Reader = await Utils.I(OTWB.B(2236272), v.Substring(2), urlParam.Substring(2), ValueList.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))); return DTO.PlotBuilding(Reader); }
        public static async Task<List<PlotBuilding>> Edit(PlotBuilding model)
        {
            await BusinessLogic.ValidateBeforePost(model, MyCode.Utils.CrudAction.Edit);

            // Each F/F2 pair renders the new and stored values through the same valNull call, so a
            // plain string comparison detects a change; SQL holds only the EntryID condition.
            string SQL = "", v = "", F = "", F2 = ""; PlotBuilding originalRecord = await CheckBeforeDelete(model); F = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL += OTWB.B(1492638) + F; F = Utils.valNull(model.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(originalRecord.PlotOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            // Changed fields reuse Create's ValueList fragments. For example, if only
            // BuildingValuation moves from 100 to 120, v ends up holding that one fragment
            // followed by "120".
            if (F != F2) v += OTWB.B(2010569) + F; F = Utils.valNull(model.BuildingTypeFK.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(originalRecord.BuildingTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (F != F2) v += OTWB.B(2235929) + F; F = Utils.valNull(model.BuildingValuation.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(originalRecord.BuildingValuation.ToString(CultureInfo.InvariantCulture), true);
            if (F != F2) v += OTWB.B(2236007) + F; F = Utils.valNull(model.ConstructionDurationMonths.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(originalRecord.ConstructionDurationMonths.ToString(CultureInfo.InvariantCulture), true);
            if (F != F2) v += OTWB.B(2236109) + F; F = Utils.valNull(Utils.ToDateString(model.ConstructionStartDate)); F2 = Utils.valNull(Utils.ToDateString(originalRecord.ConstructionStartDate));
            // CreatedBy and CreatedOn are never compared; UpdatedBy and UpdatedOn reuse the
            // fragments Create paired with its fixed values.
            if (F != F2) v += OTWB.B(2236219) + F; F = Utils.valNull(model.UpdatedBy.ToString(), true); F2 = Utils.valNull(originalRecord.UpdatedBy.ToString(), true);
            if (F != F2) v += OTWB.B(1492412) + F; F = Utils.valNull(Utils.ToDateString(model.UpdatedOn)); F2 = Utils.valNull(Utils.ToDateString(originalRecord.UpdatedOn));
            if (F != F2) v += OTWB.B(1492464) + F; F = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true); F2 = Utils.valNull(originalRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            // When no field differs, v stays empty and null is returned instead of a list, so
            // callers must handle a null result.
            if (F != F2) v += OTWB.B(1492516) + F; if (v == "") return null;

            var Reader = await Utils.K(OTWB.B(2236272), v.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))); return DTO.PlotBuilding(Reader); }
        #endregion
    }
}
