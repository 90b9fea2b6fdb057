using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System;
using System.Web;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Pre-save check for HotelStaysAttachment. Deletes return at once, and nothing in this
        /// overload stops an add or update.
        /// </summary>
        public async static Task ValidateBeforePost(HotelStaysAttachment cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// After-save hook for HotelStaysAttachment. The steps run in a fixed order: the central
        /// send, then the file and thumbnail uploads, then the warehouse post, then the redirect.
        /// The uploads and the warehouse post happen only when the central send succeeded.
        /// </summary>
        public async static Task NotifyAfterPost(HotelStaysAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // The payload is built from the record as it stands at this point, so a field changed
            // after this line is not part of what gets sent.
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            // The result is kept on the record so that later steps and the caller can read it. On
            // success it is replaced below.
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "HotelStaysAttachment", payload, action);  // send to EG database

            // If the central send fails, no files are uploaded and the warehouse is not told, but
            // the redirect further down is still set.
            if (cc.webResult.Succeeded)
            {
                // The file library is handed the record's own SQL connection, so the uploads use
                // the same connection object as the send.
                var lib = new MyCode.FileLibrary(cc.sqlConn);
                // Files and thumbnails both use the same key: the first id of fileName, a dash,
                // then Id. With a first id of 7 and an Id of 42, the key is "7-42". Both calls
                // must build it the same way.
                lib.UploadFiles(cc, "HotelStaysAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                // The upload calls return nothing that is kept, so webResult still holds the
                // central send's result until the next line.
                lib.UploadThumbnails(cc, "HotelStaysAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                // The URL is built before the assignment, so mobileCode carries the PK from the
                // central send. After this line, webResult holds the result of the warehouse post,
                // not the send. tableName comes from action.ControllerName, not from the literal
                // table name passed to Send.
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");
            }

            // This runs whether or not the send succeeded. Only null skips it; an empty string
            // still sets a redirect.
            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(HotelStaysAttachmentType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same order as the attachment hook but with no file step: the central send, then the
        /// warehouse post only on success, then the redirect.
        /// </summary>
        #if REPEAT // built in BusinessLogic.HotelStays-IdentificationType.cs
        public async static Task NotifyAfterPost(HotelStaysAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "HotelStaysAttachmentType", payload, action);  // send to EG database

            // mobileCode reads the PK from the send result before webResult is replaced by the
            // post's result, so callers then see the warehouse outcome.
            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            // This is set even after a failed send; only a null path skips it.
            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        #endif
        public async static Task ValidateBeforePost(IdentificationType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "IdentificationType".
        /// </summary>
        public async static Task NotifyAfterPost(IdentificationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "IdentificationType", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(IncomeSource cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "IncomeSource".
        /// </summary>
        public async static Task NotifyAfterPost(IncomeSource cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "IncomeSource", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(IncorporationType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "IncorporationType".
        /// </summary>
        public async static Task NotifyAfterPost(IncorporationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "IncorporationType", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(IndustryClassification cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "IndustryClassification".
        /// </summary>
        public async static Task NotifyAfterPost(IndustryClassification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "IndustryClassification", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(Inspection cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "Inspection". Unlike InspectionAttachment, it has no file upload.
        /// </summary>
        public async static Task NotifyAfterPost(Inspection cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "Inspection", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InspectionAttachment cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same file-bearing order as the HotelStaysAttachment hook. Files and thumbnails go up
        /// under the "fileName first id-Id" key before the warehouse post.
        /// </summary>
        public async static Task NotifyAfterPost(InspectionAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InspectionAttachment", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
            {
                var lib = new MyCode.FileLibrary(cc.sqlConn);
                lib.UploadFiles(cc, "InspectionAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                lib.UploadThumbnails(cc, "InspectionAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                // This reads the send's PK before overwriting webResult, the same as in the other
                // hooks.
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");
            }

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InspectionAttachmentType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InspectionAttachmentType".
        /// </summary>
        public async static Task NotifyAfterPost(InspectionAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InspectionAttachmentType", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InspectionTeamAgent cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InspectionTeamAgent".
        /// </summary>
        public async static Task NotifyAfterPost(InspectionTeamAgent cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InspectionTeamAgent", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InspectionTeamStaff cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InspectionTeamStaff".
        /// </summary>
        public async static Task NotifyAfterPost(InspectionTeamStaff cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InspectionTeamStaff", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InspectionType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InspectionType".
        /// </summary>
        public async static Task NotifyAfterPost(InspectionType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InspectionType", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceBroker cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceBroker".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceBroker cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceBroker", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceBrokerage cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceBrokerage".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceBrokerage cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceBrokerage", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceBrokerManager cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceBrokerManager".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceBrokerManager cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceBrokerManager", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceBenefits cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceBenefits".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceBenefits cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceBenefits", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceCompany cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Unlike the other records here that are not attachments, InsuranceCompany also uploads
        /// files and thumbnails. Its key is built from fileName and Id the same way as for the
        /// attachments.
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceCompany cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceCompany", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
            {
                var lib = new MyCode.FileLibrary(cc.sqlConn);
                lib.UploadFiles(cc, "InsuranceCompany", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                lib.UploadThumbnails(cc, "InsuranceCompany", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                // The PK in the URL is the central send's, read before webResult is replaced.
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");
            }

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceCompanyAttachment cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same file-bearing order as the HotelStaysAttachment hook, under the table name
        /// "InsuranceCompanyAttachment".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceCompanyAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceCompanyAttachment", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
            {
                var lib = new MyCode.FileLibrary(cc.sqlConn);
                lib.UploadFiles(cc, "InsuranceCompanyAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                lib.UploadThumbnails(cc, "InsuranceCompanyAttachment", $"{cc.fileName.GetFirstId()}-{cc.Id}");
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");
            }

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsuranceCompanyAttachmentType cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceCompanyAttachmentType".
        /// </summary>
        #if REPEAT // built in BusinessLogic.InsuranceCompany.cs
        public async static Task NotifyAfterPost(InsuranceCompanyAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceCompanyAttachmentType", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        #endif
        public async static Task ValidateBeforePost(InsuranceCompanyManager cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceCompanyManager".
        /// </summary>
        #if REPEAT // built in BusinessLogic.InsuranceCompany.cs
        public async static Task NotifyAfterPost(InsuranceCompanyManager cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceCompanyManager", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        #endif
        public async static Task ValidateBeforePost(InsuranceCompanyRating cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsuranceCompanyRating".
        /// </summary>
        public async static Task NotifyAfterPost(InsuranceCompanyRating cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsuranceCompanyRating", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsurancePlan cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsurancePlan".
        /// </summary>
        public async static Task NotifyAfterPost(InsurancePlan cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsurancePlan", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
        public async static Task ValidateBeforePost(InsurancePlanBenefits cc, CrudAction action)
        {
            if (action.IsDelete)
                return;  // we don't have to check for dependencies here because database will flag this for us
        }

        /// <summary>
        /// Same after-save steps as the HotelStaysAttachmentType hook, sent under the table name
        /// "InsurancePlanBenefits".
        /// </summary>
        public async static Task NotifyAfterPost(InsurancePlanBenefits cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            var payload = JsonUtility.GetAddUpdatePayload(cc);
            cc.webResult = await CrudUtility.Send(cc.sqlConn, cc.egId, cc.webUser, cc.clientId, cc.company, cc.user, "InsurancePlanBenefits", payload, action);  // send to EG database

            if (cc.webResult.Succeeded)
                cc.webResult = HttpUtility.PostToUrl(cc, $"{cc.urlRoot}/ExportImportController/Receive?egId={cc.egId}&tableName={action.ControllerName}&mobileCode={cc.webResult.PK}");

            if (newUrlPath != null)
                cc.SetRedirectUrl(newUrlPath, isPopup);
        }
    }
}
