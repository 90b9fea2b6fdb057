/*
 * Sends notifications after playlist, video playlist and video upload records are created, edited
 * or deleted, and validates the customer references on a visitor feedback record. Each notifying
 * method first looks up an email address and an SMS number for the record's table name and entry
 * ID. It then sends an HTML email listing the record's fields, with the current user's email as
 * the second argument, when the address is non-empty. It sends a fixed SMS text when the number is
 * non-empty. The methods share no state, and each runs its steps in the order lookup, email, SMS.
 */
using System;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services.Controllers;
using System.Net.Http;
using DataTable = System.Data.DataTable;
using static ErpWeb.Services.Models.Constants;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //// Start Implementationof "Common Function for Belwo Trigger
        public async System.Threading.Tasks.Task AccessLogModule(PlayList PlayList_, CrudAction _action)
        {
            var clientName = GetClientName();
            // Both strings start empty and are replaced by the returned tuple, so an empty result
            // for either one makes the matching check below skip that channel.
            string emailAddress = "", smsToNumber = "";
            (emailAddress, smsToNumber) = await GetEmailSmsAddress(PlayList_._TableName, PlayList_.EntryID, emailAddress, smsToNumber);

            // The email and SMS branches are independent, so a record can get both messages, one
            // of them, or neither.
            if (emailAddress != "")
            {
                var messageBody = "PlayList Details<br>";
                messageBody += $"Entry ID |: {PlayList_.EntryID.ToString()}<br>";
                // At most one actor line is added per call. An action other than Create, Edit or
                // Delete adds none. Delete reports UpdatedBy, the same field that Edit uses.
                if (_action == CrudAction.Create) messageBody += $"Created By |: {PlayList_.CreatedBy.ToString()}<br>";
                if (_action == CrudAction.Edit) messageBody += $"Updated By |: {PlayList_.UpdatedBy.ToString()}<br>";
                if (_action == CrudAction.Delete) messageBody += $"Deleted By |: {PlayList_.UpdatedBy.ToString()}<br>";
                messageBody += $"Playlist Name |: {PlayList_.PlayListName}<br>";
                messageBody += $"Schedule End Date |: {PlayList_.GarvaliaDeviceFK.ToString()}<br>";
                // The reference line is left out only for null. An empty SysRef still adds a line
                // with an empty value.
                if (PlayList_.SysRef != null) messageBody += $"Reference |: {PlayList_.SysRef}<br>";
                string from = emailAddress;
                // The user's email is fetched on every call, after the body is built and before
                // sending.
                var cc = await CommonBusinessLogic.GetUserEmail();
                // GetClientName's result must be non-null here, because ToUpper is called on it to
                // build the subject.
                await SendMail(from, cc, "", "", messageBody
                                                    , $"Reg: Information PlayList via @Sage-ERP by { clientName.ToUpper()}"
                                                    , true, "");
                // These locals are not read after this point, so clearing them does not change
                // what is sent.
                from = null;
                cc = null;
                messageBody = null;
            }
            if (smsToNumber != "")
            {
                // The SMS text holds no record fields and is the same for every action; only the
                // client name varies.
                string sSMS_Text = $"No Significance, Regards: { clientName}";
                await SendSMS(smsToNumber, sSMS_Text);
            }
            clientName = null;
            smsToNumber = null;
        }

        public async System.Threading.Tasks.Task VideoPlayListModule(VideoPlayList VideoPlayList_, CrudAction _action)
        {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS sequence as AccessLogModule, but with video
        /// playlist fields. The _source and _notify arguments are not read.
        /// </summary>
        public async System.Threading.Tasks.Task VideoPlayListTrigger(VideoPlayList VideoPlayList_, CrudAction _action, string _source, bool _notify)
        {
            var clientName = GetClientName();
            string emailAddress = "", smsToNumber = "";
            (emailAddress, smsToNumber) = await GetEmailSmsAddress(VideoPlayList_._TableName, VideoPlayList_.EntryID, emailAddress, smsToNumber);

            if (emailAddress != "")
            {
                var messageBody = "Video PlayList Details<br>";
                messageBody += $"Entry ID |: {VideoPlayList_.EntryID.ToString()}<br>";
                if (_action == CrudAction.Create) messageBody += $"Created By |: {VideoPlayList_.CreatedBy.ToString()}<br>";
                if (_action == CrudAction.Edit) messageBody += $"Updated By |: {VideoPlayList_.UpdatedBy.ToString()}<br>";
                if (_action == CrudAction.Delete) messageBody += $"Deleted By |: {VideoPlayList_.UpdatedBy.ToString()}<br>";
                messageBody += $"PlayList FK |: {VideoPlayList_.PlayListFK.ToString()}<br>";
                messageBody += $"Video Id |: {VideoPlayList_.VideoId.ToString()}<br>";
                // A null PlayCount leaves the line out. N0 drops decimals and adds group
                // separators for the current culture, so 12345 becomes "12,345" under a culture
                // that groups with commas.
                if (VideoPlayList_.PlayCount.HasValue) messageBody += $"Play Count |: {VideoPlayList_.PlayCount.Value.ToString("N0")}<br>";
                if (VideoPlayList_.SysRef != null) messageBody += $"Reference |: {VideoPlayList_.SysRef}<br>";
                string from = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(from, cc, "", "", messageBody
                                                    , $"Reg: Information Video PlayList via @Sage-ERP by { clientName.ToUpper()}"
                                                    , true, "");
                from = null;
                cc = null;
                messageBody = null;
            }
            if (smsToNumber != "")
            {
                string sSMS_Text = $"No Significance, Regards: { clientName}";
                await SendSMS(smsToNumber, sSMS_Text);
            }
            clientName = null;
            smsToNumber = null;
        }

        public async System.Threading.Tasks.Task VideoUpoadModule(VideoUpoad VideoUpoad_, CrudAction _action)
        {
        }

        /// <summary>
        /// Same sequence again, with upload fields in the body and an upload-specific subject. The
        /// _source and _notify arguments are not read.
        /// </summary>
        public async System.Threading.Tasks.Task VideoUpoadTrigger(VideoUpoad VideoUpoad_, CrudAction _action, string _source, bool _notify)
        {
            var clientName = GetClientName();
            string emailAddress = "", smsToNumber = "";
            (emailAddress, smsToNumber) = await GetEmailSmsAddress(VideoUpoad_._TableName, VideoUpoad_.EntryID, emailAddress, smsToNumber);

            if (emailAddress != "")
            {
                var messageBody = "Video Upload Details<br>";
                messageBody += $"Entry ID |: {VideoUpoad_.EntryID.ToString()}<br>";
                if (_action == CrudAction.Create) messageBody += $"Created By |: {VideoUpoad_.CreatedBy.ToString()}<br>";
                if (_action == CrudAction.Edit) messageBody += $"Updated By |: {VideoUpoad_.UpdatedBy.ToString()}<br>";
                if (_action == CrudAction.Delete) messageBody += $"Deleted By |: {VideoUpoad_.UpdatedBy.ToString()}<br>";
                messageBody += $"Schedule End Date |: {VideoUpoad_.GarvaliaDeviceFK.ToString()}<br>";
                messageBody += $"Video Id |: {VideoUpoad_.VideoId.ToString()}<br>";
                // As in the other methods, only a null SysRef omits the reference line.
                if (VideoUpoad_.SysRef != null) messageBody += $"Reference |: {VideoUpoad_.SysRef}<br>";
                string from = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(from, cc, "", "", messageBody
                                                    , $"Reg: Information Video Upload via @Sage-ERP by { clientName.ToUpper()}"
                                                    , true, "");
                from = null;
                cc = null;
                messageBody = null;
            }
            if (smsToNumber != "")
            {
                string sSMS_Text = $"No Significance, Regards: { clientName}";
                await SendSMS(smsToNumber, sSMS_Text);
            }
            clientName = null;
            smsToNumber = null;
        }

        public async System.Threading.Tasks.Task VisitorFeedbackModule(VisitorFeedback VisitorFeedback_, CrudAction _action)
        {
            // CorporateVisitedMda is checked only when VisitedMda has a value. Both calls pass
            // false for both flags.
            if (VisitorFeedback_.VisitedMda.HasValue)
                await CommonBusinessLogic.ValidateCustomer(VisitorFeedback_.CorporateVisitedMda, false, false);
            // NoncorporateVisitor is checked on every call, whatever VisitedMda holds. Because the
            // calls are awaited in order, an exception from the first call stops this one from
            // running.
            await CommonBusinessLogic.ValidateCustomer(VisitorFeedback_.NoncorporateVisitor, false, false);
        }
    }
}
