/*
 * Builds SQL command text for tax types and tax tables, runs it through the Utils helpers and
 * turns each returned reader into model lists with the matching DTO method. InsertTaxType
 * validates first, then grows parallel column, value and assignment lists plus a name match and
 * hands all four to Utils.I. ValidateTaxTable reloads a tax table by EntryID and requires an
 * unchanged SysRowVersion. When a user other than the creator is updating, it also walks a chain
 * of group, access and helper lookups. The TaxTable overloads differ only in the query text passed
 * to Utils.V.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every field append starts with ", ", so the lists stay in step and a single Substring(2)
        /// at the end removes the leading separator.
        /// </summary>
        public static async Task<List<TaxType>> InsertTaxType(TaxType taxType)
        {
            string paramList = "";
            string whereClause = "";
            string value = "";
            string valueList = "";
            string setList = "";
            // Validation runs before any text is built; a rejected tax type throws here and
            // Utils.I is never reached.
            await BusinessLogic.ValidateBeforePost(taxType, Utils.CrudAction.Create);
            value = Utils.valNull(taxType.TaxTypeName);
            // Only TaxTypeName feeds whereClause; the remaining fields go into the column, value
            // and assignment lists alone.
            whereClause = whereClause + ", TaxTypeName = " + value;
            valueList = valueList + ", " + value;
            paramList += ", TaxTypeName";
            setList = setList + ", TaxTypeName = " + value;
            value = Utils.valNull(taxType.PaymentFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", PaymentFrequencyFK";
            setList = setList + ", PaymentFrequencyFK = " + value;
            value = Utils.valNull(taxType.IsPaidByCorporate.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", IsPaidByCorporate";
            setList = setList + ", IsPaidByCorporate = " + value;
            value = Utils.valNull(taxType.IsPaidByNoncorporate.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", IsPaidByNoncorporate";
            setList = setList + ", IsPaidByNoncorporate = " + value;
            value = Utils.valNull(taxType.IsPaidToState.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", IsPaidToState";
            setList = setList + ", IsPaidToState = " + value;
            value = Utils.valNull(taxType.AccountChartFK.ToString(), true);
            valueList = valueList + ", " + value;
            paramList += ", AccountChartFK";
            setList = setList + ", AccountChartFK = " + value;
            value = Utils.valNull(taxType.CreatedBy.ToString(), true);
            valueList = valueList + ", " + value;
            paramList += ", CreatedBy";
            setList = setList + ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(taxType.CreatedOn));
            valueList = valueList + ", " + value;
            paramList += ", CreatedOn";
            setList = setList + ", CreatedOn = " + value;
            // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object: a new row gets null
            // update fields and IsDeleted 0.
            value = "null";
            valueList = valueList + ", " + value;
            paramList += ", UpdatedBy";
            setList = setList + ", UpdatedBy = " + value;
            value = "null";
            valueList = valueList + ", " + value;
            paramList += ", UpdatedOn";
            setList = setList + ", UpdatedOn = " + value;
            value = "0";
            valueList = valueList + ", " + value;
            paramList += ", IsDeleted";
            setList = setList + ", IsDeleted = " + value;
            value = Utils.valNull(taxType.IsPaidToLocal.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", IsPaidToLocal";
            setList = setList + ", IsPaidToLocal = " + value;
            value = Utils.valNull(taxType.IsPaidToFederal.ToString(CultureInfo.InvariantCulture), true);
            valueList = valueList + ", " + value;
            paramList += ", IsPaidToFederal";
            setList = setList + ", IsPaidToFederal = " + value;
            // Example: paramList ", TaxTypeName, PaymentFrequencyFK, ..." becomes "TaxTypeName,
            // PaymentFrequencyFK, ...", and whereClause ", TaxTypeName = <value>" becomes
            // "TaxTypeName = <value>". All four strings are non-empty here, so Substring(2) cannot
            // throw.
            var rdr = await Utils.I("TaxType", paramList.Substring(2), valueList.Substring(2), setList.Substring(2), whereClause.Substring(2).Replace(" WHERE ", ""));
            return DTO.TaxType(rdr);
        }

        /// <summary>
        /// Returns the stored row rather than the argument once the lookup, rowversion and rights
        /// checks below pass; any failed check throws.
        /// </summary>
        public static async Task<TaxTable> ValidateTaxTable(TaxTable taxTable)
        {
            var existing = await TaxTable(taxTable.EntryID);
            // Exactly one row must come back: an unknown EntryID (zero rows) and duplicates both
            // abort.
            if (existing == null || existing.Count != 1) throw new Exception("Tax Type(s) could not be loaded for validation");
            var current = existing[0];
            // The caller's SysRowVersion must equal the stored one, so an update based on a row
            // that has changed since it was read is refused.
            if (current.SysRowVersion != taxTable.SysRowVersion) throw new Exception("Invalid Rowversion, Operation Aborted - Earlier entry was probably edited by another user");
            // Rights checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; a creator updating their own row, or a missing id on either side, goes
            // straight to the return.
            if (taxTable.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != taxTable.UpdatedBy.Value)
            {
                var groups = await DTO.Config("SELECT * FROM UserToGroup Where UserFK=" + taxTable.UpdatedBy.Value);
                // Any UserToGroup row for the updating user ends the checks with no further
                // lookup.
                if (groups == null || groups.Count == 0)
                {
                    var access = await DTO.UserData("SP_CheckAccess " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.GetSessionValue(Sessions.SessionID, "null") + ", Request.Path, " + current.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                    // If the access lookup yields no row, or an inactive or deleted one, no
                    // exception is raised and the stored row is returned.
                    if (access != null && access.Count > 0 && access[0].IsActive && !access[0].IsDeleted)
                    {
                        var check = await Utils.GetDTAsync("EXEC HLPRCheckIfAccessCanBeAllowed " + taxTable.UpdatedBy.Value + "," + current.CreatedBy.Value + "");
                        // The helper's first cell decides: no result or "0" denies the update, and
                        // any other value lets it through.
                        if (check == null || check.Rows.Count == 0 || check.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("User does not have sufficient rights to update this reocrd.");
                        }
                    }
                }
            }
            return current;
        }

        public static async Task<List<TaxTable>> TaxTable()
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.TaxTable.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTable(rdr);
        }

        public static async Task<List<TaxTable>> TaxTable(int entryId)
        {
            var rdr = await Utils.V("EXEC ERP_TaxTable_GetByEntryID " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTable(rdr);
        }

        public static async Task<List<TaxTable>> TaxTable(string filter, int pageNumber, int pageSize)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.TaxTable.ALL(filter, pageNumber, pageSize));
            return DTO.TaxTable(rdr);
        }

        public static async Task<List<TaxTable>> TaxTable(string filter, int pageNumber, int pageSize, string condition)
        {
            // condition is appended verbatim after the generated query, so IsFilterCondition must
            // accept it first; a rejected condition throws before any query runs.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.TaxTable.ALL(filter, pageNumber, pageSize) + condition);
            return DTO.TaxTable(rdr);
        }

        public static async Task<List<TaxTable>> TaxTable(string filter, string field, int id, int pageNumber, int pageSize)
        {
            // field is placed right before the id with nothing between them, so it must end with
            // its own comparison: a field ending in "=" with id 7 yields "...=7".
            var rdr = await Utils.V(ErpWeb.Services.Models.TaxTable.ALL(filter, pageNumber, pageSize) + "" + field + "" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTable(rdr);
        }

        /// <summary>
        /// Each argument is either the text "null" in any letter case or must parse as an integer.
        /// The original strings, not the parsed numbers, go into the EXEC call.
        /// </summary>
        public static async Task<List<TaxTable>> TaxTable(string firstId, string secondId)
        {
            int parsed;
            if (firstId.ToLower() != "null")
            {
                if (!int.TryParse(firstId, out parsed))
                {
                    throw new Exception("FirstID value could not be parsed as Integer");
                }
            }
            if (secondId.ToLower() != "null" && !int.TryParse(secondId, out parsed))
            {
                throw new Exception("SecondID value could not be parsed as Integer");
            }
            // Example: "NULL" and "12" pass both checks and produce EXEC
            // ERP_TaxTable_GetByFirstIDSecondID NULL, 12.
            var rdr = await Utils.V("EXEC ERP_TaxTable_GetByFirstIDSecondID " + firstId + ", " + secondId);
            return DTO.TaxTable(rdr);
        }
    }

}
