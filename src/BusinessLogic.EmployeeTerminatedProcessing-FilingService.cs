/*
 * Builds and sends notices after an employee termination processing record, a processing action
 * record or a case filing service record is saved. Each method passes the record's table name and
 * entry ID to GetEmailSmsAddress for recipients. When an email address comes back, it builds an
 * HTML table of the record's fields and mails it from the current user's address. An SMS goes out
 * separately whenever an SMS address comes back. The termination method also appends employee and
 * task rows read from two views, and the filing service method appends links to attachment files
 * found on disk.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
            public static async Task NotifyEmployeeTerminatedProcessing(EmployeeTerminatedProcessing ET, ErpWeb.Services.MyCode.Utils.CrudAction action)
            {
                // The client name appears in upper case in every email subject and unchanged in
                // the SMS text.
                string CompanyName = Utils.GetClientName();
                // Both start empty and are replaced by the tuple from GetEmailSmsAddress; the
                // checks below treat an empty string as no recipient of that kind.
                string Email = "";
                string SMS = "";
                (Email, SMS) = await GetEmailSmsAddress(ET._TableName, ET.EntryID, Email, SMS);
                //send notification to user(s)
                if (Email != "")
                {
                    string body = "An Employee Termination Processing Instruction was saved.<table cellpadding='5px' style='font-size: 14px;margin-top:40px;'>";
                    body += "<tr><td align='right'>Entry ID:</td><td align='left'> " + ET.EntryID + " </td></tr>";

                    // At most one of these three rows is added, chosen by the action; a delete
                    // shows UpdatedBy as the deleter, and any other action adds no row.
                    if (action == Utils.CrudAction.Create)
                        body += "<tr><td align='right' style='width:100px;'>Created By:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.CreatedBy) + " </td></tr>";
                    if (action == Utils.CrudAction.Edit)
                        body += "<tr><td align='right' style='width:100px;'>Updated By:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.UpdatedBy) + " </td></tr>";
                    if (action == Utils.CrudAction.Delete)
                        body += "<tr><td align='right' style='width:100px;'>Deleted By:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.UpdatedBy) + " </td></tr>";

                    // Key values are concatenated as they are, while every free-text field goes
                    // through HtmlEncode before entering the HTML.
                    body += "<tr><td align='right'>Employee Termination FK:</td><td align='left'> " + ET.EmployeeTerminatedFK + " </td></tr>";
                    body += "<tr><td align='right'>Employee Termination Action FK:</td><td align='left'> " + ET.EmployeeTerminatedProcessingActionFK + " </td></tr>";
                    body += "<tr><td align='right'>Action By:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.ActionBy) + " </td></tr>";

                    // The dd-MMM-yyyy pattern gives a two-digit day, the month's abbreviated name
                    // in the current culture and a four-digit year.
                    body += "<tr><td align='right'>Date Started:</td><td align='left'> " + ET.DateStarted.ToString("dd-MMM-yyyy") + " </td></tr>";
                    // DateCompleted is nullable, so the row is added only when a value exists, and
                    // the cast is safe after that check.
                    if (ET.DateCompleted != null)
                        body += "<tr><td align='right'>Date Completed:</td><td align='left'> " + ((DateTime)ET.DateCompleted).ToString("dd-MMM-yyyy") + " </td></tr>";

                    if (ET.Notes != null)
                        body += "<tr><td align='right'>Notes:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.Notes) + " </td></tr>";

                    if (ET.SysRef != null)
                        body += "<tr><td align='right'>SysRef:</td><td align='left'> " + HttpUtility.HtmlEncode(ET.SysRef) + " </td></tr>";

                    // The query reads the termination's employee details and HR contact columns
                    // from employeescompaniesPopup, filtered by the termination's foreign key
                    // written into the text.
                    string strQuery = "";
                    strQuery += "Select ";
                    strQuery += "    [EmployeeNo] ,[EmployeeName] ,[TerminationDate] ,[TerminationFK] ,[ETStatus] ";
                    strQuery += "   ,[HRName] ,[HROfficeMagicID] ,[HRJobTitle] ,[HREmail] ,[HRTel] ,[HRCell] ";
                    strQuery += "   ,[Email] ,[ActionRequired] ";
                    // The single spaces on both sides of the view name matter, because the second
                    // query is made by replacing " employeescompaniesPopup " with those spaces
                    // included.
                    strQuery += "FROM employeescompaniesPopup ";
                    strQuery += "where EmployeeTerminationFK = " + ET.EmployeeTerminatedFK.ToString() + " ";
                    strQuery += "order by ";
                    strQuery += "    [EmployeeNo] ";
                    strQuery += "   ,[EmployeeName] ";
                    strQuery += "   ,[TerminationDate] ";
                    strQuery += "   ,[TerminationFK] ";
                    strQuery += "   ,[ETStatus] ";

                    // A null table and an empty table are handled alike, adding a "Not Accessible"
                    // line in place of the data.
                    System.Data.DataTable divm = await Utils.GetDTAsync(strQuery);
                    if (divm == null || divm.Rows.Count == 0)
                    {
                        body += @"<div>Employee data is Not Accessible</div>";
                    }
                    else
                    {
                        body += @"<div>Employee:</div>";
                        body += HtmlTableFromDataTable(divm, "width:80%", "");
                    }

                    // The second query keeps the same columns, filter and ordering but reads
                    // employeestasksPopup, so that view must expose the same column names for the
                    // reads below.
                    divm = await Utils.GetDTAsync(strQuery.Replace(@" employeescompaniesPopup ", @" employeestasksPopup "));

                    if (divm == null || divm.Rows.Count == 0)
                    {
                        body += @"<div>Task data is Not Accessible</div>";
                    }
                    else
                    {
                        body += @"<div>Tasks:</div>";
                        body += HtmlTableFromDataTable(divm, "width:80%", "");

                        // A second, shorter notice is built only from the first task row, which is
                        // the first one under the query's ORDER BY.
                        string taskBody = "";
                        taskBody += "<table cellpadding='5px' style='font-size: 14px;margin-top:40px;'>";
                        taskBody += "<tr><td align='right'>Employee Termination:</td><td align='left'> " + ET.EmployeeTerminatedFK.ToString() + " </td></tr>";
                        // A database null in these columns turns into an empty string through
                        // ToString, so HtmlEncode gets an empty value, not null.
                        taskBody += "<tr><td align='right'>Action Required:</td><td align='left'> " + HttpUtility.HtmlEncode(divm.Rows[0]["ActionRequired"]?.ToString()) + " </td></tr>";
                        taskBody += "<tr><td align='right'>Employee Name:</td><td align='left'> " + HttpUtility.HtmlEncode(divm.Rows[0]["EmployeeName"]?.ToString()) + " </td></tr>";
                        taskBody += "</table>";

                        string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                        // If the first row's Email column is empty, the task notice goes to the
                        // current user. For example, a row with no email and a current user
                        // address of u@x sends the notice to u@x.
                        string mailTo = divm.Rows[0]["Email"].ToString() == "" ? myUserEmail : divm.Rows[0]["Email"].ToString();
                        // This mail is sent before the main notice. It passes the first row's
                        // HREmail as the third address argument and puts the employee's name at
                        // the end of the subject.
                        await Utils.SendMail(mailTo, myUserEmail, divm.Rows[0]["HREmail"].ToString(), "", taskBody, "Notice: " + CompanyName.ToUpper() + @": Termination Processing :: " + divm.Rows[0]["EmployeeName"]?.ToString(), true, null, null);
                    }

                    // The main notice is sent from the current user's address to the addresses
                    // found for the termination processing record, after any task notice.
                    string myEmail = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(Email, myEmail, "", "", body, "Notice: " + CompanyName.ToUpper() + @": Employee Termination Processing", true, "");
                }

                // The SMS is checked independently, so it can be sent even when no email address
                // was found.
                if (SMS != "")
                {
                    // The SMS carries fixed text and the client name only, with none of the
                    // record's fields.
                    await Utils.SendSMS(SMS, @"Advocate Portal : " + CompanyName + " : Saved Search Page removed.", "");
                }

            }//NotifyEmployeeTerminatedProcessing

            // EmployeeTerminatedProcessingAction
            public static async Task NotifyEmployeeTerminatedProcessingAction(EmployeeTerminatedProcessingAction ETPA, ErpWeb.Services.MyCode.Utils.CrudAction action, string ETPA_UniqueID, bool ignoreEmail)
                {
                        // Follows the same flow as the termination notice but sends a single email
                        // with only the action record's own fields. It has no lookups, and the
                        // extra parameters are not read.
                        string CompanyName = Utils.GetClientName();
                        string Email = "";
                        string SMS = "";
                        (Email, SMS) = await GetEmailSmsAddress(ETPA._TableName, ETPA.EntryID, Email, SMS);

                        //send notification to user(s)
                        if (Email != "")
                        {
                                // As in the other methods, an opening sentence is followed by a
                                // table, one row per field.
                                string body = "An Employee Termination Processing Action Instruction was saved.<table cellpadding='5px' style='font-size: 14px;margin-top:40px;'>";
                                body += "<tr><td align='right'>Entry ID:</td><td align='left'> " + ETPA.EntryID + " </td></tr>";

                                if (action == Utils.CrudAction.Create)
                                    body += "<tr><td align='right' style='width:100px;'>Created By:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.CreatedBy) + " </td></tr>";
                                if (action == Utils.CrudAction.Edit)
                                    body += "<tr><td align='right' style='width:100px;'>Updated By:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.UpdatedBy) + " </td></tr>";
                                if (action == Utils.CrudAction.Delete)
                                    body += "<tr><td align='right' style='width:100px;'>Deleted By:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.UpdatedBy) + " </td></tr>";

                                body += "<tr><td align='right'>Employee Termination Processing Action FK:</td><td align='left'> " + ETPA.ProcessingActionFK + " </td></tr>";
                                // ParentFK is nullable. When set, it is printed with the "0"
                                // format, which shows no decimal places.
                                if (ETPA.ParentFK != null)
                                    body += "<tr><td align='right'>Parent Processing Action FK:</td><td align='left'> " + ETPA.ParentFK.Value.ToString("0") + " </td></tr>";
                                body += "<tr><td align='right'>Action By:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.ActionBy) + " </td></tr>";
                                if (ETPA.ActionRequired != null)
                                    body += "<tr><td align='right'>Action Required:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.ActionRequired) + " </td></tr>";
                                // Expected duration and its unit are always added, even when
                                // empty, unlike the optional rows guarded by null checks.
                                body += "<tr><td align='right'>Expected Duration:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.ExpectedDuration) + " </td></tr>";
                                body += "<tr><td align='right'>Duration Unit:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.DurationUnit) + " </td></tr>";
                                // SortOrder is added only when it has a value and is concatenated
                                // in its default text form.
                                if (ETPA.SortOrder != null)
                                    body += "<tr><td align='right'>Sort Order:</td><td align='left'> " + ETPA.SortOrder + " </td></tr>";
                                body += "<tr><td align='right'>Is Required:</td><td align='left'> " + ETPA.IsRequired + " </td></tr>";
                                if (ETPA.SysRef != null)
                                    body += "<tr><td align='right'>SysRef:</td><td align='left'> " + HttpUtility.HtmlEncode(ETPA.SysRef) + " </td></tr>";

                                // The sender is the current user, and only the addresses from
                                // GetEmailSmsAddress receive this notice.
                                string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                                await Utils.SendMail(Email, myUserEmail, "", "", body, "Notice: " + CompanyName.ToUpper() + @": EMPLOYEE TERMINATION PROCESSING ACTION", true, "");
                        }

                        if (SMS != "")
                        {
                            // This SMS is sent whenever an SMS address exists, whatever happened
                            // with the email.
                            await Utils.SendSMS(SMS, @"Termination Processing Action : " + CompanyName + " : Saved Search Page removed.", "");
                        }

                }//NotifyEmployeeTerminatedProcessingAction

            // FilingServiceAttachment
            public static async Task NotifyFilingService(FilingService FSA, ErpWeb.Services.MyCode.Utils.CrudAction action, string FSA_UniqueID, bool ignoreEmail)
                {
                        // Builds the filing service notice from the record's fields, then appends
                        // links to the service attachments found on disk, before mailing and
                        // texting as the other methods do.
                        string CompanyName = Utils.GetClientName();
                        string Email = "";
                        string SMS = "";
                        (Email, SMS) = await GetEmailSmsAddress(FSA._TableName, FSA.EntryID, Email, SMS);

                        //send notification to user(s)
                        if (Email != "")
                        {
                                    string body = "A Case Filing Service (File Serving) Instruction was saved.<table cellpadding='5px' style='font-size: 14px;margin-top:40px;'>";
                                    body += "<tr><td align='right'>Entry ID:</td><td align='left'> " + FSA.EntryID + " </td></tr>";

                                    if (action == Utils.CrudAction.Create)
                                        body += "<tr><td align='right' style='width:100px;'>Created By:</td><td align='left'> " + HttpUtility.HtmlEncode(FSA.CreatedBy) + " </td></tr>";
                                    if (action == Utils.CrudAction.Edit)
                                        body += "<tr><td align='right' style='width:100px;'>Updated By:</td><td align='left'> " + HttpUtility.HtmlEncode(FSA.UpdatedBy) + " </td></tr>";
                                    if (action == Utils.CrudAction.Delete)
                                        body += "<tr><td align='right' style='width:100px;'>Deleted By:</td><td align='left'> " + HttpUtility.HtmlEncode(FSA.UpdatedBy) + " </td></tr>";

                                    // CaseFilingFK, DateServed and IsSubstitutedService are always
                                    // added, while the nullable fields below appear only when they
                                    // hold a value.
                                    body += "<tr><td align='right'>Case Filing FK:</td><td align='left'> " + FSA.CaseFilingFK + " </td></tr>";
                                    body += "<tr><td align='right'>Served By:</td><td align='left'> " + HttpUtility.HtmlEncode(FSA.ServedBy) + " </td></tr>";
                                    body += "<tr><td align='right'>Date Served:</td><td align='left'> " + FSA.DateServed.ToString("dd-MMM-yyyy") + " </td></tr>";
                                    // ApplicantServed, DefendantServed, ServiceAddress and
                                    // AcknowledgedBy are printed as numbers with the "0" format,
                                    // not as names or addresses.
                                    if (FSA.ApplicantServed != null)
                                        body += "<tr><td align='right'>Applicant Served:</td><td align='left'> " + FSA.ApplicantServed.Value.ToString("0") + " </td></tr>";
                                    if (FSA.DefendantServed != null)
                                        body += "<tr><td align='right'>Defendant Served:</td><td align='left'> " + FSA.DefendantServed.Value.ToString("0") + " </td></tr>";
                                    if (FSA.ServiceAddress != null)
                                        body += "<tr><td align='right'>Service Address:</td><td align='left'> " + FSA.ServiceAddress.Value.ToString("0") + " </td></tr>";
                                    if (FSA.AcknowledgedBy != null)
                                        body += "<tr><td align='right'>Acknowledged By:</td><td align='left'> " + FSA.AcknowledgedBy.Value.ToString("0") + " </td></tr>";
                                    body += "<tr><td align='right'>Is Substituted Service:</td><td align='left'> " + FSA.IsSubstitutedService + " </td></tr>";
                                    if (FSA.SysRef != null)
                                        body += "<tr><td align='right'>SysRef:</td><td align='left'> " + HttpUtility.HtmlEncode(FSA.SysRef) + " </td></tr>";

                                    // Attachments are fetched with the "SI" argument, here only to
                                    // test that at least one exists. The loop below fetches them
                                    // again.
                                    if ((await FSA.FilingServiceAttachmentFilingServiceFKs("SI")).Any())
                                    {
                                        // MapPath turns ~/Attach/{client name}/{entry ID} into a
                                        // physical folder and needs a current HTTP request. No
                                        // links are added when that folder does not exist.
                                        var strPath = HttpContext.Current.Server.MapPath(@"~/Attach/" + CompanyName + @"/" + FSA.EntryID.ToString());
                                        if (System.IO.Directory.Exists(strPath))
                                        {
                                            // The heading is written even if none of the
                                            // attachments pass the file check below.
                                            body += $@"<div><div>Service Attachments:<div>";

                                            string baseServerPath = HttpContext.Current.Server.MapPath(@"~/");
                                            string baseURLPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                                            string filedirectory_fromDB = strPath.Replace(baseServerPath, baseURLPath).Replace(@"\", @"/");
                                            foreach (FilingServiceAttachment FSATT in await FSA.FilingServiceAttachmentFilingServiceFKs("SI"))
                                            {
                                                // Entries that are null, or whose file is missing
                                                // from the folder, are skipped without a link.
                                                if (FSATT == null || !(System.IO.File.Exists(System.IO.Path.Combine(strPath, FSATT.Filename)))) { continue; }

                                                // UrlEncode writes spaces as "+", which this
                                                // replaces with %20, so "my file.pdf" becomes
                                                // "my%20file.pdf" in the link.
                                                string htmlAnchorHrefLink = $@"{filedirectory_fromDB + @"/" + HttpUtility.UrlEncode(FSATT.Filename).Replace("+", "%20")}";

                                                // The same URL is attribute-encoded for href and
                                                // HTML-encoded for the visible text.
                                                body += $@"<div> <a href=""{HttpUtility.HtmlAttributeEncode(htmlAnchorHrefLink)}"">{HttpUtility.HtmlEncode(htmlAnchorHrefLink)}</a></div>";
                                                htmlAnchorHrefLink = null;
                                            }
                                            baseServerPath = null;
                                            baseURLPath = null;
                                            filedirectory_fromDB = null;
                                        }
                                        strPath = null;
                                    }

                                    string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                                    // The filing service notice, with any attachment links, goes
                                    // to the addresses found for this record.
                                    await Utils.SendMail(Email, myUserEmail, "", "", body, "Notice: " + CompanyName.ToUpper() + @": Note: Case Filing Service", true, "");
                        }

                        if (SMS != "")
                        {
                            // The SMS text is fixed apart from the client name, and it is sent
                            // regardless of whether the email went out.
                            await Utils.SendSMS(SMS, @"Fiing Service : " + CompanyName + " : Saved Search Page removed.", "");
                        }

                }//NotifyFilingService

        }//class
}//end ns
