using System.Dynamic;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

    }
}
