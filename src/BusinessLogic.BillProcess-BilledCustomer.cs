/*
 * Sends email and SMS notices about create, edit and delete actions on bill processes, bill
 * process details, bill types and billed customers, and holds the matching pre-action hooks. Each
 * Send method looks up a recipient email and mobile number for the record's table and EntryID,
 * builds an HTML body of labelled paragraphs, mails it with a copy to the current user, then sends
 * a short SMS. Email and SMS are decided separately, so either can go out without the other. The
 * billed-customer notice also resolves related names, downloads stored attachments and afterwards
 * clears the configured FilesPath folder.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        async public static Task SendBillProcessNotification(BillProcess _BillProcess, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();
            string _Emailaddress = "";
            string _MobileNumber = "";
            (_Emailaddress, _MobileNumber) = await Utils.GetEmailSmsAddress(_BillProcess._TableName, _BillProcess.EntryID, _Emailaddress, _MobileNumber);
            if (_Emailaddress != "")
            {

                // The body opens with a plain heading followed by one <p> per field; free-text and
                // user fields go through HtmlEncode so markup in them cannot change the email's
                // layout.
                string message = "BillProcess Details Information ";
                message += "<p>Entery id :<b>" + _BillProcess.EntryID.ToString() + "</b></p>";

                // At most one of these three lines matches Action; a delete reports UpdatedBy,
                // since the record carries no separate deleting-user field here, and any other
                // action adds no user line.
                if (Action == Utils.CrudAction.Create) message += "<p>Created By :<b>" + WebUtility.HtmlEncode(_BillProcess.CreatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Edit) message += "<p>Updated By :<b>" + WebUtility.HtmlEncode(_BillProcess.UpdatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Delete) message += "<p>Deleted By :<b>" + WebUtility.HtmlEncode(_BillProcess.UpdatedBy.ToString()) + "</b></p>";

                message += "<p>BillProcess Name :<b>" + WebUtility.HtmlEncode(_BillProcess.BillProcessName) + "</b></p>";
                message += "<p>Bill Group FK :<b>" + _BillProcess.BillGroupFK.ToString() + "</b></p>";
                message += "<p>Bill Year :<b>" + _BillProcess.BillYear.ToString() + "</b></p>";
                message += "<p>Bill Month :<b>" + _BillProcess.BillMonth.ToString() + "</b></p>";
                message += "<p>Is Closed :<b>" + _BillProcess.IsClosed.ToString() + "</b></p>";
                // ClosedDate is optional and left out when null; the pattern gives day,
                // abbreviated month, four-digit year and 12-hour time with an AM/PM marker, with
                // month names from the current culture.
                if (_BillProcess.ClosedDate != null) message += "<p>Closed Date :<b>" + _BillProcess.ClosedDate.Value.ToString("dd-MMM-yyyy hh:mm tt") + "</b></p>";
                if (_BillProcess.SysRef != null) message += "<p>Sys Reference :<b>" + WebUtility.HtmlEncode(_BillProcess.SysRef) + "</b></p>";


                string sendtotheseEmails = _Emailaddress;
                // The current user's own address goes in the copy field, so whoever made the
                // change also receives the notice.
                string CopytotheseEmails = await CommonBusinessLogic.GetUserEmail();
                // The final argument is empty here; the billed-customer notice passes its
                // space-separated attachment paths in that position.
                await Utils.SendMail(sendtotheseEmails, CopytotheseEmails, "", "", message, "Update from " + ClientName.ToUpper() + " ERP", true, "");
            }

            /// SMS
            if (_MobileNumber != "")
            {
                // The SMS text carries only the client name, none of the record's fields, and is
                // sent even when no email address was found.
                await Utils.SendSMS(_MobileNumber, "New Product Request " + ClientName + "", "", "MAR", "", "");
            }


        }
        /// <summary>
        /// The body is empty, so awaiting this completes at once with no effect.
        /// </summary>
        async public static Task HandleBillProcessDetailsAction(BillProcessDetails _BillProcessDetails, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Same flow as the bill process notice, with review fields in place of the bill period
        /// fields.
        /// </summary>
        async public static Task SendBillProcessDetailsNotification(BillProcessDetails _BillProcessDetails, Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            string ClientName = Utils.GetClientName();
            string _Emailaddress = "";
            string _MobileNumber = "";

            (_Emailaddress, _MobileNumber) = await Utils.GetEmailSmsAddress(_BillProcessDetails._TableName, _BillProcessDetails.EntryID, _Emailaddress, _MobileNumber);
            if (_Emailaddress != "")
            {

                string message = "BillProcessDetails Details Information ";
                message += "<p>Entery id :<b>" + _BillProcessDetails.EntryID.ToString() + "</b></p>";

                if (Action == Utils.CrudAction.Create) message += "<p>Created By :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.CreatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Edit) message += "<p>Updated By :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.UpdatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Delete) message += "<p>Deleted By :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.UpdatedBy.ToString()) + "</b></p>";

                message += "<p>BillProcessDetails Name :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.BillProcessDetailsName) + "</b></p>";
                message += "<p>Bill Process FK :<b>" + _BillProcessDetails.BillProcessFK.ToString() + "</b></p>";
                message += "<p>Reviewed By :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.ReviewedBy.ToString()) + "</b></p>";
                // ReviewedOn has no null check because it is formatted directly as a non-nullable
                // date.
                message += "<p>Reviewed On :<b>" + _BillProcessDetails.ReviewedOn.ToString("dd-MMM-yyyy hh:mm tt") + "</b></p>";
                if (_BillProcessDetails.Notes != null) message += "<p>Notes :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.Notes) + "</b></p>";
                message += "<p>Is Approved :<b>" + _BillProcessDetails.IsApproved.ToString() + "</b></p>";
                if (_BillProcessDetails.SysRef != null) message += "<p>Sys Reference :<b>" + WebUtility.HtmlEncode(_BillProcessDetails.SysRef) + "</b></p>";


                string sendtotheseEmails = _Emailaddress;
                string CopytotheseEmails = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendtotheseEmails, CopytotheseEmails, "", "", message, "Update from " + ClientName.ToUpper() + " ERP", true, "");
            }

            /// SMS
            if (_MobileNumber != "")
            {
                await Utils.SendSMS(_MobileNumber, "New Product Request " + ClientName + "", "", "MAR", "", "");
            }


        }
        /// <summary>
        /// The body is empty, so awaiting this completes at once with no effect.
        /// </summary>
        async public static Task HandleBillTypeAction(BillType _BillType, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// The shortest notice: besides the id and acting user, only the bill type name is
        /// reported.
        /// </summary>
        async public static Task SendBillTypeNotification(BillType _BillType, Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            string ClientName = Utils.GetClientName();
            string _Emailaddress = "";
            string _MobileNumber = "";

            (_Emailaddress, _MobileNumber) = await Utils.GetEmailSmsAddress(_BillType._TableName, _BillType.EntryID, _Emailaddress, _MobileNumber);
            if (_Emailaddress != "")
            {

                string message = "BillType Details Information ";
                message += "<p>Entery id :<b>" + _BillType.EntryID.ToString() + "</b></p>";

                if (Action == Utils.CrudAction.Create) message += "<p>Created By :<b>" + WebUtility.HtmlEncode(_BillType.CreatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Edit) message += "<p>Updated By :<b>" + WebUtility.HtmlEncode(_BillType.UpdatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Delete) message += "<p>Deleted By :<b>" + WebUtility.HtmlEncode(_BillType.UpdatedBy.ToString()) + "</b></p>";

                message += "<p>BillType Name :<b>" + WebUtility.HtmlEncode(_BillType.BillTypeName) + "</b></p>";


                string sendtotheseEmails = _Emailaddress;
                string CopytotheseEmails = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendtotheseEmails, CopytotheseEmails, "", "", message, "Update from " + ClientName.ToUpper() + " ERP", true, "");
            }

            /// SMS
            if (_MobileNumber != "")
            {
                await Utils.SendSMS(_MobileNumber, "New Product Request " + ClientName + "", "", "MAR", "", "");
            }


        }
        /// <summary>
        /// Before a billed customer is saved, the customer referenced by CustomerCustomerFK is
        /// validated; any exception from that check reaches the caller.
        /// </summary>
        async public static Task HandleBilledCustomerAction(BilledCustomer _BilledCustomer, Utils.CrudAction Action)
        {
            await CommonBusinessLogic.ValidateCustomer(_BilledCustomer.CustomerCustomerFK);
        }
        /// <summary>
        /// The table name is passed as a literal instead of the record's _TableName. The body adds
        /// related-record names, and the email includes any attachments that could be downloaded.
        /// </summary>
        async public static Task SendBilledCustomerNotification(BilledCustomer _BilledCustomer, Utils.CrudAction Action, string Remarks, bool IsBulk)
        {
            string ClientName = Utils.GetClientName();
            string _Emailaddress = "";
            string _MobileNumber = "";

            (_Emailaddress, _MobileNumber) = await Utils.GetEmailSmsAddress("BilledCustomer", _BilledCustomer.EntryID, _Emailaddress, _MobileNumber);
            if (_Emailaddress != "")
            {

                string message = "BilledCustomer Details Information ";
                message += "<p>Entery id :<b>" + _BilledCustomer.EntryID.ToString() + "</b></p>";

                if (Action == Utils.CrudAction.Create) message += "<p>Created By :<b>" + WebUtility.HtmlEncode(_BilledCustomer.CreatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Edit) message += "<p>Updated By :<b>" + WebUtility.HtmlEncode(_BilledCustomer.UpdatedBy.ToString()) + "</b></p>";
                if (Action == Utils.CrudAction.Delete) message += "<p>Deleted By :<b>" + WebUtility.HtmlEncode(_BilledCustomer.UpdatedBy.ToString()) + "</b></p>";




                // Each foreign key that is set is shown as "id-name", with the name fetched by a
                // separate awaited lookup; for example, key 42 whose name is "A & B" shows as
                // "42-A &amp; B".
                if (_BilledCustomer.CustomerFK != null) message += "<p>Customer :<b>" + _BilledCustomer.CustomerFK.Value + "-" + WebUtility.HtmlEncode(await CommonBusinessLogic.GetCustomerNameByCustomerID(_BilledCustomer.CustomerFK.Value)) + "</b></p>";
                if (_BilledCustomer.BillProcessDetailsFK != null) message += "<p>Bill Process Details :<b>" + _BilledCustomer.BillProcessDetailsFK.Value + "-" + WebUtility.HtmlEncode(await CommonBusinessLogic.GetBillProcessDetailsNameByID(_BilledCustomer.BillProcessDetailsFK.Value)) + "</b></p>";
                if (_BilledCustomer.AdjsutmentReasonFK != null) message += "<p>Adjsutment Reason :<b>" + _BilledCustomer.AdjsutmentReasonFK.Value + "-" + WebUtility.HtmlEncode(await CommonBusinessLogic.GetAdjustmentReasonNameByAdjustmentReasonID(_BilledCustomer.AdjsutmentReasonFK.Value)) + "</b></p>";

                message += "<p>Amount :<b>" + _BilledCustomer.Amount.ToString() + "</b></p>";
                message += "<p>Vat :<b>" + _BilledCustomer.Vat.ToString() + "</b></p>";
                message += "<p>Fine Amount :<b>" + _BilledCustomer.FineAmount.ToString() + "</b></p>";
                message += "<p>Fine Vat :<b>" + _BilledCustomer.FineVat.ToString() + "</b></p>";
                message += "<p>Is Adjusted :<b>" + _BilledCustomer.IsAdjusted.ToString() + "</b></p>";
                if (_BilledCustomer.ExemptionDescription != null) message += "<p>Exemption Description :<b>" + WebUtility.HtmlEncode(_BilledCustomer.ExemptionDescription) + "</b></p>";
                message += "<p>Is Blocked :<b>" + _BilledCustomer.IsBlocked.ToString() + "</b></p>";
                // When BlockedOn is null the ?. yields null, which concatenates as an empty
                // string, so the label still appears with no value.
                message += "<p>Blocked On :<b>" + _BilledCustomer.BlockedOn?.ToString("dd-MMM-yyyy hh:mm tt") + "</b></p>";
                message += "<p>Blocked By :<b>" + WebUtility.HtmlEncode(_BilledCustomer.BlockedBy.ToString()) + "</b></p>";
                message += "<p>Description :<b>" + WebUtility.HtmlEncode(_BilledCustomer.Description) + "</b></p>";
                if (_BilledCustomer.SysRef != null) message += "<p>Sys Reference :<b>" + WebUtility.HtmlEncode(_BilledCustomer.SysRef) + "</b></p>";

                string fileName = "";
                if (_BilledCustomer.GetType().GetProperty("AttachFile") != null)
                {
                    dynamic AttachFile = _BilledCustomer.GetType().GetProperty("AttachFile");
                    fileName = Utils.MyUpload(AttachFile);
                }

                // Attachments are loaded by this record's EntryID, and each one is tried
                // independently.
                var _BilledCustomerAttachmentList = await new BilledCustomerAttachmentServices().GetBilledCustomerAttachmentListRelationWise(_BilledCustomer.EntryID);
                string Attachementurl = "";
                foreach (var Attachements in _BilledCustomerAttachmentList)
                {
                    // The outer catch keeps one failing attachment from stopping the loop or the
                    // email.
                    try
                    {

                        // Empty paths are skipped without a download attempt.
                        if (Attachements.AttatchmentPath != "")
                        {
                            try
                            {
                                // A path is added to the list only if Download returns without
                                // throwing; a failed download drops just that attachment. Two good
                                // paths "a.pdf" and "b.pdf" give "a.pdf b.pdf ", which the Trim at
                                // the send call turns into "a.pdf b.pdf".
                                CloudFiles files = new CloudFiles();
                                string MyfileName = @files.Download(Attachements.AttatchmentPath);
                                Attachementurl += Attachements.AttatchmentPath + " ";
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {

                    }
                }
                string sendtotheseEmails = _Emailaddress;
                string CopytotheseEmails = await CommonBusinessLogic.GetUserEmail();
                // The copy, subject and HTML flag match the other notices; only the attachment
                // argument differs.
                await Utils.SendMail(sendtotheseEmails, CopytotheseEmails, "", "", message, "Update from " + ClientName.ToUpper() + " ERP", true, Attachementurl.Trim());

                // The folder is cleared only when at least one attachment path was collected; if
                // no download succeeded, nothing is deleted.
                if (Attachementurl != "")
                {
                    // Every file in the FilesPath folder is deleted, not just the ones this call
                    // downloaded. A missing FilesPath setting yields null, and Directory.GetFiles
                    // then throws outside any try block.
                    string[] files = Directory.GetFiles(System.Configuration.ConfigurationManager.AppSettings["FilesPath"]);
                    foreach (string file in files)
                    {
                        // A file that cannot be deleted is skipped, and the loop goes on to the
                        // rest.
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {

                        }
                    }
                }
            }

            /// SMS
            if (_MobileNumber != "")
            {
                // As in the other notices, the SMS does not depend on the email having been sent.
                await Utils.SendSMS(_MobileNumber, "New Product Request " + ClientName + "", "", "MAR", "", "");
            }


        }

    }
}
