using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Odbc;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// Each record type has a pair of hooks. ValidateBeforePost runs before the save and
        /// rejects the record by throwing. NotifyAfterPost runs after the save and, for popup edits
        /// only, names the list the parent page should refresh. This validator throws nothing, so
        /// every PayrollFiling passes for every action.
        /// </summary>
        public async static Task ValidateBeforePost(PayrollFiling cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PayrollFiling cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            // Outside a popup nothing is written, and no parent refresh is requested.
            if(isPopup)
            {
                // HttpContext.Current.Items lives only for the current request, so the key must be
                // read later in that same request. This also needs a request context on the
                // calling thread, or HttpContext.Current is null. The value is a page name matched
                // elsewhere by exact string, so keep its spelling unchanged.
                HttpContext.Current.Items["parentRefreshUrl"] = "ApplicationCofiguration";
            }
        }

        public async static Task ValidateBeforePost(PayrollFilingAttachment cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PayrollFilingAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Children of a payroll filing point the parent back at the PayrollFiling list
                // rather than their own.
                HttpContext.Current.Items["parentRefreshUrl"] = "PayrollFiling";
            }
        }

        public async static Task ValidateBeforePost(PayrollFilingAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PayrollFilingAttachment-PayrollItem.cs
        public async static Task NotifyAfterPost(PayrollFilingAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "PayrollFiling";
            }
        }
        #endif


        public async static Task ValidateBeforePost(PayrollFilingDetail cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PayrollFilingAttachment-PayrollItem.cs
        public async static Task NotifyAfterPost(PayrollFilingDetail cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "PayrollFiling";
            }
        }
        #endif


        public async static Task ValidateBeforePost(PayrollFilingPayment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PayrollFilingAttachment-PayrollItem.cs
        public async static Task NotifyAfterPost(PayrollFilingPayment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "PayrollFiling";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PayrollItem cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PayrollItem cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "ApplicationCofiguration";
            }
        }

        public async static Task ValidateBeforePost(PensionEntitlement cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PensionEntitlement cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "ApplicationCofiguration";
            }
        }

        public async static Task ValidateBeforePost(PensionGroup cc, CrudAction action)
        {
            // Only these three categories are accepted, compared ordinally and ignoring case, so
            // "payroll deduction" passes. Surrounding spaces are not trimmed, so " Pension Credit"
            // is rejected. A null or empty category matches none of them and is rejected too. The
            // check ignores action and applies to every CrudAction.
            if (!("Pension Credit".Equals(cc.PensionCategory, StringComparison.OrdinalIgnoreCase)) && !("Payroll Deduction".Equals(cc.PensionCategory, StringComparison.OrdinalIgnoreCase)) && !("Remittance Reduction".Equals(cc.PensionCategory, StringComparison.OrdinalIgnoreCase)))
            {
                // The message carries only the field name, not the rejected value. Whatever
                // reports the error has just "Pension Category" to show.
                throw new ApplicationException("Pension Category");
            }
        }

        public async static Task NotifyAfterPost(PensionGroup cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "ApplicationCofiguration";
            }
        }



        public async static Task ValidateBeforePost(PensionPayment cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PensionPayment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Payments refresh the PensionMovement list, not a Pension page.
                HttpContext.Current.Items["parentRefreshUrl"] = "PensionMovement";
            }
        }

        public async static Task ValidateBeforePost(Pensioner cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.Pensioner.cs
        public async static Task NotifyAfterPost(Pensioner cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "ApplicationCofiguration";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PensionerAttachment cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PensionerAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Pensioner attachments and their types both refresh the Pensioner page.
                HttpContext.Current.Items["parentRefreshUrl"] = "Pensioner";
            }
        }

        public async static Task ValidateBeforePost(PensionerAttachmentType cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PensionerAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Pensioner";
            }
        }


        public async static Task ValidateBeforePost(PensionerVerification cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PensionerVerification-Plot.cs
        public async static Task NotifyAfterPost(PensionerVerification cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Pensioner";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PensionerVerificationAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PensionerVerification-Plot.cs
        public async static Task NotifyAfterPost(PensionerVerificationAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Verification attachments refresh PensionerVerification, not Pensioner.
                HttpContext.Current.Items["parentRefreshUrl"] = "PensionerVerification";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PensionerVerificationAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.PensionerVerification-Plot.cs
        public async static Task NotifyAfterPost(PensionerVerificationAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "PensionerVerification";
            }
        }
        #endif


        public async static Task ValidateBeforePost(Plot cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.QRPBa.cs
        public async static Task NotifyAfterPost(Plot cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // A saved plot refreshes its parent HousingEstate page.
                HttpContext.Current.Items["parentRefreshUrl"] = "HousingEstate";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PlotAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.SRPBa.cs
        public async static Task NotifyAfterPost(PlotAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Plot";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PlotAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.URPBa.cs
        public async static Task NotifyAfterPost(PlotAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Plot";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PlotCoordinates cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.WRPBa.cs
        public async static Task NotifyAfterPost(PlotCoordinates cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Plot";
            }
        }
        #endif

        public async static Task ValidateBeforePost(PlotEncumberance cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PlotEncumberance cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                HttpContext.Current.Items["parentRefreshUrl"] = "Plot";
            }
        }

        public async static Task ValidateBeforePost(PlotEncumberanceAttachment cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PlotEncumberanceAttachment cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Encumbrance attachments refresh the PlotEncumberance list, one level up from the
                // attachment.
                HttpContext.Current.Items["parentRefreshUrl"] = "PlotEncumberance";
            }
        }

        public async static Task ValidateBeforePost(PlotEncumberanceAttachmentType cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PlotEncumberanceAttachmentType cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // This hook names Plot, not PlotEncumberance. Changing it changes which page
                // reloads after a popup save.
                HttpContext.Current.Items["parentRefreshUrl"] = "Plot";
            }
        }


        public async static Task ValidateBeforePost(PlotEncumberanceProcessing cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(PlotEncumberanceProcessing cc, CrudAction action, String newUrlPath, Boolean isPopup)
        {
            if(isPopup)
            {
                // Processing entries refresh the encumbrance they belong to.
                HttpContext.Current.Items["parentRefreshUrl"] = "PlotEncumberance";
            }
        }


    }
}
