/*
 * Sends email and SMS notices when a school fee record is created, edited or deleted, for four
 * record kinds: class, main, course and scheduled. Each notifier with a body follows the same
 * path. It looks up an email address and an SMS address using the record's table name and entry
 * ID. If it gets an email address, it builds an HTML table of the record's fields and mails it,
 * copying the address from CommonBusinessLogic.GetUserEmail. If it gets an SMS address, it then
 * sends a short text that points the reader to their email. The client name from GetClientName
 * labels both messages.
 */
using System;
using System.Web.Security;
using System.Data.Entity;
using System.Net.Mail;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.IO;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region SCHOOL FEES NOTIFICATION

        #region FEES CLASS

        /// <summary>
        /// Notifies about a fee attached to a school class. The mail and SMS calls are awaited one
        /// after the other, so the returned task finishes only after both branches have run.
        /// </summary>
        public async Task NotifySchoolFeesClassAsync(SchoolFeesClass SchoolFeesClass,
                                                     CrudAction crudAction)
        {
            // Read once and used twice: upper-cased in the email subject and as written in the SMS
            // text.
            string strClientName = GetClientName();
            // Blank starting values go into the lookup, and the tuple it returns overwrites both
            // variables.
            string strUserEmail = "";
            string strSmsAddress = "";
            (strUserEmail, strSmsAddress) = await GetEmailSmsAddress(SchoolFeesClass._TableName,
                                     SchoolFeesClass.EntryID,
                                     strUserEmail,
                                     strSmsAddress);

            // An empty address skips building and sending the mail. The SMS check below is
            // separate, so a record may produce email only, SMS only, both, or neither.
            if (strUserEmail != "")
            {
                string strEmailMessage = "";

                // Plain assignment starts the table. Each later row is appended, so the closing
                // tag must stay last.
                strEmailMessage = (@"<table>");
                strEmailMessage += (@"<tr><td>Entry ID: </td><td>" + SchoolFeesClass.EntryID.ToString() + @"</td></tr>");
                // At most one author row is added: Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy. Any other CrudAction value adds no author row.
                if (crudAction == CrudAction.Create) strEmailMessage += (@"<tr><td> Created By: </td><td>" + SchoolFeesClass.CreatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Edit) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesClass.UpdatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Delete) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesClass.UpdatedBy.ToString() + @"</td></tr>");
                // Foreign keys are written as their raw key values through ToString, not as
                // looked-up names.
                strEmailMessage += (@"<tr><td> Class: </td><td>" + SchoolFeesClass.SchoolClassFK.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> BillItem: </td><td>" + SchoolFeesClass.BillItemFK.ToString() + @"</td></tr>");
                // The part after the semicolon formats negatives. For example, 1234.5 gives
                // "1,234.50", -1234.5 gives "(1,234.50)" and 0 gives "0.00".
                strEmailMessage += (@"<tr><td> Amount: </td><td>" + SchoolFeesClass.Amount.ToString(@"#,##0.00;(#,##0.00)") + @"</td></tr>");
                // The date format gives a two-digit day, the current culture's abbreviated month
                // name and a four-digit year, separated by hyphens.
                strEmailMessage += (@"<tr><td> From: </td><td>" + SchoolFeesClass.DateStarted.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                // The To row appears only when a stop date is set, so an open-ended fee shows From
                // alone.
                if (SchoolFeesClass.DateStopped.HasValue) strEmailMessage += (@"<tr><td> To: </td><td>" + SchoolFeesClass.DateStopped.Value.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                strEmailMessage += (@"<tr><td> OncePerYear: </td><td>" + SchoolFeesClass.OncePerYear.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> OncePerAcademicPeriod: </td><td>" + SchoolFeesClass.OncePerAcademicPeriod.ToString() + @"</td></tr>");
                // This row is skipped only when SysRef is null. An empty string still adds a row
                // with a blank value.
                if (SchoolFeesClass.SysRef != null) strEmailMessage += (@"<tr><td> SysRef: </td><td>" + SchoolFeesClass.SysRef + @"</td></tr>");
                strEmailMessage += (@"</table>");

                string strEmailTo = strUserEmail;
                // The CC address is fetched only after the body is built, and only on the email
                // branch.
                string strEmailCC = await CommonBusinessLogic.GetUserEmail();
                // Empty strings fill the two positions between CC and the body. With a client name
                // of "ab", the subject is "AB: School Fees Class".
                await SendMail(strEmailTo, strEmailCC, "", "", strEmailMessage, strClientName.ToUpper() + ": School Fees Class", true);
            }
            if (strSmsAddress != "")
            {
                // The text carries no record details, only the client name, and directs the reader
                // to email. Four empty strings fill the remaining arguments of SendSMS.
                await SendSMS(strSmsAddress, "There is changes to School Fees Class for " + strClientName + ". Please check your email.", "", "", "", "");
            }
        }

        #endregion

        #region FEES MAIN

        public async Task NotifySchoolFeesMainAsync(SchoolFeesMain SchoolFeesMain,
                                                    CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a school-wide fee using the same lookup, table, mail and SMS steps as the
        /// class notifier. This row set names the school key and adds an admission flag.
        /// </summary>
        public async Task NotifySchoolFeesMainAsync(SchoolFeesMain SchoolFeesMain,
                                                    CrudAction crudAction,
                                                    string strRemarks,
                                                    bool bSendNotification)
        {
            string strClientName = GetClientName();
            string strUserEmail = "";
            string strSmsAddress = "";
            (strUserEmail, strSmsAddress) = await GetEmailSmsAddress(SchoolFeesMain._TableName,
                                     SchoolFeesMain.EntryID,
                                     strUserEmail,
                                     strSmsAddress);

                // As in the class notifier, an empty address means no mail, and the SMS branch at
                // the end is decided on its own.
                if (strUserEmail != "")
                {
                    string strEmailMessage = "";

                    strEmailMessage = (@"<table>");
                    strEmailMessage += (@"<tr><td>Entry ID: </td><td>" + SchoolFeesMain.EntryID.ToString() + @"</td></tr>");
                    // The author row follows the same rule: CreatedBy for Create, UpdatedBy for
                    // Edit or Delete, and nothing for any other action.
                    if (crudAction == CrudAction.Create) strEmailMessage += (@"<tr><td> Created By: </td><td>" + SchoolFeesMain.CreatedBy.ToString() + @"</td></tr>");
                    if (crudAction == CrudAction.Edit) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesMain.UpdatedBy.ToString() + @"</td></tr>");
                    if (crudAction == CrudAction.Delete) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesMain.UpdatedBy.ToString() + @"</td></tr>");
                    strEmailMessage += (@"<tr><td> School: </td><td>" + SchoolFeesMain.SchoolFK.ToString() + @"</td></tr>");
                    strEmailMessage += (@"<tr><td> BillItem: </td><td>" + SchoolFeesMain.BillItemFK.ToString() + @"</td></tr>");
                    // Uses the same amount pattern, so a negative amount appears in parentheses
                    // rather than with a minus sign.
                    strEmailMessage += (@"<tr><td> Amount: </td><td>" + SchoolFeesMain.Amount.ToString(@"#,##0.00;(#,##0.00)") + @"</td></tr>");
                    strEmailMessage += (@"<tr><td> From: </td><td>" + SchoolFeesMain.DateStarted.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                    // The To row is again added only when DateStopped has a value.
                    if (SchoolFeesMain.DateStopped.HasValue) strEmailMessage += (@"<tr><td> To: </td><td>" + SchoolFeesMain.DateStopped.Value.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                    // OncePerAdmission appears only in this record kind. The class and course
                    // tables list only the yearly and academic-period flags.
                    strEmailMessage += (@"<tr><td> OncePerAdmission: </td><td>" + SchoolFeesMain.OncePerAdmission.ToString() + @"</td></tr>");
                    strEmailMessage += (@"<tr><td> OncePerYear: </td><td>" + SchoolFeesMain.OncePerYear.ToString() + @"</td></tr>");
                    strEmailMessage += (@"<tr><td> OncePerAcademicPeriod: </td><td>" + SchoolFeesMain.OncePerAcademicPeriod.ToString() + @"</td></tr>");
                    if (SchoolFeesMain.SysRef != null) strEmailMessage += (@"<tr><td> SysRef: </td><td>" + SchoolFeesMain.SysRef + @"</td></tr>");
                    strEmailMessage += (@"</table>");

                    string strEmailTo = strUserEmail;
                    string strEmailCC = await CommonBusinessLogic.GetUserEmail();
                    // The subject suffix here is "School Fees", which sets it apart from the
                    // class, course and scheduled subjects.
                    await SendMail(strEmailTo, strEmailCC, "", "", strEmailMessage, strClientName.ToUpper() + ": School Fees", true);
                }
                if (strSmsAddress != "")
                {
                    // The SMS is the same short pointer to email, worded for School Fees.
                    await SendSMS(strSmsAddress, "There is changes to School Fees for " + strClientName+ ". Please check your email.", "", "", "", "");
                }
        }

        #endregion

        #region FEES COURSE

        public async Task NotifySchoolFeesCourseAsync(SchoolFeesCourse SchoolFeesCourse,
                                                    CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a fee attached to a course. The flow is the same as the class notifier,
        /// with the course key in place of the class key.
        /// </summary>
        public async Task NotifySchoolFeesCourseAsync(SchoolFeesCourse SchoolFeesCourse,
                                                    CrudAction crudAction,
                                                    string strRemarks,
                                                    bool bSendNotification)
        {
            string strClientName = GetClientName();
            string strUserEmail = "";
            string strSmsAddress = "";
            (strUserEmail, strSmsAddress) = await GetEmailSmsAddress(SchoolFeesCourse._TableName,
                                     SchoolFeesCourse.EntryID,
                                     strUserEmail,
                                     strSmsAddress);

            // The email and SMS branches are decided separately, as above.
            if (strUserEmail != "")
            {
                string strEmailMessage = "";

                strEmailMessage = (@"<table>");
                strEmailMessage += (@"<tr><td>Entry ID: </td><td>" + SchoolFeesCourse.EntryID.ToString() + @"</td></tr>");
                // Create shows CreatedBy, while Edit and Delete show UpdatedBy.
                if (crudAction == CrudAction.Create) strEmailMessage += (@"<tr><td> Created By: </td><td>" + SchoolFeesCourse.CreatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Edit) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesCourse.UpdatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Delete) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesCourse.UpdatedBy.ToString() + @"</td></tr>");
                // The course key is written as a raw value, not resolved to a course name.
                strEmailMessage += (@"<tr><td> Course: </td><td>" + SchoolFeesCourse.SchoolCourseFK.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> BillItem: </td><td>" + SchoolFeesCourse.BillItemFK.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> Amount: </td><td>" + SchoolFeesCourse.Amount.ToString(@"#,##0.00;(#,##0.00)") + @"</td></tr>");
                strEmailMessage += (@"<tr><td> From: </td><td>" + SchoolFeesCourse.DateStarted.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                // An open-ended course fee shows no To row.
                if (SchoolFeesCourse.DateStopped.HasValue) strEmailMessage += (@"<tr><td> To: </td><td>" + SchoolFeesCourse.DateStopped.Value.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                strEmailMessage += (@"<tr><td> OncePerYear: </td><td>" + SchoolFeesCourse.OncePerYear.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> OncePerAcademicPeriod: </td><td>" + SchoolFeesCourse.OncePerAcademicPeriod.ToString() + @"</td></tr>");
                if (SchoolFeesCourse.SysRef != null) strEmailMessage += (@"<tr><td> SysRef: </td><td>" + SchoolFeesCourse.SysRef + @"</td></tr>");
                strEmailMessage += (@"</table>");

                string strEmailTo = strUserEmail;
                string strEmailCC = await CommonBusinessLogic.GetUserEmail();
                // Subject example: with client "ab", it reads "AB: School Fees Course".
                await SendMail(strEmailTo, strEmailCC, "", "", strEmailMessage, strClientName.ToUpper() + ": School Fees Course", true);
            }
            if (strSmsAddress != "")
            {
                await SendSMS(strSmsAddress, "There is changes to School Fees Course for " + strClientName + ". Please check your email.", "", "", "", "");
            }
        }

        #endregion

        #region FEES YEAR SCHEDULED

        public async Task NotifySchoolFeesScheduledAsync(SchoolFeesScheduled SchoolFeesScheduled,
                                                    CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a fee scheduled for one student. Its table has a single due date in place
        /// of the From/To range and the frequency flags used by the other kinds.
        /// </summary>
        public async Task NotifySchoolFeesScheduledAsync(SchoolFeesScheduled SchoolFeesScheduled,
                                                    CrudAction crudAction,
                                                    string strRemarks,
                                                    bool bSendNotification)
        {
            string strClientName = GetClientName();
            string strUserEmail = "";
            string strSmsAddress = "";
            (strUserEmail, strSmsAddress) = await GetEmailSmsAddress(SchoolFeesScheduled._TableName,
                                     SchoolFeesScheduled.EntryID,
                                     strUserEmail,
                                     strSmsAddress);

            // An empty email address skips the table and the mail, and the SMS check still
            // follows.
            if (strUserEmail != "")
            {
                string strEmailMessage = "";
                
                strEmailMessage = (@"<table>");
                strEmailMessage += (@"<tr><td>Entry ID: </td><td>" + SchoolFeesScheduled.EntryID.ToString() + @"</td></tr>");
                // Only Create, Edit and Delete add an author row. Delete reports UpdatedBy, the
                // same as Edit.
                if (crudAction == CrudAction.Create) strEmailMessage += (@"<tr><td> Created By: </td><td>" + SchoolFeesScheduled.CreatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Edit) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesScheduled.UpdatedBy.ToString() + @"</td></tr>");
                if (crudAction == CrudAction.Delete) strEmailMessage += (@"<tr><td> Updated By: </td><td>" + SchoolFeesScheduled.UpdatedBy.ToString() + @"</td></tr>");
                // The student key is written as its raw value.
                strEmailMessage += (@"<tr><td> Student: </td><td>" + SchoolFeesScheduled.StudentFK.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> BillItem: </td><td>" + SchoolFeesScheduled.BillItemFK.ToString() + @"</td></tr>");
                strEmailMessage += (@"<tr><td> Amount: </td><td>" + SchoolFeesScheduled.Amount.ToString(@"#,##0.00;(#,##0.00)") + @"</td></tr>");
                // DateDue is always written because it is not nullable here, unlike DateStopped in
                // the other kinds. It uses the same day, month-name and year format.
                strEmailMessage += (@"<tr><td> DateDue: </td><td>" + SchoolFeesScheduled.DateDue.ToString(@"dd-MMM-yyyy") + @"</td></tr>");
                // SysRef is again left out only when null.
                if (SchoolFeesScheduled.SysRef != null) strEmailMessage += (@"<tr><td> SysRef: </td><td>" + SchoolFeesScheduled.SysRef + @"</td></tr>");
                strEmailMessage += (@"</table>");

                string strEmailTo = strUserEmail;
                string strEmailCC = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix is "School Fees Scheduled", with the client name upper-cased
                // in front.
                await SendMail(strEmailTo, strEmailCC, "", "", strEmailMessage, strClientName.ToUpper() + ": School Fees Scheduled", true);
            }
            if (strSmsAddress != "")
            {
                // The SMS names the scheduled kind and the client, and sends the reader to email
                // for details.
                await SendSMS(strSmsAddress, "There is changes to School Fees Scheduled for " + strClientName + ". Please check your email.", "", "", "", "");
            }
        }

        #endregion
        #endregion
    }
}
