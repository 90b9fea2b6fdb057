using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Helpers

        #endregion
    }
}
