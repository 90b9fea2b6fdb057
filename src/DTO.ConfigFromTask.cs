using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // The form CRUD.AddressLocationUsage-DaysOfWeek.cs calls with the reader's task (DTO.Config(Utils.V(...))): awaits it and hands on to the
        // reader form.
        public static async Task<List<Config>> Config(Task<SqlDataReader> reader)
        {
            return Config(await reader);
        }
    }
}
