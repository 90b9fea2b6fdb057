using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.Paypoint-EmployeePaypoint.cs
        public static async Task<List<Paypoint>> Paypoint(int userId)
        {
            // Invariant culture keeps the id as plain digits in the query text, whatever the
            // server's culture.
            System.Data.SqlClient.SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V("select * from CourierAddresses where isActive=1 and createdby =" + userId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Paypoint(rdr);

        }
        #endif
    }
}
