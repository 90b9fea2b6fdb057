/*
 * Creates a CacCompanyLienDiscount row. It awaits BusinessLogic.ValidateBeforePost with
 * CrudAction.Create, then builds four strings field by field in a fixed order: columnsList holds
 * column fragments, columnsList2 values, columnsList1 assignment fragments with values, and
 * columnsData the key condition. Only CacCompanyLienFK is written into columnsData. The creator
 * fields come from the object, while the final three columns always get fixed OTWB.B values. The
 * trimmed strings go with a table-name fragment to Utils.I, whose reader
 * DTO.CacCompanyLienDiscount maps back to a list.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    public  partial class CRUD
    {
        public static async Task<List<CacCompanyLienDiscount>> CreateObj(CacCompanyLienDiscount o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
            
            string columnsList = ""
                , columnsData = ""
                , columnsList1 = ""
                , columnsList2 = ""
                , columnValue = "";

            // CacCompanyLienFK is the only value added to columnsData as well as the three
            // parallel lists.
            columnValue = Utils.valNull(o.CacCompanyLienFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columnsData = columnsData + A.OTWB.B(2083949) + columnValue;
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(2083998);
            columnsList1 = columnsList1 + A.OTWB.B(2084035) + columnValue;
            
            // Each later field is appended to columnsList2, columnsList and columnsList1 in the
            // same order, which keeps their positions aligned.
            columnValue = Utils.valNull(Utils.ToDateString(o.ValuationDate));
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(2371419);
            columnsList1 = columnsList1 + A.OTWB.B(2371450) + columnValue;
            
            columnValue = Utils.valNull(o.Discount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(2371875);
            columnsList1 = columnsList1 + A.OTWB.B(2371896) + columnValue;
            
            columnValue = Utils.valNull(o.Notes);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1493949);
            columnsList1 = columnsList1 + A.OTWB.B(1493964) + columnValue;
            
            columnValue = Utils.valNull(o.CreatedBy.ToString(), true);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1492285);
            columnsList1 = columnsList1 + A.OTWB.B(1492308) + columnValue;
            
            columnValue = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1492337);
            columnsList1 = columnsList1 + A.OTWB.B(1492360) + columnValue;
            
            // These values ignore the object's own properties, so a new row never takes
            // caller-supplied data for these three columns.
            columnValue = A.OTWB.B(1525);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1492389);
            columnsList1 = columnsList1 + A.OTWB.B(1492412) + columnValue;
            
            columnValue = A.OTWB.B(1525);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1492441);
            columnsList1 = columnsList1 + A.OTWB.B(1492464) + columnValue;
            
            columnValue = A.OTWB.B(1534);
            columnsList2 = columnsList2 + A.OTWB.B(2226) + columnValue;
            columnsList = columnsList + A.OTWB.B(1492493);
            columnsList1 = columnsList1 + A.OTWB.B(1492516) + columnValue;
            
            // columnsList, columnsList2 and columnsList1 lose two leading characters and
            // columnsData five, matching the first fragment appended to each. columnsData also
            // gets the same OTWB.B Replace used by the other create paths.
            var dr = await Utils.I(A.OTWB.B(2371923), columnsList.Substring(2), columnsList2.Substring(2), columnsList1.Substring(2), columnsData.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.CacCompanyLienDiscount(dr);
        }
    }
}
