/*
 * Adds XSysClientCategory overloads of ValidateBeforePost and NotifyAfterPost to BusinessLogic;
 * neither has statements, so saves of this type are not checked or followed up here.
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
        public async static Task ValidateBeforePost(XSysClientCategory cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(XSysClientCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
    }
}
