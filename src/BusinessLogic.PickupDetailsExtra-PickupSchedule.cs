/*
 * Sends email and SMS notices when pickup-related records are created, changed or deleted. Each
 * UpdateGrantKeys overload asks Utils.GetEmailSmsAddress for the contact addresses tied to the
 * record's table and entry ID, then builds an HTML body listing the record's fields. It mails that
 * body from the current user's address and sends a short SMS. Free-text fields are HTML-encoded
 * before they go into the body, while numeric keys and flags are written as they are.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Security.Claims;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        // PICKUP
        async Task UpdateGrantKeys(PickupDetailsExtra Obj, Utils.CrudAction Action)
        {
            // The client name appears in both messages: upper-cased in the mail subject text and
            // unchanged in the SMS text.
            string ClientName = Utils.GetClientName();

            // Both start empty, and the tuple from GetEmailSmsAddress overwrites them. An empty
            // result for either channel skips that channel, so email and SMS are sent
            // independently: both, one or neither.
            string Email = "", SMS = "";            
            (Email, SMS) = await Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, Email, SMS);
            if (Email != "")
            {
                string strBody = "<h3>Pickup Details</h3>";

                strBody += "Entry ID : " + Obj.EntryID + "<br/>";
                // These are separate checks on one enum value, so at most one actor line is
                // written. Create shows CreatedBy, while Edit and Delete both show UpdatedBy. Any
                // other action writes no actor line.
                if (Action == Utils.CrudAction.Create)
                    strBody += "Created by : " + HttpUtility.HtmlEncode(Obj.CreatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    strBody += "Changed by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    strBody += "Deleted by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";

                strBody += "Pickup Request : " + Obj.PickupDetailsFK + "<br/>";
                // Nullable keys are written only when they have a value. Format "0" prints the
                // number without decimals, so a key of 12 appears as "12".
                if (Obj.WeightRangeFK != null)
                    strBody += "Weight Range : " + Obj.WeightRangeFK.Value.ToString("0") + "<br/>";
                // Booleans are concatenated directly, so they appear as "True" or "False".
                strBody += "Is Fragile : " + Obj.IsFragile + "<br/>";
                strBody += "Is Perishable : " + Obj.IsPerishable + "<br/>";
                if (Obj.UrgencyFK != null)
                    strBody += "Urgency : " + Obj.UrgencyFK.Value.ToString("0") + "<br/>";
                if (Obj.SysRef != null)
                    strBody += "System Ref : " + HttpUtility.HtmlEncode(Obj.SysRef) + "<br/>";
                if (Obj.PackageVolumeCm3 != null)
                    strBody += "Package Volume cm3 : " + Obj.PackageVolumeCm3.Value.ToString("0") + "<br/>";

                // The address found by GetEmailSmsAddress is passed as the first argument to
                // SendMail.
                string Subj = Email;
                // The sender address comes from the logged-in user, so the result depends on who
                // triggers the change.
                string Email_From = await CommonBusinessLogic.GetUserEmail();

                // The last text argument carries the client name in upper case, e.g. client
                // "north" gives "TalleRa NORTH [PICKUP DETAILS CHANGED]".
                await Utils.SendMail(Subj, Email_From, "", "", strBody, "TalleRa " + ClientName.ToUpper() + " [PICKUP DETAILS CHANGED]", true);
            }
            if (SMS != "")
            {
                // Unlike the mail text, the client name here is not upper-cased. For example,
                // client "north" gives "TalleRa north Pickup Details Changed".
                await Utils.SendSMS(SMS, "TalleRa " + ClientName + " Pickup Details Changed", "", "18300", "", "");
            }
        }

        public async Task UpdateGrantKeysQ(PickupRequest Obj, Utils.CrudAction Action)
        {
        }
        
        /// <summary>
        /// Follows the same lookup, build and send sequence as the PickupDetailsExtra overload, but
        /// with the fields of a pickup request.
        /// </summary>
        async Task UpdateGrantKeys(PickupRequest Obj, Utils.CrudAction Action, string Remarks, bool Notify)
        {
            string ClientName = Utils.GetClientName();

            string Email = "", SMS = "";            
            (Email, SMS) = await Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, Email, SMS);
            if (Email != "")
            {
                string strBody = "<h3>Pickup Request</h3>";

                strBody += "Entry ID : " + Obj.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    strBody += "Created by : " + HttpUtility.HtmlEncode(Obj.CreatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    strBody += "Changed by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    strBody += "Deleted by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
    
                strBody += "Courier Customer : " + Obj.CourierCustomerFK + "<br/>";
                // RequestedOn is written as day-month-year followed by 24-hour hours and minutes,
                // so days and months never swap with the server culture.
                strBody += "Requested On : " + Obj.RequestedOn.ToString("dd-MM-yyyy HH:mm") + "<br/>";
                if (Obj.CourierAgentFK != null)
                    strBody += "Courier Agent : " + Obj.CourierAgentFK.Value.ToString("0") + "<br/>";
                if (Obj.CourierServiceProviderFK != null)
                    strBody += "Courier Service Provider : " + Obj.CourierServiceProviderFK.Value.ToString("0") + "<br/>";
                // IpAddress is written with no null check. Because HtmlEncode returns null for
                // null input, a missing address leaves only the label.
                strBody += "Ip Address : " + HttpUtility.HtmlEncode(Obj.IpAddress) + "<br/>";
                // Lat and Lng use the default ToString, so the decimal separator follows the
                // current culture.
                if (Obj.Lat != null)
                    strBody += "Lat : " + Obj.Lat.Value.ToString() + "<br/>";
                if (Obj.Lng != null)
                    strBody += "Lng : " + Obj.Lng.Value.ToString() + "<br/>";
                if (Obj.SysRef != null)
                    strBody += "System Ref : " + HttpUtility.HtmlEncode(Obj.SysRef) + "<br/>";
                if (Obj.GoogleStreetName != null)
                    strBody += "Google Street Name : " + HttpUtility.HtmlEncode(Obj.GoogleStreetName) + "<br/>";
                if (Obj.CourierTeamFK != null)
                    strBody += "Courier Team : " + Obj.CourierTeamFK.Value.ToString("0") + "<br/>";
                
                // As in the other overloads, the looked-up email address is passed as the first
                // SendMail argument.
                string Subj = Email;
                string Email_From = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(Subj, Email_From, "", "", strBody, "TalleRa " + ClientName.ToUpper() + " [PICKUP REQUEST CHANGED]", true);
            }
            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "TalleRa " + ClientName + " Pickup Request Changed", "", "18300", "", "");
            }
        }

        public async Task UpdateGrantKeysQ(PickupRequestSchedule Obj, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Same notification flow, applied to a pickup request's scheduled slot.
        /// </summary>
        async Task UpdateGrantKeys(PickupRequestSchedule Obj, Utils.CrudAction Action, string Remarks, bool Notify)
        {
            string ClientName = Utils.GetClientName();

            string Email = "", SMS = "";            
            (Email, SMS) = await Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, Email, SMS);
            if (Email != "")
            {
                string strBody = "<h3>Pickup Request Schedule</h3>";

                strBody += "Entry ID : " + Obj.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    strBody += "Created by : " + HttpUtility.HtmlEncode(Obj.CreatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    strBody += "Changed by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    strBody += "Deleted by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
    
                strBody += "Pickup Request : " + Obj.PickupRequestFK + "<br/>";
                // Only the date part of PickupDate is shown, as day-month-year without a time.
                strBody += "Pickup Date : " + Obj.PickupDate.ToString("dd-MM-yyyy") + "<br/>";
                // The foreign keys here are concatenated without a format string, so they print in
                // their default form.
                strBody += "Pickup Schedule : " + Obj.PickupScheduleFK + "<br/>";
                strBody += "Sender : " + Obj.SenderFK + "<br/>";
                if (Obj.SysRef != null)
                    strBody += "System Ref : " + HttpUtility.HtmlEncode(Obj.SysRef) + "<br/>";
                
                string Subj = Email;
                string Email_From = await CommonBusinessLogic.GetUserEmail();

                // Each record type has its own bracketed tag in the mail text, which tells the
                // notices apart.
                await Utils.SendMail(Subj, Email_From, "", "", strBody, "TalleRa " + ClientName.ToUpper() + " [PICKUP REQUEST SCHEDULE CHANGED]", true);
            }
            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "TalleRa " + ClientName + " Pickup Request Schedule Changed", "", "18300", "", "");
            }
        }

        public async Task UpdateGrantKeysQ(PickupSchedule Obj, Utils.CrudAction Action)
        {
        }

        /// <summary>
        /// Same notification flow for a pickup schedule record, which carries a start and end time
        /// instead of foreign keys.
        /// </summary>
        async Task UpdateGrantKeys(PickupSchedule Obj, Utils.CrudAction Action, string Remarks, bool Notify)
        {
            string ClientName = Utils.GetClientName();

            string Email = "", SMS = "";            
            (Email, SMS) = await Utils.GetEmailSmsAddress(Obj._TableName, Obj.EntryID, Email, SMS);
            if (Email != "")
            {
                string strBody = "<h3>Pickup Schedule</h3>";

                strBody += "Entry ID : " + Obj.EntryID + "<br/>";
                if (Action == Utils.CrudAction.Create)
                    strBody += "Created by : " + HttpUtility.HtmlEncode(Obj.CreatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Edit)
                    strBody += "Changed by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Delete)
                    strBody += "Deleted by : " + HttpUtility.HtmlEncode(Obj.UpdatedBy) + "<br/>";
    
                strBody += "Pickup Schedule : " + Obj.EntryID + "<br/>";
                // StartTime and EndTime use the default ToString, so their layout depends on their
                // type and the current culture.
                strBody += "Start Time : " + Obj.StartTime.ToString() + "<br/>";
                strBody += "End Time : " + Obj.EndTime.ToString() + "<br/>";
                if (Obj.SysRef != null)
                    strBody += "System Ref : " + HttpUtility.HtmlEncode(Obj.SysRef) + "<br/>";
                
                string Subj = Email;
                string Email_From = await CommonBusinessLogic.GetUserEmail();

                // The bracketed tag identifies this mail as a schedule change, alongside the
                // upper-cased client name.
                await Utils.SendMail(Subj, Email_From, "", "", strBody, "TalleRa " + ClientName.ToUpper() + " [PICKUP SCHEDULE CHANGED]", true);
            }
            if (SMS != "")
            {
                // The SMS goes out whenever an SMS address was found, even if no email address
                // was.
                await Utils.SendSMS(SMS, "TalleRa " + ClientName + " Pickup Schedule Changed", "", "18300", "", "");
            }
        }


    }
}
