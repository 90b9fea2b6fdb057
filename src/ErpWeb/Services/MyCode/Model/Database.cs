using System.Data.Common;

namespace ErpWeb.Services.MyCode.Model
{
}
