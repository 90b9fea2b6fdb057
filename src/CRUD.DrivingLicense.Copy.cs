using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using BM = ErpWeb.Services.Models.DrivingLicense;
using ECrud = ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.DrivingLicense.cs
        public static async Task<List<BM>> BM(string UserEntryIDP, int PageNoP, int PageSizeP, string SessionIDP) => DTO.DrivingLicense(await MyCode.Utils.V(BM.ALL(UserEntryIDP, PageNoP, PageSizeP) + (IsFilterCondition(SessionIDP) ? SessionIDP : throw new Exception("Invalid filter"))));
        #endif
    }
}
