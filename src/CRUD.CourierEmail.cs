/*
 * Reads courier email rows and returns them as CourierEmail lists; no method here writes data.
 * Each method builds query text, awaits Utils.V with it and passes the resulting reader to
 * DTO.CourierEmail. The paging and sorting overloads start from CourierEmail.ALL. The overload
 * that takes caller-supplied filter text checks it with IsFilterCondition before using it.
 */
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmailBypagingAsync()
        {
            // Passes an empty first argument and the shared default page number and page size to
            // ALL.
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierEmail.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmail(int entryid = 0)
        {
            // entryid defaults to 0 and is formatted with the invariant culture, so the number
            // appended to the query text has no culture-specific characters.
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(C("U0VMRUNUIENvdXJpZXJFbWFpbC5lbnRyeWlkLEVtYWlsQWRkcmVzcyxJc0RlbGV0ZWQsQ3VzdG9tZXJmayxDcmVhdGVkT24sQ3JlYXRlZEJ5LFVwZGF0ZWRPbixVcGRhdGVkQnkgRlJPTSBDb3VyaWVyRW1haWwgV0hFUkUgQ291cmllckVtYWlsLmlzZGVsZXRlZD0wIEFORCBDb3VyaWVyRW1haWwuZW50cnlpZD0=") + entryid.ToString(CultureInfo.InvariantCulture)));
        }
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmailByEmail(string email = "")
        {
            // A null email throws at ToLower before this check. Otherwise, unless the lowercased
            // email equals the text from C here, more than 250 characters throws
            // Messages.EmailExceedsMaxSize before any query is built.
            if (email.ToLower() != C("Tg==") && email.Length > 250) throw new System.Exception(Messages.EmailExceedsMaxSize);
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(C("U0VMRUNUIENvdXJpZXJFbWFpbC5lbnRyeWlkLEVtYWlsQWRkcmVzcyxJc0RlbGV0ZWQsQ3VzdG9tZXJmayxDcmVhdGVkT24sQ3JlYXRlZEJ5LFVwZGF0ZWRPbixVcGRhdGVkQnkgRlJPTSBDb3VyaWVyRW1haWwgV0hFUkUgQ291cmllckVtYWlsLmlzZGVsZXRlZD0wIEFORCBDb3VyaWVyRW1haWwuRW1haWxBZGRyZXNzID0g") + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(email)));
        }
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmailBySorting(string sortExp, int rowStart, int maxRows)
        {
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierEmail.ALL(sortExp, rowStart, maxRows)));
        }
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmailBySorting(string filters, string sortExp, int offset, int rowStart, int maxRows)
        {
            // sortExp and the invariant-culture offset are concatenated after ALL's output, each
            // preceded by text from C. rowStart and maxRows still go to ALL.
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierEmail.ALL(filters, rowStart, maxRows) + C("IG9yZGVyIGJ5IA==") + sortExp + C("IG9mZnNldCA=") + offset.ToString(CultureInfo.InvariantCulture)));
        }
        public static async System.Threading.Tasks.Task<List<CourierEmail>> CourierEmailBySorting(string sortExp, int rowStart, int maxRows, string filters)
        {
            // Filter text that IsFilterCondition rejects throws "Invalid filter" before Utils.V is
            // reached. Accepted text is appended after ALL's output unchanged.
            if (!IsFilterCondition(filters)) throw new System.Exception("Invalid filter");
            return DTO.CourierEmail(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CourierEmail.ALL(sortExp, rowStart, maxRows) + filters));
        }
    }
}
