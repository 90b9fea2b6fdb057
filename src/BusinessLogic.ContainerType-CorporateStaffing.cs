using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the record to the backend before it is saved; a non-success reply is raised as an
        /// error, so the caller must not save when this throws. The action argument is not sent, so
        /// the backend sees only the record itself, never whether it is an insert, update or
        /// delete.
        /// </summary>
        public static async Task ValidateBeforePost(ContainerType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContainerType", cc);
                    // Without this check a rejection from the backend would be a normal response
                    // and the save would go ahead. Any status outside the 2xx range throws here,
                    // and the catch below turns it into a plain Exception.
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                // Only the message survives: the new Exception keeps neither the original type nor
                // its inner exception, so callers cannot tell an HTTP failure from a serialization
                // or network failure, and the original stack trace is lost.
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Sends the saved record to the backend after the save so it can react. Unlike the
        /// validation call, the response status is never checked, so a backend that answers with an
        /// error status does not raise anything here. Only a failure to send or receive, such as a
        /// network error, reaches the catch. The action, newUrlPath and isPopup arguments are
        /// accepted but not sent.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ContainerType.cs
        public static async Task NotifyAfterPost(ContainerType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    // The reply is discarded; whatever the backend returns after the save has no
                    // effect on the caller.
                    await http.POST("BusinessLogic/NotifyAfterPost/ContainerType", cc);
                }
            }
            catch (Exception exc)
            {
                // Rethrown as a plain Exception with the message only, so the caller sees a
                // failure after the record has already been saved.
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Same validation as for ContainerType, posted to the ContainerTypeAttachment route; the
        /// route suffix must match the backend handler for this type.
        /// </summary>
        public static async Task ValidateBeforePost(ContainerTypeAttachment cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContainerTypeAttachment", cc);
                    // A non-success status here blocks the save through the catch below.
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContainerTypeAttachment; the response status is not checked, so only
        /// transport failures throw.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ContainerTypeAttachment.cs
        public static async Task NotifyAfterPost(ContainerTypeAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContainerTypeAttachment", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for ContainerTypeAttachmentType; any non-success reply throws and the save
        /// must not proceed.
        /// </summary>
        public static async Task ValidateBeforePost(ContainerTypeAttachmentType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContainerTypeAttachmentType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContainerTypeAttachmentType; an error status from the backend is
        /// ignored.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ContainerTypeAttachmentType.cs
        public static async Task NotifyAfterPost(ContainerTypeAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContainerTypeAttachmentType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for ContentType; the action argument is not passed on, so the backend cannot
        /// distinguish a delete from an update.
        /// </summary>
        public static async Task ValidateBeforePost(ContentType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContentType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContentType; the response is discarded and its status is not checked.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ContentType.cs
        public static async Task NotifyAfterPost(ContentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContentType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for Contract; a non-success status throws an Exception carrying only the
        /// message.
        /// </summary>
        public static async Task ValidateBeforePost(Contract cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/Contract", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for Contract after the save; only failures to reach the backend throw, not
        /// error replies.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Contract.cs
        public static async Task NotifyAfterPost(Contract cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/Contract", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for ContractAttachment; the route suffix is the type name and must match the
        /// backend.
        /// </summary>
        public static async Task ValidateBeforePost(ContractAttachment cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContractAttachment", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContractAttachment; the response status is not checked.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Contract-ContractParty.cs
        public static async Task NotifyAfterPost(ContractAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContractAttachment", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for ContractAttachmentType; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(ContractAttachmentType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContractAttachmentType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContractAttachmentType; error replies from the backend do not throw.
        /// </summary>
        #if REPEAT // built in BusinessLogic.Contract-ContractParty.cs
        public static async Task NotifyAfterPost(ContractAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContractAttachmentType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for ContractParty; non-success replies throw and must block the save.
        /// </summary>
        public static async Task ValidateBeforePost(ContractParty cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContractParty", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContractParty; newUrlPath and isPopup are not used.
        /// </summary>
        public static async Task NotifyAfterPost(ContractParty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContractParty", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for ContractType; only the message of any failure reaches the caller.
        /// </summary>
        public static async Task ValidateBeforePost(ContractType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/ContractType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for ContractType; the response is discarded.
        /// </summary>
        public static async Task NotifyAfterPost(ContractType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/ContractType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for Corporate; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(Corporate cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/Corporate", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for Corporate; the response status is not checked.
        /// </summary>
        public static async Task NotifyAfterPost(Corporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/Corporate", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateAttachment; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateAttachment cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateAttachment", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateAttachment; error replies do not throw.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CorporateAttachment-CorporateFinancialDetails.cs
        public static async Task NotifyAfterPost(CorporateAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateAttachment", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for CorporateAttachmentType; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateAttachmentType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateAttachmentType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateAttachmentType; the response is discarded.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CorporateAttachment-CorporateFinancialDetails.cs
        public static async Task NotifyAfterPost(CorporateAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateAttachmentType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for CorporateFinancial; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateFinancial cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateFinancial", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateFinancial; the response status is not checked.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CorporateAttachment-CorporateFinancialDetails.cs
        public static async Task NotifyAfterPost(CorporateFinancial cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateFinancial", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for CorporateFinancialDetails; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateFinancialDetails cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateFinancialDetails", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateFinancialDetails; error replies do not throw.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CorporateAttachment-CorporateFinancialDetails.cs
        public static async Task NotifyAfterPost(CorporateFinancialDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateFinancialDetails", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for CorporateIdentification; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateIdentification cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateIdentification", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateIdentification; the response is discarded.
        /// </summary>
        #if REPEAT // built in BusinessLogic.CorporateIdentification-Notify.cs
        public static async Task NotifyAfterPost(CorporateIdentification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateIdentification", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        #endif
        /// <summary>
        /// Validation for CorporateIdentificationAttachment; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateIdentificationAttachment cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateIdentificationAttachment", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateIdentificationAttachment; the response status is not checked.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateIdentificationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateIdentificationAttachment", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateIdentificationAttachmentType; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateIdentificationAttachmentType cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateIdentificationAttachmentType", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateIdentificationAttachmentType; error replies do not throw.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateIdentificationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateIdentificationAttachmentType", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateIndustryClassification; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateIndustryClassification cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateIndustryClassification", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateIndustryClassification; the response is discarded.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateIndustryClassification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateIndustryClassification", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateLink; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateLink cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateLink", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateLink; the response status is not checked.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateLink cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateLink", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateLocation; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateLocation cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateLocation", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateLocation; error replies do not throw.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateLocation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateLocation", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateOfficers; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateOfficers cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateOfficers", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateOfficers; the response is discarded.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateOfficers cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateOfficers", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateShareholders; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateShareholders cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateShareholders", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateShareholders; the response status is not checked.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateShareholders cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateShareholders", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }
        /// <summary>
        /// Validation for CorporateStaffing; non-success replies throw.
        /// </summary>
        public static async Task ValidateBeforePost(CorporateStaffing cc, CrudAction action)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    HttpResponseMessage response = await http.POST("BusinessLogic/ValidateBeforePost/CorporateStaffing", cc);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Notification for CorporateStaffing; error replies do not throw.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateStaffing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            try
            {
                using (HttpService http = new HttpService())
                {
                    await http.POST("BusinessLogic/NotifyAfterPost/CorporateStaffing", cc);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }

        }

    }
}
