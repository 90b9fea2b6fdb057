/*
 * Reads vehicle classes and inserts, updates and deletes vehicle inspections by building command
 * text, with the fixed text pieces taken from OTWB.B calls keyed by numbers. Each inspection write
 * first calls BusinessLogic.ValidateBeforePost. Update and delete then await Update(item) before
 * assembling anything, and update compares each column of its result with the incoming item.
 * Insert and update reuse the same keyed fragment for each column's assignment, so that text is
 * identical on both paths. The read overloads differ in how the query text is built: a keyed
 * prefix plus an id, ALL with paging, a quoted column test, or an extra condition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The int key is appended as invariant-culture digits after the OTWB.B(2914637) prefix.
        /// </summary>
        public static async Task<List<VehicleClass>> GetVehicleClasses(int key)
        {
            var d = await Utils.V(OTWB.B(2914637) + key.ToString(CultureInfo.InvariantCulture));

            return DTO.VehicleClass(d);
        }

        /// <summary>
        /// id skips the int check only when its lower-case form equals OTWB.B(1525); any other
        /// value must parse as an int, or the call throws. The raw id string, not the parsed
        /// number, is what gets appended. A null id throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<VehicleClass>> GetVehicleClass(string id)
        {
            if (id.ToLower() != OTWB.B(1525) && (!int.TryParse(id, out var i)))
            {
                throw new Exception(OTWB.B(1795336));
            }

            var d = await Utils.V(OTWB.B(2914748) + id);

            return DTO.VehicleClass(d);
        }

        public static async Task<List<VehicleClass>> GetVehicleClasses(string search, int page, int pageSize)
        {
            var d = await Utils.V(Models.VehicleClass.ALL(search, page, pageSize));

            return DTO.VehicleClass(d);
        }

        /// <summary>
        /// QuoteIdentifier wraps field in brackets and doubles any ']', so "Name" becomes "[Name]"
        /// and "a]b" becomes "[a]]b]". The column therefore stays a single identifier between the
        /// two keyed fragments.
        /// </summary>
        public static async Task<List<VehicleClass>> GetVehicleClasses(string search, string field, int value, int page, int pageSize)
        {
            var column = new SqlCommandBuilder().QuoteIdentifier(field);
            var d = await Utils.V(Models.VehicleClass.ALL(search, page, pageSize) + OTWB.B(1493668) + column + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));

            return DTO.VehicleClass(d);
        }

        /// <summary>
        /// condition is appended after the ALL text only if IsFilterCondition accepts it; otherwise
        /// "Invalid filter" is thrown.
        /// </summary>
        public static async Task<List<VehicleClass>> GetVehicleClasses(string search, int page, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var d = await Utils.V(Models.VehicleClass.ALL(search, page, pageSize) + condition);

            return DTO.VehicleClass(d);
        }

        /// <summary>
        /// Builds four parallel strings in the same column order: fields for names, values for
        /// values, snames for assignments, and sqlWhere for the key, which holds only VehicleFK and
        /// VehicleInspectionTypeFK. At the call, Substring(2) cuts each list's leading separator
        /// and Substring(5) cuts sqlWhere's, before the OTWB.B(1492606) to OTWB.B(1492621)
        /// replacement.
        /// </summary>
        public static async Task<List<VehicleInspection>> InsertVehicleInspection(VehicleInspection item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            var fields = "";
            var sqlWhere = "";
            var n = "";
            var values = "";
            var snames = "";

            n = ErpWeb.Services.MyCode.Utils.valNull(item.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + OTWB.B(1577094) + n;
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1529957);
            snames = snames + OTWB.B(1529980) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(item.VehicleInspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + OTWB.B(2914871) + n;
            values += OTWB.B(2226) + n;
            fields += OTWB.B(2914934);
            snames = snames + OTWB.B(2914985) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.InspectionDate));
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1569075);
            snames = snames + OTWB.B(1569108) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(item.InspectionGarage.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(2915042);
            snames = snames + OTWB.B(2915079) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1547161);
            snames = snames + OTWB.B(1547192) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1492285);
            snames = snames + OTWB.B(1492308) + n;
            n = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1492337);
            snames = snames + OTWB.B(1492360) + n;
            // The last three columns take constant values from OTWB.B instead of the item, so
            // whatever the item holds for them is ignored on insert.
            n = OTWB.B(1525);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1492389);
            snames = snames + OTWB.B(1492412) + n;
            n = OTWB.B(1525);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1492441);
            snames = snames + OTWB.B(1492464) + n;
            n = OTWB.B(1534);
            values += OTWB.B(2226) + n;
            fields += OTWB.B(1492493);
            snames = snames + OTWB.B(1492516) + n;

            var d = await Utils.I(
        OTWB.B(2915122),
        fields.Substring(2),
        values.Substring(2),
        snames.Substring(2),
        sqlWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.VehicleInspection(d);
        }

        /// <summary>
        /// Only columns whose formatted new value differs from the value in Update(item)'s result
        /// are added to fields, each with the same fragment the insert uses. CreatedBy and
        /// CreatedOn are not compared. With no differences, the method returns null without calling
        /// Utils.K.
        /// </summary>
        public static async Task<List<VehicleInspection>> UpdateVehicleInspection(VehicleInspection item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            var fields = "";
            var sqlWhere = "";

            var old = await Update(item);

            string n, o;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += OTWB.B(1492638) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != o) fields += OTWB.B(1529980) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.VehicleInspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.VehicleInspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (n != o) fields += OTWB.B(2914985) + n;

            // Dates compare as ToDateString text, so values that format alike count as unchanged.
            n = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.InspectionDate));
            o = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.InspectionDate));
            if (n != o) fields += OTWB.B(1569108) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.InspectionGarage.ToString(CultureInfo.InvariantCulture), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.InspectionGarage.ToString(CultureInfo.InvariantCulture), true);
            if (n != o) fields += OTWB.B(2915079) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.BillDetailsFK.ToString(), true);
            if (n != o) fields += OTWB.B(1547192) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (n != o) fields += OTWB.B(1492412) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            o = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.UpdatedOn));
            if (n != o) fields += OTWB.B(1492464) + n;

            n = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            o = ErpWeb.Services.MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (n != o) fields += OTWB.B(1492516) + n;

            if (fields == "") return null;
            var d = await ErpWeb.Services.MyCode.Utils.K(
        OTWB.B(2915122),
             fields.Substring(2),
        sqlWhere.Substring(5).Replace(OTWB.B(1492606),
        OTWB.B(1492621)));

            return DTO.VehicleInspection(d);
        }

        /// <summary>
        /// Update(item) is awaited before the key is built, so any exception from it stops the
        /// delete. The key is EntryID alone, built with the same fragment as the update's key.
        /// </summary>
        public static async Task<int> DeleteVehicleInspection(VehicleInspection item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            var sqlWhere = "";
            var EntryID = "";

            var old = await Update(item);

            EntryID = item.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = OTWB.B(1525);
            }
            sqlWhere += OTWB.B(1492638) + EntryID;

            var d = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2915122), sqlWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return d;
        }
    }
}
