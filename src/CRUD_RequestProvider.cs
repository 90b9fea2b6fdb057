/*
 * Loads RequestProvider lists: with no argument it passes an empty filter and the default page
 * number and size to RequestProvider.ALL, and with an EntryID it passes that ID formatted with the
 * invariant culture; GetStoredRequestProvider uses the second.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<RequestProvider>> RequestProvider()
        {
            return DTO.RequestProvider(await MyCode.Utils.V(Models.RequestProvider.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<RequestProvider>> RequestProvider(int EntryID)
        {
            return DTO.RequestProvider(await MyCode.Utils.V(Models.RequestProvider.ALL(EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture))));
        }
    }
}
