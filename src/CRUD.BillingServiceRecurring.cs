/*
 * Builds and submits a new BillingServiceRecurring row. After BusinessLogic.ValidateBeforePost
 * accepts the entry, each field's value is appended in step to four parallel strings, and the
 * pieces come from OTWB.B. Those strings are trimmed and passed to Utils.I, and the reader it
 * returns is mapped back through DTO.BillingServiceRecurring.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Resources;
using Newtonsoft.Json;
using System.Data.SqlClient;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillingServiceRecurring>> Create(BillingServiceRecurring Entry)
        {
            // Validation runs before any string is built, so an entry it rejects never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Create);
            string filterCondition = "";
            string strFieldName = "";
            string strFieldValue = "";
            string strValueToUpdate = "";
            string val2Insert = "";
            // Only BillerFK and BillingName are added to strFieldName; the remaining fields feed
            // just the other three strings.
            strFieldValue = Utils.valNull(Entry.BillerFK.ToString(CultureInfo.InvariantCulture), true);
            strFieldName = strFieldName + OTWB.B(2023784) + strFieldValue;
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(2023817);
            val2Insert = val2Insert + OTWB.B(2023838) + strFieldValue;
            strFieldValue = Utils.valNull(Entry.BillingName);
            strFieldName = strFieldName + OTWB.B(2029547) + strFieldValue;
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(2029586);
            val2Insert = val2Insert + OTWB.B(2029613) + strFieldValue;
            strFieldValue = Utils.valNull(Entry.CreatedBy.ToString(), true);
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(1492285);
            val2Insert = val2Insert + OTWB.B(1492308) + strFieldValue;
            strFieldValue = Utils.valNull(Utils.ToDateString(Entry.CreatedOn));
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(1492337);
            val2Insert = val2Insert + OTWB.B(1492360) + strFieldValue;
            // The last three values come from OTWB.B, not from Entry, so nothing the caller sets
            // on those fields affects them.
            strFieldValue = OTWB.B(1525);
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(1492389);
            val2Insert = val2Insert + OTWB.B(1492412) + strFieldValue;
            strFieldValue = OTWB.B(1525);
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(1492441);
            val2Insert = val2Insert + OTWB.B(1492464) + strFieldValue;
            strFieldValue = OTWB.B(1534);
            strValueToUpdate = strValueToUpdate + OTWB.B(2226) + strFieldValue;
            filterCondition = filterCondition + OTWB.B(1492493);
            val2Insert = val2Insert + OTWB.B(1492516) + strFieldValue;
            // Every string has had at least one piece appended. The Substring calls drop the first
            // two characters of three of them and the first five of strFieldName, whose first
            // piece starts with OTWB.B(2023784). The Replace runs only on the trimmed
            // strFieldName.
            SqlDataReader S = await Utils.I(OTWB.B(2029646), filterCondition.Substring(2), strValueToUpdate.Substring(2), val2Insert.Substring(2), strFieldName.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return (DTO.BillingServiceRecurring(S));
        }
    }
}
