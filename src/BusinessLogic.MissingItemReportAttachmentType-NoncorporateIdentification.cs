using System;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {



        /// <summary>
        /// Validation hook for MissingItemReportAttachmentType, awaited before the record is
        /// stored. The rule kept is that no two rows in MissingItemReportAttachmentTypes share a
        /// Description.
        /// </summary>
        public static async Task ValidateBeforePost(MissingItemReportAttachmentType cc, CrudAction action)
        {

            // The Id goes with the Description so the record being edited does not match its own
            // stored row; without it, saving an unchanged attachment type would always fail as a
            // duplicate. The third argument names the table to search, so it must match the table
            // this type is stored in.
            if(await GeneralMethods.DoesDescriptionExist(cc.MissingItemReportAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.MissingItemReportAttachmentTypeName)))
            {
                // Throwing here is the only way this hook blocks a save; the message goes to the
                // user, so keep it readable. The action value is not consulted, so the check runs
                // the same way for every CrudAction.
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        /// <summary>
        /// Hook run after a MissingItemReportAttachmentType is saved. It has no body, so the URL
        /// and popup flag are ignored and nothing follows a save.
        /// </summary>
        public static async Task NotifyAfterPost(MissingItemReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Hook run before a MissingItemReport is saved. It has no body, so every report passes,
        /// whatever the action or field values.
        /// </summary>
        public static async Task ValidateBeforePost(MissingItemReport cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(MissingItemReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Same uniqueness rule as for the other attachment types, checked against
        /// MissingItemTypes.
        /// </summary>
        public static async Task ValidateBeforePost(MissingItemType cc, CrudAction action)
        {

            // Passing Id lets an edit keep its own Description; only another row with the same
            // text counts as a duplicate.
            if(await GeneralMethods.DoesDescriptionExist(cc.MissingItemTypeName, cc.EntryID, cc._TableName, nameof(cc.MissingItemTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        public static async Task NotifyAfterPost(MissingItemType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(MissingPersonReport cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.MissingPersonReport.cs
        public static async Task NotifyAfterPost(MissingPersonReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(MissingPersonReportAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.MissingPersonReportAttachment.cs
        public static async Task NotifyAfterPost(MissingPersonReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Description must be unique within MissingPersonReportAttachmentTypes; the check ignores
        /// the row with the same Id.
        /// </summary>
        public static async Task ValidateBeforePost(MissingPersonReportAttachmentType cc, CrudAction action)
        {

            if(await GeneralMethods.DoesDescriptionExist(cc.MissingPersonReportAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.MissingPersonReportAttachmentTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        #if REPEAT // built in BusinessLogic.MissingPersonReportAttachmentType.cs
        public static async Task NotifyAfterPost(MissingPersonReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(MissingVehicleReport cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.MissingVehicleReport-News.cs
        public static async Task NotifyAfterPost(MissingVehicleReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(MissingVehicleReportAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.MissingVehicleReport-News.cs
        public static async Task NotifyAfterPost(MissingVehicleReportAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Description must be unique within MissingVehicleReportAttachmentTypes; the check ignores
        /// the row with the same Id.
        /// </summary>
        public static async Task ValidateBeforePost(MissingVehicleReportAttachmentType cc, CrudAction action)
        {

            if(await GeneralMethods.DoesDescriptionExist(cc.MissingVehicleReportAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.MissingVehicleReportAttachmentTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        #if REPEAT // built in BusinessLogic.MissingVehicleReport-News.cs
        public static async Task NotifyAfterPost(MissingVehicleReportAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(News cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.MissingVehicleReport-News.cs
        public static async Task NotifyAfterPost(News cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(NewsAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NewsAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Description must be unique within NewsAttachmentTypes; the check ignores the row with
        /// the same Id.
        /// </summary>
        public static async Task ValidateBeforePost(NewsAttachmentType cc, CrudAction action)
        {

            if(await GeneralMethods.DoesDescriptionExist(cc.NewsAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.NewsAttachmentTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        public static async Task NotifyAfterPost(NewsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(NewsComment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NewsComment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        
        public static async Task ValidateBeforePost(NewsLetter cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NewsLetter cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(NewsLetterSubscription cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NewsLetterSubscription cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(NfcCard cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NfcCard cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(NfcCardAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NfcCardAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Description must be unique within NfcCardAttachmentTypes; the check ignores the row with
        /// the same Id.
        /// </summary>
        public static async Task ValidateBeforePost(NfcCardAttachmentType cc, CrudAction action)
        {

            if(await GeneralMethods.DoesDescriptionExist(cc.NfcCardAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.NfcCardAttachmentTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        public static async Task NotifyAfterPost(NfcCardAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Hook run before an NfcPayment is saved. It has no body, so no amount or card rule is
        /// applied here.
        /// </summary>
        public static async Task ValidateBeforePost(NfcPayment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(NfcPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        /// <summary>
        /// Hook run before a Noncorporate record is saved. It has no body, so this record type has
        /// no checks here.
        /// </summary>
        public static async Task ValidateBeforePost(Noncorporate cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(Noncorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }

        public static async Task ValidateBeforePost(NoncorporateAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.NoncorporateAttachment-NoncorporateIdentificationAttachment.cs
        public static async Task NotifyAfterPost(NoncorporateAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        /// <summary>
        /// Description must be unique within NoncorporateAttachmentTypes; the check ignores the row
        /// with the same Id.
        /// </summary>
        public static async Task ValidateBeforePost(NoncorporateAttachmentType cc, CrudAction action)
        {

            if(await GeneralMethods.DoesDescriptionExist(cc.NoncorporateAttachmentTypeName, cc.EntryID, cc._TableName, nameof(cc.NoncorporateAttachmentTypeName)))
            {
                throw new Exception("There is other item with the same 'Description'. 'Description' must be unique.");

            }
        }

        #if REPEAT // built in BusinessLogic.NoncorporateAttachment-NoncorporateIdentificationAttachment.cs
        public static async Task NotifyAfterPost(NoncorporateAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif

        public static async Task ValidateBeforePost(NoncorporateIdentification cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.NoncorporateAttachment-NoncorporateIdentificationAttachment.cs
        public static async Task NotifyAfterPost(NoncorporateIdentification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif


    }
}
