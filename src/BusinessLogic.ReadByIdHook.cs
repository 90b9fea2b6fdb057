using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// BusinessLogic event running before a record is read by its id (CRUD.CacCapitalAllotment.cs): no rule, as the hooks of
        /// BusinessLogic.IceCheckDate-ShopPhone.cs that have none.
        /// </summary>
        public static async Task ValidateBeforePost(int id, Utils.CrudAction action)
        {
        }
    }
}
