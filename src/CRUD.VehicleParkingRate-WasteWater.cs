/*
 * Reads VehicleParkingRate rows through a checked search and paged queries, and creates, edits and
 * deletes WasteWater rows. Each of the seven search arguments is screened first: it passes when
 * its lower-cased text equals the value compared at that step, or when it parses as an int or a
 * DateTime; otherwise an exception is thrown before any query runs. Every WasteWater write runs
 * BusinessLogic.ValidateBeforePost first. Edit and delete then call EditCheckConcurrency, and edit
 * sends only the fields whose formatted text changed.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleParkingRate>> SearchVehicleParkingRates(string firstId, string secondId, string firstDate, string thirdId, string secondDate, string fourthId, string fifthId)
        {
            int number;
            DateTime date;
            // Arguments one, two, four, six and seven are checked as int, and three and five as
            // DateTime. A null argument throws NullReferenceException from ToLower, and
            // DateTime.TryParse uses the current culture, so date acceptance follows the server's
            // culture.
            if (firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out number)) throw new Exception(global::A.OTWB.B(1579550));
            if (secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out number)) throw new Exception(global::A.OTWB.B(1579639));
            if (firstDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(firstDate, out date)) throw new Exception(global::A.OTWB.B(1579734));
            if (thirdId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdId, out number)) throw new Exception(global::A.OTWB.B(1579835));
            if (secondDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(secondDate, out date)) throw new Exception(global::A.OTWB.B(1579930));
            if (fourthId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fourthId, out number)) throw new Exception(global::A.OTWB.B(1580029));
            if (fifthId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fifthId, out number)) throw new Exception(global::A.OTWB.B(1580118));
            // The screened arguments are concatenated between fixed text pieces in parameter
            // order, so callers must pass them in exactly this order.
            var dr = await Utils.V(global::A.OTWB.B(1580203) + firstId + global::A.OTWB.B(1577752) + secondId + global::A.OTWB.B(1580341) + firstDate + global::A.OTWB.B(1580442) + thirdId + global::A.OTWB.B(1580549) + secondDate + global::A.OTWB.B(1580656) + fourthId + global::A.OTWB.B(1580757) + fifthId + global::A.OTWB.B(1508159));
            return DTO.VehicleParkingRate(dr);
        }

        public static async Task<List<VehicleParkingRate>> GetVehicleParkingRates(string filter, int first, int second)
        {
            // filter, first and second are passed unchanged to ALL, and the reader is mapped by
            // DTO.VehicleParkingRate.
            var dr = await Utils.V(Models.VehicleParkingRate.ALL(filter, first, second));
            return DTO.VehicleParkingRate(dr);
        }

        public static async Task<List<VehicleParkingRate>> GetVehicleParkingRatesBy(string filter, string field, int value, int first, int second)
        {
            // field must pass IsColumnName or an ArgumentException naming the parameter is thrown;
            // value is rendered with invariant culture before being appended.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var dr = await Utils.V(Models.VehicleParkingRate.ALL(filter, first, second) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleParkingRate(dr);
        }

        public static async Task<List<VehicleParkingRate>> GetVehicleParkingRatesWhere(string filter, int first, int second, string clause)
        {
            // clause is appended verbatim after the paged query once IsFilterCondition accepts it.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.VehicleParkingRate.ALL(filter, first, second) + clause);
            return DTO.VehicleParkingRate(dr);
        }

        public static async Task<List<WasteWater>> CreateWasteWater(WasteWater entry)
        {
            // Validation as a create runs before any SQL is built, so a rejection stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);
            string keys, condition, newVal, values, cols;
            keys = condition = newVal = values = cols = "";
            // AddressLocationFK and InspectionDate are the only fields added to condition as well
            // as to the values, keys and cols lists, so those two form the match condition.
            newVal = Utils.valNull(entry.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1562190) + newVal;
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1562241);
            cols = cols + global::A.OTWB.B(1562280) + newVal;
            newVal = Utils.valNull(Utils.ToDateString(entry.InspectionDate));
            condition = condition + global::A.OTWB.B(1569030) + newVal;
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1569075);
            cols = cols + global::A.OTWB.B(1569108) + newVal;
            newVal = Utils.valNull(entry.Notes);
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1493949);
            cols = cols + global::A.OTWB.B(1493964) + newVal;
            newVal = Utils.valNull(entry.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1492285);
            cols = cols + global::A.OTWB.B(1492308) + newVal;
            newVal = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1492337);
            cols = cols + global::A.OTWB.B(1492360) + newVal;
            // The last three fields take fixed values rather than values from entry, so their
            // content does not depend on what the caller posts.
            newVal = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1492389);
            cols = cols + global::A.OTWB.B(1492412) + newVal;
            newVal = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1492441);
            cols = cols + global::A.OTWB.B(1492464) + newVal;
            newVal = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + newVal;
            keys += global::A.OTWB.B(1492493);
            cols = cols + global::A.OTWB.B(1492516) + newVal;
            // Each Substring trims the start of its list, so an empty list would make Substring
            // throw ArgumentOutOfRangeException; here every list receives at least one append.
            var dr = await Utils.I(global::A.OTWB.B(1580832), keys.Substring(2), values.Substring(2), cols.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WasteWater(dr);
        }

        public static async Task<List<WasteWater>> UpdateWasteWater(WasteWater entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
            string keys, condition, fieldNamenew, fieldNameold;
            keys = condition = fieldNamenew = fieldNameold = "";
            // EditCheckConcurrency can throw and stop the edit, and the record it returns is the
            // baseline that every posted field is compared against.
            var orgData = await EditCheckConcurrency(entry);
            fieldNamenew = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + fieldNamenew;
            fieldNamenew = Utils.valNull(entry.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            fieldNameold = Utils.valNull(orgData.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is appended to keys only when its formatted posted text differs from the
            // stored text, and EntryID goes only into condition.
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1562280) + fieldNamenew;
            fieldNamenew = Utils.valNull(Utils.ToDateString(entry.InspectionDate));
            fieldNameold = Utils.valNull(Utils.ToDateString(orgData.InspectionDate));
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1569108) + fieldNamenew;
            fieldNamenew = Utils.valNull(entry.Notes);
            fieldNameold = Utils.valNull(orgData.Notes);
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1493964) + fieldNamenew;
            fieldNamenew = Utils.valNull(entry.UpdatedBy.ToString(), true);
            fieldNameold = Utils.valNull(orgData.UpdatedBy.ToString(), true);
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1492412) + fieldNamenew;
            fieldNamenew = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            fieldNameold = Utils.valNull(Utils.ToDateString(orgData.UpdatedOn));
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1492464) + fieldNamenew;
            fieldNamenew = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fieldNameold = Utils.valNull(orgData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fieldNamenew != fieldNameold) keys += global::A.OTWB.B(1492516) + fieldNamenew;
            // When no field differs, the method returns default, which is null for this list type,
            // and makes no database call.
            if (keys == "") return default;
            var dr = await Utils.K(global::A.OTWB.B(1580832), keys.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WasteWater(dr);
        }

        public static async Task<int> DeleteWasteWater(WasteWater entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
            string condition, entryId;
            condition = entryId = "";
            // EditCheckConcurrency runs for its checks, and any exception it throws stops the
            // delete.
            var oldData = await EditCheckConcurrency(entry);
            entryId = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = global::A.OTWB.B(1525);
            condition = condition + global::A.OTWB.B(1492638) + entryId;
            // The delete call receives only the EntryID condition and returns an int result.
            return await Utils.M(global::A.OTWB.B(1580832), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
