/*
 * Builds and sends notification messages for three kinds of records: a submitted application, a
 * processing step on a submission, and an appointment request. Each SendEmailBL overload first
 * asks Utils.GetEmailSmsAddress for the email and SMS recipients linked to the record's table name
 * and EntryID, and it builds an HTML body only when an email address comes back. The body is built
 * by appending labelled lines taken from CommonConstants, with free-text fields HTML-encoded. The
 * submission and appointment overloads add links to attachment files found on disk. The processing
 * overload instead runs a SQL query twice to add HTML tables, and it can also send a separate
 * message to the customer. The sender address comes from CommonBusinessLogic.GetUserEmail.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies the recipients of an ApplicationSubmitted record. vCrudAction only chooses
        /// which audit line (created, updated or deleted by) goes into the body. An SMS goes out
        /// only when a number was found.
        /// </summary>
        private static async Task SendEmailBL(ApplicationSubmitted vApplicationSubmitted, Utils.CrudAction vCrudAction)
        {
            // The client name is used three times: in the attachment folder path, in the email
            // subject (upper-cased) and in the SMS text.
            string ClientName = Utils.GetClientName();
            // The email and SMS recipients start as empty strings and are passed to
            // GetEmailSmsAddress, which returns the real values. An empty string afterwards means
            // there is no recipient, and the checks below rely on that.
            string vEmailTo = "";
            string vSMSTo = "";
            string vMessageHTML = "";
            string vMessageTEXT = "";
            string vAttachmentFolder;
            string vAttachmentServerFolder;
            string vServerFolder;
            string vServerURL;
            string vServerFolderHTML;

            //get email and cell numbers                   

            (vEmailTo, vSMSTo) = await Utils.GetEmailSmsAddress(vApplicationSubmitted._TableName, vApplicationSubmitted.EntryID, vEmailTo, vSMSTo);

            //Only send email if there is an email address
            if (vEmailTo != "")
            {
                /* Prepare emails  */
                vMessageHTML = CommonConstants.Create + CommonConstants.newlineHTML + CommonConstants.newlineHTML;
                // The EntryID line comes right after the heading so the reader can identify the
                // record.
                vMessageHTML = vMessageHTML + CommonConstants.EntryID + ' ' + vApplicationSubmitted.EntryID.ToString() + CommonConstants.newlineHTML;

                // These are three separate ifs, not an if/else chain, so at most one matches. Any
                // other CrudAction value writes no audit line. Delete reports the UpdatedBy value,
                // since that is the user field the record carries.
                if (vCrudAction == Utils.CrudAction.Create) vMessageHTML = vMessageHTML + CommonConstants.CreatedBy + ' ' + vApplicationSubmitted.CreatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Edit) vMessageHTML = vMessageHTML + CommonConstants.UpdatedBy + ' ' + vApplicationSubmitted.UpdatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Delete) vMessageHTML = vMessageHTML + CommonConstants.DeletedBy + ' ' + vApplicationSubmitted.UpdatedBy.ToString() + CommonConstants.newlineHTML;

                // The customer name comes from the corporate or the non-corporate navigation,
                // depending on which foreign key is set. If both are set, two lines appear; if
                // neither is set, none. Names are HTML-encoded so characters such as < and & show
                // as text in the email.
                if (vApplicationSubmitted.CustomerCustomerFK.CorporateFK != null) vMessageHTML = vMessageHTML + CommonConstants.Table_Corporate + ' ' + HttpUtility.HtmlEncode(vApplicationSubmitted.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + CommonConstants.newlineHTML;
                if (vApplicationSubmitted.CustomerCustomerFK.NoncorporateFK != null) vMessageHTML = vMessageHTML + CommonConstants.Table_Corporate + ' ' + HttpUtility.HtmlEncode(vApplicationSubmitted.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + CommonConstants.newlineHTML;

                // The application type is written as its raw key value, not as a looked-up name.
                vMessageHTML = vMessageHTML + CommonConstants.Table_ApplicationType + ' ' + vApplicationSubmitted.ApplicationTypeFK.ToString() + CommonConstants.newlineHTML;
                // DateReceived is nullable. When it is null, ?. yields null and string
                // concatenation treats that as empty, so the label appears with no date after it.
                vMessageHTML = vMessageHTML + CommonConstants.DateReceived + ' ' + vApplicationSubmitted.DateReceived?.ToString(CommonConstants.DATETIME24) + CommonConstants.newlineHTML;

                // Skip StatusFk because it should default to 'Submitted'

                if (vApplicationSubmitted.Notes != null) vMessageHTML = vMessageHTML + CommonConstants.Notes + ' ' + HttpUtility.HtmlEncode(vApplicationSubmitted.Notes) + CommonConstants.newlineHTML;
                // Notes and SysRef are added only when they are not null. An empty string still
                // produces a line with just the label.
                if (vApplicationSubmitted.SysRef != null) vMessageHTML = vMessageHTML + CommonConstants.SysRef + ' ' + HttpUtility.HtmlEncode(vApplicationSubmitted.SysRef) + CommonConstants.newlineHTML;

                ICollection<ApplicationSubmittedAttachment> colApplicationSubmittedAttachment;

                // This first fetch of the attachment rows, done without change tracking, only
                // decides whether the attachment section is attempted at all.
                colApplicationSubmittedAttachment = await vApplicationSubmitted.ApplicationSubmittedAttachmentApplicationSubmittedFKs(CommonConstants.IncludeEntityNoTracking);

                if (colApplicationSubmittedAttachment.Any())
                {
                    // The first result is dropped here. The list used to build the links is
                    // fetched again further down, and only once the attachment folder is known to
                    // exist.
                    colApplicationSubmittedAttachment = null;
                    // Attachments folder on the client side
                    vAttachmentFolder = HttpContext.Current.Server.MapPath(CommonConstants.TablesPath + ClientName + CommonConstants.PATHDelimitter + vApplicationSubmitted.EntryID.ToString());
                    // The folder is TablesPath + client name + delimiter + EntryID, mapped to a
                    // physical path. If the folder is missing, there is no Attachments heading and
                    // no links, but the email is still sent.
                    if (System.IO.Directory.Exists(vAttachmentFolder))
                    {
                        vMessageHTML = vMessageHTML + CommonConstants.Attachments;
                        // The physical path of the site root is what gets swapped for a URL prefix
                        // on the next lines.
                        vServerFolder = HttpContext.Current.Server.MapPath(CommonConstants.PathSeparatorSlash);
                        // The URL prefix is the scheme, then COLONForwardSlash, then the request
                        // authority (host plus any non-default port), then a delimiter. It depends
                        // on HttpContext.Current, so this code needs a live web request.
                        vServerURL = HttpContext.Current.Request.Url.Scheme + CommonConstants.COLONForwardSlash + HttpContext.Current.Request.Url.Authority + CommonConstants.PATHDelimitter;
                        // Replacing the physical root with the URL prefix, and then
                        // PATHDelimitterAlt with PATHDelimitter, turns the folder path into the
                        // base URL for the links. If the root text does not occur in the path,
                        // Replace leaves the path unchanged.
                        vServerFolderHTML = vAttachmentFolder.Replace(vServerFolder, vServerURL).Replace(CommonConstants.PATHDelimitterAlt, CommonConstants.PATHDelimitter);

                        colApplicationSubmittedAttachment = await vApplicationSubmitted.ApplicationSubmittedAttachmentApplicationSubmittedFKs(CommonConstants.IncludeEntityNoTracking);


                        // Rows are listed in the order the collection returns them.
                        foreach (var vApplicationSubmittedattachment in colApplicationSubmittedAttachment)
                        {
                            // An attachment is linked only when its entry is not null and a file
                            // with that Filename actually exists in the folder. Database rows
                            // whose file is missing are skipped silently.
                            if (vApplicationSubmittedattachment != null && (System.IO.File.Exists(System.IO.Path.Combine(vAttachmentFolder, vApplicationSubmittedattachment.Filename))))
                            {
                                // The file name is URL-encoded before it is appended to the base
                                // URL. UrlEncode turns spaces into '+', and the result then has
                                // UnderscoreReplace replaced by HREFPadPlus.
                                vAttachmentServerFolder = vServerFolderHTML + CommonConstants.PATHDelimitter + HttpUtility.UrlEncode(vApplicationSubmittedattachment.Filename).Replace(CommonConstants.UnderscoreReplace, CommonConstants.HREFPadPlus);
                                // Each link uses the same URL both as its href and as its visible
                                // text, wrapped by the TAGAHREFEqual, HREFDoubleQuoteClickToOpen
                                // and HREFClose fragments.
                                vMessageHTML = vMessageHTML + CommonConstants.TAGAHREFEqual + vAttachmentServerFolder + CommonConstants.HREFDoubleQuoteClickToOpen + vAttachmentServerFolder + CommonConstants.HREFClose;
                            }
                        }
                    }
                    // The folder variable is cleared whether or not the folder existed.
                    vAttachmentFolder = null;
                }

                // vMessageTEXT carries the recipient address string into the first argument of
                // SendMail.
                vMessageTEXT = vEmailTo;
                // The current user's email address is passed as the second argument of SendMail.
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is ApplicationSubmitted + " - " + upper-cased client name +
                // ApplicationSubmittedCreated. The remaining arguments are empty strings, true,
                // and an empty string array.
                await Utils.SendMail(vMessageTEXT, UserEmail, "", "", vMessageHTML, CommonConstants.ApplicationSubmitted + " - " + ClientName.ToUpper() + CommonConstants.ApplicationSubmittedCreated, true, "", new string[0] { });

                vMessageTEXT = null;
                vMessageHTML = null;
            }


            /* Prepare SMSs  */
            if (vSMSTo != "")
            {
                // The SMS text matches the email subject, except that the client name is not
                // upper-cased.
                await Utils.SendSMS(vSMSTo, CommonConstants.ApplicationSubmitted + " - " + ClientName + CommonConstants.ApplicationSubmittedCreated, "", CommonConstants.NOTATION, "", "");
            }
        }


        /// <summary>
        /// Notifies the recipients of a processing step on an application. The body lists the
        /// step's fields and then two HTML tables built from a SQL query. When the second query
        /// returns a row, a separate shorter email also goes to the customer address held in that
        /// row.
        /// </summary>
        private static async Task SendEmailBL(ApplicationSubmittedProcessing vApplicationSubmittedProcessing, Utils.CrudAction vCrudAction, string vReference, bool vNotify)
        {
            string ClientName = Utils.GetClientName();
            string vEmailTo = "";
            string vSMSTo = "";
            string vMessageHTML = "";
            string vMessageTEXT = "";
            System.Data.DataTable dtApplicationSubmitted;
            System.Data.DataTable dtApplicationSubmittedProcessing;

            string strSQL;


            //get email and cell numbers                   

            (vEmailTo, vSMSTo) = await Utils.GetEmailSmsAddress(vApplicationSubmittedProcessing._TableName, vApplicationSubmittedProcessing.EntryID, vEmailTo, vSMSTo);

            //Only send email if there is an email address
            if (vEmailTo != "")
            {
                /* Prepare emails for clients */

                /* Prepare HTML Body Message */
                vMessageHTML = CommonConstants.ApplicationSubmittedProcessingCreated + CommonConstants.newlineHTML + CommonConstants.newlineHTML;
                // The heading for this overload is ApplicationSubmittedProcessingCreated, not a
                // CRUD-specific heading.
                vMessageHTML = vMessageHTML + CommonConstants.EntryID + ' ' + vApplicationSubmittedProcessing.EntryID.ToString() + CommonConstants.newlineHTML;

                // Only Create, Edit and Delete add an audit line. Delete shows UpdatedBy.
                if (vCrudAction == Utils.CrudAction.Create) vMessageHTML = vMessageHTML + CommonConstants.CreatedBy + ' ' + vApplicationSubmittedProcessing.CreatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Edit) vMessageHTML = vMessageHTML + CommonConstants.UpdatedBy + ' ' + vApplicationSubmittedProcessing.UpdatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Delete) vMessageHTML = vMessageHTML + CommonConstants.DeletedBy + ' ' + vApplicationSubmittedProcessing.UpdatedBy.ToString() + CommonConstants.newlineHTML;

                // The submission, processing action and ActionBy are written as raw key values.
                // The readable names appear in the tables appended later.
                vMessageHTML = vMessageHTML + CommonConstants.Table_ApplicationSubmitted + ' ' + vApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() + CommonConstants.newlineHTML;
                vMessageHTML = vMessageHTML + CommonConstants.Table_ApplicationProcessingType + ' ' + vApplicationSubmittedProcessing.ApplicationProcessingActionFK.ToString() + CommonConstants.newlineHTML;
                vMessageHTML = vMessageHTML + CommonConstants.ActionBy + ' ' + vApplicationSubmittedProcessing.ActionBy.ToString() + CommonConstants.newlineHTML;
                // A null DateStarted leaves the label with empty text after it.
                vMessageHTML = vMessageHTML + CommonConstants.DateStarted + ' ' + vApplicationSubmittedProcessing.DateStarted?.ToString(CommonConstants.DATETIME24) + CommonConstants.newlineHTML;
                // DateCompleted is written only when it has a value, so .Value cannot fail here.
                if (vApplicationSubmittedProcessing.DateCompleted != null) vMessageHTML = vMessageHTML + CommonConstants.DateCompleted + ' ' + vApplicationSubmittedProcessing.DateCompleted.Value.ToString(CommonConstants.DATETIME24) + CommonConstants.newlineHTML;
                if (vApplicationSubmittedProcessing.Notes != null) vMessageHTML = vMessageHTML + CommonConstants.Notes + ' ' + HttpUtility.HtmlEncode(vApplicationSubmittedProcessing.Notes) + CommonConstants.newlineHTML;
                // Free-text fields are HTML-encoded. Null fields are left out.
                if (vApplicationSubmittedProcessing.SysRef != null) vMessageHTML = vMessageHTML + CommonConstants.SysRef + ' ' + HttpUtility.HtmlEncode(vApplicationSubmittedProcessing.SysRef) + CommonConstants.newlineHTML;


                // The query text is built by appending CommonConstants fragments in a fixed order.
                // The order matters because the second query is made by text replacement on this
                // same string.
                strSQL = "";
                strSQL = strSQL + CommonConstants.SELECTTOP1;
                strSQL = strSQL + CommonConstants.CP;
                strSQL = strSQL + CommonConstants.CPFROM;
                strSQL = strSQL + CommonConstants.CPFROMApplicationSubmitted;
                strSQL = strSQL + CommonConstants.CPFROMAPPLICATIONSUBMITTED;
                // The owning submission's key is spliced into the text as the filter on
                // app01.EntryID, just before the group-by fragment. The join fragments follow
                // after it.
                strSQL = strSQL + "app01.EntryID = " + vApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() + CommonConstants.CPGROUPBY;
                strSQL = strSQL + CommonConstants.CPINNERJOIN;
                strSQL = strSQL + CommonConstants.CPLEFTJOIN;
                strSQL = strSQL + CommonConstants.CPLEFTJOINNoncorporate;
                strSQL = strSQL + CommonConstants.CPLEFTJOINNONCORPORATE;
                strSQL = strSQL + CommonConstants.CPLEFTJOINApplicationType;
                strSQL = strSQL + CommonConstants.CPLEFTJOINAPPLICATIONTYPE;

                // GetDTAsync runs the text and returns a DataTable. A null result and an empty
                // table are handled the same way below.
                dtApplicationSubmitted = await Utils.GetDTAsync(strSQL);



                // When no submission row is found, a fixed missing-data section is appended
                // instead of the table, and the staff email still goes out.
                if (dtApplicationSubmitted == null || dtApplicationSubmitted.Rows.Count == 0)
                {
                    vMessageHTML = vMessageHTML + CommonConstants.HTMLSECTIONDATAMISSINGUNFINISHED;
                }
                else
                {
                    vMessageHTML = vMessageHTML + CommonConstants.HTMLSECTIONAPPLICATIONSUBMITTEDTITLE;
                    // HtmlTableFromDataTable renders every returned row and column as an HTML
                    // table, styled by the two CommonConstants style strings.
                    vMessageHTML = vMessageHTML + Utils.HtmlTableFromDataTable(dtApplicationSubmitted, CommonConstants.HtmlTableBodyStyleBorderColourGrey, CommonConstants.HtmlTBodyStyleMarginLeftPixels40);

                }


                // The second query is the first query with the
                // CPAPPLICATIONSUBMITTEDProcessingMAXdate fragment replaced by
                // CPApplicationSubmittedProcessingMAXDateTWO. If that fragment does not occur in
                // the text, Replace changes nothing and the same query runs again.
                dtApplicationSubmittedProcessing = await Utils.GetDTAsync(strSQL.Replace(CommonConstants.CPAPPLICATIONSUBMITTEDProcessingMAXdate, CommonConstants.CPApplicationSubmittedProcessingMAXDateTWO));

                // With no rows here, a missing-data section is added and the customer email is not
                // sent at all.
                if (dtApplicationSubmittedProcessing == null || dtApplicationSubmittedProcessing.Rows.Count == 0)
                {
                    //concatenate the info that no items was found
                    vMessageHTML = vMessageHTML + CommonConstants.HTMLSECTIONAPPLICATIONSUBMITTEDPROCESSINGDATAMISSING;
                }
                else
                {
                    // The processing table comes after the submission table in the staff body.
                    vMessageHTML = vMessageHTML + CommonConstants.HTMLSECTIONAPPLICATIONSUBMITTEDPROCESSINGTITLE;
                    vMessageHTML = vMessageHTML + Utils.HtmlTableFromDataTable(dtApplicationSubmittedProcessing, CommonConstants.HtmlTableBodyStyleBorderColourGrey, CommonConstants.HtmlTBodyStyleMarginLeftPixels40);

                    /* Prepare HTML Body Message for the customer */
                    string vClientMessageHTML = "";
                    // The customer message is built separately from the staff body and reads only
                    // the first row of the second result.
                    vClientMessageHTML = vClientMessageHTML + CommonConstants.HTMLCLIENTMESSAGEHEADER;
                    vClientMessageHTML = vClientMessageHTML + CommonConstants.HTMLCLIENTAPPLICATIONNUMBER + vApplicationSubmittedProcessing.ApplicationSubmittedFK.ToString() + CommonConstants.newlineHTML;
                    // A database NULL comes back as DBNull.Value, not null, so its ToString gives
                    // empty text and the applicant label shows nothing after it.
                    vClientMessageHTML = vClientMessageHTML + CommonConstants.HTMLCLIENTAPPLICANT + HttpUtility.HtmlEncode(dtApplicationSubmittedProcessing.Rows[0][CommonConstants.CustomerFullName]?.ToString()) + CommonConstants.newlineHTML;
                    vClientMessageHTML = vClientMessageHTML + CommonConstants.HTMLCLIENTAPPLICATIONTYPE + HttpUtility.HtmlEncode(dtApplicationSubmittedProcessing.Rows[0][CommonConstants.ApplicationTypeName]?.ToString()) + CommonConstants.newlineHTML;
                    vClientMessageHTML = vClientMessageHTML + CommonConstants.HTMLCLIENTMESSAGEFOOTER;

                    // An empty action name is shown as NONE.
                    string varApplicationType = dtApplicationSubmittedProcessing.Rows[0][CommonConstants.ApplicationProcessingActionName].ToString() == "" ? CommonConstants.NONE : dtApplicationSubmittedProcessing.Rows[0][CommonConstants.ApplicationProcessingActionName].ToString();
                    // The customer email goes out before the staff email.
                    string UserEmail = await CommonBusinessLogic.GetUserEmail();
                    // The customer email is sent to the NoncorporateEmailAddress column of the
                    // first row, from the current user's address. The subject ends with
                    // ApplicationSubmittedProcessingCreatedTO followed by the application type
                    // name. The last two arguments are null here, while the staff email passes an
                    // empty string and an empty array.
                    await Utils.SendMail(dtApplicationSubmittedProcessing.Rows[0][CommonConstants.NoncorporateEmailAddress].ToString(), UserEmail, "", "", vClientMessageHTML, CommonConstants.ApplicationSubmittedProcessingCreated + " - " + ClientName.ToUpper() + CommonConstants.ApplicationSubmittedProcessingCreatedTO + dtApplicationSubmittedProcessing.Rows[0][CommonConstants.ApplicationTypeName]?.ToString(), true, null, null);
                }


                // The staff email goes to the addresses found at the start. It holds the full
                // body, including both tables or their missing-data notices.
                vMessageTEXT = vEmailTo;
                string UserEmail1 = await CommonBusinessLogic.GetUserEmail();
                // The staff subject starts with ApplicationSubmittedProcessing + " - " +
                // upper-cased client name, followed by ApplicationSubmittedProcessingCreated.
                await Utils.SendMail(vMessageTEXT, UserEmail1, "", "", vMessageHTML, CommonConstants.ApplicationSubmittedProcessing + " - " + ClientName.ToUpper() + CommonConstants.ApplicationSubmittedProcessingCreated, true, "", new string[0] { });

                vMessageTEXT = null;
                vMessageHTML = null;
            }


            /* Prepare SMSs  */
            if (vSMSTo != "")
            {
                // The SMS is sent only when a number was found. Its text repeats the email subject
                // but keeps the client name's original case.
                await Utils.SendSMS(vSMSTo, CommonConstants.ApplicationSubmittedProcessing + " - " + ClientName + CommonConstants.ApplicationSubmittedProcessingCreated, "", CommonConstants.NOTATION, "", "");
            }
        }


        /// <summary>
        /// Notifies the recipients of an appointment request. It follows the same pattern as the
        /// submission overload: labelled fields, then links to attachment files that exist on disk.
        /// The SMS depends on the CRUD action.
        /// </summary>
        private static async Task SendEmailBL(AppointmentRequest vAppointmentRequest, Utils.CrudAction vCrudAction, string vReference, bool vNotify)
        {
            string ClientName = Utils.GetClientName();
            string vEmailTo = "";
            string vSMSTo = "";
            string vMessageHTML = "";
            string vMessageTEXT = "";
            string vAttachmentFolder;
            string vAttachmentServerFolder;
            string vServerFolder;
            string vServerURL;
            string vServerFolderHTML;

            //get email and cell numbers                   

            (vEmailTo, vSMSTo) = await Utils.GetEmailSmsAddress(vAppointmentRequest._TableName, vAppointmentRequest.EntryID, vEmailTo, vSMSTo);

            //Only send email if there is an email address
            if (vEmailTo != "")
            {
                /* Prepare emails for clients */

                /* Prepare HTML Body Message */
                vMessageHTML = CommonConstants.AppointmentRequestCreated + ' ' + ClientName + CommonConstants.newlineHTML + CommonConstants.newlineHTML;
                // The heading line includes the client name after AppointmentRequestCreated.
                vMessageHTML = vMessageHTML + CommonConstants.EntryID + ' ' + vAppointmentRequest.EntryID.ToString() + CommonConstants.newlineHTML;

                // Delete reports UpdatedBy. Actions other than the three listed add no audit line.
                if (vCrudAction == Utils.CrudAction.Create) vMessageHTML = vMessageHTML + CommonConstants.CreatedBy + ' ' + vAppointmentRequest.CreatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Edit) vMessageHTML = vMessageHTML + CommonConstants.UpdatedBy + ' ' + vAppointmentRequest.UpdatedBy.ToString() + CommonConstants.newlineHTML;
                if (vCrudAction == Utils.CrudAction.Delete) vMessageHTML = vMessageHTML + CommonConstants.DeletedBy + ' ' + vAppointmentRequest.UpdatedBy.ToString() + CommonConstants.newlineHTML;

                // The linked submission, security employee and AppointmentBy are written as raw
                // key values.
                vMessageHTML = vMessageHTML + CommonConstants.Table_ApplicationSubmitted + ' ' + vAppointmentRequest.ApplicationSubmittedFK.ToString() + CommonConstants.newlineHTML;
                vMessageHTML = vMessageHTML + CommonConstants.Table_SecurityEmployee + ' ' + vAppointmentRequest.SecurityEmployeeFK.ToString() + CommonConstants.newlineHTML;
                vMessageHTML = vMessageHTML + CommonConstants.AppointmentBy + ' ' + vAppointmentRequest.AppointmentBy.ToString() + CommonConstants.newlineHTML;
                // A null AppointmentDateTime leaves its label with empty text after it.
                vMessageHTML = vMessageHTML + CommonConstants.AppointmentDateTime + ' ' + vAppointmentRequest.AppointmentDateTime?.ToString(CommonConstants.DATETIME24) + CommonConstants.newlineHTML;
                if (vAppointmentRequest.Notes != null) vMessageHTML = vMessageHTML + CommonConstants.Notes + ' ' + HttpUtility.HtmlEncode(vAppointmentRequest.Notes) + CommonConstants.newlineHTML;
                // Notes and SysRef are HTML-encoded and left out when null.
                if (vAppointmentRequest.SysRef != null) vMessageHTML = vMessageHTML + CommonConstants.SysRef + ' ' + HttpUtility.HtmlEncode(vAppointmentRequest.SysRef) + CommonConstants.newlineHTML;

                ICollection<AppointmentRequestAttachment> colAppointmentRequestAttachment;

                // This first fetch only decides whether the attachment section is attempted.
                colAppointmentRequestAttachment = await vAppointmentRequest.AppointmentRequestAttachmentAppointmentRequestFKs(CommonConstants.IncludeEntityNoTracking);

                // Without attachment rows, no folder lookup happens and no Attachments heading is
                // added.
                if (colAppointmentRequestAttachment.Any())
                {
                    // The first list is dropped here. It is fetched again only if the folder
                    // exists.
                    colAppointmentRequestAttachment = null;

                    // Attachments folder on the client side

                    vAttachmentFolder = HttpContext.Current.Server.MapPath(CommonConstants.TablesPath + ClientName + CommonConstants.PATHDelimitter + vAppointmentRequest.EntryID.ToString());

                    // The folder path is TablesPath + client name + delimiter + EntryID. A missing
                    // folder means no links, but the email is still sent.
                    if (System.IO.Directory.Exists(vAttachmentFolder))
                    {
                        vMessageHTML = vMessageHTML + CommonConstants.Attachments;

                        // This is the physical site root that is replaced by the URL prefix below.
                        vServerFolder = HttpContext.Current.Server.MapPath(CommonConstants.PathSeparatorSlash);

                        // The URL prefix is scheme + COLONForwardSlash + authority + delimiter,
                        // taken from the current HTTP request.
                        vServerURL = HttpContext.Current.Request.Url.Scheme + CommonConstants.COLONForwardSlash + HttpContext.Current.Request.Url.Authority + CommonConstants.PATHDelimitter;

                        // This produces the base URL of the attachment folder. If the root text is
                        // absent from the path, the path is left unchanged.
                        vServerFolderHTML = vAttachmentFolder.Replace(vServerFolder, vServerURL).Replace(CommonConstants.PATHDelimitterAlt, CommonConstants.PATHDelimitter);

                        // These are the rows used to build the links.
                        colAppointmentRequestAttachment = await vAppointmentRequest.AppointmentRequestAttachmentAppointmentRequestFKs(CommonConstants.IncludeEntityNoTracking);

                        // Files are linked in the order the collection returns them.
                        foreach (var vAppointmentRequestattachment in colAppointmentRequestAttachment)
                        {
                            // Null entries, and rows whose file is not in the folder, are skipped.
                            if (vAppointmentRequestattachment != null && (System.IO.File.Exists(System.IO.Path.Combine(vAttachmentFolder, vAppointmentRequestattachment.Filename))))
                            {
                                // The file name is URL-encoded (spaces become '+') and then has
                                // UnderscoreReplace swapped for HREFPadPlus.
                                vAttachmentServerFolder = vServerFolderHTML + CommonConstants.PATHDelimitter + HttpUtility.UrlEncode(vAppointmentRequestattachment.Filename).Replace(CommonConstants.UnderscoreReplace, CommonConstants.HREFPadPlus);

                                // The same URL serves as both the link target and the visible link
                                // text.
                                vMessageHTML = vMessageHTML + CommonConstants.TAGAHREFEqual + vAttachmentServerFolder + CommonConstants.HREFDoubleQuoteClickToOpen + vAttachmentServerFolder + CommonConstants.HREFClose;

                            }
                        }
                    }


                    // The folder variable is cleared whether or not the folder existed.
                    vAttachmentFolder = null;

                }

                // The recipient addresses found at the start are passed as the first SendMail
                // argument.
                vMessageTEXT = vEmailTo;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is AppointmentRequest + " - " + upper-cased client name +
                // AppointmentRequestCreated.
                await Utils.SendMail(vMessageTEXT, UserEmail, "", "", vMessageHTML, CommonConstants.AppointmentRequest + " - " + ClientName.ToUpper() + CommonConstants.AppointmentRequestCreated, true, "", new string[0] { });

                vMessageTEXT = null;
                vMessageHTML = null;

            }


            /* Prepare SMSs  */
            switch (vCrudAction)
            {
                // Only Create sends an SMS. Edit, Delete and any other action send nothing.
                case Utils.CrudAction.Create:
                    // The SMS text puts a space between the client name and
                    // AppointmentRequestCreated, and keeps the client name's original case.
                    await Utils.SendSMS(vSMSTo, CommonConstants.AppointmentRequest + " - " + ClientName + " " + CommonConstants.AppointmentRequestCreated, "", CommonConstants.NOTATION, "", "");
                    break;
                case Utils.CrudAction.Edit:

                    break;
                case Utils.CrudAction.Delete:

                    break;
                default:
                    break;
            }
        }
    }
}
