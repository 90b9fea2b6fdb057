/*
 * Builds change notifications for four record types and sends them by mail and SMS, plus
 * ValidateGNB hooks, of which only the EnumerationArea one does any work. Each EmailGNB first asks
 * US.GetEmailSmsAddress for the addresses tied to the record's table and EntryID. When an email
 * address comes back, it builds a text message line by line from the record's fields and sends it
 * from that address together with the current user's email. Separately, when an SMS number comes
 * back, it sends a short fixed text. The two channels do not depend on each other, so either, both
 * or neither may run.
 */
using System;
using System.Threading.Tasks;
using US = ErpWeb.Services.MyCode.Utils;
using System.Data.Common;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notification for a road worthiness fee record; the three other EmailGNB overloads below
        /// follow the same sequence with different fields.
        /// </summary>
        public static async Task EmailGNB(VehicleRoadWorthinessFee o, US.CrudAction action, string remarks = null, bool isBatch = false)
        {
            // Fetched once and reused in both the mail subject and the SMS text.
            var clientName = US.GetClientName();
            string email = "";
            string sms = "";
            string msg;
            (email, sms) = await US.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);
            if (email != "")
            {
                // Starts with a header text, then the entry id; every later line is prefixed by a
                // newline and closed with a double quote character.
                msg = TRC(27166) +                              
            /*JSON1*/            "\n" + TRC(27193) + o.EntryID.ToString() + "\"";                                                
                // At most one of these three lines is added, because action holds a single value.
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy; any other
                // action value adds no user line.
                if (action == US.CrudAction.Create) msg += "\n" + TRC(27211) + o.CreatedBy.ToString() + "\""; 
                if (action == US.CrudAction.Edit) msg += "\n" + TRC(27229) + o.UpdatedBy.ToString() + "\"";  
                if (action == US.CrudAction.Delete) msg += "\n" + TRC(27248) + o.UpdatedBy.ToString() + "\"";  
                msg +=
            /*JSON2*/            "\n" + TRC(27271) + o.VehicleClassFK.ToString() + "\"" +                                      
                    "\n" + TRC(27289) + o.RoadWorthinessFee.ToString() + "\"";                                             
                // Added only when CurrencyFK has a value; it writes both the key and the
                // CurrencyName of the related CurrencyCurrencyFK object.
                if (o.CurrencyFK.HasValue) msg += "\n" + TRC(27302) + o.CurrencyFK.ToString() + TRC(27308) + o.CurrencyCurrencyFK.CurrencyName + "\"";     
                msg +=                                
                    "\n" + TRC(27321) + o.FeeFrequencyFK.ToString() + "\"" +                                               
                    "\n" + TRC(27339) + o.StartDate.ToString(TRC(27348)) + "\"" +                                          
                    "\n" + TRC(27357) + o.ExpiryDate.ToString(TRC(27348)) + "\"";                                          
                // The posting chart line is left out entirely when there is no key, rather than
                // being written blank.
                if (o.PostingChartFK.HasValue)
                {
                    msg += "\n" + TRC(27369) + o.PostingChartFK.Value.ToString(TRC(27479)) + "\"";                         
                }                
                // Skipped only for null; an empty SysRef still produces a line with an empty
                // value.
                if (o.SysRef != null) msg += "\n" + TRC(27371) + o.SysRef + "\"";                                   
                // The looked-up address becomes the sender argument, and the current user's email
                // is passed second. The subject wraps the upper-cased client name between two
                // fixed texts.
                string fromEmail = email;
                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();
                await US.SendMail(fromEmail, fromUserEmail, "", "", msg, TRC(27375) + clientName.ToUpper() + TRC(27384));         
                // Clears the locals once the mail has been awaited.
                fromEmail = fromUserEmail = msg = null;                                                                 
            }
            if (sms != "")
            {
                // The SMS body is made from the client name and fixed texts only, with no record
                // fields.
                await US.SendSMS(sms, TRC(27386) + clientName + TRC(27407), "", TRC(27423), "", "");  
            }
        }
        /// <summary>
        /// Empty hook: VehicleUsage records get no extra validation here, and the returned task
        /// completes without awaiting anything.
        /// </summary>
        public static async Task ValidateGNB(VehicleUsage o, US.CrudAction action)
        {
        }
        /// <summary>
        /// Same flow as the fee notification, with vehicle, usage category and date fields.
        /// </summary>
        public static async Task EmailGNB(VehicleUsage o, US.CrudAction action, string remarks = null, bool isBatch = false)
        {
            var clientName = US.GetClientName();
            string email = "";
            string sms = "";
            string msg;
            (email, sms) = await US.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);
            if (email != "")
            {
                msg = TRC(27436) +                              
            /*JSON1*/            "\n" + TRC(27193) + o.EntryID.ToString() + "\"";                                               
                if (action == US.CrudAction.Create) msg += "\n" + TRC(27211) + o.CreatedBy.ToString() + "\"";
                if (action == US.CrudAction.Edit) msg += "\n" + TRC(27229) + o.UpdatedBy.ToString() + "\"";  
                if (action == US.CrudAction.Delete) msg += "\n" + TRC(27248) + o.UpdatedBy.ToString() + "\"";
                msg +=
            /*JSON2*/            "\n" + TRC(27452) + o.VehicleFK.ToString() + "\"" +                                      
                    "\n" + TRC(27470) + o.VehicleUsageCategoryFK.ToString() + "\"" +                                  
                    "\n" + TRC(27491) + o.DateUsageStarted.ToString(TRC(27348)) + "\"";                                      
                // The stop date is optional; open-ended usage simply has no stop line.
                if (o.DateUsageStopped.HasValue) msg += "\n" + TRC(27508) + o.DateUsageStopped.Value.ToString(TRC(27348)) + "\"";  
                if (o.SysRef != null) msg += "\n" + TRC(27371) + o.SysRef + "\"";                                 
                string fromEmail = email;
                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();
                await US.SendMail(fromEmail, fromUserEmail, "", "", msg, TRC(27557) + clientName.ToUpper() + TRC(27566));       
                fromEmail = fromUserEmail = msg = null;                                                                
            }
            if (sms != "")
            {
                await US.SendSMS(sms, TRC(27568) + clientName + TRC(27407), "", TRC(27423), "", "");  
            }
        }
        /// <summary>
        /// Empty hook for usage categories, like the VehicleUsage one.
        /// </summary>
        public static async Task ValidateGNB(VehicleUsageCategory o, US.CrudAction action)
        {
        }
        /// <summary>
        /// Notification for a usage category; the name and the optional parent key are its own
        /// fields.
        /// </summary>
        public static async Task EmailGNB(VehicleUsageCategory o, US.CrudAction action, string remarks = null, bool isBatch = false)
        {
            var clientName = US.GetClientName();
            string email = "";
            string sms = "";
            string msg;
            (email, sms) = await US.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);
            if (email != "")
            {
                msg = TRC(27598) +                              
            /*JSON1*/            "\n" + TRC(27193) + o.EntryID.ToString() + "\"";                                               
                if (action == US.CrudAction.Create) msg += "\n" + TRC(27211) + o.CreatedBy.ToString() + "\"";
                if (action == US.CrudAction.Edit) msg += "\n" + TRC(27229) + o.UpdatedBy.ToString() + "\"";  
                if (action == US.CrudAction.Delete) msg += "\n" + TRC(27248) + o.UpdatedBy.ToString() + "\"";
                msg +=
            /*JSON2*/            "\n" + TRC(27614) + o.UsageCategoryName + "\"";                                       
                // The parent key is formatted with the same format text used for the posting chart
                // key above.
                if (o.ParentFK.HasValue) 
                {
                    msg +=  "\n" + TRC(27631) + o.ParentFK.Value.ToString(TRC(27479)) + "\"";                         
                } 
                if (o.SysRef != null) msg += "\n" + TRC(27371) + o.SysRef + "\"";                                   
                string fromEmail = email;
                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();
                await US.SendMail(fromEmail, fromUserEmail, "", "", msg, TRC(27648) + clientName.ToUpper() + TRC(27657));         
                fromEmail = fromUserEmail = msg = null;                                                                 
            }
            if (sms != "")
            {
                await US.SendSMS(sms, TRC(27659) + clientName + TRC(27407), "", TRC(27423), "", "");  
            }
        }
        /// <summary>
        /// Validates the customer in NoncorporateEnumeratedBy through
        /// CommonBusinessLogic.ValidateCustomer with both flags false. Nothing here catches errors,
        /// so whatever that call raises reaches the caller.
        /// </summary>
        public static async Task ValidateGNB(EnumerationArea o, US.CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(o.NoncorporateEnumeratedBy, false, false);
        }
        public static async Task EmailGNB(EnumerationArea o, US.CrudAction action, string remarks = null, bool isBatch = false)
        {
            var clientName = US.GetClientName();
            string email = "";
            string sms = "";
            string msg;
            (email, sms) = await US.GetEmailSmsAddress(o._TableName, o.EntryID, email, sms);
            if (email != "")
            {
                msg = TRC(27682) +                              
            /*JSON1*/            "\n" + TRC(27193) + o.EntryID.ToString() + "\"";                                                
                if (action == US.CrudAction.Create) msg += "\n" + TRC(27211) + o.CreatedBy.ToString() + "\"";
                if (action == US.CrudAction.Edit) msg += "\n" + TRC(27229) + o.UpdatedBy.ToString() + "\"";  
                if (action == US.CrudAction.Delete) msg += "\n" + TRC(27248) + o.UpdatedBy.ToString() + "\"";
                // EnumerationDate uses ?., so a null date still adds its line, with nothing
                // between the label and the closing quote. Its dates use a different format text
                // from the other notifications.
                msg +=
            /*JSON2*/
                    "\n" + TRC(27691) + o.OrganizationFK.ToString() + "\"" +                                       
                    "\n" + TRC(27709) + o.EnumerationDate?.ToString(TRC(27720)) + "\""; 
                // Unlike EnumerationDate, this date line is dropped completely when there is no
                // value.
                if (o.ReportedFraudulentActivityDate.HasValue) msg += "\n" + TRC(27727) + o.ReportedFraudulentActivityDate.Value.ToString(TRC(27720)) + "\""; 
                // Writes the enumerating customer's key followed by NoncorporateCustomerName, and
                // only when that key is not null.
                if (o.NoncorporateEnumeratedBy != null) msg += "\n" + TRC(27757) + o.NoncorporateEnumeratedBy.ToString() + TRC(27772) + o.NoncorporateCustomerName + "\""; 
                if (o.SysRef != null) msg += "\n" + TRC(27371) + o.SysRef + "\"";                                      
                string fromEmail = email;                                                           
                string fromUserEmail = await CommonBusinessLogic.GetUserEmail();
                await US.SendMail(fromEmail, fromUserEmail, "", "", msg, TRC(27779) + clientName.ToUpper() + TRC(27788));         
                fromEmail = fromUserEmail = msg = null;                                                                
            }
            if (sms != "")
            {
                // Uses the same trailing text and extra arguments as the other SMS calls; only the
                // leading text differs per record type.
                await US.SendSMS(sms, TRC(27790) + clientName + TRC(27407), "", TRC(27423), "", "");  
            }
        }
    }
}
