using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

    }
}
