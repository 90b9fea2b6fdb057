/*
 * Builds and sends change notifications for five record kinds, as static overloads on the partial
 * BusinessLogic class chosen by the entry's type. Each SendChangeNotification overload looks up an
 * email address and an SMS number for the entry's table and ID, then sends an email if the address
 * is non-empty and an SMS if the number is non-empty, each independently of the other. The email
 * body is a run of key=value pairs, each ended by '&': a heading with the entry ID, a user field
 * that depends on the action, the record's own fields, and an optional reference. Each of the four
 * BeforeChangeNotification overloads tests the action against Create, Edit and Delete but does
 * nothing in any branch.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using System.Net.Http;
using System.Data.Entity.SqlServer;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        

        /// <summary>
        /// Mails and texts the contacts set up for this question bank option's table and ID. For
        /// EntryID 7, Create, CreatedBy 3, QuestionBankFK 2, AnswerOption "B" and a null SysRef,
        /// the body traces to "Question Bank Option
        /// Created=7&amp;CrBy=3&amp;QuestionBankFK=2&amp;AnswerOption=B&amp;".
        /// </summary>
        static async System.Threading.Tasks.Task SendChangeNotification(QuestionBankOption entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            // Read once, up front, because it is used both in the email subject (upper-cased) and
            // in the SMS text.
            string clientName = Utils.GetClientName();

            // These empty strings are passed into the lookup and replaced by the tuple it returns;
            // a value left as "" means that channel is skipped.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            // Only an exact empty string skips the email; the check does not trim whitespace.
            if (emailAddress != "")
            {
                string heading = "Question Bank Option ";

                // The body starts with the heading and "Created=" plus EntryID for every action,
                // so the action shows only in the field added next.
                string body = (heading + "Created=" + entry.EntryID.ToString() + "&");
                // These three checks are independent, so at most one user field is added; Edit and
                // Delete both read UpdatedBy and differ only in the key, UpBy or DiBy. Any other
                // action adds no user field.
                if (action == Utils.CrudAction.Create)
                    body += "CrBy=" + entry.CreatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Edit)
                    body += "UpBy=" + entry.UpdatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Delete)
                    body += "DiBy=" + entry.UpdatedBy.ToString() + "&";

                body += "QuestionBankFK=" + entry.QuestionBankFK.ToString() + "&";
                body += "AnswerOption=" + entry.AnswerOption + "&";
                // The reference is added only when it is set, so a null SysRef leaves no empty
                // "Ref=" pair.
                if (entry.SysRef != null)
                    body += "Ref=" + entry.SysRef + "&";

                string toAddress = emailAddress;
                // The sender is looked up only when an email is actually going out.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject joins ID6, the upper-cased client name and the record label; for a
                // client name of "acme" it contains "ACME Question Bank Option".
                await Utils.SendMail(toAddress, fromAddress, "", "", body, ID6 + clientName.ToUpper() + " Question Bank Option", true, "");
                toAddress = fromAddress = null;
                body = null;
            }

            // The SMS is sent whether or not the email was, and carries only the record label and
            // the client name, not the body.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Question Bank Option of " + clientName + " has been changed", "", ID4, "", "");
            }
            #endregion
        }

        /// <summary>
        /// Runs no code for any action; all three branches are empty, so awaiting it finishes at
        /// once without effect.
        /// </summary>
        static async System.Threading.Tasks.Task BeforeChangeNotification(WsTsaRcMdaCollection entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same flow as the question bank option overload, with the collection's own fields in the
        /// body.
        /// </summary>
        static async System.Threading.Tasks.Task SendChangeNotification(WsTsaRcMdaCollection entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string heading = "Web Service Collection ";

                string body = (heading + "Created=" + entry.EntryID.ToString() + "&");
                if (action == Utils.CrudAction.Create)
                    body += "CrBy=" + entry.CreatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Edit)
                    body += "UpBy=" + entry.UpdatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Delete)
                    body += "DiBy=" + entry.UpdatedBy.ToString() + "&";

                body += "WsTsaRcMdaListFK=" + entry.WsTsaRcMdaListFK.ToString() + "&";
                body += "CollectionTypeFK=" + entry.CollectionTypeFK.ToString() + "&";
                body += "CollectionCode=" + entry.CollectionCode + "&";
                // "0.00" gives two decimal places, so an Amount of 12.5 appears as "12.50".
                body += "Amount=" + entry.Amount.ToString("0.00") + "&";
                // Fee is nullable; when it has no value the Fee pair is left out instead of
                // reading Value.
                if (entry.Fee != null)
                    body += "Fee=" + entry.Fee.Value.ToString("0.00") + "&";
                body += "IsReversible=" + entry.IsReversible.ToString() + "&";
                body += "BillItemFK=" + entry.BillItemFK.ToString() + "&";
                if (entry.SysRef != null)
                    body += "Ref=" + entry.SysRef + "&";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, ID6 + clientName.ToUpper() + " Web Service Collection", true, "");
                toAddress = fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Web Service Collection of " + clientName + " has been changed", "", ID4, "", "");
            }
            #endregion
        }

        /// <summary>
        /// All three action branches are empty, so calling this has no effect on the timetable
        /// entry or on any notification.
        /// </summary>
        static async System.Threading.Tasks.Task BeforeChangeNotification(SchoolTimetable entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same flow as the other overloads; the body adds the venue key, the dates and the exam
        /// flag.
        /// </summary>
        static async System.Threading.Tasks.Task SendChangeNotification(SchoolTimetable entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string heading = "School Timetable ";

                string body = (heading + "Created=" + entry.EntryID.ToString() + "&");
                if (action == Utils.CrudAction.Create)
                    body += "CrBy=" + entry.CreatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Edit)
                    body += "UpBy=" + entry.UpdatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Delete)
                    body += "DiBy=" + entry.UpdatedBy.ToString() + "&";

                body += "CourseVenueFK=" + entry.CourseVenueFK.ToString() + "&";
                // Dates are written as year-month-day with no time, so a StartDate of 5 March 2024
                // becomes "2024-03-05".
                body += "StartDate=" + entry.StartDate.ToString("yyyy-MM-dd") + "&";
                // EndDate is optional, and the pair is added only when it has a value, so an
                // open-ended timetable sends no EndDate.
                if (entry.EndDate != null)
                    body += "EndDate=" + entry.EndDate.Value.ToString("yyyy-MM-dd") + "&";
                body += "IsExamTimetable=" + entry.IsExamTimetable.ToString() + "&";
                if (entry.SysRef != null)
                    body += "Ref=" + entry.SysRef + "&";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, ID6 + clientName.ToUpper() + " School Timetable", true, "");
                toAddress = fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "School Timetable of " + clientName + " has been changed", "", ID4, "", "");
            }
            #endregion
        }

        /// <summary>
        /// All three action branches are empty, so awaiting this does nothing for a school manager
        /// entry.
        /// </summary>
        static async System.Threading.Tasks.Task BeforeChangeNotification(SchoolManager entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        /// <summary>
        /// Same flow as the other overloads; the body adds the school and noncorporate keys, and
        /// the SMS uses the label "School Manager".
        /// </summary>
        static async System.Threading.Tasks.Task SendChangeNotification(SchoolManager entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string heading = "School Manager ";

                string body = (heading + "Created=" + entry.EntryID.ToString() + "&");
                if (action == Utils.CrudAction.Create)
                    body += "CrBy=" + entry.CreatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Edit)
                    body += "UpBy=" + entry.UpdatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Delete)
                    body += "DiBy=" + entry.UpdatedBy.ToString() + "&";

                // Both keys are written with ToString, so they appear as they are without any null
                // check.
                body += "SchoolFK=" + entry.SchoolFK.ToString() + "&";
                body += "NoncorporateFK=" + entry.NoncorporateFK.ToString() + "&";
                if (entry.SysRef != null)
                    body += "Ref=" + entry.SysRef + "&";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, ID6 + clientName.ToUpper() + " School Manager", true, "");
                toAddress = fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "School Manager of " + clientName + " has been changed", "", ID4, "", "");
            }
            #endregion
        }

        /// <summary>
        /// All three action branches are empty, so awaiting this does nothing for a school activity
        /// entry.
        /// </summary>
        static async System.Threading.Tasks.Task BeforeChangeNotification(SchoolActivity entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
            #endregion
        }

        /// <summary>
        /// For EntryID 7, Edit, UpdatedBy 4, SchoolFK 2, GroupingFK 5 and SysRef "R1", the body
        /// traces to "School Activity
        /// Created=7&amp;UpBy=4&amp;SchoolFK=2&amp;GroupingFK=5&amp;Ref=R1&amp;".
        /// </summary>
        static async System.Threading.Tasks.Task SendChangeNotification(SchoolActivity entry,Utils.CrudAction action)
        {
            #region Email/SMS Stuff
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string heading = "School Activity ";

                // The pairs are joined by '&' and end with a trailing '&', the same shape used by
                // every overload in this class.
                string body = (heading + "Created=" + entry.EntryID.ToString() + "&");
                if (action == Utils.CrudAction.Create)
                    body += "CrBy=" + entry.CreatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Edit)
                    body += "UpBy=" + entry.UpdatedBy.ToString() + "&";
                if (action == Utils.CrudAction.Delete)
                    body += "DiBy=" + entry.UpdatedBy.ToString() + "&";

                body += "SchoolFK=" + entry.SchoolFK.ToString() + "&";
                body += "GroupingFK=" + entry.GroupingFK.ToString() + "&";
                if (entry.SysRef != null)
                    body += "Ref=" + entry.SysRef + "&";

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The mail call is awaited before the SMS check, so the text goes out only after
                // the email attempt has finished.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, ID6 + clientName.ToUpper() + " School Activity", true, "");
                toAddress = fromAddress = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "School Activity of " + clientName + " has been changed", "", ID4, "", "");
            }
            #endregion
        }
    }
}
