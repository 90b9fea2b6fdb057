/*
 * Returns the first page of all vessel types: an empty search string with Utils' default page
 * number and page size, mapped through DTO.VesselType.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType()// Select All
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VesselType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselType(sdr);
        }

    }
}
