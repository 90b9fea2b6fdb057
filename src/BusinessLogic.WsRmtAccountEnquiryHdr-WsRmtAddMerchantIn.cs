/*
 * Sends email and SMS notifications about gateway functions, account enquiry and add-merchant
 * records after a create, edit or delete. Every method follows the same path. It reads the client
 * name and asks Utils.GetEmailSmsAddress for the recipients stored against the record's table name
 * and id. It then builds an HTML body from the record's fields, mails it with the current user's
 * address as CC, and sends a fixed SMS text. Email and SMS are each skipped when the address
 * returned for them is the empty string. The mail is awaited first, so an exception while mailing
 * ends the call before any SMS goes out. The methods share no state, and every exception is passed
 * back to the caller.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    { 
        /// <summary>
        /// Notifies about a gateway functions record. The recipient lookup uses the literal table
        /// name "WsRmtgatewayfunctions" with the record's own id, and the body lists environment,
        /// merchant id and services.
        /// </summary>
        public async static Task WsRmtgatewayfunctionsNotification(WsRmtgatewayfunctions entity, Utils.CrudAction action)
        {
            // The catch below only rethrows, so a failure in the lookup, the mail or the SMS
            // reaches whoever awaited this notification.
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                // Both addresses start as empty strings, are passed in and come back as a tuple;
                // if the lookup hands them back unchanged, both sends below are skipped.
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress("WsRmtgatewayfunctions", entity.WsRmtgatewayfunctionsId, custEmail, custSms);

                // Only an address exactly equal to the empty string skips the email part.
                if (custEmail != "")
                {
                    // These three action checks have empty bodies, so the action only changes
                    // which audit line is added further down.
                    if (action == Utils.CrudAction.Create)
                    {
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    // Example for a Create of record 7: the body becomes "<p>Ws Rmt Merchant
                    // Details.<br>EntryID: 7<br/>CreatedBy: ..." followed by the Env, MerchantId
                    // and Services lines, each ended by "<br/>".
                    string bodyhtml1 = "<p>Ws Rmt Merchant Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.WsRmtgatewayfunctionsId.ToString() + "<br/>";
                    // Exactly one audit line is added: CreatedBy for Create, UpdatedBy for Edit or
                    // Delete; any other action value adds neither.
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy .ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy .ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    bodyhtml1 += "Env: " + entity.UrlEnv + "<br/>";
                    bodyhtml1 += "MerchantId: " + entity.MerchantId + "<br/>";
                    bodyhtml1 += "Services: " + entity.Services + "<br/>";
                    // The API key is written as a fixed mask, so no key value from the entity is
                    // put into the mail.
                    bodyhtml1 += "ApiKey: ********<br/>";

                    string bodyhtml = bodyhtml1;
 
                    string _sendEmailTo = custEmail;
                    // The CC address is the current user's email, fetched only after the body is
                    // built and only when an email is being sent.
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    // The subject is the client name in upper case plus a fixed phrase, e.g.
                    // client "abc" gives "ABC ENQUIRIES OPERATIONS NOTIFICATION".
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " ENQUIRIES OPERATIONS NOTIFICATION", true, "");
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null;
                }

                // The SMS does not depend on the email branch: it is sent whenever an SMS address
                // was returned, even if the email address was empty.
                if (custSms != "")
                {
                    // The SMS carries only the client name and a fixed phrase, none of the
                    // record's fields; the other arguments are fixed values passed the same way by
                    // every method here.
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " FUNCTIONS OPERATION NOTIFICATIONS.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                // Nothing is logged or handled here; the exception goes straight back to the
                // awaiting caller.
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same entity type, uses the same lookup and builds the same body as the gateway
        /// functions notification above; only the mail subject and SMS text differ.
        /// </summary>
        public async static Task WsRmtAddMerchantInNotification(WsRmtgatewayfunctions entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress("WsRmtgatewayfunctions", entity.WsRmtgatewayfunctionsId, custEmail, custSms);

                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                        
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    string bodyhtml1 = "<p>Ws Rmt Merchant Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.WsRmtgatewayfunctionsId.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    bodyhtml1 += "Env: " + entity.UrlEnv + "<br/>";
                    bodyhtml1 += "MerchantId: " + entity.MerchantId + "<br/>";
                    bodyhtml1 += "Services: " + entity.Services + "<br/>";
                    bodyhtml1 += "ApiKey: ********<br/>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    // Subject example: client "abc" gives "ABC" followed by the add-merchant
                    // requests input phrase, with the trailing space kept.
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY - WSRMT ADD MERCHANT REQUESTS INPUT ", true, "");
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null; 

                }

                if (custSms != "")
                {
                    // Same fixed-text SMS pattern, with an add-merchant request phrase in place of
                    // the functions phrase.
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " RMT ADD MERCHANT REQUEST.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Notifies about an account enquiry header. Unlike the two methods above, the recipient
        /// lookup uses the entity's own _TableName and EntryID instead of a literal table name.
        /// </summary>
        public async static Task WsAddRmtNotification(WsRmtAccountEnquiryHdr entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms);
                 
                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                                                
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    string bodyhtml1 = "<p>Ws Rmt Merchant Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    // The foreign key to the gateway functions record, request id, merchant id,
                    // timestamp and hash are always listed, while the sender name, sender id and
                    // SysRef lines are added only when those values are not null.
                    bodyhtml1 += "Fkey: " + entity.WsRmtGatewayFunctionsFK.ToString() + "<br/>";
                    bodyhtml1 += "RequestId: " + entity.REQUEST_ID + "<br/>";
                    bodyhtml1 += "MerchantId: " + entity.MERCHANT_ID + "<br/>";
                    bodyhtml1 += "RequestTs: " + entity.REQUEST_TS + "<br/>";
                    bodyhtml1 += "Hash: " + entity.REQUEST_HASH + "<br/>";
                    if(entity.SenderName != null) bodyhtml1 += "SenderName: " + entity.SenderName + "<br/>";
                    if (entity.SenderId != null) bodyhtml1 += "SenderId: " + entity.SenderId + "<br/>";
                    // SenderFK is listed in every case, between the optional sender lines and the
                    // optional SysRef line.
                    bodyhtml1 += "SenderFK: " + entity.SenderFK.ToString() + "<br/>";
                    if (entity.SysRef != null) bodyhtml1 += "SysRef: " + entity.SysRef + "<br/>";
                    
                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    // The subject again starts with the upper-cased client name, followed by a
                    // fixed account enquiry phrase.
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD ACCT ENQUIRIES OPERATIONS NOTIFICATION", true, "");  
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null; 
                }

                if (custSms != "")
                {
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " WYDEPAY RMT ADD ACCT ENQUIRIES OPERATIONS NOTIFICATIONS.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Notifies about an account enquiry input row, which points to its header through
        /// WsRmtAccountEnquiryHdrFK; the body lists account number and bank code.
        /// </summary>
        public async static Task WsAddRmtNotificationIn(WsRmtAccountEnquiryIn entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms);

                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                        
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    // The heading names account enquiry details rather than merchant details,
                    // which sets this body and the output one apart from the merchant mails.
                    string bodyhtml1 = "<p>Ws Rmt Account Enquiry Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    bodyhtml1 += "Fkey: " + entity.WsRmtAccountEnquiryHdrFK.ToString() + "<br/>";
                    bodyhtml1 += "AccountNo: " + entity.accountNo + "<br/>";
                    bodyhtml1 += "BankCode: " + entity.bankCode + "<br/>";
                    // DatePosted is optional: when it has a value, only the date part is shown as
                    // year-month-day, so a posting at 14:30 appears with no time; when it is
                    // empty, the line is left out.
                    if (entity.DatePosted.HasValue) bodyhtml1 += "DatePosted: " + entity.DatePosted.Value .ToString("yyyy-MM-dd") + "<br/>";
                    if (entity.SysRef != null) bodyhtml1 += "SysRef: " + entity.SysRef + "<br/>";
                    // TransactionId, like SysRef, is added only when it is not null.
                    if (entity.TransactionId != null) bodyhtml1 += "TransactionId: " + entity.TransactionId + "<br/>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD ACCT ENQUIRIES INPUT OPERATIONS NOTIFICATION", true, "");
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null; 
                }

                if (custSms != "")
                {
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " WYDEPAY RMT ADD ACCT ENQUIRIES INPUT OPERATIONS NOTIFICATIONS.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Notifies about an account enquiry output row, again linked to its header by
        /// WsRmtAccountEnquiryHdrFK; the body carries the account name and the response id, code,
        /// status and description.
        /// </summary>
        public async static Task WsAddRmtNotificationOut(WsRmtAccountEnquiryOut entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms);
 
                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                       
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    string bodyhtml1 = "<p>Ws Rmt Account Enquiry Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    // These response fields are added without null checks; in C#, joining a null
                    // string to text adds nothing, so a missing value shows as a label with
                    // nothing after it.
                    bodyhtml1 += "Fkey: " + entity.WsRmtAccountEnquiryHdrFK.ToString() + "<br/>";
                    bodyhtml1 += "accountName: " + entity.accountName + "<br/>";
                    bodyhtml1 += "accountNo: " + entity.accountNo + "<br/>";
                    bodyhtml1 += "responseId: " + entity.responseId + "<br/>";
                    bodyhtml1 += "responseCode: " + entity.responseCode + "<br/>";
                    bodyhtml1 += "status: " + entity.status + "<br/>";
                    bodyhtml1 += "responseDescription: " + entity.responseDescription + "<br/>";
                    if (entity.SysRef != null) bodyhtml1 += "SysRef: " + entity.SysRef + "<br/>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD ACCT ENQUIRIES OUTPUT OPERATIONS NOTIFICATION", true, "");
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null; 
                }

                if (custSms != "")
                {
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " WYDEPAY RMT ADD ACCT ENQUIRIES  OUTPUT OPERATIONS NOTIFICATIONS.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Notifies about an add-merchant header. The lookup works by _TableName and EntryID, and
        /// the body follows the account enquiry header layout but without a merchant id line.
        /// </summary>
        public async static Task WsAddRmtMerchantNotification(WsRmtAddMerchantHdr entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms);

                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                        
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    string bodyhtml1 = "<p>Ws Add Rmt Merchant Details.<br>";
                    bodyhtml1 += "EntryID: " + entity.EntryID.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Create) bodyhtml1 += "CreatedBy: " + entity.CreatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Edit) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy.ToString() + "<br/>";
                    if (action == Utils.CrudAction.Delete) bodyhtml1 += "UpdatedBy: " + entity.UpdatedBy + "<br/>";
                    // The request fields are labelled with their upper-case property names, unlike
                    // the header mail above.
                    bodyhtml1 += "Fkey: " + entity.WsRmtGatewayFunctionsFK.ToString() + "<br/>";
                    bodyhtml1 += "REQUEST_ID: " + entity.REQUEST_ID + "<br/>";  
                    bodyhtml1 += "REQUEST_TS: " + entity.REQUEST_TS + "<br/>";
                    bodyhtml1 += "REQUEST_HASH: " + entity.REQUEST_HASH + "<br/>";
                    if (entity.SenderName != null) bodyhtml1 += "SenderName: " + entity.SenderName + "<br/>";
                    if (entity.SenderId != null) bodyhtml1 += "SenderId: " + entity.SenderId + "<br/>";
                    bodyhtml1 += "SenderFK: " + entity.SenderFK.ToString() + "<br/>";
                    if (entity.SysRef != null) bodyhtml1 += "SysRef: " + entity.SysRef + "<br/>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD MERCHANT REQUESTS OPERATIONS NOTIFICATION", true, "");
                    _sendEmailTo = null;
                    toCC = null;
                    bodyhtml = null; 
                }

                if (custSms != "")
                {
                    await Utils.SendSMS(custSms, "Attn: " + companyName + "  WYDEPAY RMT ADD MERCHANT REQUESTS OPERATIONS NOTIFICATION.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Notifies about an add-merchant input row. The email body is only the heading line, with
        /// no fields from the record, so the entity is used only for the recipient lookup.
        /// </summary>
        public async static Task WsAddRmtMerchantNotificationIn(WsRmtAddMerchantIn entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms); 

                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                        
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    // No EntryID or audit line is added, so the action value has no effect on this
                    // mail's content.
                    string bodyhtml1 = "<p>Ws Add Rmt Merchant Details.<br>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    // The subject marks this as the request sent out to the remote API, which
                    // tells it apart from the response mail below.
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD MERCHANT REQUEST TO WYDEPAY API NOTIFICATION", true, "");
                     
                }

                if (custSms != "")
                {
                    // The SMS repeats the mail subject's wording after the client name.
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " WYDEPAY RMT ADD MERCHANT REQUEST TO WYDEPAY API NOTIFICATION.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same header type as the add-merchant header notification and looks up
        /// recipients the same way, but mails only a heading line under a response subject.
        /// </summary>
        public async static Task WsAddRmtMerchantNotificationOut(WsRmtAddMerchantHdr entity, Utils.CrudAction action)
        {
            try
            {
                //Get client mail addresses
                string companyName = Utils.GetClientName();
                string custEmail = "", custSms = "";
                (custEmail, custSms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, custEmail, custSms);

                if (custEmail != "")
                {
                    if (action == Utils.CrudAction.Create)
                    {
                        
                    }
                    if (action == Utils.CrudAction.Edit)
                    {
                    }
                    if (action == Utils.CrudAction.Delete)
                    {
                    }

                    // The heading adds "Output" so the recipient can tell this mail from the
                    // request heading.
                    string bodyhtml1 = "<p>Ws Add Rmt Merchant Details Output.<br>";

                    string bodyhtml = bodyhtml1; 

                    string _sendEmailTo = custEmail;
                    string toCC = await CommonBusinessLogic.GetUserEmail(); 
                    // The subject names the response received from the remote API; the CC is again
                    // the current user's email.
                    await Utils.SendMail(_sendEmailTo, toCC, "", "", bodyhtml, companyName.ToUpper() + " WYDEPAY RMT ADD MERCHANT REQUEST RESPONSE FROM WYDEPAY API NOTIFICATION", true, "");
                    
                }

                if (custSms != "")
                {
                    // Same fixed-text SMS, sent whenever an SMS address was returned, whatever the
                    // action.
                    await Utils.SendSMS(custSms, "Attn: " + companyName + " WYDEPAY RMT ADD MERCHANT REQUEST RESPONSE FROM WYDEPAY API NOTIFICATION.", "", "9421", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
