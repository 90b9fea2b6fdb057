using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Controllers
{
    /// <summary>
    /// BusinessLogic.ComplianceReport-CpDriverToDestination.cs (NotifyAfterPost(ComplianceExpense)) injects the site a compliance expense was reported on before
    /// its mail is built, so that MyEmailSystem.SendEmailOfComplianceExpense can name it: the site is the root address of
    /// the current request, kept with the request for that expense.
    /// </summary>
    public static class ComplianceExpensesController
    {
        internal const string AppSiteKey = "ComplianceReportedAppSite";

        public static void InjectComplianceReportedAppSite(CrudModel crud, ComplianceExpense expense)
        {
            var context = HttpContext.Current;
            if (context == null)
            {
                return;
            }
            var url = context.Request.Url;
            context.Items[AppSiteKey + expense.EntryID] = url.Scheme + "://" + url.Authority + context.Request.ApplicationPath;
        }
    }
}
