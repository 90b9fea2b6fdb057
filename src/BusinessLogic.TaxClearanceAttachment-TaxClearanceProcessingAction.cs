/*
 * Sends email and SMS notices after a record of one of four tax-clearance entity types is posted,
 * through one NotifyAfterPost overload per type. Each overload gets an email and a mobile address
 * from MyCode.Utils.GetEmailSmsAddress. If an email address is returned, it builds an HTML body
 * from the record's fields and mails it, copying the current user's address from
 * CommonBusinessLogic.GetUserEmail. If a mobile number is returned, it sends a short SMS that
 * points the reader to that email. The processing overload also loads the related processing and
 * slip rows for the same clearance and can send a separate slip email. The action overload looks
 * up addresses under a fixed key and adds the owner group's addresses.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(TaxClearanceAttachment xDa, MyCode.Utils.CrudAction pCrud, string pRecInfo = "", bool IsWipRec=false )
        {
            // Both values start empty and are replaced by the tuple returned from
            // GetEmailSmsAddress; an empty string afterwards means no recipient of that kind, and
            // that branch is skipped.
            var xMail = ""; var xMobile = ""; 
            var x = MyCode.Utils.GetClientName();
            (xMail, xMobile) = await MyCode.Utils.GetEmailSmsAddress(xDa._TableName, xDa.EntryID, xMail, xMobile);



            // This branch builds no email of its own for the attachment; it only forwards to the
            // overload matching the type of TaxClearanceTaxClearanceFK, with the same action,
            // record info and flag.
            if (xMail != "")
            {
                // Forwarding happens only for a positive foreign key, so zero or negative values
                // send no email.
                if (xDa.TaxClearanceFK > 0)
                   await NotifyAfterPost(xDa.TaxClearanceTaxClearanceFK, pCrud, pRecInfo,IsWipRec);
            }

            if (xMobile != "")
            {
                // The client name is joined directly before "ERP" with no space, so a client name
                // X yields "an XERP user".
                string XMsg = "A TaxClearancedAttachment record was changed by an " + x + "ERP user. Please check your email for complete details.";
                await MyCode.Utils.SendSMS(xMobile, XMsg);
            }
        }





        public static async Task NotifyAfterPost(TaxClearanceAttachmentType xDa, MyCode.Utils.CrudAction pCrud, string pRecInfo = "" , bool IsWipRec = false)
        {
            var xMail = ""; var xMobile = "";
            var x = MyCode.Utils.GetClientName();
            (xMail, xMobile) = await MyCode.Utils.GetEmailSmsAddress(xDa._TableName, xDa.EntryID, xMail, xMobile);

            if (xMail != "")
            {
                string XMsg = "<b>TaxClearancedAttachmentType</b><br/>";
                // Only the by-line matching pCrud is added; any other CrudAction value adds none.
                // Delete reports UpdatedBy because that is the field read here.
                XMsg = XMsg +$"Id: {xDa.EntryID.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Create) XMsg = XMsg + $"Created By: {xDa.CreatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Edit) XMsg = XMsg + $"Updated By: {xDa.UpdatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Delete) XMsg = XMsg + $"Deleted By: {xDa.UpdatedBy.ToString()}<br/>";              
                // Free-text fields go through HtmlEncode so characters such as < or & show as text
                // in the HTML body. Numeric and boolean fields are written unencoded.
                XMsg = XMsg + $"TaxClearanceAttachmentTypeName: {HttpUtility.HtmlEncode(xDa.TaxClearanceAttachmentTypeName)}<br/>";
                XMsg = XMsg + $"IsRequired: {xDa.IsRequired.ToString()}<br/>";
                string xMailString = xMail;
                string xUserTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(xMailString, xUserTo, "", "", XMsg, "" + x.ToUpper() + @"ERP: [TaxClearancedAttachmentType]", true);
                // The locals are cleared once the mail is sent and are not read again.
                xMailString = null;               
                xUserTo = null;           
                XMsg = null;

            }

            if (xMobile != "")
            {
                string XMsg = "A TaxClearancedAttachmentType record was changed by an " + x + "ERP user. Please check your email for complete details.";
                await MyCode.Utils.SendSMS(xMobile, XMsg);
            }
        }





        public static async Task NotifyAfterPost(TaxClearanceProcessing xDa, MyCode.Utils.CrudAction pCrud, string pRecInfo = "" , bool IsWipRec = false)
        {
            var xMail = ""; var xMobile = "";
            var x = MyCode.Utils.GetClientName();
            (xMail, xMobile) = await MyCode.Utils.GetEmailSmsAddress(xDa._TableName, xDa.EntryID, xMail, xMobile);

            if (xMail != "")
            {
                string XMsg = "<b>TaxClearanceProcessing</b><br/>";
                XMsg = XMsg +$"Id: {xDa.EntryID.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Create) XMsg = XMsg + $"Created By: {xDa.CreatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Edit) XMsg = XMsg + $"Updated By: {xDa.UpdatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Delete) XMsg = XMsg + $"Deleted By: {xDa.UpdatedBy.ToString()}<br/>";              
                XMsg = XMsg + $"TaxClearanceFK: {xDa.TaxClearanceFK.ToString()}<br/>";
                XMsg = XMsg + $"TaxClearanceProcessingActionFK: {xDa.TaxClearanceProcessingActionFK.ToString()}<br/>";
                XMsg = XMsg + $"ActionBy: {xDa.ActionBy.ToString()}<br/>";
                // The "HH:00" pattern drops minutes, so a start at 14:37 is shown as 14:00.
                XMsg = XMsg + $"DateStarted: {xDa.DateStarted.ToString("yyyy-MM-dd HH:00")}<br/>";
                // DateCompleted, Notes and SysRef are optional; each line appears only when the
                // value is present.
                if (xDa.DateCompleted.HasValue) XMsg = XMsg + $"DateCompleted: {xDa.DateCompleted.Value.ToString("yyyy-MM-dd HH:00")}<br/>";
                if (xDa.Notes != null) XMsg = XMsg + $"Notes: {HttpUtility.HtmlEncode(xDa.Notes)}<br/>";
                if (xDa.SysRef != null) XMsg = XMsg + $"SysRef: {HttpUtility.HtmlEncode(xDa.SysRef)}<br/>";

                // Selects every processing row of the same clearance, not just this record. The
                // left join to TaxClearance adds the slip number, and a missing clearance row
                // leaves those columns empty. The key is spliced into the SQL text as its
                // formatted number.
                string xSql = "";
                xSql = xSql + @" Select 
      A.TaxClearanceProcessingId 
    , A.TaxClearanceFK
    , B.TaxClearanceId
    , B.SlipNmbr

    , A.TaxClearanceProcessingActionFK
    , A.ActionBy
    , A.DateStarted
    , A.DateCompleted
    , A.Notes
    , A.SysRef
    , A.CreatedBy
    , A.CreatedAt
    , A.UpdatedBy
    , A.UpdatedAt
    , A.Ux

FROm TaxClearanceProcessing A
Left Join TaxClearance B
On A.TaxClearanceFK = B.TaxClearanceId
Where A.TaxClearanceFK = " + xDa.TaxClearanceFK.ToString() + @"  ";
                var dtTran = await MyCode.Utils.GetDTAsync(xSql, false);

                // A null result and an empty result are treated alike and produce a plain note
                // instead of a table.
                if (dtTran == null || dtTran.Rows.Count == 0)
                {
                    XMsg = XMsg + $"No Details Refer";
                }
                else
                {
                    XMsg = XMsg + $"<br/><b>Transaction Details</b>"; 
                    XMsg = XMsg + MyCode.Utils.HtmlTableFromDataTable(dtTran, "", "border:1px dashed");
                }

                // The slip query selects the TaxClearanceSlip columns for the same clearance.
                dtTran = await MyCode.Utils.GetDTAsync("Select A.* FROm TaxClearanceSlip A Where A.TaxClearanceFK = " + xDa.TaxClearanceFK.ToString() + "  ", false);
                // dtTran now holds slip rows and no longer holds the processing rows shown above.
                if (dtTran == null || dtTran.Rows.Count == 0)
                {
                    XMsg = XMsg + $"<hr>No Slip Details Refer";
                }
                else
                {
                    XMsg = XMsg + $"<hr> <b>TaxClearanceSlip Details</b>"; ;
                    XMsg = XMsg + MyCode.Utils.HtmlTableFromDataTable(dtTran, "", "border:1px dashed");

                    // A second, separate email is built from the first slip row only. Any further
                    // slip rows appear only in the table inside the main email.
                    string xSlipMsg = "";
                    xSlipMsg = xSlipMsg + "<b>TaxClearanceSlip</b><br/>";
                    xSlipMsg = xSlipMsg + "TaxClearanceFK: " + xDa.TaxClearanceFK.ToString() + "<br/>";
                    xSlipMsg = xSlipMsg + "AttachmentPath: " + HttpUtility.HtmlEncode(dtTran.Rows[0]["AttachmentPath"]?.ToString()) + "<br/>";
                    xSlipMsg = xSlipMsg + "SlipNmbr: " + HttpUtility.HtmlEncode(dtTran.Rows[0]["SlipNmbr"]?.ToString()) + "<br/>";
                    xSlipMsg = xSlipMsg + "<hr>";
                    // An empty EmailTo switches to a fixed fallback address. A database null also
                    // becomes "" through ToString, so it falls back the same way.
                    string xSlipMailTo = dtTran.Rows[0]["EmailTo"].ToString() == "" ? "tax.clearance@example.com" : dtTran.Rows[0]["EmailTo"].ToString();
                    string xSlipUserTo = await CommonBusinessLogic.GetUserEmail();
                    // The slip email takes its Cc from the same row and puts the slip number in
                    // the subject. It is sent before the main processing email.
                    await MyCode.Utils.SendMail(xSlipMailTo, xSlipUserTo, dtTran.Rows[0]["EmailCc"].ToString(), "", xSlipMsg, "" + x.ToUpper() + @"ERP: [TaxClearanceSlip] " + dtTran.Rows[0]["SlipNmbr"]?.ToString(), true, null, null);
                }

                string xMailString = xMail;
                string xUserTo = await CommonBusinessLogic.GetUserEmail();
                // The main email goes to the looked-up address with the processing rows and slip
                // tables appended, or the two "no details" notes if nothing was found.
                await MyCode.Utils.SendMail(xMailString, xUserTo, "", "", XMsg, "" + x.ToUpper() + @"ERP: [TaxClearanceProcessing]", true);
            }

            if (xMobile != "")
            {
                string XMsg = "A TaxClearanceProcessing record was changed by an " + x + "ERP user. Please check your email for complete details.";
                await MyCode.Utils.SendSMS(xMobile, XMsg);
            }
        }



        public static async Task NotifyAfterPost(TaxClearanceProcessingAction xDa, MyCode.Utils.CrudAction pCrud, string pRecInfo = "", bool IsWipRec = false)
        {
            var xMail = ""; var xMobile = "";
            var x = MyCode.Utils.GetClientName();
            (xMail, xMobile) = await MyCode.Utils.GetEmailSmsAddress("ParameterGeneral", 0, xMail, xMobile);

            if (xMail != "")
            {                
                // The body opens with the current local time rather than a bold type heading.
                string XMsg = $"Date/Time: {MyCode.Utils.CurrentLocTime()}<br/>";
                XMsg = XMsg +$"Id: {xDa.TaxClearanceProcessingActionId.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Create) XMsg = XMsg + $"Created By: {xDa.CreatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Edit) XMsg = XMsg + $"Updated By: {xDa.UpdatedBy.ToString()}<br/>";
                if (pCrud == MyCode.Utils.CrudAction.Delete) XMsg = XMsg + $"Deleted By: {xDa.UpdatedBy.ToString()}<br/>";
                XMsg = XMsg + $"TaxClearanceProcessingActionName: {HttpUtility.HtmlEncode(xDa.TaxClearanceProcessingActionName)}<br/>";
                XMsg = XMsg + $"Description: {HttpUtility.HtmlEncode(xDa.Description)}<br/>";
                XMsg = XMsg + $"SequenceNmbr: {xDa.SequenceNmbr.ToString()}<br/>";
                XMsg = XMsg + $"IsFinalAction: {xDa.IsFinalAction.ToString()}<br/>";
                XMsg = XMsg + $"OwnerGroupName: {HttpUtility.HtmlEncode(xDa.OwnerGroupName)}<br/>";
                XMsg = XMsg + $"StepNumberOption: {HttpUtility.HtmlEncode(xDa.StepNumberOption)}<br/>";
                XMsg = XMsg + $"NotifyNextProcessor: {xDa.NotifyNextProcessor.ToString()}<br/>";
                // The looked-up address is joined by a comma to whatever GroupEmailsSql returns
                // for the owner group name, so the group also receives the email.
                string xMailString = xMail + "," + MyCode.GroupApp.Utils.GroupEmailsSql(xDa.OwnerGroupName);
                string xUserTo = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the action name and pRecInfo; a null pRecInfo is treated as
                // empty.
                await MyCode.Utils.SendMail(xMailString, xUserTo, "", "", XMsg, "" + x.ToUpper() + @"ERP: [TaxClearanceProcessingAction - " + pCrud.ToString() + "] " + (pRecInfo == null ? "" : pRecInfo), true);
                xMailString = null;
                xUserTo = null;
                XMsg = null;

            }

            if (xMobile != "")
            {
                // IsWipRec switches the wording between "is about to" and "had". The action name
                // gets a "d" appended, so Delete reads as "Deleted".
                string XMsg = $"An {x} ERP user " + (IsWipRec ? "is about to" : "had") + " a TaxClearanceProcessingAction(Fk: " + xDa.TaxClearanceProcessingActionId.ToString() + $") was {pCrud.ToString()}d at " + MyCode.Utils.CurrentLocTime() + ". Please check your email for complete details.";
                await MyCode.Utils.SendSMS(xMobile, XMsg);
            }
        }
    }
}
