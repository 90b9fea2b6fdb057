/*
 * Reads LucBilling rows and creates, edits and deletes LucBuilding rows using the same
 * string-assembly scheme as the other CRUD parts. OTWB.B fragments and formatted record values are
 * joined into statement pieces, passed to Utils methods, and the readers are mapped through DTO.
 * Writes first await BusinessLogic.ValidateBeforePost with the matching action. Edit and delete
 * load the stored LucBuilding through LucBuilding(obj) before building their clauses, and edit
 * compares each field with that copy so only changed columns are sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LucBilling>> LucBillingByNumber(int number)
        {
            // number is formatted with the invariant culture and appended to the OTWB.B(2741451)
            // fragment.
            var dataReader = await Utils.V(global::A.OTWB.B(2741451) + number.ToString (System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LucBilling (dataReader);
        }

        public static async Task<List<LucBilling>> LucBillingByFilter(string filter, string param)
        {
            // filter and param are joined around OTWB.B(2549533) in that order, exactly as the
            // caller passes them.
            var dataReader = await Utils.V(global::A.OTWB.B(2741558) + filter + global::A.OTWB.B(2549533) + param);
            return DTO.LucBilling (dataReader);
        }
        public static async Task<List<LucBilling>> LucBillingAll (string action, int entryID, int param)
        {
            var dataReader = await Utils.V(Models.LucBilling.ALL(action, entryID, param));
            return DTO.LucBilling (dataReader);
        }
        public static async Task<List<LucBilling>> LucBillingByUser (string action, string userID, int userBillingsPerPageFilter, int entryID, int param)
        {
            // userID is inserted as raw text between two OTWB.B fragments, so IsFilterCondition
            // must accept it first. The per-page value is an int and is formatted with the
            // invariant culture.
            if (!IsFilterCondition(userID)) throw new Exception("Invalid filter");
            var dataReader = await Utils.V(Models.LucBilling.ALL(action, entryID, param) + global::A.OTWB.B(1493668) + userID + global::A.OTWB.B(1493675) + userBillingsPerPageFilter.ToString (System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LucBilling (dataReader);
        }

        public static async Task<List<LucBilling>> LucBillingAdvancedSearch (string action, int entryID, int param, string advSearchSQL)
        {
            // advSearchSQL is appended after the base statement from LucBilling.ALL, so it must
            // carry its own leading keyword. It is checked with IsFilterCondition first.
            if (!IsFilterCondition(advSearchSQL)) throw new Exception("Invalid filter");
            var dataReader = await Utils.V(Models.LucBilling.ALL(action, entryID, param) + advSearchSQL);
            return DTO.LucBilling (dataReader);
        }

        public static async Task<List<LucBuilding>> LucBuildingCreate (LucBuilding obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            // val gathers the key filter, from BilledPropertyFK only. fld holds the column
            // fragments, inputValue the values and varField the set fragments, while varValue
            // holds the field currently being formatted.
            string fld = "";
            string val = "";
            string inputValue = "";
            string varField = "";
            string varValue = "";

            // Each line appends one field to every accumulator it belongs to. The separators these
            // appends add are removed once by the Substring calls at the end.
            varValue = Utils.valNull(obj.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true); val += global::A.OTWB.B(1564743) + varValue; inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1564792); varField += global::A.OTWB.B(1564829) + varValue;
            varValue = Utils.valNull(obj.SquareMeterAreaPerFloor.ToString(CultureInfo.InvariantCulture), true); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(2741673); varField += global::A.OTWB.B(2741724) + varValue;
            varValue = Utils.valNull(obj.FloorCount.ToString(), true); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(2507439); varField += global::A.OTWB.B(2507464) + varValue;
            varValue = Utils.valNull(obj.OwnerFK.ToString(CultureInfo.InvariantCulture), true); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(2010653); varField += global::A.OTWB.B(2010672) + varValue;
            varValue = Utils.valNull(obj.CreatedBy.ToString(), true); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1492285); varField += global::A.OTWB.B(1492308) + varValue;
            varValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1492337); varField += global::A.OTWB.B(1492360) + varValue;
            // The last three columns get fixed OTWB.B values instead of fields of obj, so whatever
            // obj holds for them is not written on create.
            varValue = global::A.OTWB.B(1525); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1492389); varField += global::A.OTWB.B(1492412) + varValue;
            varValue = global::A.OTWB.B(1525); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1492441); varField += global::A.OTWB.B(1492464) + varValue;
            varValue = global::A.OTWB.B(1534); inputValue += global::A.OTWB.B(2226) + varValue; fld += global::A.OTWB.B(1492493); varField += global::A.OTWB.B(1492516) + varValue;

            // Arguments reach Utils.I in the order table, fld, inputValue, varField, val. The
            // Substring offsets must match the length of the separator fragments, and Replace
            // touches only the key filter.
            var dataReader = await Utils.I(global::A.OTWB.B(2741781), fld.Substring(2), inputValue.Substring(2), varField.Substring(2), val.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LucBuilding (dataReader);
        }

        public static async Task<List<LucBuilding>> LucBuildingEdit (LucBuilding obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            // In this method the names take different roles: inputValue collects the where clause,
            // fld the set list, varField the stored value and varValue the incoming value.
            string fld = "";
            string inputValue = "";
            string varField = "";
            string varValue = "";

            // The LucBuilding returned for obj is the baseline that every field below is compared
            // against.
            var data = await LucBuilding (obj);
            LucBuilding dataOld;
            dataOld = data;
            data = null;

            // EntryID goes only into the where clause and is never compared.
            varValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true); inputValue += global::A.OTWB.B(1492638) + varValue;
            varValue = Utils.valNull(obj.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            varField = Utils.valNull(dataOld.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: if only FloorCount changes, say from 3 to 4, fld ends up holding just the
            // FloorCount fragment, and the other columns stay out of the statement.
            if (varValue != varField) fld += global::A.OTWB.B(1564829) + varValue;

            varValue = Utils.valNull(obj.SquareMeterAreaPerFloor.ToString(CultureInfo.InvariantCulture), true);
            varField = Utils.valNull(dataOld.SquareMeterAreaPerFloor.ToString(CultureInfo.InvariantCulture), true);
            if (varValue != varField) fld += global::A.OTWB.B(2741724) + varValue;

            varValue = Utils.valNull(obj.FloorCount.ToString(), true);
            varField = Utils.valNull(dataOld.FloorCount.ToString(), true);
            if (varValue != varField) fld += global::A.OTWB.B(2507464) + varValue;

            varValue = Utils.valNull(obj.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            varField = Utils.valNull(dataOld.OwnerFK.ToString(CultureInfo.InvariantCulture), true);
            if (varValue != varField) fld += global::A.OTWB.B(2010672) + varValue;

            varValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            varField = Utils.valNull(dataOld.UpdatedBy.ToString(), true);
            if (varValue != varField) fld += global::A.OTWB.B(1492412) + varValue;

            varValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            varField = Utils.valNull(Utils.ToDateString(dataOld.UpdatedOn));
            if (varValue != varField) fld += global::A.OTWB.B(1492464) + varValue;

            varValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            varField = Utils.valNull(dataOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (varValue != varField) fld += global::A.OTWB.B(1492516) + varValue;

            // If no field changed, no statement is sent and the result is null. This also keeps
            // fld.Substring(2) from throwing on an empty string.
            if (fld == "")
                return null;
            else
            {
                var dataReader = await Utils.K(global::A.OTWB.B(2741781), fld.Substring(2), inputValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.LucBuilding(dataReader);
            }                
        }

        public static async Task<int> LucBuildingDelete (LucBuilding obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string fld = "";
            string varValue = "";

            var data = await LucBuilding (obj);
            LucBuilding dataOld;
            dataOld = data;
            data = null;

            // EntryID is formatted with the invariant culture; if the text is empty, OTWB.B(1525)
            // takes its place.
            varValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(varValue))
                varValue = global::A.OTWB.B(1525);

            fld += global::A.OTWB.B(1492638) + varValue;
            // The where clause loses its five-character lead and has OTWB.B(1492606) replaced by
            // OTWB.B(1492621) before Utils.M receives it; Utils.M's int result is returned as is.
            return await Utils.M(global::A.OTWB.B(2741781), fld.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
