/*
 * Builds and runs an insert of one bill payment. The payment is validated for Create first, then
 * each column adds to four strings: a column list, a value list, name=value pairs, and an AND
 * condition on BillTrackerFK and PmtCount. The leading separators are stripped and all four go to
 * Utils.I with spu_BillPayment_Create. The reader it returns is turned into a list by
 * DTO.BillPayment.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillPayment>> Fancy(
            BillPayment BillPayment
        )
        {
            // Validation completes before any SQL text is built, so a failure here stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(BillPayment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Each string collects entries that start with a separator, which are stripped just
            // before the call.
            string cols = "";
            string whr = "";
            string vals = "";
            string pms = "";
            string dfc;
            int tmpInt;
            
            tmpInt = BillPayment.BillTrackerFK;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(tmpInt.ToString(CultureInfo.InvariantCulture), true);
            // Only BillTrackerFK and PmtCount are added to whr, so they alone make up the
            // condition passed to Utils.I.
            whr = whr + " AND BillTrackerFK=" + dfc;
            cols = cols + ",BillTrackerFK"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",BillTrackerFK=" + dfc;

            decimal _decimal = BillPayment.AmountPaid;
            // Invariant culture keeps the decimal point as '.', so 12.5 is written "12.5" and
            // never "12,5".
            dfc = ErpWeb.Services.MyCode.Utils.valNull(_decimal.ToString(CultureInfo.InvariantCulture), true);
            cols = cols + ",AmountPaid"; // decimal
            vals = vals + "," + dfc; // decimal
            pms = pms + ",AmountPaid=" + dfc;
            // Dates become text first, and valNull is then called without the true flag that the
            // numeric columns pass.
            dfc = ErpWeb.Services.MyCode.Utils.ToDateString(BillPayment.DatePaid);
            dfc = ErpWeb.Services.MyCode.Utils.valNull(dfc);
            cols = cols + ",DatePaid"; // datetime
            vals = vals + "," + dfc; // datetime
            pms = pms + ",DatePaid=" + dfc;
            tmpInt = BillPayment.PaidBy;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(tmpInt.ToString(CultureInfo.InvariantCulture), true);
            cols = cols + ",PaidBy"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",PaidBy=" + dfc;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(BillPayment.PmtCount.ToString(), true);
            whr = whr + " AND PmtCount=" + dfc;
            cols = cols + ",PmtCount"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",PmtCount=" + dfc;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(BillPayment.PmtRef);
            cols = cols + ",PmtRef"; // varchar
            vals = vals + "," + dfc; // varchar
            pms = pms + ",PmtRef=" + dfc;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(BillPayment.CreatedBy.ToString(), true);
            cols = cols + ",CreatedBy"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",CreatedBy=" + dfc;
            dfc = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BillPayment.CreatedOn));
            cols = cols + ",CreatedOn"; // datetime
            vals = vals + "," + dfc; // datetime
            pms = pms + ",CreatedOn=" + dfc;
            // On create, UpdatedBy and UpdatedOn are always NULL and UpdateActionFK is always 0.
            dfc = "NULL";
            cols = cols + ",UpdatedBy"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",UpdatedBy=" + dfc;
            dfc = "NULL";
            cols = cols + ",UpdatedOn"; // datetime
            vals = vals + "," + dfc; // datetime
            pms = pms + ",UpdatedOn=" + dfc;
            dfc = "0";
            cols = cols + ",UpdateActionFK"; // int
            vals = vals + "," + dfc; // int
            pms = pms + ",UpdateActionFK=" + dfc;


            // Substring(1) drops each leading comma and Substring(5) drops the leading " AND ", so
            // " AND BillTrackerFK=3 AND PmtCount=1" becomes "BillTrackerFK=3 AND PmtCount=1".
            SqlDataReader rdr = await Utils.I("spu_BillPayment_Create", cols.Substring(1), vals.Substring(1), pms.Substring(1), whr.Substring(5).Replace("AmountPaid,", "AmountPaid=@AmountPaid,"));

            return DTO.BillPayment(rdr);
        }
    }
}
