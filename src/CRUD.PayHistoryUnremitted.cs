/*
 * Inserts one PayHistoryUnremitted row. After BusinessLogic.ValidateBeforePost, it builds four
 * texts that grow in step: a column list, a value list, "column = value" pairs and a key
 * condition. It passes them with the table name to Utils.I and maps the returned reader through
 * DTO.PayHistoryUnremitted. UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
 * whatever the model holds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PayHistoryUnremitted>> POST(PayHistoryUnremitted R)
        {
            // validate before executing
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);

            string COLs = "", SETs = "", x = "", Vals = "", VALs = "";

            // Only PayHistoryFK feeds SETs. For PayHistoryFK 7, SETs is " AND [PayHistoryFK] = 7";
            // Substring(5) later strips " AND " to leave "[PayHistoryFK] = 7".
            x = Utils.valNull(R.PayHistoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); SETs = SETs + " AND [PayHistoryFK] = " + x; Vals = Vals + ", " + x; COLs = COLs + ", [PayHistoryFK]"; VALs = VALs + ", [PayHistoryFK] = " + x;
            x = Utils.valNull(R.AmountUnremitted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); Vals = Vals + ", " + x; COLs = COLs + ", [AmountUnremitted]"; VALs = VALs + ", [AmountUnremitted] = " + x;
            x = Utils.valNull(R.CreatedBy.ToString(), true); Vals = Vals + ", " + x; COLs = COLs + ", [CreatedBy]"; VALs = VALs + ", [CreatedBy] = " + x;
            x = Utils.valNull(Utils.ToDateString(R.CreatedOn)); Vals = Vals + ", " + x; COLs = COLs + ", [CreatedOn]"; VALs = VALs + ", [CreatedOn] = " + x;
            x = "null"; Vals = Vals + ", " + x; COLs = COLs + ", [UpdatedBy]"; VALs = VALs + ", [UpdatedBy] = " + x;
            x = "null"; Vals = Vals + ", " + x; COLs = COLs + ", [UpdatedOn]"; VALs = VALs + ", [UpdatedOn] = " + x;
            x = "0"; Vals = Vals + ", " + x; COLs = COLs + ", [IsDeleted]"; VALs = VALs + ", [IsDeleted] = " + x;

            // Substring(2) removes the leading ", " from each list, so the column list starts
            // "[PayHistoryFK], [AmountUnremitted]" and the values line up with it position for
            // position.
            SqlDataReader dr = await Utils.I("PayHistoryUnremitted", COLs.Substring(2), Vals.Substring(2), VALs.Substring(2), SETs.Substring(5).Replace(" AND ", ", "));
            return DTO.PayHistoryUnremitted(dr);
        }
    }
}
