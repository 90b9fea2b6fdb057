/*
 * Sends notifications after a create, edit or delete of four record types: submitted class
 * assignments, submitted course assignments, course assignments and question bank entries. Each
 * method asks Utils.GetEmailSmsAddress for the email and SMS targets of the record's table and
 * EntryID, then handles email and SMS independently. For email it builds an HTML body of labelled
 * field lines, may add links to attachment files found on disk, and sends it through
 * Utils.SendMail with the current user's address from CommonBusinessLogic.GetUserEmail. For SMS it
 * sends a short text that names only the client. The attachment step reads HttpContext.Current, so
 * it only works inside a live web request.
 */
namespace ErpWeb.Services.Models {
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Data.Entity;
    using System.Transactions;
    using System.Web;
    using System.IO;
    using System.Data.SqlClient;
    using Newtonsoft.Json;
    using System.Data.Entity.SqlServer;
    using static A.OTWB;
    using Utils = Services.MyCode.Utils;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a ClassAssignmentSubmitted record. Each address is checked separately
        /// against the empty string, so a record can get an email, an SMS, both or neither.
        /// </summary>
        private async Task CAL(ClassAssignmentSubmitted CurrentObject, Utils.CrudAction CrudAction)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var SMSAddress = "";

            (Email, SMSAddress) = await Utils.GetEmailSmsAddress(CurrentObject._TableName, CurrentObject.EntryID, Email, SMSAddress);

