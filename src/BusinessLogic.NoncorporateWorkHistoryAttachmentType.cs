using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.ViewModels;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Pre-save check for a work-history attachment type; the body is empty, so any value is
        /// accepted here.
        /// </summary>
        public async static Task ValidateBeforePost(NoncorporateWorkHistoryAttachmentType cc, CrudAction action)
        {
        }
        #if REPEAT // built in BusinessLogic.NoncorporateWorkHistory-SearchWarrant.cs
        public async static Task NotifyAfterPost(NoncorporateWorkHistoryAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
        #endif
    }
}
