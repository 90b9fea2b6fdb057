/*
 * Fetches attachment records by appending a checked filter to a base query, then maps the result
 * into a list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD  
    {
        public async Task<List<NoncorporateDrivingLicenseAttachment>> OPEN(string remote_address, int limit, int totalPages, string condition)
        {
            // The condition goes straight into the query text on the next line, so it must pass
            // IsFilterCondition first; otherwise an exception is thrown.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // The filter follows the ALL(...) output, then Utils.V is awaited and DTO converts its
            // result.
            return DTO.NoncorporateDrivingLicenseAttachment(await Utils.V(Models.NoncorporateDrivingLicenseAttachment.ALL(remote_address, limit, totalPages) + condition));
        }
    }
}