            // An empty Email skips the whole body-building block, including the attachment lookup
            // and both database calls inside it. The SMS part below still runs.
            if (Email != "")
            {
                // The body opens with a Wrds text. Every later field is added as a label from
                // Wrdc, the value, and ".<br/>", so each field takes one HTML line in the order
                // written here.
                var Body = Wrds(41437);
                Body += $"{Wrdc(3077364)}{CurrentObject.EntryID}.<br/>";

                // At most one of the three action checks matches. Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy. Any other action adds no line. Names go
                // through HtmlEncode because the body is HTML, so markup characters in a name
                // display as text.
                if (CrudAction == Utils.CrudAction.Create)
                    Body += $"{Wrdc(40512)}{HttpUtility.HtmlEncode(CurrentObject.CreatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    Body += $"{Wrdc(40505)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    Body += $"{Wrdc(40513)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                // These foreign-key values are added as they are, without HtmlEncode, unlike the
                // free-text fields.
                Body += $"{Wrdc(3077470)}{CurrentObject.ClassAssignmentDetailsFK}.<br/>";
                Body += $"{Wrdc(3077358)}{CurrentObject.StudentFK}.<br/>";

                // Optional fields are added only when set, so a missing value leaves out the whole
                // line instead of printing an empty label.
                if (CurrentObject.SysRef != null) Body += $"{Wrdc(40447)}{HttpUtility.HtmlEncode(CurrentObject.SysRef)}.<br/>";
                // Calling .Value is sound only because of the null check before it. The number is
                // formatted with the format string from Wrdc(40979), the same one used for every
                // numeric field in this file.
                if (CurrentObject.QuestionBankOptionFK != null) Body += $"{Wrdc(3030025)}{CurrentObject.QuestionBankOptionFK.Value.ToString(Wrdc(40979))}.<br/>";

                Body += $"{Wrdc(3075539)}{CurrentObject.IsPending.ToString()}.<br/>";
                // This first fetch only decides whether to look on disk. The list is fetched again
                // below once the folder is known to exist.
                var AttachmentList = await CurrentObject.ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs(Wrdc(40473));
                if (AttachmentList.Any())
                {
                    AttachmentList = null;
                    // Server.MapPath turns the virtual folder, built from the client name and
                    // EntryID, into a physical path. This line throws if HttpContext.Current is
                    // null.
                    var di = HttpContext.Current.Server.MapPath($"{Wrdc(3077631)}{ClientName}{Wrdc(11550)}{CurrentObject.EntryID}");

                    // If attachment rows exist but the folder does not, the email gets no
                    // attachment heading and no links.
                    if (Directory.Exists(di))
                    {
                        Body += $"{Wrdc(40475)}";

                        // To build the web link, the physical site root is replaced by scheme plus
                        // authority. If the root is a prefix of di, that prefix becomes appRoot
                        // and the rest of the path stays. If it is not, the first Replace leaves
                        // di unchanged.
                        var physicalPath = HttpContext.Current.Server.MapPath(Wrdc(40224));
                        var appRoot = HttpContext.Current.Request.Url.Scheme + Wrdc(14493) + HttpContext.Current.Request.Url.Authority + Wrdc(11550);
                        // The second Replace changes every occurrence of Wrdc(11439) in the path
                        // to Wrdc(11550), the same text used below to join the file name onto the
                        // link.
                        var to = di.Replace(physicalPath, appRoot).Replace(Wrdc(11439), Wrdc(11550));
                        var fileEntries = await CurrentObject.ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs(Wrdc(40473));

                        foreach (var item in fileEntries)
                        {
                            // Null rows and files missing from the folder are skipped, so the
                            // email links only files that exist at send time.
                            if (item != null && File.Exists(Path.Combine(di, item.Filename)))
                            {
                                // UrlEncode makes the stored file name usable as a URL segment,
                                // and the extra Replace then adjusts the encoded text.
                                // Path.Combine above uses the raw name, so the disk check and the
                                // link use different forms of the same name.
                                var fullPath = to + Wrdc(11550) + HttpUtility.UrlEncode(item.Filename).Replace(Wrdc(9189), Wrdc(40228));

                                // The same fullPath is placed twice into the fixed anchor template
                                // made of three Wrdc pieces.
                                Body += $"{Wrdc(40477)}{fullPath}{Wrdc(40489)}{fullPath}{Wrdc(40494)}";
                                fullPath = null;
                            }
                        }
                        physicalPath = null;
                        appRoot = null;
                        to = null;
                    }

                    di = null;
                }
                Email = Email;
                // The current user's address goes to SendMail as the second argument, next to the
                // record's own Email.
                var AdminEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is Wrdc(15732), the upper-cased client name and a suffix that
                // differs per method. ToUpper throws if GetClientName returned null.
                await Utils.SendMail(Email, AdminEmail, Wrdc(15733), Wrdc(15734), Body, $"{Wrdc(15732)}{ClientName.ToUpper()}{Wrdc(3077715)}");

                Email = null;
                AdminEmail = null;
                Body = null;
            }

            // The SMS carries no record fields, only the client name between two fixed texts. It
            // is sent whether or not an email went out.
            if (SMSAddress != "")
            {
                var SMSBody = "";


                SMSBody = $"{Wrdc(3077738)}{ClientName}{Wrdc(40488)}";
                // Apart from the address and text, the SendSMS arguments are fixed literals,
                // identical in all four methods.
                await Utils.SendSMS(SMSAddress, SMSBody, "", "0500000000", "", "");
                SMSBody = null;
            }
        }

