using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Converts any field value to text and HTML-encodes it so that characters like &lt; or
        /// &amp; in record data show as text in the HTML mail body. A null value becomes an empty
        /// string.
        /// </summary>
        #if REPEAT // built in BusinessLogic.WsElvedorValidateToken-PropertyOwnershipChange.cs
        private static string EncodeHtml(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Sends notices for a top-up request. Email and SMS are gated separately, each by its own
        /// shared flag and a non-empty address, so either can go out without the other.
        /// </summary>
        private async Task Post_WsRechargeRequest(WsRechargeRequest oWsRechargeRequest, CrudAction eCrudAction)
        {
            string sClientName = GetClientName();
            string sEmailAddress = "";
            string sMobileNumber = "";

            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oWsRechargeRequest._TableName, oWsRechargeRequest.EntryID, sEmailAddress, sMobileNumber);


            if (sEmailAddress != "")
            {
                if (SharedValues.bSendEmail )
                {
                    string sTo = "";
                    string sToName = "";
                    string sCc = "";
                    string sCcName = "";
                    string sMessage;

                    switch (eCrudAction)
                    {
                        case CrudAction.Create: break;
                        case CrudAction.Edit: break;
                        case CrudAction.Delete: break;
                    }


                    sMessage = "You are recieving this email because a REQUEST FOR MOBILE RECHARGE has been logged. Here are the transaction details:";

                    // EntryID is a number, so its text cannot carry markup and is not encoded.
                    sMessage = sMessage + "Entry ID: " + oWsRechargeRequest.EntryID.ToString() + "<br/>";

                    // At most one of these three lines is added. Edit and Delete both report
                    // UpdatedBy.
                    if (eCrudAction == CrudAction.Create)
                        sMessage = sMessage + "Created By: " + EncodeHtml(oWsRechargeRequest.CreatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Edit)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oWsRechargeRequest.UpdatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Delete)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oWsRechargeRequest.UpdatedBy) + "<br/>";

                    sMessage = sMessage + "Requested By: " + EncodeHtml(oWsRechargeRequest.WsRechargeAPIFK) + "<br/>";

                    sMessage = sMessage + "Phone NUmber: " + EncodeHtml(oWsRechargeRequest.LoginUser) + "<br/>";

                     // Optional fields are left out when null, so the mail has no empty labels.
                     if (oWsRechargeRequest.ResponseCode != null)
                        sMessage = sMessage + "Response Code: " + EncodeHtml(oWsRechargeRequest.ResponseCode) + "<br/>";

                    if (oWsRechargeRequest.SysRef != null)
                        sMessage = sMessage + "Transaction ID: " + EncodeHtml(oWsRechargeRequest.SysRef) + "<br/>";


                    //Sender or recepient of Email

                    sTo = sEmailAddress;
                    sToName = await CommonBusinessLogic.GetUserEmail();
                    // The subject is the client name in upper case, so GetClientName must not
                    // return null or ToUpper throws.
                    await  MyCode.Utils.SendMail(sTo, sToName, sCc, sCcName, sMessage, sClientName.ToUpper() + " Notification!!", true);

                }
            }

            // The SMS check does not depend on the email branch. The text carries only the client
            // name and no record details.
            if (sMobileNumber != "")
            {
                if (SharedValues.bSendSMS)
                {
                    var sMessage2 = "A REQUEST FOR TOP-UP has been logged for " + sClientName;
                    await MyCode.Utils.SendSMS(sMobileNumber, sMessage2, "", "ALLAPI", "", "");
                }
            }
        }

        private async Task Pre_WsRechargeTrans(WsRechargeTrans oWsRechargeTrans, CrudAction eCrudAction)
        {
            switch (eCrudAction)
            {
                case CrudAction.Create: break;
                case CrudAction.Edit: break;
                case CrudAction.Delete: break;
            }
        }

        /// <summary>
        /// Sends notices for a top-up transaction, following the same channel rules as the request
        /// notice.
        /// </summary>
        private async Task Post_WsRechargeTrans(WsRechargeTrans oWsRechargeTrans, CrudAction eCrudAction)
        {
            string sClientName = GetClientName();
            string sEmailAddress = "";
            string sMobileNumber = "";

            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oWsRechargeTrans._TableName, oWsRechargeTrans.EntryID, sEmailAddress, sMobileNumber);


            if (sEmailAddress != "")
            {

                if (SharedValues.bSendEmail)
                {
                    string sTo = "";
                    string sToName = "";
                    string sCc = "";
                    string sCcName = "";
                    string sMessage = null;

                    switch (eCrudAction)
                    {
                        case CrudAction.Create: break;
                        case CrudAction.Edit: break;
                        case CrudAction.Delete: break;
                    }


                    sMessage = "You are recieving this email because an REQUEST TRANSACTION has been logged. Here are the transaction details:";

                    sMessage = sMessage + "Entry ID: " + oWsRechargeTrans.EntryID.ToString() + "<br/>";

                    if (eCrudAction == CrudAction.Create)
                        sMessage = sMessage + "Created By: " + EncodeHtml(oWsRechargeTrans.CreatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Edit)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oWsRechargeTrans.UpdatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Delete)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oWsRechargeTrans.UpdatedBy) + "<br/>";

                    sMessage = sMessage + "WsRechargeRequestFK: " + EncodeHtml(oWsRechargeTrans.WsRechargeRequestFK) + "<br/>";

                    // CustomerCustomerFK is read without a null check, so the customer must be
                    // loaded on the record or this throws. If both the corporate and non-corporate
                    // keys are set, two name lines are written.
                    if (oWsRechargeTrans.CustomerCustomerFK.CorporateFK.HasValue)
                        sMessage = sMessage + "Lastname: " + EncodeHtml(oWsRechargeTrans.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br/>";

                    if (oWsRechargeTrans.CustomerCustomerFK.NoncorporateFK.HasValue)
                        sMessage = sMessage + "Lastname: " + EncodeHtml(oWsRechargeTrans.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br/>";

                    sMessage = sMessage + "MobileNumber: " + EncodeHtml(oWsRechargeTrans.MobileNumber) + "<br/>";

                    sMessage = sMessage + "DataPlanFK: " + EncodeHtml(oWsRechargeTrans.DataPlanFK) + "<br/>";

                    // Amount is shown with grouping and two decimals in the current culture. For
                    // example, 1234.5 gives "1,234.50" where comma and dot are the separators.
                    sMessage = sMessage + "Amount: " + oWsRechargeTrans.Amount.ToString("#,##0.00") + "<br/>";

                    sMessage = sMessage + "TransRef: " + EncodeHtml(oWsRechargeTrans.TransRef) + "<br/>";

                    // Shows a four-digit year, the current culture's abbreviated month name, a
                    // two-digit day and 24-hour time.
                    sMessage = sMessage + "TransactionDate: " + oWsRechargeTrans.TransactionDate.ToString("yyyy-MMM-dd HH:mm") + "<br/>";

                    sMessage = sMessage + "IcePaymentFK: " + EncodeHtml(oWsRechargeTrans.IcePaymentFK) + "<br/>";

                    if (oWsRechargeTrans.OrderId != null)
                        sMessage = sMessage + "OrderId: " + EncodeHtml(oWsRechargeTrans.OrderId) + "<br/>";

                    if (oWsRechargeTrans.Status != null)
                        sMessage = sMessage + "Status: " + EncodeHtml(oWsRechargeTrans.Status) + "<br/>";

                    if (oWsRechargeTrans.StatusCode != null)
                        sMessage = sMessage + "StatusCode: " + EncodeHtml(oWsRechargeTrans.StatusCode) + "<br/>";

                    if (oWsRechargeTrans.Remarks != null)
                        sMessage = sMessage + "Remarks: " + EncodeHtml(oWsRechargeTrans.Remarks) + "<br/>";

                    if (oWsRechargeTrans.OrderType != null)
                        sMessage = sMessage + "OrderType: " + EncodeHtml(oWsRechargeTrans.OrderType) + "<br/>";

                    // Order times are optional and are written only when present, in the same
                    // format as TransactionDate.
                    if (oWsRechargeTrans.OrderReceived.HasValue)
                        sMessage = sMessage + "OrderReceived: " + oWsRechargeTrans.OrderReceived.Value.ToString("yyyy-MMM-dd HH:mm") + "<br/>";

                    if (oWsRechargeTrans.OrderCompleted.HasValue)
                        sMessage = sMessage + "OrderCompleted: " + oWsRechargeTrans.OrderCompleted.Value.ToString("yyyy-MMM-dd HH:mm") + "<br/>";

                    if (oWsRechargeTrans.SysRef != null)
                        sMessage = sMessage + "Transaction ID: " + EncodeHtml(oWsRechargeTrans.SysRef) + "<br/>";


                    //Sender or recepient of Email

                    sTo = sEmailAddress;
                    sToName = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(sTo, sToName, sCc, sCcName, sMessage, sClientName.ToUpper() + " Notification!!", true);


                }

            }

            if (sMobileNumber != "")
            {

                if (SharedValues.bSendSMS)
                {
                    var sMessage2 = "A REQUEST FOR TOP-UP has been logged for " + sClientName;
                    await MyCode.Utils.SendSMS(sMobileNumber, sMessage2, "", "ALLAPI", "", "");
                }
            }
        }

        private async Task Pre_BusinessRule(BusinessRule oBusinessRule, CrudAction eCrudAction)
        {
            switch (eCrudAction)
            {
                case CrudAction.Create: break;
                case CrudAction.Edit: break;
                case CrudAction.Delete: break;
            }
        }

        /// <summary>
        /// Sends notices for a business rule. The SMS wording differs from the top-up notices, but
        /// the channel rules are the same.
        /// </summary>
        private async Task Post_BusinessRule(BusinessRule oBusinessRule, CrudAction eCrudAction)
        {
            string sClientName = GetClientName();
            string sEmailAddress = "";
            string sMobileNumber = "";

            (sEmailAddress, sMobileNumber) = await GetEmailSmsAddress(oBusinessRule._TableName, oBusinessRule.EntryID, sEmailAddress, sMobileNumber);


            if (sEmailAddress != "")
            {

                if (SharedValues.bSendEmail)
                {
                    string sTo = "";
                    string sToName = "";
                    string sCc = "";
                    string sCcName = "";
                    string sMessage = null;

                    switch (eCrudAction)
                    {
                        case CrudAction.Create: break;
                        case CrudAction.Edit: break;
                        case CrudAction.Delete: break;
                    }


                    #region

                    sMessage = "You are recieving this email because a new BusinessRule has been logged. Here are the new BusinessRule details:";

                    sMessage = sMessage + "Entry ID: " + oBusinessRule.EntryID.ToString() + "<br/>";

                    if (eCrudAction == CrudAction.Create)
                        sMessage = sMessage + "Created By: " + EncodeHtml(oBusinessRule.CreatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Edit)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oBusinessRule.UpdatedBy) + "<br/>";
                    if (eCrudAction == CrudAction.Delete)
                        sMessage = sMessage + "Updated By: " + EncodeHtml(oBusinessRule.UpdatedBy) + "<br/>";

                    sMessage = sMessage + "Rulename: " + EncodeHtml(oBusinessRule.Rulename) + "<br/>";

                    sMessage = sMessage + "WhyNeeded: " + EncodeHtml(oBusinessRule.WhyNeeded) + "<br/>";

                    if (oBusinessRule.ACLRoleFK.HasValue)
                        sMessage = sMessage + "ACLRoleFK: " + oBusinessRule.ACLRoleFK.Value.ToString("#,##0.00") + "<br/>";

                    if (oBusinessRule.SysRef != null)
                        sMessage = sMessage + "Transaction ID: " + EncodeHtml(oBusinessRule.SysRef) + "<br/>";


                    //Sender or recepient of Email

                    #endregion

                    sTo = sEmailAddress;
                    sToName = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(sTo, sToName, sCc, sCcName, sMessage, sClientName.ToUpper() + " Notification!!", true);


                }
            }

            if (sMobileNumber != "")
            {
                if (SharedValues.bSendSMS)
                {
                    var sMessage2 = "A BusinessRule has been logged for  " + sClientName;
                    await MyCode.Utils.SendSMS(sMobileNumber, sMessage2, "", "ALLAPI", "", "");
                }
            }
        }
        
        private async Task Pre_BusinessRuleOverride(BusinessRuleOverride oBusinessRuleOverride, CrudAction eCrudAction)
        {
            switch (eCrudAction)
            {
                case CrudAction.Create: break;
                case CrudAction.Edit: break;
                case CrudAction.Delete: break;
            }

            // The requester is always validated, while the reviewer and approver are validated
            // only when their IDs have values. Each call is given the non-corporate navigation
            // object rather than the ID, so that object must be loaded for every ID that is set.
            await CommonBusinessLogic.ValidateCustomer(oBusinessRuleOverride.NoncorporateRequestedBy,false,false);

            if (oBusinessRuleOverride.ReviewedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(oBusinessRuleOverride.NoncorporateReviewedBy,false, false);

            if (oBusinessRuleOverride.ApprovedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(oBusinessRuleOverride.NoncorporateApprovedBy, false, false);
        }
    }
}
