/*
 * Handles billing service tax edits, deletes and reads. ReadForUpdate is the shared gate that
 * reloads the row through spGetBillingServiceTax and checks its version and ownership before a
 * write. Update compares each field of the incoming entry with the stored one and, when any
 * differ, sends the change list and key text to Utils.K under spInsAuditLog. Delete sends the key
 * text to Utils.ExecSPScalarAsync under the same name. The read overloads pass either stored
 * procedure arguments or the model's paged ALL query to Utils.V and map the reader with
 * DTO.BillingServiceTax.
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
        /// <summary>
        /// Compares BillingServiceFK, TaxTypeFK, TaxAmount, UpdatedBy, UpdatedOn and IsDeleted, and
        /// returns null without any call when none differ.
        /// </summary>
        public async Task<List<BillingServiceTax>> Update(BillingServiceTax entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
            var prvData = "";
            var newData = "";
            var fld = "";
            var prvFld = "";
            var entryInDB = await ReadForUpdate(entry);
            // newData holds the key as 'Entry ID : <id>'. Substring(5) later drops 'Entry',
            // leaving ' ID : 42' for an id rendered as 42.
            fld = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true); newData += "Entry ID : " + fld;
            fld = Utils.valNull(entry.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true); prvFld = Utils.valNull(entryInDB.BillingServiceFK.ToString(CultureInfo.InvariantCulture), true);
            // Each difference appends ', Name:newValue' to prvData, keeping only the new value;
            // Substring(2) strips the first separator before the call.
            if (fld != prvFld) { prvData = prvData + ", " + "BillingServiceFK" + ":" + fld; }
            fld = Utils.valNull(entry.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true); prvFld = Utils.valNull(entryInDB.TaxTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (fld != prvFld) { prvData = prvData + ", " + "TaxTypeFK" + ":" + fld; }
            fld = Utils.valNull(entry.TaxAmount.ToString(CultureInfo.InvariantCulture), true); prvFld = Utils.valNull(entryInDB.TaxAmount.ToString(CultureInfo.InvariantCulture), true);
            if (fld != prvFld) { prvData = prvData + ", " + "TaxAmount" + ":" + fld; }
            fld = Utils.valNull(entry.UpdatedBy.ToString(), true); prvFld = Utils.valNull(entryInDB.UpdatedBy.ToString(), true);
            if (fld != prvFld) { prvData = prvData + ", " + "UpdatedBy" + ":" + fld; }

            fld = Utils.valNull(Utils.ToDateString(entry.UpdatedOn)); prvFld = Utils.valNull(Utils.ToDateString(entryInDB.UpdatedOn));
            if (fld != prvFld) { prvData = prvData + ", " + "UpdatedOn" + ":" + fld; }
            fld = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); prvFld = Utils.valNull(entryInDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld != prvFld) { prvData = prvData + ", " + "IsDeleted" + ":" + fld; }
            if (prvData == "") { return null; }
            // Single quotes in the key text are replaced with tildes before it reaches Utils.K.
            var rdr = await Utils.K("spInsAuditLog", prvData.Substring(2), newData.Substring(5).Replace("'", "~"));

            return DTO.BillingServiceTax(rdr);
        }
        /// <summary>
        /// Calls ReadForUpdate so that a missing row, a version mismatch or a refused editor throws
        /// before anything is written.
        /// </summary>
        public async Task<int> Delete(BillingServiceTax entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
            var prvData = "";
            var newData = "";
            var entryInDB = await ReadForUpdate(entry);
            newData = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newData)) { newData = "null"; }
            prvData = prvData + "Entry ID : " + newData;
            // As in Update, 'Entry ID : 42' becomes ' ID : 42' after Substring(5), with quotes
            // turned into tildes. The integer scalar from the procedure is returned.
            var res = await Utils.ExecSPScalarAsync("spInsAuditLog", prvData.Substring(5).Replace("'", "~"));
            return res;
        }

        /// <summary>
        /// Throws when EntryID does not match exactly one row or when SysRowVersion differs. If
        /// UpdatedBy and CreatedBy are both set and differ, a config row for the editor returns the
        /// stored row at once. Otherwise an active, undeleted creator leads to one more query, and
        /// a missing row or a matching first cell from it throws.
        /// </summary>
        public static async Task<BillingServiceTax> ReadForUpdate(BillingServiceTax entry)
        {
            var entries = await BillingServiceTax(entry.EntryID);
            if (entries == null || entries.Count != 1)
            {
                throw new Exception("");
            }
            var entryInDB = entries[0];
            if (entryInDB.SysRowVersion != entry.SysRowVersion)
            {
                throw new Exception("");
            }
            if (entry.UpdatedBy.HasValue && entryInDB.CreatedBy.HasValue && entryInDB.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                var config = await DTO.Config("" + entry.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0)
                {
                    return entryInDB;
                }
                var users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + entryInDB.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("" + entry.UpdatedBy.Value.ToString() + "" + entryInDB.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("");
                    }
                }
            }
            return entryInDB;
        }

        public static async Task<List<BillingServiceTax>> BillingServiceTax(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader Rdr;

            // EntryID is written with the invariant culture as the procedure's single argument.
            Rdr = await Utils.V("spGetBillingServiceTax " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillingServiceTax(Rdr);
        }

        public async Task<List<BillingServiceTax>> BillingServiceTax(string EntryID, string Option)
        {
            // Both arguments must be the word null in any case or an integer. They are passed as
            // 'spGetBillingServiceTax <EntryID>, <Option>', so '5' and 'null' become
            // 'spGetBillingServiceTax 5, null'.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out var argAsInt))
            {
                throw new Exception("Invalid Entry ID");
            }
            if (Option.ToLower() != "null" && !int.TryParse(Option, out argAsInt))
            {
                throw new Exception("Invalid Option");
            }
            var rdr = await Utils.V("spGetBillingServiceTax " + EntryID + ", " + Option);
            return DTO.BillingServiceTax(rdr);
        }

        public async Task<List<BillingServiceTax>> BillingServiceTax()
        {
            var rdr = await Utils.V(Models.BillingServiceTax.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillingServiceTax(rdr);
        }
        public async Task<List<BillingServiceTax>> BillingServiceTax(string AdditionalWhere, int Rows, int Pages)
        {
            var rdr = await Utils.V(Models.BillingServiceTax.ALL(AdditionalWhere, Rows, Pages));
            return DTO.BillingServiceTax(rdr);
        }
        /// <summary>
        /// OrderBy is appended as is after the paged query, so IsFilterCondition must accept it
        /// first.
        /// </summary>
        public async Task<List<BillingServiceTax>> BillingServiceTax(string AdditionalWhere, int Rows, int Pages, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.BillingServiceTax.ALL(AdditionalWhere, Rows, Pages) + OrderBy);
            return DTO.BillingServiceTax(rdr);
        }
        public async Task<List<BillingServiceTax>> BillingServiceTax(string AdditionalWhere, string OrderBy, int numRows, int Rows, int Pages)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Builds ' Order By <OrderBy> OFFSET <numRows> ROWS'; with OrderBy EntryID and numRows
            // 20 the tail is ' Order By EntryID OFFSET 20 ROWS'.
            var rdr = await Utils.V(Models.BillingServiceTax.ALL(AdditionalWhere, Rows, Pages) + " Order By " + OrderBy + " OFFSET " + numRows.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.BillingServiceTax(rdr);
        }
    }
}
