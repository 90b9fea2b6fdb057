/*
 * Validates and reports changes to Births records, their attachments and attachment types, and
 * Budget records. The validate methods run before a change is posted. For Births they check four
 * linked parties as customers. For Budget they require an employee for the current user and,
 * except on delete, a month budget within that employee's processing limit. The notify methods
 * look up mail and SMS recipients for the record's table and id, build an HTML table with addRow
 * when a mail address comes back, and send a short SMS when a number comes back. Attachment
 * notifications hand the parent Births record to NotifyAfterPost instead of building their own
 * mail body.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task ValidateBirthsImpl(Births Births, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
                //check Hospital
                //change on document. no such check needed.
            }

            if (action == Utils.CrudAction.Edit)
            {
            }

            if (action == Utils.CrudAction.Delete)
            {
            }

            //check he is a customer - double validation
            await CommonBusinessLogic.ValidateCustomer(Births.CorporateHospital);
            // Together with the call above, each of the four linked parties is checked in turn,
            // and this runs for every action, including Delete, because it sits after the action
            // blocks.
            await CommonBusinessLogic.ValidateCustomer(Births.NoncorporateBaby);
            await CommonBusinessLogic.ValidateCustomer(Births.NoncorporatePrimaryDoctor);
            await CommonBusinessLogic.ValidateCustomer(Births.CustomerApplicant);
        }

        public async static Task NotifyBirthsImpl(Births Births, Utils.CrudAction action, string submittedNotes, bool isAddedToLog)
        {
            // The client name is used three times below: in the attachment folder path, in the
            // mail subject and in the SMS text.
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Both start empty and come back filled from the lookup for this table and EntryID. An
            // empty string means no recipient, so the mail or SMS step is skipped.
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Births._TableName, Births.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                if (action == Utils.CrudAction.Create) { };
                if (action == Utils.CrudAction.Edit) { };
                if (action == Utils.CrudAction.Create) { };
                string msgBody = "";
                msgBody = msgBody + @"<br><table border='1' class='MsgTable' cellpadding='8' style='background-color:#f8f8f8;border-collapse: collapse;text-align: left;'>";
                msgBody = msgBody + addRow("Births Id", Births.EntryID.ToString());
                // Create reports the creator, while Edit and Delete both report UpdatedBy, so a
                // delete shows who removed the record.
                if (action == Utils.CrudAction.Create) msgBody = msgBody + addRow("Created By", Births.CreatedBy.ToString());
                if (action == Utils.CrudAction.Edit) msgBody = msgBody + addRow("Updated By", Births.UpdatedBy.ToString());
                if (action == Utils.CrudAction.Delete) msgBody = msgBody + addRow("Updated By", Births.UpdatedBy.ToString());
                // Free-text values are HTML-encoded before addRow, because addRow inserts its
                // value into the markup as it is.
                msgBody = msgBody + addRow("Corporate Hospital", HttpUtility.HtmlEncode(Births.Hospital.ToString()));
                msgBody = msgBody + addRow("Non-corporate Baby", HttpUtility.HtmlEncode(Births.Baby.ToString()));

                msgBody = msgBody + addRow("Method of Birth", Births.MethodOfBirthFK.ToString());
                msgBody = msgBody + addRow("Primary Doctor", HttpUtility.HtmlEncode(Births.PrimaryDoctor.ToString()));

                if (Births.Notes != null) msgBody = msgBody + addRow("Notes", HttpUtility.HtmlEncode(Births.Notes));

                // With the "#.##" format a whole number such as 12 prints as "12", and 0 prints as
                // an empty cell.
                if (Births.BillDetailsFK.HasValue) msgBody = msgBody + addRow("Bill Id", Births.BillDetailsFK.Value.ToString("#.##"));
                msgBody = msgBody + addRow("Applicant", HttpUtility.HtmlEncode(Births.Applicant.ToString()));

                if (Births.SysRef != null) msgBody = msgBody + addRow("System Ref", HttpUtility.HtmlEncode(Births.SysRef));

                // The attachment section is added only if the record has attachment rows and its
                // folder Attachments/<client>/<EntryID> exists on disk.
                if ((await Births.BirthsAttachmentBirthsFKs("")).Any())
                {
                    string path = HttpContext.Current.Server.MapPath("~/Attachments/" + client + "/" + Births.EntryID.ToString());
                    if (System.IO.Directory.Exists(path))
                    {
                        msgBody = msgBody + addRow("Attachment(s)", "");
                        var root = HttpContext.Current.Server.MapPath("/");
                        string urlToWebSite = (HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/");
                        var fullPathUrl = path.Replace(root, urlToWebSite).Replace(@"\", "/");
                        foreach (BirthsAttachment dc in await Births.BirthsAttachmentBirthsFKs(""))
                        {
                            // Rows that are null, or whose file is not in the folder, are skipped,
                            // so only files that really exist get a link.
                            if (dc == null) continue;

                            if (!System.IO.File.Exists(System.IO.Path.Combine(path, dc.Filename))) continue;
                            // UrlEncode writes spaces as "+", which a path would not read as a
                            // space, so they are swapped for "%20". For example, "my scan.pdf"
                            // becomes "my%20scan.pdf". The result is then HTML-encoded because it
                            // is placed inside an attribute.
                            var temp = fullPathUrl + "/" + HttpUtility.UrlEncode(dc.Filename).Replace("+", "%20");
                            var encodedUrl = HttpUtility.HtmlEncode(temp);
                            // The empty label leaves the first cell blank, so the links line up
                            // under the "Attachment(s)" row.
                            msgBody = msgBody + addRow("", @"<a href='" + encodedUrl + "'>" + encodedUrl + "</a>");
                        }
                    }
                }

                // The subject is the same for every action, including Delete.
                var subject = "Births for " + client.ToUpper() + " is added/edited.";
                await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", msgBody, subject, true, "");
            }

            if (smsTo != "")
            {
                // The SMS carries only a fixed phrase and the client name, with no record details.
                await Utils.SendSMS(smsTo, "Birth Applied for " + client + ".", "", "9421", "", "");
            }
        }

        public async static Task ValidateBirthsAttachmentImpl(BirthsAttachment BirthsAttachment, Utils.CrudAction action)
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
        }

        public async static Task notifyForBirthsAttachment(BirthsAttachment Birthss, Utils.CrudAction action, string submittedNotes, bool isAddedToLog)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Birthss._TableName, Birthss.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                if (action == Utils.CrudAction.Create) { };
                if (action == Utils.CrudAction.Edit) { };
                if (action == Utils.CrudAction.Create) { };

                // Only an attachment linked to a parent (BirthsFK above zero) passes the parent
                // Births record on. Even then, it happens only when a mail address was found for
                // the attachment itself.
                if (Birthss.BirthsFK > 0)
                {
                    await NotifyAfterPost(Birthss.BirthsBirthsFK, action, submittedNotes, isAddedToLog);
                }
            }

            if (smsTo != "")
            {
                // The SMS is sent whether or not the attachment has a parent.
                await Utils.SendSMS(smsTo, "Births Attachment Applied for " + client + ".", "", "9421", "", "");
            }
        }

        public async static Task ValidateBirthsAttachmentTypeImpl(BirthsAttachmentType BirthsAttachmentType, Utils.CrudAction action)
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
        }

        public async static Task notifyForBirthsAttachmentType(BirthsAttachmentType Birthss, Utils.CrudAction action, string submittedNotes, bool isAddedToLog)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Birthss._TableName, Birthss.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                if (action == Utils.CrudAction.Create) { };
                if (action == Utils.CrudAction.Edit) { };
                if (action == Utils.CrudAction.Create) { };
                string msgBody = @"<br><table border='1' class='MsgTable' cellpadding='8' style='background-color:#f8f8f8;border-collapse: collapse;text-align: left;'>";
                msgBody = msgBody + addRow("Births Attachment Type Id", Birthss.EntryID.ToString());
                if (action == Utils.CrudAction.Create) msgBody = msgBody + addRow("Created By", Birthss.CreatedBy.ToString());
                if (action == Utils.CrudAction.Edit) msgBody = msgBody + addRow("Updated By", Birthss.UpdatedBy.ToString());
                if (action == Utils.CrudAction.Delete) msgBody = msgBody + addRow("Updated By", Birthss.UpdatedBy.ToString());
                // The type name is encoded because it is free text. IsRequired prints as "True" or
                // "False".
                msgBody = msgBody + addRow("Births Attachment Type Name", HttpUtility.HtmlEncode(Birthss.BirthsAttachmentTypeName));
                msgBody = msgBody + addRow("Is Required", Birthss.IsRequired.ToString());

                var subject = "Births Attachment Type for " + client.ToUpper() + " is added/edited.";
                await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", msgBody, subject, true, "");
            }

            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "Births Attachment Type Applied for " + client + ".", "", "9421", "", "");
            }
        }


        /// <summary>
        /// Common beofre post check.
        /// </summary>
        /// <param name="Budget"></param>
        /// <returns></returns>
        public async static Task ValidateBudgetImpl(Budget Budget, Utils.CrudAction action)
        {
            // Every action, Delete included, fails with this message when the current user has no
            // matching employee record.
            Employee emp = await CommonBusinessLogic.GetEmployeeForUser(-1);
            if (emp == null) throw new Exception("Employee does not exists in the employees list. Please select '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.ClientName) + "' in the main menu and re-launch this page to add to the employee list.");

            //1) delete only
            if (action == Utils.CrudAction.Delete)
            {

            }
            // Create and Edit must pass both checks below. Delete only needs the employee check
            // above.
            if (action != Utils.CrudAction.Delete)
            {
                //2) pay limit check
                if (Budget.MonthBudget == null) throw new Exception("Month budget cannot be null");;
                // The check is strict: with a limit of 5000, a budget of 5000 passes and a budget
                // of 6000 throws.
                if ((emp.ProcessingLimit < Budget.MonthBudget.Value)) throw new Exception("Approval limits exceeded Kindly consult manager if you still wished to post.");
            }
        }
        /// <summary>
        /// Common after post
        /// </summary>
        /// <param name="Budgets"></param>
        /// <param name="action"></param>
        /// <param name="submittedNotes"></param>
        /// <param name="isAddedToLog"></param>
        /// <returns></returns>
        public async static Task NotifyBudgetsImpl(Budget Budgets, Utils.CrudAction action, string submittedNotes, bool isAddedToLog)
        {
            string client = ErpWeb.Services.MyCode.Utils.GetClientName();

            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(Budgets._TableName, Budgets.EntryID, mailTo, smsTo);

            if (mailTo != "")
            {
                if (action == Utils.CrudAction.Create) { };
                if (action == Utils.CrudAction.Edit) { };
                if (action == Utils.CrudAction.Create) { };
                string msgBody = "";
                msgBody = msgBody + @"<br><table border='1' class='MsgTable' cellpadding='8' style='background-color:#f8f8f8;border-collapse: collapse;text-align: left;'>";
                msgBody = msgBody + addRow("Budget Id", Budgets.EntryID.ToString());
                if (action == Utils.CrudAction.Create) msgBody = msgBody + addRow("Created By", Budgets.CreatedBy.ToString());
                if (action == Utils.CrudAction.Edit) msgBody = msgBody + addRow("Updated By", Budgets.UpdatedBy.ToString());
                if (action == Utils.CrudAction.Delete) msgBody = msgBody + addRow("Updated By", Budgets.UpdatedBy.ToString());
                msgBody = msgBody + addRow("Employee", Budgets.EmployeeFK.ToString());
                msgBody = msgBody + addRow("Month", Budgets.MonthFK.ToString());
                // MonthBudget is nullable, so a missing value prints as an empty cell. That can
                // only happen on Delete, because the validation above rejects null for the other
                // actions.
                msgBody = msgBody + addRow("Month Budget", Budgets.MonthBudget.ToString());
                if (Budgets.Notes != null) msgBody = msgBody + addRow("Notes", HttpUtility.HtmlEncode(Budgets.Notes));

                // The field table is closed here before the second table is opened.
                msgBody = msgBody + "</table>";

                msgBody = msgBody + "<br><table border='1' class='MsgTable' cellpadding='8' style='background-color:#f8f8f8;border-collapse: collapse;text-align: left;font-size:small;'>";
                msgBody = msgBody + "</table>";

                var subject = "Budgets for " + client.ToUpper() + " is added/edited.";
                await Utils.SendMail(mailTo, await CommonBusinessLogic.GetUserEmail(), "", "", msgBody, subject, true, "");
            }

            // The SMS check is separate from the mail check, so a record with only a phone
            // recipient still gets its SMS.
            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "Budget Applied for " + client + ".", "", "9421", "", "");
            }
        }

        /// <summary>A row of the notification table: the label in the first cell, the value (already encoded where it is text) in the second.</summary>
        private static string addRow(string label, string value)
        {
            // The label is inserted without encoding. Every caller here passes a fixed literal, or
            // an empty label for attachment link rows.
            return "<tr><td>" + label + "</td><td>" + value + "</td></tr>";
        }
    }
}
