/*
 * Sends email and SMS notices after payroll processing actions, payroll processing exceptions,
 * employee verifications and verification attachments are saved. Each BusinessRules method asks
 * Utils.GetEmailSmsAddress, keyed by the model's table name and EntryID, for a recipient string
 * and a mobile number, and treats an empty value as no recipient for that channel. When recipients
 * exist, the method builds an HTML table of the record's fields, one row per field, and passes it
 * to SendMail. The sender is the current user's email and the subject holds the upper-cased client
 * name. The employee verification path also appends links to attachment files found on disk in a
 * folder named for the client and the entry. Of the DatabaseDataValidator methods, only the
 * employee verification one performs a check.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Email and SMS are decided on their own, so one save may send both, either one or
        /// neither, depending on what the address lookup returns.
        /// </summary>
        public async Task PayRollProcessProcessingActionBusinessRules(PayRollProcessProcessingAction Model, CrudAction action, string Remarks, bool IsBulk)
        {

            string ClientName = GetClientName();
            string Body = "";
            string MobileNo = "";
            (Body, MobileNo) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, Body, MobileNo);
            if (Body != "") {

                string TableData = global::A.OTWB.B(3204022);
                TableData += "<tr><td>EntryID</td><td>" + Model.EntryID + "</td></tr>";

                // At most one audit row is added: CreatedBy for Create, UpdatedBy for Edit or
                // Delete. Any other action adds none.
                if (action == CrudAction.Create)
                    TableData += "<tr><td>CreatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.CreatedBy) + "</td></tr>";
                if (action == CrudAction.Edit)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";
                if (action == CrudAction.Delete)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";

                TableData += "<tr><td>ProcessingActionFK</td><td>" + Model.ProcessingActionFK + "</td></tr>";

                // Nullable fields are written only when they hold a value, so a record with no
                // ParentFK has no ParentFK row at all rather than an empty one.
                if (Model.ParentFK != null)
                    TableData += "<tr><td>ParentFK</td><td>" + Model.ParentFK.Value.ToString(global::A.OTWB.B(1485974)) + "</td></tr>";

                // Text values go through HtmlEncode before being joined into the markup, so
                // characters such as < or & in user input show as text and cannot change the
                // table. Numbers and booleans are appended as they are.
                TableData += "<tr><td>ActionBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.ActionBy) + "</td></tr>";
                if (Model.ActionRequired != null)
                    TableData += "<tr><td>ActionRequired</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.ActionRequired) + "</td></tr>";
                TableData += "<tr><td>ExpectedDuration</td><td>" + Model.ExpectedDuration + "</td></tr>";
                TableData += "<tr><td>DurationUnit</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.DurationUnit) + "</td></tr>";
                if (Model.SortOrder != null)
                    TableData += "<tr><td>SortOrder</td><td>" + Model.SortOrder + "</td></tr>";
                TableData += "<tr><td>IsRequired</td><td>" + Model.IsRequired + "</td></tr>";
                if (Model.SysRef != null)
                    TableData += "<tr><td>SysRef</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.SysRef) + "</td></tr>";

                // Body holds the recipient list, not the message content. The table built above is
                // the message.
                var toAddresses = Body;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the client name in upper case between two fixed fragments, so a
                // client named acme appears as ACME.
                await SendMail(toAddresses, fromEmail, "", "", TableData, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3204204));

            }

            if (MobileNo != "")
            {
                // The SMS carries only a short fixed sentence with the client name, not the field
                // table.
                await Utils.SendSMS(MobileNo,"PayRollProcessproceessing Action on " + ClientName + " Has been saved","",global::A.OTWB.B(9421),"","");
            }

        }



        public async Task PayRollProcessProcessingExceptionDatabaseDataValidator(PayRollProcessProcessingException Model, CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same notification flow as the processing action rules, with rows for the
        /// exception's own fields.
        /// </summary>
        public async Task PayRollProcessProcessingExceptionBusinessRules(PayRollProcessProcessingException Model, CrudAction action, string Remarks, bool IsBulk)
        {

            string ClientName = GetClientName();
            string Body = "";
            string MobileNo = "";
            (Body, MobileNo) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, Body, MobileNo);
            if (Body != "") {

                string TableData = global::A.OTWB.B(3204388);
                TableData += "<tr><td>EntryID</td><td>" + Model.EntryID + "</td></tr>";

                if (action == CrudAction.Create)
                    TableData += "<tr><td>CreatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.CreatedBy) + "</td></tr>";
                if (action == CrudAction.Edit)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";
                if (action == CrudAction.Delete)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";

                TableData += "<tr><td>PayRollProcessFK</td><td>" + Model.PayRollProcessFK + "</td></tr>";

                TableData += "<tr><td>ExceptionTypeFK</td><td>" + Model.ExceptionTypeFK + "</td></tr>";
                // DateRaised is always written, and DateResolved only once it is set. Both use the
                // same format string, so the two dates read alike in the mail.
                TableData += "<tr><td>DateRaised</td><td>" + Model.DateRaised.ToString(global::A.OTWB.B(2953735)) + "</td></tr>";
                if (Model.DateResolved != null)
                    TableData += "<tr><td>DateResolved</td><td>" + Model.DateResolved.Value.ToString(global::A.OTWB.B(2953735)) + "</td></tr>";
                TableData += "<tr><td>ExceptionNotes</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.ExceptionNotes) + "</td></tr>";
                if (Model.ResolutionNotes != null)
                    TableData += "<tr><td>ResolutionNotes</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.ResolutionNotes) + "</td></tr>";
                if (Model.SysRef != null)
                    TableData += "<tr><td>SysRef</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.SysRef) + "</td></tr>";

                var toAddresses = Body;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toAddresses, fromEmail, "", "", TableData, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3204576));

            }

            if (MobileNo != "")
            {
                await Utils.SendSMS(MobileNo,"PayRollProcessproceessing exception on " + ClientName + " Has been saved","",global::A.OTWB.B(9421),"","");
            }

        }



        /// <summary>
        /// Checks only the customer key stored in CustomerVerifiedByFK. The same check runs for
        /// every action type.
        /// </summary>
        public async Task EmployeeVerificationDatabaseDataValidator(EmployeeVerification Model, CrudAction action)
        {

            await CommonBusinessLogic.ValidateCustomer(Model.CustomerVerifiedByFK);
        }

        public async Task EmployeeVerificationBusinessRules(EmployeeVerification Model, CrudAction action, string Remarks, bool IsBulk)
        {

            string ClientName = GetClientName();
            string Body = "";
            string MobileNo = "";
            (Body, MobileNo) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, Body, MobileNo);
            if (Body != "") {

                string TableData = global::A.OTWB.B(3204772);
                TableData += "<tr><td>EntryID</td><td>" + Model.EntryID + "</td></tr>";

                if (action == CrudAction.Create)
                    TableData += "<tr><td>CreatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.CreatedBy) + "</td></tr>";
                if (action == CrudAction.Edit)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";
                if (action == CrudAction.Delete)
                    TableData += "<tr><td>UpdatedBy</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.UpdatedBy) + "</td></tr>";
                // The employee row shows the key followed by the full name. MiddleName and its
                // trailing space are added only when present, so first A, middle null, last C
                // gives A C, and first A, middle B, last C gives A B C.
                TableData += "<tr><td>EmployeeFK</td><td>" + Model.EmployeeFK + global::A.OTWB.B(9524) + System.Web.HttpUtility.HtmlEncode(Model.EmployeeEmployeeFK.FirstName + " " + (Model.EmployeeEmployeeFK.MiddleName != null ? Model.EmployeeEmployeeFK.MiddleName + " " : "") + Model.EmployeeEmployeeFK.LastName) + "</td></tr>";

                TableData += "<tr><td>VerifiedByFK</td><td>" + Model.VerifiedByFK + "</td></tr>";
                TableData += "<tr><td>VerifiedOn</td><td>" + Model.VerifiedOn.ToString(global::A.OTWB.B(2953735)) + "</td></tr>";
                if (Model.VerificationModeFK != null)
                    TableData += "<tr><td>VerificationModeFK</td><td>" + Model.VerificationModeFK.Value.ToString(global::A.OTWB.B(1485974)) + "</td></tr>";
                if (Model.HashKey != null)
                    TableData += "<tr><td>HashKey</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.HashKey) + "</td></tr>";
                TableData += "<tr><td>IsVerifiedOk</td><td>" + Model.IsVerifiedOk + "</td></tr>";
                if (Model.Notes != null)
                    TableData += "<tr><td>Notes</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.Notes) + "</td></tr>";
                if (Model.SysRef != null)
                    TableData += "<tr><td>SysRef</td><td>" + System.Web.HttpUtility.HtmlEncode(Model.SysRef) + "</td></tr>";

                // VerificationRoleFK is written after the optional rows, so it is always the last
                // field row before any attachment links.
                TableData += "<tr><td>VerificationRoleFK</td><td>" + Model.VerificationRoleFK + "</td></tr>";

                //Send Attachments
                var EmployeeVerificationAttachmentList = await Model.EmployeeVerificationAttachmentEmployeeVerificationFKs(global::A.OTWB.B(2954852));
                // Links are added only when the record has at least one attachment and its folder
                // exists. Otherwise the mail goes out with the field rows alone.
                if (EmployeeVerificationAttachmentList.Any())
                {
                    // The folder is mapped from a path built from the client name and EntryID, so
                    // each entry's files sit in their own directory under the client.
                    var phyPath = System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(3204988) + ClientName + global::A.OTWB.B(9524) + Model.EntryID);
                    if (System.IO.Directory.Exists(phyPath))

                    {
                        TableData += global::A.OTWB.B(2954964);

                        //Adjust the web Path to match the url that is the physical path.
                        var xWebPath1 = System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // Request.Url.Authority includes the host and any non-default port, so the
                        // links point back at the server that handled this request.
                        var requestScheme = System.Web.HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);

                        // Replacing the mapped root folder with requestScheme turns the attachment
                        // folder's physical path into its URL, and the second Replace rewrites one
                        // more fragment throughout. This works only while phyPath begins with that
                        // same mapped root; otherwise the first Replace leaves the path unchanged.
                        var xPath = phyPath.Replace(xWebPath1, requestScheme).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        var EmployeeVerificationAttachmentList2 = await Model.EmployeeVerificationAttachmentEmployeeVerificationFKs(global::A.OTWB.B(2954852));
                        foreach (var item in EmployeeVerificationAttachmentList2)
                        {
                            // Null entries and files missing from disk are skipped without error.
                            // For example, three attachments where one is null and one file is
                            // missing give a single link.
                            if (item == null)
                                continue;


                            if (!(System.IO.File.Exists(System.IO.Path.Combine(phyPath, item.Filename))))
                            {
                                continue;
                            }

                            // The file name is URL-encoded and one fragment of that encoding is
                            // then replaced, so the name joins the folder URL as one path segment.
                            var webPath = xPath + global::A.OTWB.B(9524) + System.Web.HttpUtility.UrlEncode(item.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));

                            // The finished URL is HTML-encoded once and used for both the link
                            // target and its visible text.
                            var webPathHtml = System.Web.HttpUtility.HtmlEncode(webPath);

                            TableData += global::A.OTWB.B(2955077) + webPathHtml + global::A.OTWB.B(2955096) + webPathHtml + global::A.OTWB.B(2955101);

                        }



                    }

                }


                // The mail is sent whether or not any attachment links were added.
                var toAddresses = Body;
                var fromEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(toAddresses, fromEmail, "", "", TableData, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3205097));

            }

            if (MobileNo != "")
            {
                // The SMS is sent even when the email step found no recipients.
                await Utils.SendSMS(MobileNo,"Employee Verification on " + ClientName + " Has been saved","",global::A.OTWB.B(9421),"","");
            }

        }


        public async Task BankDetailsAttachmentDatabaseDataValidator(EmployeeVerificationAttachment Model, CrudAction action)
        {
        }

        /// <summary>
        /// Acts only on the mobile number from the lookup and builds no email table, so a save here
        /// leads to an SMS or to nothing.
        /// </summary>
        public async Task BankDetailsAttachmentBusinessRules(EmployeeVerificationAttachment Model, CrudAction action, string Remarks, bool IsBulk)
        {

            string ClientName = GetClientName();
            string Body = "";
            string MobileNo = "";
            (Body, MobileNo) = await Utils.GetEmailSmsAddress(Model._TableName, Model.EntryID, Body, MobileNo);

            if (MobileNo != "")
            {
                // The arguments passed here differ from those in the other SMS calls in this
                // class.
                await Utils.SendSMS(MobileNo,"Bank DetailsAttachment on " + ClientName + " Has been saved",global::A.OTWB.B(-664970908),"",global::A.OTWB.B(-672169199),"");
            }

        }


    }
}
