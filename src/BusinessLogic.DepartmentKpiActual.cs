/*
 * Supplies the DepartmentKpiActual overloads of the BusinessLogic save hooks; both bodies are
 * empty, so these records get no extra checks before posting and no follow-up afterwards.
 */
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task ValidateBeforePost(DepartmentKpiActual cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(DepartmentKpiActual cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
