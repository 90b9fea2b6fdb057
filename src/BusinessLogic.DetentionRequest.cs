using ErpWeb.Context;
using ErpWeb.DataLayers;
using ErpWeb.Models;
using ErpWeb.Services.MyCode.Logic;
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
        /// Post-save hook for a detention request; the body is empty, so saving a request triggers
        /// no follow-up work here.
        /// </summary>
        #if REPEAT // built in BusinessLogic.DetainedSuspect-DetentionRequest.cs
        public async static Task NotifyAfterPost(DetentionRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        { }
        #endif
    }
}
