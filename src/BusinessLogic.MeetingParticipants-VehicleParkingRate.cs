/*
 * Sends notifications after a create, edit or delete on four kinds of record: meeting
 * participants, meeting to-dos, vehicle drivers and vehicle parking rates. Each AddX_OtherTasks
 * method first asks Utils.GetEmailSmsAddress for the email and SMS recipients, keyed by the
 * record's table name and EntryID. When an email recipient comes back, the method builds an HTML
 * body field by field from the record and sends it through Utils.SendMail, from the current user's
 * address. An SMS naming the client follows, even when no email was sent. The methods share no
 * state; their only common helper is Encode, which escapes free text before it goes into the HTML
 * body.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Escapes a value's text with WebUtility.HtmlEncode, because every body below is sent with
        /// emailIsHtml set to true. For example, "A &amp; B" becomes "A &amp;amp; B", so characters
        /// such as '&lt;' in user-entered text are not read as markup. A null value passes through
        /// ?. as null and HtmlEncode returns null. Concatenating null into a string adds nothing,
        /// so an empty field leaves only its surrounding pieces.
        /// </summary>
        private static string Encode ( object value )
        {
            return WebUtility.HtmlEncode ( value?.ToString ( ) );
        }
        #region "Meeting Participants"
        /// <summary>
        /// The caller passes the record together with the CRUD action that just happened. The body
        /// dereferences EmployeeEmployeeFK without a check, so that navigation object must be
        /// loaded. CustomerCustomerFK must also be loaded whenever CustomerFK is set.
        /// </summary>
        public static async Task AddMeetingParticipants_OtherTasks ( MeetingParticipants _MeetingParticipants, Utils.CrudAction crudaction )
        {
            // Read once and used twice: upper-cased in the email subject and as-is in the SMS
            // text.
            string ClientName = Utils.GetClientName ( );
            // An empty string is the "nothing to send" value that the two if-blocks below test.
            // Both values start empty and are then replaced by what GetEmailSmsAddress returns.
            string EmailToSend = "", SMSToSend = "";
            string TaskBody2;
            // Get user(s) to be notified and/or SMSed
            (EmailToSend, SMSToSend) = await Utils.GetEmailSmsAddress ( _MeetingParticipants._TableName, _MeetingParticipants.EntryID, EmailToSend, SMSToSend );
            // Send Email before anything else
            if ( EmailToSend != "" )
            {
                // The body grows by repeated concatenation. EntryID always comes first, then the
                // actor line chosen by crudaction.
                TaskBody2 = global::A.OTWB.B ( 3494978 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951020 ) + _MeetingParticipants.EntryID.ToString (  ) + global::A.OTWB.B ( 1490130 );
                // Only a create reports CreatedBy. Edit and Delete both report UpdatedBy. Any
                // other action value adds no actor line at all.
                if ( crudaction == Utils.CrudAction.Create )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951041 ) + _MeetingParticipants.CreatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Edit )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951066 ) + _MeetingParticipants.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Delete )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951089 ) + _MeetingParticipants.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3111810 ) + _MeetingParticipants.MeetingFK.ToString (  ) + global::A.OTWB.B ( 1490130 );
                // The middle name and its trailing separator are added only when MiddleName is not
                // null. With FirstName "Ann", MiddleName null and LastName "Lee", the line is
                // EmployeeFK, a piece, "Ann", one separator, "Lee". No doubled separator appears.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2967043 ) + _MeetingParticipants.EmployeeFK.ToString (  ) + global::A.OTWB.B ( 9524 ) +
                            Encode ( _MeetingParticipants.EmployeeEmployeeFK.FirstName ) + global::A.OTWB.B ( 2154 ) +
                            ( _MeetingParticipants.EmployeeEmployeeFK.MiddleName != null
                                  ? Encode ( _MeetingParticipants.EmployeeEmployeeFK.MiddleName ) + global::A.OTWB.B ( 2154 )
                                  : "" ) + Encode ( _MeetingParticipants.EmployeeEmployeeFK.LastName ) +
                            global::A.OTWB.B ( 1490130 );
                // The corporate and noncorporate checks are independent and use the same label
                // piece. If both keys are set, two customer lines appear. If CustomerFK is null,
                // no customer line appears.
                if ( _MeetingParticipants.CustomerFK != null ) // client is a customer
                {
                    if ( _MeetingParticipants.CustomerCustomerFK.CorporateFK != null )
                    {
                        TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951530 ) + Encode ( _MeetingParticipants.CustomerCustomerFK
                                                    .CorporateCorporateFK.CorporateFullName ) + global::A.OTWB.B ( 1490130 );
                    }

                    if ( _MeetingParticipants.CustomerCustomerFK.NoncorporateFK != null )
                    {
                        TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951530 ) + Encode ( _MeetingParticipants.CustomerCustomerFK
                                                    .NoncorporateNoncorporateFK.NoncorporateFullName ) + global::A.OTWB.B ( 1490130 );
                    }
                }

                // ParticipantName is optional and is escaped because it is free text.
                if ( _MeetingParticipants.ParticipantName != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3495132 ) + Encode ( _MeetingParticipants.ParticipantName ) +
                                global::A.OTWB.B ( 1490130 );
                }

                // IsPresent is always written, in its default string form and without Encode.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3495169 ) + _MeetingParticipants.IsPresent + global::A.OTWB.B ( 1490130 );
                if ( _MeetingParticipants.SysRef != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951187 ) + Encode ( _MeetingParticipants.SysRef ) + global::A.OTWB.B ( 1490130 );
                }

                // The email goes from the signed-in user's address, taken from
                // CommonBusinessLogic.GetUserEmail, with no CC, BCC or attachments. SendMail is
                // awaited, so the SMS step starts only after the mail call returns.
                string emailToSend = EmailToSend;
                string emailFrom = await CommonBusinessLogic.GetUserEmail ( );
                string emailCC = "";
                string emailBCC = "";
                // The subject is built from the client name in upper case between two fixed
                // pieces. Each record type uses a different closing piece.
                string emailSubject = global::A.OTWB.B ( 1490557 ) + ClientName.ToUpper (  ) + global::A.OTWB.B ( 3495190 );
                string emailBody = TaskBody2;
                bool emailIsHtml = true;
                string attachmentLocation = "";
                string[] attachmentFile = Array.Empty<string> ( );
                await Utils.SendMail ( emailToSend, emailFrom, emailCC, emailBCC, emailBody, emailSubject,
                                         emailIsHtml, attachmentLocation,
                                         attachmentFile );
                // reset
                emailToSend = null;
                emailFrom = null;
                emailCC = null;
                emailBCC = null;
                emailSubject = null;
                emailBody = null;
            }

            // SMS is handled separately from email and may be sent even when no email was. The
            // message carries only the client name, not the record's fields.
            if ( SMSToSend != "" )
            {
                string message = global::A.OTWB.B ( 3495231 ) + ClientName + global::A.OTWB.B ( 2951288 );
                await Utils.SendSMS ( SMSToSend, message, "", global::A.OTWB.B ( 9421 ), "",
                                        "" );
            }
        }
        #endregion
        #region "MeetingToDos"
        /// <summary>
        /// Follows the same steps as the participant method, but the body describes a to-do:
        /// meeting, employee, deadline, to-do text and SysRef. EmployeeEmployeeFK must be loaded,
        /// because its names are read directly.
        /// </summary>
        public static async Task AddMeetingToDos_OtherTasks ( MeetingToDos _MeetingToDos,
                                                                Utils.CrudAction crudaction )
        {
            string ClientName = Utils.GetClientName ( );
            string EmailToSend = "", SMSToSend = "";
            string TaskBody2;
            // Get user(s) to be notified and/or SMSed
            (EmailToSend, SMSToSend) = await Utils.GetEmailSmsAddress ( _MeetingToDos._TableName, _MeetingToDos.EntryID, EmailToSend, SMSToSend );
            // Send Email before anything else
            if ( EmailToSend != "" )
            {
                TaskBody2 = global::A.OTWB.B ( 3495324 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951020 ) + _MeetingToDos.EntryID.ToString (  ) + global::A.OTWB.B ( 1490130 );
                if ( crudaction == Utils.CrudAction.Create )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951041 ) + _MeetingToDos.CreatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Edit )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951066 ) + _MeetingToDos.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Delete )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951089 ) + _MeetingToDos.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3111810 ) + _MeetingToDos.MeetingFK.ToString (  ) + global::A.OTWB.B ( 1490130 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2967043 ) + _MeetingToDos.EmployeeFK.ToString (  ) + global::A.OTWB.B ( 9524 ) +
                            Encode ( _MeetingToDos.EmployeeEmployeeFK.FirstName ) + global::A.OTWB.B ( 2154 ) +
                            ( _MeetingToDos.EmployeeEmployeeFK.MiddleName != null
                                  ? Encode ( _MeetingToDos.EmployeeEmployeeFK.MiddleName ) + global::A.OTWB.B ( 2154 )
                                  : "" ) + Encode ( _MeetingToDos.EmployeeEmployeeFK.LastName ) +
                            global::A.OTWB.B ( 1490130 );
                // Deadline is formatted with a format string passed to ToString. Nullable types
                // have no such overload, so Deadline always holds a value and is written on every
                // to-do email.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3495466 ) + _MeetingToDos.Deadline.ToString ( global::A.OTWB.B ( 2954571 ) ) +
                            global::A.OTWB.B ( 1490130 );
                // The to-do text is optional. It is added only when present and is escaped as free
                // text.
                if ( _MeetingToDos.ToDo != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3495487 ) + Encode ( _MeetingToDos.ToDo ) + global::A.OTWB.B ( 1490130 );
                }

                if ( _MeetingToDos.SysRef != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951187 ) + Encode ( _MeetingToDos.SysRef ) + global::A.OTWB.B ( 1490130 );
                }

                string emailToSend = EmailToSend;
                string emailFrom = await CommonBusinessLogic.GetUserEmail ( );
                string emailCC = "";
                string emailBCC = "";
                // This subject differs from the participant subject only in its closing piece.
                string emailSubject = global::A.OTWB.B ( 1490557 ) + ClientName.ToUpper (  ) + global::A.OTWB.B ( 3495502 );
                string emailBody = TaskBody2;
                bool emailIsHtml = true;
                string attachmentLocation = "";
                string[] attachmentFile = Array.Empty<string> ( );
                await Utils.SendMail ( emailToSend, emailFrom, emailCC, emailBCC, emailBody, emailSubject,
                                         emailIsHtml, attachmentLocation,
                                         attachmentFile );
                // reset
                emailToSend = null;
                emailFrom = null;
                emailCC = null;
                emailBCC = null;
                emailSubject = null;
                emailBody = null;
            }

            if ( SMSToSend != "" )
            {
                // A fixed lead-in, the client name and the shared closing piece make up the SMS.
                // Its other arguments match those of every method in this file.
                string message = global::A.OTWB.B ( 3495529 ) + ClientName + global::A.OTWB.B ( 2951288 );
                await Utils.SendSMS ( SMSToSend, message, "", global::A.OTWB.B ( 9421 ), "",
                                        "" );
            }
        }
        #endregion
        #region "VehicleDriver"
        /// <summary>
        /// Builds the vehicle-driver notification with the same structure. The vehicle and driver
        /// appear only as their raw key values, with no names looked up, so no navigation objects
        /// need to be loaded.
        /// </summary>
        public static async Task AddVehicleDriver_OtherTasks ( VehicleDriver _VehicleDriver,
                                                                Utils.CrudAction crudaction )
        {
            string ClientName = Utils.GetClientName ( );
            string EmailToSend = "", SMSToSend = "";
            string TaskBody2;
            // Get user(s) to be notified and/or SMSed
            (EmailToSend, SMSToSend) = await Utils.GetEmailSmsAddress ( _VehicleDriver._TableName, _VehicleDriver.EntryID, EmailToSend, SMSToSend );
            // Send Email before anything else
            if ( EmailToSend != "" )
            {
                TaskBody2 = global::A.OTWB.B ( 3495610 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951020 ) + _VehicleDriver.EntryID.ToString (  ) + global::A.OTWB.B ( 1490130 );
                if ( crudaction == Utils.CrudAction.Create )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951041 ) + _VehicleDriver.CreatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Edit )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951066 ) + _VehicleDriver.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Delete )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951089 ) + _VehicleDriver.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                // VehicleFK and DriverFK are written unescaped through ToString, as numeric-style
                // keys rather than free text.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2977671 ) + _VehicleDriver.VehicleFK.ToString (  ) + global::A.OTWB.B ( 1490130 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 3495752 ) + _VehicleDriver.DriverFK.ToString (  ) + global::A.OTWB.B ( 1490130 );
                // StartDate is always written. EndDate is nullable, so it is added only when it
                // has a value and is then read through .Value. Both dates use the same format
                // argument, so they read alike in the mail.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2956435 ) + _VehicleDriver.StartDate.ToString ( global::A.OTWB.B ( 2953735 ) ) +
                            global::A.OTWB.B ( 1490130 );
                if ( _VehicleDriver.EndDate != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2956460 ) + _VehicleDriver.EndDate.Value.ToString ( global::A.OTWB.B ( 2953735 ) ) +
                                global::A.OTWB.B ( 1490130 );
                }

                if ( _VehicleDriver.SysRef != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951187 ) + Encode ( _VehicleDriver.SysRef ) + global::A.OTWB.B ( 1490130 );
                }

                // Sending matches the other methods: the current user is the sender and there are
                // no copies or attachments.
                string emailToSend = EmailToSend;
                string emailFrom = await CommonBusinessLogic.GetUserEmail ( );
                string emailCC = "";
                string emailBCC = "";
                string emailSubject = global::A.OTWB.B ( 1490557 ) + ClientName.ToUpper (  ) + global::A.OTWB.B ( 3495769 );
                string emailBody = TaskBody2;
                bool emailIsHtml = true;
                string attachmentLocation = "";
                string[] attachmentFile = Array.Empty<string> ( );
                await Utils.SendMail ( emailToSend, emailFrom, emailCC, emailBCC, emailBody, emailSubject,
                                         emailIsHtml, attachmentLocation,
                                         attachmentFile );
                // reset
                emailToSend = null;
                emailFrom = null;
                emailCC = null;
                emailBCC = null;
                emailSubject = null;
                emailBody = null;
            }

            if ( SMSToSend != "" )
            {
                string message = global::A.OTWB.B ( 3495798 ) + ClientName + global::A.OTWB.B ( 2951288 );
                await Utils.SendSMS ( SMSToSend, message, "", global::A.OTWB.B ( 9421 ), "",
                                        "" );
            }
        }
        #endregion
        #region "VehicleParkingRate"
        /// <summary>
        /// Builds the parking-rate notification in the same way. The location and vehicle size are
        /// written as raw values, while the pricing category and tariff are escaped as text.
        /// </summary>
        public static async Task AddVehicleParkingRate_OtherTasks ( VehicleParkingRate _VehicleParkingRate,
                                                                     Utils.CrudAction crudaction )
        {
            string ClientName = Utils.GetClientName ( );
            string EmailToSend = "", SMSToSend = "";
            string TaskBody2;
            // Get user(s) to be notified and/or SMSed
            (EmailToSend, SMSToSend) = await Utils.GetEmailSmsAddress ( _VehicleParkingRate._TableName, _VehicleParkingRate.EntryID, EmailToSend, SMSToSend );
            // Send Email before anything else
            if ( EmailToSend != "" )
            {
                // The body opens with a piece used only by this record type, then continues with
                // the shared EntryID line.
                TaskBody2 = global::A.OTWB.B ( 1819568 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951020 ) + _VehicleParkingRate.EntryID.ToString (  ) +
                            global::A.OTWB.B ( 1490130 );
                if ( crudaction == Utils.CrudAction.Create )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951041 ) + _VehicleParkingRate.CreatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Edit )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951066 ) + _VehicleParkingRate.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                if ( crudaction == Utils.CrudAction.Delete )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951089 ) + _VehicleParkingRate.UpdatedBy.ToString (  ) + global::A.OTWB.B ( 1490130 );
                }

                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 1819619 ) + _VehicleParkingRate.ParkingLocationFK.ToString (  ) + global::A.OTWB.B ( 1490130 );
                // VehicleSize is always written through its own ToString, with no escaping.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 1819632 ) + _VehicleParkingRate.VehicleSize.ToString (  ) +
                            global::A.OTWB.B ( 1490130 );
                // PricingCategory and Tariff are not null-checked, unlike SysRef. When one is
                // null, Encode yields null, and its line keeps the label and closing piece with an
                // empty value in between.
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 1819644 ) + Encode ( _VehicleParkingRate.PricingCategory ) + global::A.OTWB.B ( 1490130 );
                TaskBody2 = TaskBody2 + global::A.OTWB.B ( 1819658 ) + Encode ( _VehicleParkingRate.Tariff ) + global::A.OTWB.B ( 1490130 );
                // SysRef is optional here as in the other three methods. Its line is added only
                // when present.
                if ( _VehicleParkingRate.SysRef != null )
                {
                    TaskBody2 = TaskBody2 + global::A.OTWB.B ( 2951187 ) + Encode ( _VehicleParkingRate.SysRef ) + global::A.OTWB.B ( 1490130 );
                }

                string emailToSend = EmailToSend;
                string emailFrom = await CommonBusinessLogic.GetUserEmail ( );
                string emailCC = "";
                string emailBCC = "";
                // This subject's closing piece differs from those of the other three record types.
                string emailSubject = global::A.OTWB.B ( 1490557 ) + ClientName.ToUpper (  ) + global::A.OTWB.B ( 9570 );
                string emailBody = TaskBody2;
                bool emailIsHtml = true;
                string attachmentLocation = "";
                string[] attachmentFile = Array.Empty<string> ( );
                await Utils.SendMail ( emailToSend, emailFrom, emailCC, emailBCC, emailBody, emailSubject,
                                         emailIsHtml, attachmentLocation,
                                         attachmentFile );
                // reset
                emailToSend = null;
                emailFrom = null;
                emailCC = null;
                emailBCC = null;
                emailSubject = null;
                emailBody = null;
            }

            // The SMS is sent last, in the same way as in the other methods, and depends only on
            // whether GetEmailSmsAddress returned an SMS recipient.
            if ( SMSToSend != "" )
            {
                // The message uses a lead-in of its own but shares its closing piece and other
                // send arguments with the other three methods.
                string message = global::A.OTWB.B ( 3929 ) + ClientName + global::A.OTWB.B ( 2951288 );
                await Utils.SendSMS ( SMSToSend, message, "", global::A.OTWB.B ( 9421 ), "",
                                        "" );
            }
        }
        #endregion
    }
}
