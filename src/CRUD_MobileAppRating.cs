/*
 * Fetches lists of MobileAppRating through three overloads that all build a request string from
 * MobileAppRating.ALL(FormType, PageIndex, PageSize), await Utils.V on it and map the result with
 * DTO.MobileAppRating; they differ only in what is appended to that string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MobileAppRating>> GetMobileAppRating(string FormType, int PageIndex, int PageSize)
        {
            List<MobileAppRating> L = DTO.MobileAppRating((await ErpWeb.Services.MyCode.Utils.V(Models.MobileAppRating.ALL(FormType, PageIndex, PageSize))));
            return L;
        }

        public static async Task<List<MobileAppRating>> GetMobileAppRating(string FormType, int PageIndex, int PageSize, string nvp)
        {
            // The caller's nvp is appended verbatim, so it is accepted only when IsFilterCondition
            // approves it; otherwise the exception is thrown before anything is requested.
            if (!IsFilterCondition(nvp)) throw new Exception("Invalid filter");
            List<MobileAppRating> L = DTO.MobileAppRating((await ErpWeb.Services.MyCode.Utils.V(Models.MobileAppRating.ALL(FormType, PageIndex, PageSize) + nvp)));
            return L;
        }

        public static async Task<List<MobileAppRating>> GetMobileAppRating(string FormType, string Search, int UserFK, int PageIndex, int PageSize)
        {
            // Search has single quotes doubled and null treated as empty, e.g. O'Brien becomes
            // ,Search='O''Brien'; UserFK is formatted with the invariant culture.
            List<MobileAppRating> L = DTO.MobileAppRating((await ErpWeb.Services.MyCode.Utils.V(Models.MobileAppRating.ALL(FormType, PageIndex, PageSize) + ",Search='" + (Search ?? "").Replace("'", "''") + "',UserFK=" + UserFK.ToString(CultureInfo.InvariantCulture))));
            return L;
        }
    }
}