        /// <summary>
        /// Does the same as CAL for a CourseAssignmentSubmitted record. It differs only in the
        /// opening Wrds text, the course-assignment key line, the attachment folder prefix, the
        /// subject suffix and the SMS text.
        /// </summary>
        private async Task OAL(CourseAssignmentSubmitted CurrentObject, Utils.CrudAction CrudAction, string RedirectURL = "", bool SendNotification = false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var SMSAddress = "";

            (Email, SMSAddress) = await Utils.GetEmailSmsAddress(CurrentObject._TableName, CurrentObject.EntryID, Email, SMSAddress);

            if (Email != "")
            {
                var Body = Wrds(41501);
                Body += $"{Wrdc(3077364)}{CurrentObject.EntryID}.<br/>";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += $"{Wrdc(40512)}{HttpUtility.HtmlEncode(CurrentObject.CreatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    Body += $"{Wrdc(40505)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    Body += $"{Wrdc(40513)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                // This takes the place of CAL's ClassAssignmentDetailsFK line. The student,
                // SysRef, option and pending lines that follow match CAL.
                Body += $"{Wrdc(3077652)}{CurrentObject.CourseAssignmentDetailsFK}.<br/>";
                Body += $"{Wrdc(3077358)}{CurrentObject.StudentFK}.<br/>";

                if (CurrentObject.SysRef != null) Body += $"{Wrdc(40447)}{HttpUtility.HtmlEncode(CurrentObject.SysRef)}.<br/>";
                if (CurrentObject.QuestionBankOptionFK != null) Body += $"{Wrdc(3030025)}{CurrentObject.QuestionBankOptionFK.Value.ToString(Wrdc(40979))}.<br/>";

                Body += $"{Wrdc(3075539)}{CurrentObject.IsPending.ToString()}.<br/>";
                var AttachmentList = await CurrentObject.CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs(Wrdc(40473));
                if (AttachmentList.Any())
                {
                    AttachmentList = null;
                    // The folder prefix Wrdc(3077900) differs from CAL's, so submissions of each
                    // kind are looked up in their own folder tree.
                    var di = HttpContext.Current.Server.MapPath($"{Wrdc(3077900)}{ClientName}{Wrdc(11550)}{CurrentObject.EntryID}");

                    if (Directory.Exists(di))
                    {
                        Body += $"{Wrdc(40475)}";

                        var physicalPath = HttpContext.Current.Server.MapPath(Wrdc(40224));
                        var appRoot = HttpContext.Current.Request.Url.Scheme + Wrdc(14493) + HttpContext.Current.Request.Url.Authority + Wrdc(11550);
                        var to = di.Replace(physicalPath, appRoot).Replace(Wrdc(11439), Wrdc(11550));
                        var fileEntries = await CurrentObject.CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs(Wrdc(40473));

                        foreach (var item in fileEntries)
                        {
                            if (item != null && File.Exists(Path.Combine(di, item.Filename)))
                            {
                                var fullPath = to + Wrdc(11550) + HttpUtility.UrlEncode(item.Filename).Replace(Wrdc(9189), Wrdc(40228));

                                Body += $"{Wrdc(40477)}{fullPath}{Wrdc(40489)}{fullPath}{Wrdc(40494)}";
                                fullPath = null;
                            }
                        }
                        physicalPath = null;
                        appRoot = null;
                        to = null;
                    }

                    di = null;
                }
                Email = Email;
                var AdminEmail = await CommonBusinessLogic.GetUserEmail();

                // Only the subject suffix Wrdc(3077949) separates this subject from the other
                // methods.
                await Utils.SendMail(Email, AdminEmail, Wrdc(15733), Wrdc(15734), Body, $"{Wrdc(15732)}{ClientName.ToUpper()}{Wrdc(3077949)}");

                Email = null;
                AdminEmail = null;
                Body = null;
            }

            if (SMSAddress != "")
            {
                var SMSBody = "";


                // The SMS text uses its own Wrdc pair, so recipients can tell this notice apart
                // from the other three.
                SMSBody = $"{Wrdc(3077972)}{ClientName}{Wrdc(40488)}";
                await Utils.SendSMS(SMSAddress, SMSBody, "", "0500000000", "", "");
                SMSBody = null;
            }
        }

        /// <summary>
        /// Notifies about a CourseAssignment record. Unlike the other three methods, it builds no
        /// attachment section and makes no attachment query.
        /// </summary>
        private async Task IAL(CourseAssignment CurrentObject, Utils.CrudAction CrudAction, string RedirectURL = "", bool SendNotification = false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var SMSAddress = "";

            (Email, SMSAddress) = await Utils.GetEmailSmsAddress(CurrentObject._TableName, CurrentObject.EntryID, Email, SMSAddress);

            if (Email != "")
            {
                var Body = Wrds(41502);
                Body += $"{Wrdc(3077364)}{CurrentObject.EntryID}.<br/>";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += $"{Wrdc(40512)}{HttpUtility.HtmlEncode(CurrentObject.CreatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    Body += $"{Wrdc(40505)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    Body += $"{Wrdc(40513)}{HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                // SchoolCourseFK, CourseTeacherFK, AssignmentName, DueDate and AllowLateSubmission
                // are always written, with no null checks.
                Body += $"{Wrdc(3077836)}{CurrentObject.SchoolCourseFK.ToString()}.<br/>";
                Body += $"{Wrdc(3077848)}{CurrentObject.CourseTeacherFK.ToString()}.<br/>";
                Body += $"{Wrdc(3077216)}{HttpUtility.HtmlEncode(CurrentObject.AssignmentName)}.<br/>";
                // DueDate uses the format string from Wrdc(40981), which differs from the numeric
                // format Wrdc(40979) used elsewhere.
                Body += $"{Wrdc(41952)}{CurrentObject.DueDate.ToString(Wrdc(40981))}.<br/>";
                Body += $"{Wrdc(3077287)}{CurrentObject.AllowLateSubmission.ToString()}.<br/>";
                if (CurrentObject.SysRef != null) Body += $"{Wrdc(40447)}{HttpUtility.HtmlEncode(CurrentObject.SysRef)}.<br/>";
                // The count, time limit and score lines appear only when set. Each value goes
                // through the same numeric format.
                if (CurrentObject.QuestionCount != null) Body += $"{Wrdc(3077312)}{CurrentObject.QuestionCount.Value.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.MaxMinutesAllowed != null) Body += $"{Wrdc(3077351)}{CurrentObject.MaxMinutesAllowed.Value.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.MaxScore != null) Body += $"{Wrdc(3077391)}{CurrentObject.MaxScore.Value.ToString(Wrdc(40979))}.<br/>";
                Email = Email;
                var AdminEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix Wrdc(3077554) marks the mail as a course-assignment notice.
                await Utils.SendMail(Email, AdminEmail, Wrdc(15733), Wrdc(15734), Body, $"{Wrdc(15732)}{ClientName.ToUpper()}{Wrdc(3077554)}");

                Email = null;
                AdminEmail = null;
                Body = null;
            }

            if (SMSAddress != "")
            {
                var SMSBody = "";


                // The SMS again holds only the client name between two Wrdc texts.
                SMSBody = $"{Wrdc(3077577)}{ClientName}{Wrdc(40488)}";
                await Utils.SendSMS(SMSAddress, SMSBody, "", "0500000000", "", "");
                SMSBody = null;
            }
        }

        /// <summary>
        /// Notifies about a QuestionBank record. It has the longest body because nearly every link
        /// field is optional and printed only when set.
        /// </summary>
        private async Task UAL(QuestionBank CurrentObject, Utils.CrudAction CrudAction, string RedirectURL = "", bool SendNotification = false)
        {
            var ClientName = Utils.GetClientName();
            var Email = "";
            var SMSAddress = "";

            (Email, SMSAddress) = await Utils.GetEmailSmsAddress(CurrentObject._TableName, CurrentObject.EntryID, Email, SMSAddress);

            if (Email != "")
            {
                var Body = Wrds(41472);
                Body += $"{Wrdc(3077364)}{CurrentObject.EntryID}.<br/>";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += $"{Wrdc(40512)} {HttpUtility.HtmlEncode(CurrentObject.CreatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    Body += $"{Wrdc(40505)} {HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    Body += $"{Wrdc(40513)} {HttpUtility.HtmlEncode(CurrentObject.UpdatedBy)}.<br/>";
                // Each nullable key adds its line only when it has a value. The email lines follow
                // the order of these checks: subject, course, the "from" unit range, the "to" unit
                // range, then the media entry ids.
                if (CurrentObject.SubjectFk != null) Body += $"{Wrdc(3080764)}{CurrentObject.SubjectFk.Value.ToString()}.<br/>";
                if (CurrentObject.SubjectUnitFk != null) Body += $"{Wrdc(40397)}{CurrentObject.SubjectUnitFk.Value.ToString()}.<br/>";
                if (CurrentObject.SubjectUnitPhaseFk != null) Body += $"{Wrdc(40415)}{CurrentObject.SubjectUnitPhaseFk.Value.ToString()}.<br/>";
                if (CurrentObject.CourseFK != null) Body += $"{Wrdc(2954464)}{CurrentObject.CourseFK.Value.ToString()}.<br/>";
                if (CurrentObject.CourseLessonFK != null) Body += $"{Wrdc(3033463)}{CurrentObject.CourseLessonFK.Value.ToString()}.<br/>";
                if (CurrentObject.CourseLMSLessonFK != null) Body += $"{Wrdc(3032556)}{CurrentObject.CourseLMSLessonFK.Value.ToString()}.<br/>";
                if (CurrentObject.SubjectUnitLessonFk != null) Body += $"{Wrdc(3034165)}{CurrentObject.SubjectUnitLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.SubjectUnitPhaseLessonFk != null) Body += $"{Wrdc(3034184)}{CurrentObject.SubjectUnitPhaseLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromFk != null) Body += $"{Wrdc(3081285)}{CurrentObject.UnitFromFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromPhaseFk != null) Body += $"{Wrdc(3081296)}{CurrentObject.UnitFromPhaseFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromLessonFk != null) Body += $"{Wrdc(3080908)}{CurrentObject.UnitFromLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromLMSLessonFk != null) Body += $"{Wrdc(3080918)}{CurrentObject.UnitFromLMSLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromSubjectUnitLessonFk != null) Body += $"{Wrdc(3081306)}{CurrentObject.UnitFromSubjectUnitLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitFromSubjectUnitPhaseLessonFk != null) Body += $"{Wrdc(3081320)}{CurrentObject.UnitFromSubjectUnitPhaseLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToFk != null) Body += $"{Wrdc(3081339)}{CurrentObject.UnitToFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToPhaseFk != null) Body += $"{Wrdc(3081350)}{CurrentObject.UnitToPhaseFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToLessonFk != null) Body += $"{Wrdc(3080958)}{CurrentObject.UnitToLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToLMSLessonFk != null) Body += $"{Wrdc(3080968)}{CurrentObject.UnitToLMSLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToSubjectUnitLessonFk != null) Body += $"{Wrdc(3081360)}{CurrentObject.UnitToSubjectUnitLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.UnitToSubjectUnitPhaseLessonFk != null) Body += $"{Wrdc(3081374)}{CurrentObject.UnitToSubjectUnitPhaseLessonFk.Value.ToString()}.<br/>";
                if (CurrentObject.OptionEntryID != null) Body += $"{Wrdc(3001309)}{CurrentObject.OptionEntryID.Value.ToString()}.<br/>";
                if (CurrentObject.OptionAudioEntryID != null) Body += $"{Wrdc(3000894)}{CurrentObject.OptionAudioEntryID.Value.ToString()}.<br/>";
                if (CurrentObject.QuestionEntryID != null) Body += $"{Wrdc(2996052)}{CurrentObject.QuestionEntryID.Value.ToString()}.<br/>";
                if (CurrentObject.QuestionAudioEntryID != null) Body += $"{Wrdc(2996638)}{CurrentObject.QuestionAudioEntryID.Value.ToString()}.<br/>";
                if (CurrentObject.ExplanationEntryID != null) Body += $"{Wrdc(2995291)}{CurrentObject.ExplanationEntryID.Value.ToString()}.<br/>";
                if (CurrentObject.ExplanationAudioEntryID != null) Body += $"{Wrdc(2995881)}{CurrentObject.ExplanationAudioEntryID.Value.ToString()}.<br/>";
                // CorrectAnswer is always written, even when its optional text reference on the
                // next line is missing.
                Body += $"{Wrdc(3080231)}{CurrentObject.CorrectAnswer.ToString()}.<br/>";
                if (CurrentObject.CorrectAnswerTextRef != null) Body += $"{Wrdc(3102628)}{HttpUtility.HtmlEncode(CurrentObject.CorrectAnswerTextRef)}.<br/>";
                // The nullable flag is shown as one of two Wrdc texts, Wrdc(40194) when true and
                // Wrdc(40195) when false, instead of True or False. Because of the outer check, a
                // null flag adds no line.
                if (CurrentObject.MatchNeeded != null) Body += $"{Wrdc(2993965)}{(CurrentObject.MatchNeeded != null && CurrentObject.MatchNeeded.Value ? Wrdc(40194) : Wrdc(40195))}.<br/>";
                if (CurrentObject.PhonemicRepetitions != null) Body += $"{Wrdc(2993988)}{CurrentObject.PhonemicRepetitions.Value.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.WordRepetitions != null) Body += $"{Wrdc(2994026)}{CurrentObject.WordRepetitions.Value.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.Repeats != null) Body += $"{Wrdc(2799601)}{CurrentObject.Repeats.Value.ToString(Wrdc(40979))}.<br/>";
                // PassDegree, like Active below, is written on every call because it has no null
                // check.
                Body += $"{Wrdc(2993898)}{CurrentObject.PassDegree.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.DualLanguage != null) Body += $"{Wrdc(2993952)}{(CurrentObject.DualLanguage != null && CurrentObject.DualLanguage.Value ? Wrdc(40194) : Wrdc(40195))}.<br/>";
                if (CurrentObject.PointsCalculation != null) Body += $"{Wrdc(3080730)}{CurrentObject.PointsCalculation.Value.ToString(Wrdc(40979))}.<br/>";
                if (CurrentObject.MainInstructions_Fk != null) Body += $"{Wrdc(3080374)}{CurrentObject.MainInstructions_Fk.Value.ToString()}.<br/>";
                if (CurrentObject.Instructions_Fk != null) Body += $"{Wrdc(3080543)}{CurrentObject.Instructions_Fk.Value.ToString()}.<br/>";
                if (CurrentObject.SysRef != null) Body += $"{Wrdc(40447)}{HttpUtility.HtmlEncode(CurrentObject.SysRef)}.<br/>";
                Body += $"{Wrdc(3075482)}{CurrentObject.Active.ToString()}.<br/>";
                // This takes the same two-fetch attachment path as CAL, using this record's
                // attachment rows.
                var AttachmentList = await CurrentObject.QuestionBankAttachmentQuestionBankFKs(Wrdc(40473));
                if (AttachmentList.Any())
                {
                    AttachmentList = null;
                    // The folder mixes a Wrdc prefix with the literal segment
                    // /Uploads/Docs/QuestionBank/ and the EntryID, so each question has its own
                    // folder.
                    var di = HttpContext.Current.Server.MapPath($"{Wrdc(3081400)}{ClientName}/Uploads/Docs/QuestionBank/{CurrentObject.EntryID}");

                    if (Directory.Exists(di))
                    {
                        Body += $"{Wrdc(40475)}";

                        var physicalPath = HttpContext.Current.Server.MapPath(Wrdc(40224));
                        var appRoot = HttpContext.Current.Request.Url.Scheme + Wrdc(14493) + HttpContext.Current.Request.Url.Authority + Wrdc(11550);
                        var to = di.Replace(physicalPath, appRoot).Replace(Wrdc(11439), Wrdc(11550));
                        var fileEntries = await CurrentObject.QuestionBankAttachmentQuestionBankFKs(Wrdc(40473));

                        foreach (var item in fileEntries)
                        {
                            if (item != null && File.Exists(Path.Combine(di, item.Filename)))
                            {
                                var fullPath = to + Wrdc(11550) + HttpUtility.UrlEncode(item.Filename).Replace(Wrdc(9189), Wrdc(40228));

                                Body += $"{Wrdc(40477)}{fullPath}{Wrdc(40489)}{fullPath}{Wrdc(40494)}";
                                fullPath = null;
                            }
                        }
                        physicalPath = null;
                        appRoot = null;
                        to = null;
                    }

                    di = null;
                }
                Email = Email;
                var AdminEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix Wrdc(3081420) marks the mail as a question bank notice.
                await Utils.SendMail(Email, AdminEmail, Wrdc(15733), Wrdc(15734), Body, $"{Wrdc(15732)}{ClientName.ToUpper()}{Wrdc(3081420)}");

                Email = null;
                AdminEmail = null;
                Body = null;
            }

            if (SMSAddress != "")
            {
                var SMSBody = "";


                // The SMS follows the same client-name-only pattern as the other methods, with its
                // own Wrdc pair.
                SMSBody = $"{Wrdc(3081448)}{ClientName}{Wrdc(40488)}";
                await Utils.SendSMS(SMSAddress, SMSBody, "", "0500000000", "", "");
                SMSBody = null;
            }
        }
    }
}
