/*
 * Gives every CrudAction an IsDelete property, true for both the Delete and the delete members.
 */
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static class CrudActionExtensions
    {
        extension(CrudAction action)
        {
            public bool IsDelete => action == CrudAction.Delete || action == CrudAction.delete;
        }
    }
}
