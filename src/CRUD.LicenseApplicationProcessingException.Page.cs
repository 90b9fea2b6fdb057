/*
 * Reads one page of license application processing exceptions for an EntryID, appending a sort or
 * filter text that IsFilterCondition must accept first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region LicenseApplicationProcessingException

        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException(string EntryID, int PageNumber, int PageSize, string sortOrder)
        {
            // A rejected value throws before any read. ALL takes page number before page size.
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            var RDR = await Utils.V(ErpWeb.Services.Models.LicenseApplicationProcessingException.ALL(EntryID, PageNumber, PageSize) + sortOrder);
            return DTO.LicenseApplicationProcessingException(RDR);
        }

        #endregion        
    }
}
