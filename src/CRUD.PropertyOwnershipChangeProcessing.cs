/*
 * Inserts a PropertyOwnershipChangeProcessing record. The object is validated, then each field is
 * turned into a SQL literal and appended to four parallel strings: a column list, a value list,
 * column=value assignments and a match filter. These are passed to Utils.I, and the reader it
 * returns is mapped to a list by DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using System.Web.Helpers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PropertyOwnershipChangeProcessing
        public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingInsert(PropertyOwnershipChangeProcessing c)
        {
            // Validation runs before any SQL is built, so if it throws, nothing is sent to the
            // database.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            // Every fragment gets a leading ", " or " AND " separator, which is trimmed off just
            // before the call.
            string Columns = "", Values = "", ColumnsVals = "", V = "", Where = "";
            // Numbers are formatted with the invariant culture so no locale separators reach the
            // SQL. Only the three foreign keys and DateStarted are added to Where, so they alone
            // form the match filter.
            V = Utils.valNull(c.PropertyOwnershipChangeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Where += " AND PropertyOwnershipChangeFK=" + V; Columns += ", PropertyOwnershipChangeFK"; Values += ", " + V; ColumnsVals += ", PropertyOwnershipChangeFK=" + V;
            V = Utils.valNull(c.PropertyOwnershipChangeProcessingActionFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Where += " AND PropertyOwnershipChangeProcessingActionFK=" + V; Columns += ", PropertyOwnershipChangeProcessingActionFK"; Values += ", " + V; ColumnsVals += ", PropertyOwnershipChangeProcessingActionFK=" + V;
            V = Utils.valNull(c.ActionBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Where += " AND ActionBy=" + V; Columns += ", ActionBy"; Values += ", " + V; ColumnsVals += ", ActionBy=" + V;
            V = Utils.valNull(Utils.ToDateString(c.DateStarted));
            Where += " AND DateStarted=" + V;
            Columns += ", DateStarted"; Values += ", " + V; ColumnsVals += ", DateStarted=" + V;
            // DateCompleted, Notes and the audit fields are written but never matched on.
            V = Utils.valNull(Utils.ToDateString(c.DateCompleted));
            Columns += ", DateCompleted"; Values += ", " + V; ColumnsVals += ", DateCompleted=" + V;
            V = Utils.valNull(c.Notes);
            Columns += ", Notes"; Values += ", " + V; ColumnsVals += ", Notes=" + V;
            V = Utils.valNull(c.CreatedBy.ToString(), true);
            Columns += ", CreatedBy"; Values += ", " + V; ColumnsVals += ", CreatedBy=" + V;
            V = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            Columns += ", CreatedOn"; Values += ", " + V; ColumnsVals += ", CreatedOn=" + V;
            // New rows always start active, not deleted, with row version 0.
            V = "1";
            Columns += ", IsActive"; Values += ", " + V; ColumnsVals += ", IsActive=" + V;
            V = "0";
            Columns += ", IsDeleted"; Values += ", " + V; ColumnsVals += ", IsDeleted=" + V;
            V = "0";
            Columns += ", SysRowVersion"; Values += ", " + V; ColumnsVals += ", SysRowVersion=" + V;
            // Substring(2) drops the first ", " and Substring(5) drops the first " AND ". For
            // example, " AND PropertyOwnershipChangeFK=7 AND ..." becomes
            // "PropertyOwnershipChangeFK=7 AND ...".
            System.Data.SqlClient.SqlDataReader dr = await Utils.I("PropertyOwnershipChangeProcessing", Columns.Substring(2), Values.Substring(2), ColumnsVals.Substring(2), Where.Substring(5).Replace(",CreatedOn", ",getdate()"));
            return DTO.PropertyOwnershipChangeProcessing(dr);
        }
        #endregion
    }
}
