using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Static per-entity hooks for course tables: the Validate and Check methods inspect an entry,
    /// and the Notify methods build alerts from its fields.
    /// </summary>
    public partial class BusinessLogic
    {
        // **************************************************************
        //  CourseRegistration logic
        // **************************************************************
        /// <summary>
        /// <para>Sends email to the addresses linked to the entry when a CourseRegistration is created, edited or deleted,</para>
        /// <para>and SMS to the linked sms address.</para>
        /// </summary>
        public static async Task NotifyCourseRegistration(CourseRegistration _oCourseRegistration, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction)
        {
            // The client name goes upper-cased into the email subject and unchanged into the SMS
            // text, so it must not be null here or ToUpper throws.
            string sClient = ErpWeb.Services.MyCode.Utils.GetClientName();

            /// Get the email and sms addresses (uses the previous table-entry_id relationship)
            string sEmailTo = "";
            string sSmsTo = "";

            /// Get the present email-sms addresses, to alert the approver/CourseCoordinator
            (sEmailTo, sSmsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_oCourseRegistration._TableName, _oCourseRegistration.EntryID, sEmailTo, sSmsTo);

            // The email and SMS branches are independent: either, both or neither may run,
            // depending only on whether each address string is non-empty.
            if (sEmailTo != "")
            {
                /// Configure the email message
                string sEmailMessage = "A new course registration has been made.<br>";

                // The body is HTML built with <br> separators, and field values are inserted as
                // they stand.
                sEmailMessage = $"{sEmailMessage}<br><b>EntryID: </b>" + _oCourseRegistration.EntryID.ToString() + "<br>";
                // At most one of these three lines applies per action; any other CrudAction value
                // adds no actor line at all.
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sEmailMessage = sEmailMessage + "<b>Created By: </b>" + _oCourseRegistration.CreatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sEmailMessage = sEmailMessage + "<b>Updated By: </b>" + _oCourseRegistration.UpdatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sEmailMessage = sEmailMessage + "<b>Deleted By: </b>" + _oCourseRegistration.UpdatedBy.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>CourseSchedulingFK: </b>" + _oCourseRegistration.CourseSchedulingFK.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>NoncorporateFK: </b>" + _oCourseRegistration.NoncorporateFK.ToString() + "<br>";
                if (_oCourseRegistration.SysRef != null) sEmailMessage = sEmailMessage + "<b>SysRef: </b>" + _oCourseRegistration.SysRef + "<br>";
                // The "##0" format always prints at least one digit, so 0 shows as "0" and 1234 as
                // "1234".
                if (_oCourseRegistration.CorporateFK.HasValue) sEmailMessage = sEmailMessage + "<b>CorporateFK: </b>" + _oCourseRegistration.CorporateFK.Value.ToString("##0") + "<br>";
                if (_oCourseRegistration.IcePaymentFK.HasValue) sEmailMessage = sEmailMessage + "<b>IcePaymentFK: </b>" + _oCourseRegistration.IcePaymentFK.Value.ToString("##0") + "<br>";

                /// Send the email message, addressed also to the current user
                string sFrom = sEmailTo;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject says "added/edited" whatever the action, so deletes arrive under the
                // same subject.
                await ErpWeb.Services.MyCode.Utils.SendMail(sFrom, sUserEmail, "", "", sEmailMessage, "CRA: " + sClient.ToUpper() + " - A course registration has been added/edited", true);
            }
            if (sSmsTo != "")
            {
                /// Send the sms message
                await ErpWeb.Services.MyCode.Utils.SendSMS(sSmsTo, "Thank you for your course registration with " + sClient + ".", "", ErpWeb.Services.MyCode.Utils.GetConfigValue("SmsFromAddress"), "", "");
            }
        }

        /// <summary>
        /// Course scheduling hook; takes no action.
        /// </summary>
        public static async Task CheckCourseScheduling(CourseScheduling _oCourseScheduling, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction)
        {
        }

        /// <summary>
        /// <para>Sends email to the addresses linked to the entry when a CourseScheduling is created, edited or deleted,</para>
        /// <para>and SMS to the linked sms address.</para>
        /// </summary>
        public static async Task NotifyCourseScheduling(CourseScheduling _oCourseScheduling, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction, string _sClientName, bool _bSmsConfigSetting)
        {
            string sClient = ErpWeb.Services.MyCode.Utils.GetClientName();

            /// Get the email and sms addresses (uses the previous table-entry_id relationship)
            string sEmailTo = "";
            string sSmsTo = "";

            string sEmailMessage = "";

            /// Get the present email(-sms) addresses, to alert the course coordinator
            (sEmailTo, sSmsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_oCourseScheduling._TableName, _oCourseScheduling.EntryID, sEmailTo, sSmsTo);

            if (sEmailTo != "")
            {
                /// Configure the email message
                sEmailMessage = "A new academic course schedule has been made.<br>";
                sEmailMessage = $"{sEmailMessage}<br><b>EntryID: </b>" + _oCourseScheduling.EntryID.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sEmailMessage = sEmailMessage + "<b>Created By: </b>" + _oCourseScheduling.CreatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sEmailMessage = sEmailMessage + "<b>Updated By: </b>" + _oCourseScheduling.UpdatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sEmailMessage = sEmailMessage + "<b>Deleted By: </b>" + _oCourseScheduling.UpdatedBy.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>CourseFK: </b>" + _oCourseScheduling.CourseFK.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>CourseVenueFK: </b>" + _oCourseScheduling.CourseVenueFK.ToString() + "<br>";
                // HH is the 24-hour clock, so 2:30 pm shows as "14:30:00".
                sEmailMessage = $"{sEmailMessage}<b>StartDate: </b>" + _oCourseScheduling.StartDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>DurationInHours: </b>" + _oCourseScheduling.DurationInHours.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>IsRegistrationRequired: </b>" + _oCourseScheduling.IsRegistrationRequired.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>IsAutoRemind: </b>" + _oCourseScheduling.IsAutoRemind.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>IsAutoRenew: </b>" + _oCourseScheduling.IsAutoRenew.ToString() + "<br>";
                if (_oCourseScheduling.SysRef != null) sEmailMessage = sEmailMessage + "<b>SysRef: </b>" + _oCourseScheduling.SysRef + "<br>";
                // The "##0" format drops any fractional part by rounding, so a fee of 49.75 shows
                // as "50".
                if (_oCourseScheduling.ParticipantFee.HasValue) sEmailMessage = sEmailMessage + "<b>ParticipantFee: </b>" + _oCourseScheduling.ParticipantFee.Value.ToString("##0") + "<br>";

                /// Send the email message, addressed also to the current user
                string sFrom = sEmailTo;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sFrom, sUserEmail, "", "", sEmailMessage, "CRA: " + sClient.ToUpper() + " - An academic course has been scheduled/altered", true);
            }

            if (sSmsTo != "")
            {
                /// Send the sms message
                await ErpWeb.Services.MyCode.Utils.SendSMS(sSmsTo, "An academic course has been scheduled with " + sClient + ".", "", ErpWeb.Services.MyCode.Utils.GetConfigValue("SmsFromAddress"), "", "");
            }
        }

        // **************************************************************
        //  CourseToDoList logic
        // **************************************************************

        /// <summary>
        /// Validates the customer of the course to-do entry.
        /// </summary>
        public static async Task ValidateCourseToDoList(CourseToDoList _oCourseToDoList, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction)
        {
            // Validation runs the same way for create, edit and delete, because the action is not
            // consulted.
            await CommonBusinessLogic.ValidateCustomer(_oCourseToDoList.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// <para>Sends email to the addresses linked to the entry when a course to-do is created, edited or deleted,</para>
        /// <para>and SMS to the linked sms address.</para>
        /// </summary>
        public static async Task NotifyCourseToDoList(CourseToDoList _oCourseToDoList, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction, string _sClientName, bool _bSmsConfigSetting)
        {
            string sClient = ErpWeb.Services.MyCode.Utils.GetClientName();

            /// Get the email and sms addresses (uses the previous table-entry_id relationship)
            string sEmailTo = "";
            string sSmsTo = "";

            /// Get the present email-sms addresses, to alert the approver/CourseCoordinator
            (sEmailTo, sSmsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_oCourseToDoList._TableName, _oCourseToDoList.EntryID, sEmailTo, sSmsTo);

            if (sEmailTo != "")
            {
                /// Configure the email message
                string sEmailMessage = "A course Coordinator has made a course TO-DO.<br>";

                sEmailMessage = $"{sEmailMessage}<br><b>EntryID: </b>" + _oCourseToDoList.EntryID.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sEmailMessage = sEmailMessage + "<b>Created By: </b>" + _oCourseToDoList.CreatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sEmailMessage = sEmailMessage + "<b>Updated By: </b>" + _oCourseToDoList.UpdatedBy.ToString() + "<br>";
                if (_nCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sEmailMessage = sEmailMessage + "<b>Deleted By: </b>" + _oCourseToDoList.UpdatedBy.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>CourseProceedingsFK: </b>" + _oCourseToDoList.CourseProceedingsFK.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>NoncorporateFK: </b>" + _oCourseToDoList.NoncorporateFK.ToString() + "<br>";
                sEmailMessage = $"{sEmailMessage}<b>FollowUpAction: </b>" + _oCourseToDoList.FollowUpAction + "<br>";
                // MMM gives the month abbreviation of the current culture, so the text of this
                // line depends on the server's culture.
                sEmailMessage = $"{sEmailMessage}<b>ExpectedCompletionDate: </b>" + _oCourseToDoList.ExpectedCompletionDate.ToString("dd-MMM-yyyy") + "<br>";
                // The actual completion date appears only once it has been set; an open to-do
                // shows only the expected date.
                if (_oCourseToDoList.ActualCompletionDate.HasValue) sEmailMessage = $"{sEmailMessage}<b>ActualCompletionDate: </b>" + _oCourseToDoList.ActualCompletionDate.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (_oCourseToDoList.SysRef != null) sEmailMessage = sEmailMessage + "<b>SysRef: </b>" + _oCourseToDoList.SysRef + "<br>";

                /// Send the email message, addressed also to the current user
                string sFrom = sEmailTo;
                string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sFrom, sUserEmail, "", "", sEmailMessage, "CRA: " + sClient.ToUpper() + " - A course TO-DO has been made", true);
            }
            if (sSmsTo != "")
            {
                /// Send the sms message
                await ErpWeb.Services.MyCode.Utils.SendSMS(sSmsTo, "A course TO-DO has been made at " + sClient + ".", "", ErpWeb.Services.MyCode.Utils.GetConfigValue("SmsFromAddress"), "", "");
            }
        }

        // **************************************************************
        //  CourseVenue logic
        // **************************************************************
        /// <summary>
        /// Validates the customer the venue belongs to, if any.
        /// </summary>
        public static async Task ValidateCourseVenue(CourseVenue _oCourseVenue, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction)
        {
            // Venues without an owner skip validation entirely. The check is keyed on BelongsTo,
            // but the value passed is NoncorporateBelongsTo.
            if (_oCourseVenue.BelongsTo.HasValue) await CommonBusinessLogic.ValidateCustomer(_oCourseVenue.NoncorporateBelongsTo, false, false);

        }

        /// <summary>
        /// <para>Sends email to notify the address in config setting "CourseVenueEmailAddress" when a course named CourseVenue is added,</para>
        /// <para>or the notes or sysrefs of an existing course named CourseVenue is updated</para>
        /// <para>(Email sent if the config setting "CourseVenueAutoResponse" is set to 'YES')</para>
        /// <para>To:</para>	    config
        /// <para>Cc:</para>	    config, venue contact email, venue owner email, current user email
        /// <para>Msg:</para>	    any account/venue notes
        /// <para>Subj:</para>	    any SysRefs
        /// </summary>
        public static async Task NotifyCourseVenue(CourseVenue _oCourseVenue, ErpWeb.Services.MyCode.Utils.CrudAction _nCrudAction, string _sEntityName, bool _bEmailConfigSetting)
        {
            /// Get CC parameters
            string sEmailCC;                            /// for either new CourseVenue or edit sysref
            string sEmailMess;
            // With _sEntityName "CourseVenue" this reads "CourseVenue- A software sysref for a
            // CourseVenue has been made".
            string sEmailSubj = _sEntityName + "- A software sysref for a " + _sEntityName + " has been made";

            /// **************************************************************************

            sEmailCC = ErpWeb.Services.MyCode.Utils.GetConfigValue(_sEntityName + "EmailAddress");
            // Both setting keys are built from the entity name, for example
            // "CourseVenueEmailAddress" and "CourseVenueAutoResponse". An empty address setting
            // means no email is sent at all.
            if (sEmailCC != "")
            {
                /// if there is any CC address, check to see if should be emailed
                var sAutoResponse = ErpWeb.Services.MyCode.Utils.GetConfigValue(_sEntityName + "AutoResponse");
                // The match ignores case, so "yes" and "Yes" also enable sending; any other value,
                // such as "Y", does not.
                if (sAutoResponse.ToUpper() == "YES")
                {
                    sEmailMess = "A software sysref for a " + _sEntityName + " has been made.<br>";
                    sEmailMess = $"{sEmailMess}<br><b>EntryID: </b>" + _oCourseVenue.EntryID.ToString() + "<br>";
                    // This line always reads CreatedBy, whatever the action.
                    sEmailMess = $"{sEmailMess}<b>Created By: </b>" + _oCourseVenue.CreatedBy.ToString() + "<br>";
                    sEmailMess = $"{sEmailMess}<b>CourseID: </b>" + _oCourseVenue.CourseFK.ToString() + "<br>";
                    sEmailMess = $"{sEmailMess}<b>VenueID: </b>" + _oCourseVenue.VenueFK.ToString() + "<br>";
                    sEmailMess = $"{sEmailMess}<b>Linked To: </b>" + _oCourseVenue.LinkedTo.ToString() + "<br>";
                    // Each lookup block ends the whole method on failure, so one failed lookup
                    // means the exception is logged and no email goes out.
                    try
                    {
                        /// CC the sysref to venue contact email (if any)
                        string sEmailAddr = "";
                        // A VenueFK of 0 is treated as no venue, and this CC step is skipped.
                        if (_oCourseVenue.VenueFK != 0)
                        {
                            string[] pFieldsArray = new string[] { "Email" };
                            int nConcernedIds = _oCourseVenue.CourseFK;
                            var oCoursesUsers = CommonBusinessLogic.ReadCoursesUsers(pFieldsArray, nConcernedIds);
                            // A null result returns without sending anything; a result with no
                            // rows makes [0] throw, which the catch below logs before returning.
                            if (oCoursesUsers == null) return;
                            sEmailAddr = (string)oCoursesUsers[0]["Email"];
                            // The address is appended here without a length check.
                            sEmailCC = sEmailCC + "," + sEmailAddr;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErpWeb.Services.MyCode.Utils.LogError(ex);
                        return;
                    }
                    try
                    {
                        /// CC the sysref to current course owner's email
                        string sEmailAddr = "";
                        var oCoursesUsers = CommonBusinessLogic.ReadCoursesUsers(null, _oCourseVenue.CourseFK);
                        if (oCoursesUsers == null) return;
                        sEmailAddr = (string)oCoursesUsers[0]["Email"];
                        // A blank owner address is not appended, so no empty entry lands in the
                        // list. A null Email would make Length throw, and the catch then logs and
                        // ends without sending.
                        if (sEmailAddr.Length != 0)
                        {
                            sEmailCC = sEmailCC + "," + sEmailAddr;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErpWeb.Services.MyCode.Utils.LogError(ex);
                        return;
                    }
                    /// CC the sysref to current user's email
                    string sUserEmail = await CommonBusinessLogic.GetUserEmail();
                    // The CC list is comma-separated, with the current user last; config "a",
                    // contact "b" and owner "c" give "a,b,c,user".
                    if (sEmailCC != "") sEmailCC = $"{sEmailCC},{sUserEmail}";
                    else sEmailCC = sUserEmail;
                    await ErpWeb.Services.MyCode.Utils.SendMail("", sEmailCC, "", "", sEmailMess, sEmailSubj);
                }
            }
        }
    }
}
