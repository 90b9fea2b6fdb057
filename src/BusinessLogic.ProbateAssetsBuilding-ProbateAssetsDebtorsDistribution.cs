/*
 * Builds and sends change notifications for four probate record types: buildings, building
 * distributions, debtors and debtor distributions. Each SendNotification method first awaits
 * Utils.GetEmailSmsAddress with the entity's table name and EntryID to get an email and an SMS
 * recipient. If an email address comes back, it builds one comma-separated text of "Label: value"
 * pairs from the entity and mails it. If an SMS address comes back, it then sends a short fixed
 * text. The DefaultBusinessLogic methods have empty bodies and only return a completed task.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region "GENERIC"

        /// <summary>
        /// Empty body, so awaiting it returns at once whatever the action.
        /// </summary>
        public async Task DefaultBusinessLogic(Utils.CrudAction action)
        {
        }

        #endregion

        #region "ProbateAssetsBuilding"

        /// <summary>
        /// Builds the notification for a building asset. The recipients come from the lookup and
        /// not from the optional parameters.
        /// </summary>
        public async Task ProbateAssetsBuildingSendNotification(ProbateAssetsBuilding entity, Utils.CrudAction action, string _emailAddress = null, bool _sendSMS = false)
        {
            // The client name goes upper-cased into the mail heading and unchanged into the SMS
            // text.
            string _MasterName = Utils.GetClientName();
            // Both addresses start empty and are passed into the lookup, which returns the values
            // used below; an empty result skips that channel.
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                // Each step appends ", Label: value" to the type name, so a created record starts
                // like "ProbateAssetsBuilding, EntryID: 7, CreatedBy: …".
                string _mesg = "ProbateAssetsBuilding";
                _mesg = _mesg + ", EntryID: " + entity.EntryID + "";
                // Only the audit field for the current action is added: CreatedBy on Create,
                // UpdatedBy on Edit or Delete, and neither for any other action.
                if (action == Utils.CrudAction.Create) _mesg = _mesg + ", CreatedBy: " + entity.CreatedBy + "";
                if (action == Utils.CrudAction.Edit) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                if (action == Utils.CrudAction.Delete) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                _mesg = _mesg + ", ProbateFK: " + entity.ProbateFK + "";
                // Shows the raw foreign key followed by the text that
                // CommonBusinessLogic.GetAddressLocation returns for the linked address entity.
                _mesg = _mesg + ", AddressLocationFK: " + entity.AddressLocationFK.ToString() + " " + CommonBusinessLogic.GetAddressLocation(entity.AddressLocationAddressLocationFK) + "";
                _mesg = _mesg + ", CurrentValuation: " + entity.CurrentValuation + "";
                // ValuationDate is not nullable, so it is always included; in the "dd/MM/yyyy"
                // format "/" is the current culture's date separator.
                _mesg = _mesg + ", ValuationDate: " + entity.ValuationDate.ToString("dd/MM/yyyy") + "";
                // Optional fields are added only when they are set, so the field list changes from
                // one message to the next.
                if (entity.Notes != null) _mesg = _mesg + ", Notes: " + entity.Notes + "";
                if (entity.ProbateAttachmentFK.HasValue) _mesg = _mesg + ", ProbateAttachmentFK: " + entity.ProbateAttachmentFK.Value.ToString("0.00") + "";
                if (entity.SysRef != null) _mesg = _mesg + ", SysRef: " + entity.SysRef + "";

                // Sends the built text to the looked-up address, with the current user's email,
                // fetched here, as the second argument and a heading of the upper-cased client
                // name and the record type.
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _mesg, "" + _MasterName.ToUpper() + " - ProbateAssetsBuilding ", true, "");
            }

            // Sent separately from the email. It carries only the client name and the record type,
            // with no field values.
            if (_SMSAddress != "")
            {
                await Utils.SendSMS(_SMSAddress, "" + _MasterName + " - ProbateAssetsBuilding Changed ", "", "", "", "");
            }
        }
        #endregion
        #region "ProbateAssetsBuildingDistribution"

        /// <summary>
        /// Empty body, so awaiting it has no effect for any action.
        /// </summary>
        public async Task ProbateAssetsBuildingDistributionDefaultBusinessLogic(ProbateAssetsBuildingDistribution entity, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Same flow as the building notification. It lists the parent building key, the relative
        /// key and the amount due.
        /// </summary>
        public async Task ProbateAssetsBuildingDistributionSendNotification(ProbateAssetsBuildingDistribution entity, Utils.CrudAction action, string _emailAddress = null, bool _sendSMS = false)
        {
            string _MasterName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                string _mesg = "ProbateAssetsBuildingDistribution";
                _mesg = _mesg + ", EntryID: " + entity.EntryID + "";
                if (action == Utils.CrudAction.Create) _mesg = _mesg + ", CreatedBy: " + entity.CreatedBy + "";
                if (action == Utils.CrudAction.Edit) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                if (action == Utils.CrudAction.Delete) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                _mesg = _mesg + ", ProbateAssetsBuildingFK: " + entity.ProbateAssetsBuildingFK + "";
                _mesg = _mesg + ", ProbateRelativesFK: " + entity.ProbateRelativesFK + "";
                // Formatted with two decimals and no grouping, so 1234.5 prints as "1234.50" and
                // the decimal mark follows the current culture.
                _mesg = _mesg + ", AmountDue: " + entity.AmountDue.ToString("0.00") + "";
                if (entity.SysRef != null) _mesg = _mesg + ", SysRef: " + entity.SysRef + "";

                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _mesg, "" + _MasterName.ToUpper() + " - ProbateAssetsBuildingDistribution ", true, "");
            }

            // The SMS depends only on the looked-up SMS address and is sent after the mail has
            // finished, if there was one.
            if (_SMSAddress != "")
            {
                await Utils.SendSMS(_SMSAddress, "" + _MasterName + " - ProbateAssetsBuildingDistribution Changed ", "", "", "", "");
            }
        }
        #endregion
        #region "ProbateAssetsDebtors"

        /// <summary>
        /// Empty body, so awaiting it has no effect for any action.
        /// </summary>
        public async Task ProbateAssetsDebtorsDefaultBusinessLogic(ProbateAssetsDebtors entity, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Same flow for a debtor record. The customer's display name is read through navigation
        /// properties and is not looked up here.
        /// </summary>
        public async Task ProbateAssetsDebtorsSendNotification(ProbateAssetsDebtors entity, Utils.CrudAction action, string _emailAddress = null, bool _sendSMS = false)
        {
            string _MasterName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                string _mesg = "ProbateAssetsDebtors";
                _mesg = _mesg + ", EntryID: " + entity.EntryID + "";
                if (action == Utils.CrudAction.Create) _mesg = _mesg + ", CreatedBy: " + entity.CreatedBy + "";
                if (action == Utils.CrudAction.Edit) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                if (action == Utils.CrudAction.Delete) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                _mesg = _mesg + ", ProbateFK: " + entity.ProbateFK + "";
                // The name comes from the corporate branch when CorporateFK is set and from the
                // noncorporate branch when NoncorporateFK is set. With both set, two CustomerFK
                // entries appear; with neither, no customer is shown.
                if (entity.CustomerCustomerFK.CorporateFK.HasValue) _mesg = _mesg + ", CustomerFK: " + entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "";
                if (entity.CustomerCustomerFK.NoncorporateFK.HasValue) _mesg = _mesg + ", CustomerFK: " + entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "";
                _mesg = _mesg + ", AmountReceivable: " + entity.AmountReceivable.ToString("0.00") + "";
                // DateDue is nullable and is added only when it has a value, in the same
                // day/month/year format as other dates.
                if (entity.DateDue.HasValue) _mesg = _mesg + ", DateDue: " + entity.DateDue.Value.ToString("dd/MM/yyyy") + "";
                if (entity.Notes != null) _mesg = _mesg + ", Notes: " + entity.Notes + "";
                if (entity.ProbateAttachmentFK.HasValue) _mesg = _mesg + ", ProbateAttachmentFK: " + entity.ProbateAttachmentFK.Value.ToString("0.00") + "";
                if (entity.SysRef != null) _mesg = _mesg + ", SysRef: " + entity.SysRef + "";

                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _mesg, "" + _MasterName.ToUpper() + " - ProbateAssetsDebtors ", true, "");
            }

            if (_SMSAddress != "")
            {
                await Utils.SendSMS(_SMSAddress, "" + _MasterName + " - ProbateAssetsDebtors Changed ", "", "", "", "");
            }
        }
        #endregion
        #region "ProbateAssetsDebtorsDistribution"

        /// <summary>
        /// Empty body, so awaiting it has no effect for any action.
        /// </summary>
        public async Task ProbateAssetsDebtorsDistributionDefaultBusinessLogic(ProbateAssetsDebtorsDistribution entity, Utils.CrudAction action)
        {
        }


        /// <summary>
        /// Same flow for a debtor distribution. It lists the parent debtor key, the relative key
        /// and the amount due with two decimals.
        /// </summary>
        public async Task ProbateAssetsDebtorsDistributionSendNotification(ProbateAssetsDebtorsDistribution entity, Utils.CrudAction action, string _emailAddress = null, bool _sendSMS = false)
        {
            string _MasterName = Utils.GetClientName();
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                string _mesg = "ProbateAssetsDebtorsDistribution";
                _mesg = _mesg + ", EntryID: " + entity.EntryID + "";
                if (action == Utils.CrudAction.Create) _mesg = _mesg + ", CreatedBy: " + entity.CreatedBy + "";
                if (action == Utils.CrudAction.Edit) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                if (action == Utils.CrudAction.Delete) _mesg = _mesg + ", UpdatedBy: " + entity.UpdatedBy + "";
                _mesg = _mesg + ", ProbateAssetsDebtorsFK: " + entity.ProbateAssetsDebtorsFK + "";
                _mesg = _mesg + ", ProbateRelativesFK: " + entity.ProbateRelativesFK + "";
                _mesg = _mesg + ", AmountDue: " + entity.AmountDue.ToString("0.00") + "";
                if (entity.SysRef != null) _mesg = _mesg + ", SysRef: " + entity.SysRef + "";

                // Uses the same argument layout as the other notifications; only the message text
                // and the record type in the heading differ.
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _mesg, "" + _MasterName.ToUpper() + " - ProbateAssetsDebtorsDistribution ", true, "");
            }

            if (_SMSAddress != "")
            {
                await Utils.SendSMS(_SMSAddress, "" + _MasterName + " - ProbateAssetsDebtorsDistribution Changed ", "", "", "", "");
            }
        }
        #endregion
    }
}
