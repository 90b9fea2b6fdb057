using System.Web;
using System.Data.SqlClient;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

    }
}
