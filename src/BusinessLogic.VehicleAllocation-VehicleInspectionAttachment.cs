/*
 * Sends email and SMS alerts after vehicle-related records are posted, with one NotifyAfterPost
 * overload per record type. Each overload asks Utils for an email and an SMS destination keyed by
 * the record's table name and entry ID, and treats an empty string as "no channel". When an email
 * address comes back, the overload builds an HTML body from the record's fields and mails it with
 * the current user copied in. When an SMS address comes back, it sends only a one-line alert
 * title. The inspection alert also reads the database to list stored files, and the attachment
 * alert delegates its email to another NotifyAfterPost call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Net;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vehicles
        /// <summary>
        /// Alert for a VehicleAllocation row. Recipent holds the client name from Utils and appears
        /// in both subjects. Remarks and IsChild are accepted but never read in this body. The
        /// email and SMS branches are independent, so either, both or neither may run, depending
        /// only on what the address lookup returns.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleAllocation EventRow, Utils.CrudAction action, string Remarks = "", bool IsChild = false)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            // The lookup is passed the two empty strings and returns the pair. An empty email
            // string skips the whole email block, so no body is built and no Cc lookup is made.
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                // The action label shows "New" for Create and the enum member's own name
                // otherwise; for example, Edit gives "Action: Edit". The movement type text is the
                // fixed word "Allocation".
                string emailBody = "<strong>Movement Type: </strong> " + "Allocation" + ", <strong>Action: </strong> " + (action == Utils.CrudAction.Create ? "New" : action.ToString()) + "<br/>";
                emailBody += "<strong>ID: </strong>" + EventRow.EntryID.ToString() + "<br/>";
                // Only the audit line that matches the action is added, and any other action adds
                // none. Delete reads UpdatedBy just as Edit does, so the deleting user is taken
                // from that field.
                if (action == Utils.CrudAction.Create)
                    emailBody += "<strong>Created By: </strong>" + EventRow.CreatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Edit)
                    emailBody += "<strong>Modified By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete)
                    emailBody += "<strong>Deleted By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                // The foreign keys are printed as raw values through ToString, not resolved to
                // names.
                emailBody += "<strong>GoodsReceivedNotes FK: </strong>" + EventRow.GoodsReceivedNotesFK.ToString() + "<br/>";
                emailBody += "<strong>Allocated To FK: </strong>" + EventRow.AllocatedToFK.ToString() + "<br/>";
                // DrivenBy and DateRetrieved are nullable and appear only when they have a value.
                // The "dd MMM yyyy" format gives a two-digit day, an abbreviated month name and a
                // four-digit year.
                if(EventRow.DrivenBy != null)
                    emailBody += "<strong>Driven By: </strong>" + EventRow.DrivenBy.Value.ToString() + "<br/>";
                emailBody += "<strong>Date Allocated: </strong>" + EventRow.DateAllocated.ToString("dd MMM yyyy") + "<br/>";
                if (EventRow.DateRetrieved != null)
                    emailBody += "<strong>Date Retrieved: </strong>" + EventRow.DateRetrieved.Value.ToString("dd MMM yyyy") + "<br/>";
                // Free-text fields are HTML-encoded because they are embedded in HTML markup.
                // Notes is always added; a null value concatenates as an empty string, leaving
                // just the label.
                emailBody += "<strong>Notes: </strong>" + WebUtility.HtmlEncode(EventRow.Notes) + "<br/>";
                if(EventRow.SysRef != null)
                    emailBody += "<strong>SysRef: </strong>" + WebUtility.HtmlEncode(EventRow.SysRef) + "<br/>";

                string emailDestinations = EmailAddress;
                string emailDestinationsCc = await CommonBusinessLogic.GetUserEmail(); // Copy the current user.
                // The subject uppercases the client name, while the SMS text below keeps its
                // original case.
                await Utils.SendMail(emailDestinations, emailDestinationsCc, "", "", emailBody, "Alert from " + Recipent.ToUpper() + ": Vehicle Movement [Allocation]", true, "", Array.Empty<string>());
            }

            // The SMS carries only the alert title and no record fields. It is sent whether or not
            // an email went out.
            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Allocation]", "", "ErpWeb.Services", "", "");
            }

        }


        public static async Task NotifyBeforePost(VehicleAttachment EventRow, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Alert for a VehicleAttachment row. This overload builds no email body of its own.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleAttachment EventRow, Utils.CrudAction action, string Remarks = "", bool IsChild = false)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                // A VehicleFK of zero or less skips the nested call. The call sits inside the
                // email branch, so it happens only when this row's own lookup returned an email
                // address. It passes VehicleVehicleFK with the same action, Remarks and IsChild,
                // so overload resolution on that member's type decides which NotifyAfterPost runs.
                if (EventRow.VehicleFK > 0)
                {
                    // Notify on the parent vehicle as well.
                    await NotifyAfterPost(EventRow.VehicleVehicleFK, action, Remarks, IsChild);
                }

            }

            // The SMS is sent independently of the nested call above and uses the "[Attachment]"
            // title.
            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Attachment]", "", "ErpWeb.Services", "", "");
            }

        }

        public static async Task NotifyBeforePost(VehicleAttachmentType EventRow, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Alert for a VehicleAttachmentType row. The flow matches the allocation alert, but the
        /// body lists the type's name and its required flag, and the subject ends in "[Attachment
        /// Type]".
        /// </summary>
        public static async Task NotifyAfterPost(VehicleAttachmentType EventRow, Utils.CrudAction action, string Remarks = "", bool IsChild = false)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                // The movement type label is the same fixed "Allocation" text used by the other
                // builders.
                string emailBody = "<strong>Movement Type: </strong> " + "Allocation" + ", <strong>Action: </strong> " + (action == Utils.CrudAction.Create ? "New" : action.ToString()) + "<br/>";
                emailBody += "<strong>ID: </strong>" + EventRow.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create)
                    emailBody += "<strong>Created By: </strong>" + EventRow.CreatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Edit)
                    emailBody += "<strong>Modified By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete)
                    emailBody += "<strong>Deleted By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                // The type name is always appended and HTML-encoded. IsRequired shows whatever its
                // ToString returns.
                emailBody += "<strong>Vehicle Attachment Type Name: </strong> " + WebUtility.HtmlEncode(EventRow.VehicleAttachmentTypeName) + "<br/>";
                emailBody += "<strong>Is Required: </strong>" + EventRow.IsRequired.ToString() + "<br/>";

                string emailDestinations = EmailAddress;
                string emailDestinationsCc = await CommonBusinessLogic.GetUserEmail(); // Copy the current user.
                await Utils.SendMail(emailDestinations, emailDestinationsCc, "", "", emailBody, "Alert from " + Recipent.ToUpper() + ": Vehicle Movement [Attachment Type]", true, "", Array.Empty<string>());
            }

            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Attachment Type]", "", "ErpWeb.Services", "", "");
            }

        }

        public static async Task NotifyBeforePost(VehicleClass EventRow, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Alert for a VehicleClass row. The body lists the vehicle type key, the optional engine
        /// capacity bounds and the private-use flag, and the subject ends in "[Class]".
        /// </summary>
        public static async Task NotifyAfterPost(VehicleClass EventRow, Utils.CrudAction action, string Remarks = "", bool IsChild = false)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                string emailBody = "<strong>Movement Type: </strong> " + "Allocation" + ", <strong>Action: </strong> " + (action == Utils.CrudAction.Create ? "New" : action.ToString()) + "<br/>";
                emailBody += "<strong>ID: </strong>" + EventRow.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create)
                    emailBody += "<strong>Created By: </strong>" + EventRow.CreatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Edit)
                    emailBody += "<strong>Modified By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete)
                    emailBody += "<strong>Deleted By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                // VehicleTypeFK is always included as its raw value.
                emailBody += "<strong>Vehicle Type: </strong> " + EventRow.VehicleTypeFK.ToString() + "<br/>";
                // Each engine capacity bound is added only when it is non-null. It is concatenated
                // without any formatting, so its text is whatever the value's ToString produces.
                if (EventRow.EngineCapacityRangeFrom != null)
                    emailBody += "<strong>Engine Capacity Range From: </strong> " + EventRow.EngineCapacityRangeFrom + "<br/>";
                if (EventRow.EngineCapacityRangeTo != null)
                    emailBody += "<strong>Engine Capacity Range To: </strong> " + EventRow.EngineCapacityRangeTo + "<br/>";
                emailBody += "<strong>Is Private Use: </strong>" + EventRow.IsPrivateUse.ToString() + "<br/>";
                // SysRef is optional and HTML-encoded, as in the allocation alert.
                if (EventRow.SysRef != null)
                    emailBody += "<strong>SysRef: </strong>" + WebUtility.HtmlEncode(EventRow.SysRef) + "<br/>";

                string emailDestinations = EmailAddress;
                string emailDestinationsCc = await CommonBusinessLogic.GetUserEmail(); // Copy the current user.
                await Utils.SendMail(emailDestinations, emailDestinationsCc, "", "", emailBody, "Alert from " + Recipent.ToUpper() + ": Vehicle Movement [Class]", true, "", Array.Empty<string>());
            }

            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Class]", "", "ErpWeb.Services", "", "");
            }

        }

        public static async Task NotifyBeforePost(VehicleInspection EventRow, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Alert for a VehicleInspection row. Besides the row's fields, the email lists files
        /// stored against the inspection's attachment records, which takes two queries on one
        /// connection.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleInspection EventRow, Utils.CrudAction action, string Remarks = "", bool IsChild = false)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Edit) { }
                if (action == Utils.CrudAction.Delete) { }
                string emailBody = "<strong>Movement Type: </strong> " + "Allocation" + ", <strong>Action: </strong> " + (action == Utils.CrudAction.Create ? "New" : action.ToString()) + "<br/>";
                emailBody += "<strong>ID: </strong>" + EventRow.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create)
                    emailBody += "<strong>Created By: </strong>" + EventRow.CreatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Edit)
                    emailBody += "<strong>Modified By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete)
                    emailBody += "<strong>Deleted By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                // Each nullable field appears only when set. Unlike the allocation alert, Notes is
                // skipped entirely when it is null.
                if (EventRow.VehicleInspectionSubmittedFK != null)
                    emailBody += "<strong>Vehicle Inspection Submitted FK: </strong> " + EventRow.VehicleInspectionSubmittedFK.Value.ToString() + "<br/>";
                emailBody += "<strong>Loanee FK: </strong>" + EventRow.LoaneeFK.ToString() + "<br/>";
                if (EventRow.InspectedBy != null)
                    emailBody += "<strong>Inspected By: </strong>" + EventRow.InspectedBy.Value.ToString() + "<br/>";
                if (EventRow.InspectionDate != null)
                    emailBody += "<strong>Inspection Date: </strong>" + EventRow.InspectionDate.Value.ToString("dd MMM yyyy") + "<br/>";
                if (EventRow.Notes != null)
                    emailBody += "<strong>Notes: </strong>" + WebUtility.HtmlEncode(EventRow.Notes) + "<br/>";

                // The connection is opened only inside the email branch, so the SMS-only case does
                // no database work. The using block disposes it before the mail is sent.
                using (SqlConnection Conn = new SqlConnection(ErpWeb.Services.MyCode.Utils.StaffXConnection()))
                {
                    await Conn.OpenAsync();
                    // The first query joins the file-link rows to the attachment rows that belong
                    // to this inspection, matching VehicleInspectionFK against EntryID written
                    // into the SQL text. It does not filter on Active, so it can return inactive
                    // links.
                    string sql = "SELECT el.VehicleInspectionAttachmentFK, el.VehicleInspectionAttachmentAttachmentsFK, el.Active FROM VehicleInspectionAttachmentAttachments el INNER JOIN VehicleInspectionAttachment e ON e.VehicleInspectionAttachmentID = el.VehicleInspectionAttachmentFK WHERE e.VehicleInspectionFK = " + EventRow.EntryID.ToString();
                    ICollection<VehicleInspectionAttachment> RowData = await InvokeCommand.ExecuteReaderAsync<VehicleInspectionAttachment>(Conn, sql);
                    // When the first query returns no rows, the attachments section is left out of
                    // the email altogether. The "No attachments were found" text appears only when
                    // rows exist but the second query matches none of them.
                    if (RowData.Count > 0)
                    {
                        string grabids = "";
                        foreach (VehicleInspectionAttachment row in RowData)
                        {
                            // Builds a comma-separated list from each row's IDs value, leaving a
                            // trailing comma. For example, values 7 and 9 give "7,9,", which the
                            // next query trims to "7,9".
                            grabids += row.IDs + ",";
                        }
                        // The second query keeps only files with Active = 1 whose ID is in the
                        // list. It fetches just the name, type and size shown in the email.
                        sql = "SELECT el.Filename, el.Filetype, el.Filesize FROM VehicleInspectionAttachmentAttachments el WHERE el.Active = 1 ";
                        sql += "AND VehicleInspectionAttachmentAttachmentsID IN (" + grabids.TrimEnd(new char[] { ',' }) + ")";
                        ICollection<VehicleInspectionAttachmentAttachment> RowData2 = await InvokeCommand.ExecuteReaderAsync<VehicleInspectionAttachmentAttachment>(Conn, sql);
                        emailBody += "<br><strong>Attachments...</strong>";
                        // A blockquote is opened in both cases, with the "none found" message only
                        // when the list is empty. The closing tag is added after the loop, so the
                        // markup stays balanced either way.
                        if (RowData2.Count == 0)
                            emailBody += "<blockquote>No attachments were found...<br/><br/>";
                        else
                            emailBody += "<blockquote>";
                        foreach (VehicleInspectionAttachmentAttachment rowa in RowData2)
                        {
                            // Filename and Filetype are HTML-encoded, while Filesize is appended
                            // as its raw value. A blank line separates each file's entry from the
                            // next.
                            emailBody += "<strong>Filename: </strong> " + WebUtility.HtmlEncode(rowa.Filename) + "<br/>";
                            emailBody += "<strong>Filetype: </strong> " + WebUtility.HtmlEncode(rowa.Filetype) + "<br/>";
                            emailBody += "<strong>Filesize: </strong> " + rowa.Filesize + "<br/><br/>";
                        }
                        emailBody += "</blockquote>";

                    }
                }

                string emailDestinations = EmailAddress;
                string emailDestinationsCc = await CommonBusinessLogic.GetUserEmail(); // Copy the current user.
                // The subject follows the same pattern as the other alerts, ending in
                // "[Inspection]".
                await Utils.SendMail(emailDestinations, emailDestinationsCc, "", "", emailBody, "Alert from " + Recipent.ToUpper() + ": Vehicle Movement [Inspection]", true, "", null);
            }

            // As elsewhere, the SMS omits every field and the attachment list.
            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Inspection]", "", "ErpWeb.Services", "", "");
            }

        }

        /// <summary>
        /// Alert for a single VehicleInspectionAttachment row. Unlike the other NotifyAfterPost
        /// overloads, it takes no Remarks or IsChild parameters.
        /// </summary>
        public static async Task NotifyAfterPost(VehicleInspectionAttachment EventRow, Utils.CrudAction action)
        {

            string Recipent = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(EventRow._TableName, EventRow.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                // Compose email.
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Edit) { }
                if (action == Utils.CrudAction.Delete) { }
                string emailBody = "<strong>Movement Type: </strong> " + "Allocation" + ", <strong>Action: </strong> " + (action == Utils.CrudAction.Create ? "New" : action.ToString()) + "<br/>";
                emailBody += "<strong>ID: </strong>" + EventRow.EntryID.ToString() + "<br/>";
                if (action == Utils.CrudAction.Create)
                    emailBody += "<strong>Created By: </strong>" + EventRow.CreatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Edit)
                    emailBody += "<strong>Modified By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                if (action == Utils.CrudAction.Delete)
                    emailBody += "<strong>Deleted By: </strong>" + EventRow.UpdatedBy.ToString() + "<br/>";
                // Both foreign keys are always printed as raw values.
                emailBody += "<strong>Vehicle Attachment Type FK: </strong> " + EventRow.VehicleAttachmentTypeFK.ToString() + "<br/>";
                emailBody += "<strong>Vehicle Inspection FK: </strong>" + EventRow.VehicleInspectionFK.ToString() + "<br/>";
                // The attachment reason is added only when it is non-null, and it is HTML-encoded.
                if (EventRow.VehAttachmentReason != null)
                    emailBody += "<strong>Veh Attachment Reason: </strong> " + WebUtility.HtmlEncode(EventRow.VehAttachmentReason) + "<br/>";

                string emailDestinations = EmailAddress;
                string emailDestinationsCc = await CommonBusinessLogic.GetUserEmail(); // Copy the current user.
                // The subject ends in "[Item]", which the SMS below repeats.
                await Utils.SendMail(emailDestinations, emailDestinationsCc, "", "", emailBody, "Alert from " + Recipent.ToUpper() + ": Vehicle Movement [Item]", true, "", null);
            }

            // The SMS address comes from the same lookup and is used whether or not the email was
            // sent.
            if (SMSAddress != "")
            {
                // Compose SMS.
                await Utils.SendSMS(SMSAddress, "Alert from " + Recipent + ": Vehicle Movement [Item]", "", "ErpWeb.Services", "", "");
            }

        }
        #endregion
    }
}
