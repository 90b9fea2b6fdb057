/*
 * Reads ParkingZoneRate rows and creates, edits and deletes PrepaidDuration rows. Each method
 * builds text, often mixing OTWB.B values with arguments, and awaits a Utils call with it; list
 * results come back through a DTO converter. Each PrepaidDuration write first awaits
 * BusinessLogic.ValidateBeforePost with its CrudAction. Create fills parallel strings field by
 * field, edit sends only the fields whose formatted value changed from the stored row, and delete
 * targets item.EntryID.
 */
using System.Threading.Tasks;
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<ParkingZoneRate>> ReadParkingZoneRate(int id)
        {
            // The id follows the OTWB.B text as invariant-culture digits.
            SqlDataReader dataReader = await Utils.V(OTWB.B(1795219) + id.ToString(CultureInfo.InvariantCulture));

            List<ParkingZoneRate> result = DTO.ParkingZoneRate(dataReader);

            return result;
        }

        public async static Task<List<ParkingZoneRate>> ReadParkingZoneRatesByKeys(string firstKey, string secondKey, string thirdKey)
        {
            // A key passes if its lowercase form equals OTWB.B(1525) or it parses as Int32;
            // otherwise the matching OTWB.B message is thrown. Keys are checked first, second,
            // third, so only the first bad key is reported. A null key throws at ToLower.
            if (firstKey.ToLower() != OTWB.B(1525) && !Int32.TryParse(firstKey, out int intDummy))
            {
                throw new Exception(OTWB.B(1794542));
            }

            if (secondKey.ToLower() != OTWB.B(1525) && !Int32.TryParse(secondKey, out intDummy))
            {
                throw new Exception(OTWB.B(1795336));
            }

            if (thirdKey.ToLower() != OTWB.B(1525) && !Int32.TryParse(thirdKey, out intDummy))
            {
                throw new Exception(OTWB.B(1795423));
            }

            // The keys are placed unchanged between OTWB.B pieces, in argument order.
            SqlDataReader dataReader = await Utils.V(OTWB.B(1795518) + firstKey + OTWB.B(1794878) + secondKey + OTWB.B(1794989) + thirdKey);

            List<ParkingZoneRate> result = DTO.ParkingZoneRate(dataReader);

            return result;
        }

        public async static Task<List<ParkingZoneRate>> ReadParkingZoneRatesPage(string similar, int page, int pageSize)
        {
            // similar, page and pageSize are passed to ParkingZoneRate.ALL unchanged.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.ParkingZoneRate.ALL(similar, page, pageSize));

            List<ParkingZoneRate> result = DTO.ParkingZoneRate(dataReader);

            return result;
        }

        public async static Task<List<ParkingZoneRate>> ReadParkingZoneRatesPageWithPermissions(string similar, string additionalFilterForPermissionsManagement, int filterId, int page, int pageSize)
        {
            // The filter must pass IsFilterCondition. It then sits between two OTWB.B pieces,
            // followed by filterId in invariant digits, for example filterId 3 appends "3".
            if (!IsFilterCondition(additionalFilterForPermissionsManagement)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.ParkingZoneRate.ALL(similar, page, pageSize) + OTWB.B(1493668) + additionalFilterForPermissionsManagement + OTWB.B(1493675) + filterId.ToString(CultureInfo.InvariantCulture));

            List<ParkingZoneRate> result = DTO.ParkingZoneRate(dataReader);

            return result;
        }

        public async static Task<List<ParkingZoneRate>> ReadParkingZoneRatesPageFiltered(string similar, int page, int pageSize, string additionalFilter)
        {
            // A filter that IsFilterCondition rejects throws before any query is built.
            if (!IsFilterCondition(additionalFilter)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.ParkingZoneRate.ALL(similar, page, pageSize) + additionalFilter);

            List<ParkingZoneRate> result = DTO.ParkingZoneRate(dataReader);

            return result;
        }

        public async static Task<List<PrepaidDuration>> CreatePrepaidDuration(PrepaidDuration item /* PrepaidDuration element */
        )
        {
            // A validation failure propagates here before any string is built.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string Includes = "";
            string Values = "";
            string FieldValues = "";
            string setValues = "";

            // Each block formats one value and appends it to FieldValues and setValues, along with
            // a matching piece in Includes, which keeps the three strings in step. Only
            // PrepaidDurationName also goes into Values.
            string validatedNewValue = "";
            validatedNewValue = Utils.valNull(item.PrepaidDurationName);
            Values = Values + OTWB.B(1795662) + validatedNewValue;
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1795717);
            setValues = setValues + OTWB.B(1795760) + validatedNewValue;

            // A numeric value gets true as valNull's second argument. DurationInMonths uses the
            // invariant culture so its digits do not follow the server culture.
            validatedNewValue = Utils.valNull(item.DurationInMonths.ToString(CultureInfo.InvariantCulture), true);
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1795809);
            setValues = setValues + OTWB.B(1795846) + validatedNewValue;

            validatedNewValue = Utils.valNull(item.CreatedBy.ToString(), true);
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1492285);
            setValues = setValues + OTWB.B(1492308) + validatedNewValue;

            validatedNewValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1492337);
            setValues = setValues + OTWB.B(1492360) + validatedNewValue;

            // The last three fields take fixed OTWB.B values, not values from item.
            validatedNewValue = OTWB.B(1525);
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1492389);
            setValues = setValues + OTWB.B(1492412) + validatedNewValue;

            validatedNewValue = OTWB.B(1525);
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1492441);
            setValues = setValues + OTWB.B(1492464) + validatedNewValue;

            validatedNewValue = OTWB.B(1534);
            FieldValues = FieldValues + OTWB.B(2226) + validatedNewValue;
            Includes += OTWB.B(1492493);
            setValues = setValues + OTWB.B(1492516) + validatedNewValue;

            // Includes, FieldValues and setValues lose their first two characters. Values loses
            // five and passes through the Replace before Utils.I receives it.
            SqlDataReader dataReader =
              await Utils.I(OTWB.B(1795889),
              Includes.Substring(2),
              FieldValues.Substring(2),
              setValues.Substring(2),
              Values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<PrepaidDuration> result = DTO.PrepaidDuration(dataReader);

            return result;
        }

        /// <summary>
        /// Compares valNull outputs as strings and keeps a field only if its text differs. For
        /// example DurationInMonths 6 against a stored 6 gives equal text and is skipped.
        /// </summary>
        public async static Task<List<PrepaidDuration>> EditPrepaidDuration(PrepaidDuration item /* PrepaidDuration element */
        )
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string Includes = "";
            string FieldNames = "";
            string validatedNewValue = "";
            string validatedCurrValue = "";

            // The stored row is loaded after validation. If that call returns null, the first
            // currentRow access throws NullReferenceException.
            PrepaidDuration dbRow = await CRUD.PrepaidDuration(item);

            PrepaidDuration currentRow = dbRow;
            dbRow = null;

            int entryId = item.EntryID;
            // The row to update is picked by item.EntryID, not by the stored row's id.
            FieldNames = FieldNames + OTWB.B(1492638) + (validatedNewValue = Utils.valNull(entryId.ToString(CultureInfo.InvariantCulture), true));

            validatedNewValue = Utils.valNull(item.PrepaidDurationName);
            validatedCurrValue = Utils.valNull(currentRow.PrepaidDurationName);
            if (validatedNewValue != validatedCurrValue) Includes = Includes + OTWB.B(1795760) + validatedNewValue;

            validatedNewValue = Utils.valNull(item.DurationInMonths.ToString(CultureInfo.InvariantCulture), true);
            validatedCurrValue = Utils.valNull(currentRow.DurationInMonths.ToString(CultureInfo.InvariantCulture), true);
            if (validatedNewValue != validatedCurrValue) Includes = Includes + OTWB.B(1795846) + validatedNewValue;

            // UpdatedBy and UpdatedOn are written only if they differ from the stored values, like
            // every other field.
            validatedNewValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            validatedCurrValue = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (validatedNewValue != validatedCurrValue) Includes = Includes + OTWB.B(1492412) + validatedNewValue;

            validatedNewValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            validatedCurrValue = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
            if (validatedNewValue != validatedCurrValue) Includes = Includes + OTWB.B(1492464) + validatedNewValue;

            validatedNewValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            validatedCurrValue = Utils.valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (validatedNewValue != validatedCurrValue) Includes = Includes + OTWB.B(1492516) + validatedNewValue;


            // When every compared value matches, the method returns null rather than an empty
            // list, and Utils.K is not called.
            if (Includes == "")
            {
                //no changes detected
                return null;
            }

            // Includes loses two characters, and FieldNames loses five before the same Replace
            // used in create.
            SqlDataReader dataReader =
              await Utils.K(OTWB.B(1795889),
              Includes.Substring(2),
              FieldNames.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<PrepaidDuration> result = DTO.PrepaidDuration(dataReader);

            return result;
        }

        public async static Task<int> DeletePrepaidDuration(PrepaidDuration item /* PrepaidDuration element */
        )
        {
            // Validation as a Delete must succeed before the id is read.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string Includes = "";
            string FieldNames = "";

            PrepaidDuration dbRow = await CRUD.PrepaidDuration(item);
            PrepaidDuration currentRow = dbRow;
            dbRow = null;
            int entryId = item.EntryID;
            FieldNames = entryId.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(FieldNames)) { FieldNames = OTWB.B(1525); }
            // The row is picked by the OTWB.B piece followed by the id digits, for example "42"
            // for EntryID 42. The first five characters are then cut and the Replace applied
            // before Utils.M. The int that Utils.M returns is returned unchanged.
            Includes = Includes + OTWB.B(1492638) + FieldNames;

            int result = await Utils.M(OTWB.B(1795889),
              Includes.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
    }
}
