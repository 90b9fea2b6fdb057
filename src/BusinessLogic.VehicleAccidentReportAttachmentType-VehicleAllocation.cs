/*
 * Sends email and SMS notices when accident report attachment types, accident involvements,
 * accident victims and vehicle allocations are created, edited or deleted, and runs pre-save
 * checks for some of these records. Each of the four send methods follows the same path: it reads
 * the client name, asks Utils.GetEmailSmsAddress for the addresses tied to the record's table name
 * and EntryID, and builds an HTML-flagged email body only when an email address comes back. It
 * then sends an SMS when an SMS address comes back. The check methods validate the linked customer
 * through CommonBusinessLogic.ValidateCustomer, except the involvement check, which has no body.
 * All members are static and share no state.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Microsoft.CSharp.RuntimeBinder;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Will perform sending email notification based on the company setting
        /// <param name="CrudAction">The type of CrudAction</param>
        /// </summary>
        public static async Task sendVehicleAccidentReportAttachmentTypeNotification(VehicleAccidentReportAttachmentType VehicleAccidentReportAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            // Read once up front because both the email subject and the SMS text use it.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // These empty values are passed to GetEmailSmsAddress and replaced by the tuple it
            // returns; each channel is used only when its returned address is not the empty
            // string, so either, both or neither may fire.
            string EmailAddress = "";
//Get notification settings
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VehicleAccidentReportAttachmentType._TableName, VehicleAccidentReportAttachmentType.EntryID, EmailAddress, SmsAddress);
//Send Notification
            //Email
            if (EmailAddress != "")
            {
                // The header resource differs per record type. Every field after it is appended as
                // label, value, then the Log369274 value. For example, a Create with EntryID 42
                // gives header, entry label, 42, separator, created-by label, CreatedBy,
                // separator, then the remaining fields.
                string EmailBody = global::A.OTWB.B(Resources.Log242914);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log23315) + VehicleAccidentReportAttachmentType.EntryID + global::A.OTWB.B(Resources.Log369274);
				// At most one of these three actor lines is added; any other CrudAction value adds
				// none. Delete reports UpdatedBy, not CreatedBy.
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log17780) + VehicleAccidentReportAttachmentType.CreatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log31836) + VehicleAccidentReportAttachmentType.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log33438) + VehicleAccidentReportAttachmentType.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log245840) + VehicleAccidentReportAttachmentType.VehicleAccidentReportAttachmentTypeName + global::A.OTWB.B(Resources.Log369274);
			// IsRequired is turned into text by string concatenation, so its default string form
			// appears in the body.
			EmailBody = EmailBody + global::A.OTWB.B(Resources.Log60909) + VehicleAccidentReportAttachmentType.IsRequired + global::A.OTWB.B(Resources.Log369274);
				//Get Email Address
				string email = EmailAddress;
				// The sender-side address is looked up only on the email path, so records with no
				// email setting cost no lookup.
				string AdminEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject is a shared prefix resource, the upper-cased client name and a
				// suffix specific to attachment types. ClientName must not be null here because
				// ToUpper is called on it.
				await ErpWeb.Services.MyCode.Utils.SendMail(email, AdminEmail, "", "", EmailBody, global::A.OTWB.B(Resources.Log64093) + ClientName.ToUpper() + global::A.OTWB.B(Resources.Log246787), true, "");
			}
			//SMS
			if (SmsAddress != "")
			{
				// Runs after the email branch has finished. An exception from GetUserEmail or
				// SendMail propagates out of the method, and no SMS is sent. Unlike the subject,
				// the client name keeps its original case here.
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, global::A.OTWB.B(Resources.Log246840) + ClientName + global::A.OTWB.B(Resources.Log14098), "", global::A.OTWB.B(Resources.Log9421));
			}
		}

        /// <summary>
        /// Will perform sending email notification based on the company setting
        /// <param name="CrudAction">The type of CrudAction</param>
        /// </summary>
        public static async Task sendVehicleAccidentReportInvolvingNotification(VehicleAccidentReportInvolving VehicleAccidentReportInvolving, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            // Same resolve-then-notify sequence as the attachment type method, keyed on this
            // record's table name and EntryID.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
//Get notification settings
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VehicleAccidentReportInvolving._TableName, VehicleAccidentReportInvolving.EntryID, EmailAddress, SmsAddress);
//Send Notification
            //Email
            if (EmailAddress != "")
            {
                // Only this header resource and the subject and SMS resources mark the notice as
                // an involvement. The entry, actor and separator labels are shared with the other
                // notification methods.
                string EmailBody = global::A.OTWB.B(Resources.Log242928);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log23315) + VehicleAccidentReportInvolving.EntryID + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log17780) + VehicleAccidentReportInvolving.CreatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log31836) + VehicleAccidentReportInvolving.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log33438) + VehicleAccidentReportInvolving.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				// Foreign keys are appended as raw values, not as looked-up names.
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log242966) + VehicleAccidentReportInvolving.VehicleAccidentReportFK + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log246056) + VehicleAccidentReportInvolving.VehicleFK + global::A.OTWB.B(Resources.Log369274);
				// The null check guards .Value, which would throw on an empty nullable. The
				// Log11482 value is passed as the format string to ToString.
				if (VehicleAccidentReportInvolving.DriverFK != null) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log27038) + VehicleAccidentReportInvolving.DriverFK.Value.ToString(global::A.OTWB.B(Resources.Log11482)) + global::A.OTWB.B(Resources.Log369274);
				// Notes is appended even when null; concatenation treats null as empty, leaving
				// the label with nothing after it. SysRef, by contrast, is skipped entirely when
				// null.
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log530812) + VehicleAccidentReportInvolving.Notes + global::A.OTWB.B(Resources.Log369274);
				if (VehicleAccidentReportInvolving.SysRef != null) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log242985) + VehicleAccidentReportInvolving.SysRef + global::A.OTWB.B(Resources.Log369274);
				//Get Email Address
				string email = EmailAddress;
				string AdminEmail = await CommonBusinessLogic.GetUserEmail();
				// The Log246907 suffix is what tells this subject apart from the other record
				// types' subjects.
				await ErpWeb.Services.MyCode.Utils.SendMail(email, AdminEmail, "", "", EmailBody, global::A.OTWB.B(Resources.Log64093) + ClientName.ToUpper() + global::A.OTWB.B(Resources.Log246907), true, "");
			}
			//SMS
			if (SmsAddress != "")
			{
				// The SMS carries only the client name between two resources, with no record
				// fields.
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, global::A.OTWB.B(Resources.Log246972) + ClientName + global::A.OTWB.B(Resources.Log14098), "", global::A.OTWB.B(Resources.Log9421));
			}
		}

        /// <summary>
        /// Will perform validation before adding VehicleAccidentReportInvolving record</summary>
        /// <param name="VehicleAccidentReportInvolving">The VehicleAccidentReportInvolving object</param>
        /// <param name="CrudAction">The type of CrudAction</param>
        public static async Task checkVehicleAccidentReportInvolving(VehicleAccidentReportInvolving VehicleAccidentReportInvolving, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
        }

        /// <summary>
        /// Will perform sending email notification based on the company setting
        /// <param name="CrudAction">The type of CrudAction</param>
        /// </summary>
        public static async Task sendVehicleAccidentReportVictimsNotification(VehicleAccidentReportVictims VehicleAccidentReportVictims, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            // Victim records follow the same notification path, with the non-corporate link shown
            // in place of a vehicle or driver.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
//Get notification settings
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VehicleAccidentReportVictims._TableName, VehicleAccidentReportVictims.EntryID, EmailAddress, SmsAddress);
//Send Notification
            //Email
            if (EmailAddress != "")
            {
                // Header for victim notices. The lines that follow reuse the report-link, notes
                // and SysRef labels from the involvement method.
                string EmailBody = global::A.OTWB.B(Resources.Log3101250);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log23315) + VehicleAccidentReportVictims.EntryID + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log17780) + VehicleAccidentReportVictims.CreatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log31836) + VehicleAccidentReportVictims.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log33438) + VehicleAccidentReportVictims.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log242966) + VehicleAccidentReportVictims.VehicleAccidentReportFK + global::A.OTWB.B(Resources.Log369274);
				// NoncorporateFK is appended unconditionally, so a null value leaves an empty
				// field after its label.
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log254111) + VehicleAccidentReportVictims.NoncorporateFK + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log530812) + VehicleAccidentReportVictims.Notes + global::A.OTWB.B(Resources.Log369274);
				// SysRef appears only when set, matching the involvement body.
				if (VehicleAccidentReportVictims.SysRef != null) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log242985) + VehicleAccidentReportVictims.SysRef + global::A.OTWB.B(Resources.Log369274);
				//Get Email Address
				string email = EmailAddress;
				string AdminEmail = await CommonBusinessLogic.GetUserEmail();
				// The Log247018 suffix marks the subject as a victim notice. Addressing and HTML
				// flag are the same as the other methods.
				await ErpWeb.Services.MyCode.Utils.SendMail(email, AdminEmail, "", "", EmailBody, global::A.OTWB.B(Resources.Log64093) + ClientName.ToUpper() + global::A.OTWB.B(Resources.Log247018), true, "");
			}
			//SMS
			if (SmsAddress != "")
			{
				// Sent only if GetEmailSmsAddress returned a non-empty SMS address, regardless of
				// whether an email went out.
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, global::A.OTWB.B(Resources.Log247061) + ClientName + global::A.OTWB.B(Resources.Log14098), "", global::A.OTWB.B(Resources.Log9421));
			}
		}

        /// <summary>
        /// Will perform validation before adding VehicleAccidentReportVictims record</summary>
        /// <param name="VehicleAccidentReportVictims">The VehicleAccidentReportVictims object</param>
        /// <param name="CrudAction">The type of CrudAction</param>
        public static async Task checkVehicleAccidentReportVictims(VehicleAccidentReportVictims VehicleAccidentReportVictims, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            //validate customer existance
            await CommonBusinessLogic.ValidateCustomer(VehicleAccidentReportVictims.NoncorporateNoncorporateFK, false, false);
        }

        /// <summary>
        /// Will perform validation before adding VehicleAllocation record</summary>
        /// <param name="VehicleAllocation">The VehicleAllocation object</param>
        /// <param name="CrudAction">The type of CrudAction</param>
        public static async Task checkVehicleAllocation(VehicleAllocation VehicleAllocation, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            //validate customer existance
			if (VehicleAllocation.DrivenBy != null)
			{
            // Validation runs only when DrivenBy is set, so an allocation with no driver passes
            // unchecked. This call leaves ValidateCustomer's other parameters at their defaults,
            // while the victim check passes false twice.
            await CommonBusinessLogic.ValidateCustomer(VehicleAllocation.CustomerDrivenBy);
            }
        }

        /// <summary>
        /// Will perform sending email notification based on the company setting
        /// <param name="CrudAction">The type of CrudAction</param>
        /// </summary>
        public static async Task sendVehicleAllocationNotification(VehicleAllocation VehicleAllocation, ErpWeb.Services.MyCode.Utils.CrudAction CrudAction)
        {
            // Allocation notices use the same lookup and channel rules as the other three send
            // methods.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string EmailAddress = "";
//Get notification settings
            string SmsAddress = "";
            (EmailAddress, SmsAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(VehicleAllocation._TableName, VehicleAllocation.EntryID, EmailAddress, SmsAddress);
//Send Notification
            //Email
            if (EmailAddress != "")
            {
                // Allocation body. The vehicle, driver, dates and returned flag are appended in
                // that order after the entry and actor lines.
                string EmailBody = global::A.OTWB.B(Resources.Log11558);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log23315) + VehicleAllocation.EntryID + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log17780) + VehicleAllocation.CreatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log31836) + VehicleAllocation.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				if (CrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log33438) + VehicleAllocation.UpdatedBy + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log36208) + VehicleAllocation.VehicleFK + global::A.OTWB.B(Resources.Log369274);
				// The driver line is added only when DrivenBy is non-null. Here the Log11482 value
				// is appended as text after CustomerDrivenBy, not used as a format string as in
				// the involvement body.
				if (VehicleAllocation.DrivenBy != null) EmailBody = EmailBody + global::A.OTWB.B(Resources.Log247164) + VehicleAllocation.CustomerDrivenBy + global::A.OTWB.B(Resources.Log11482) + global::A.OTWB.B(Resources.Log369274);
				// The date fields are appended through string concatenation, so each takes its
				// default text form.
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log11518) + VehicleAllocation.DateAllocated + global::A.OTWB.B(Resources.Log369274);
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log11500) + VehicleAllocation.DateRetrieved + global::A.OTWB.B(Resources.Log369274);
				// IsReturned is the last field; nothing follows it except the separator.
				EmailBody = EmailBody + global::A.OTWB.B(Resources.Log3719520) + VehicleAllocation.IsReturned + global::A.OTWB.B(Resources.Log369274);
				//Get Email Address
				string email = EmailAddress;
				string AdminEmail = await CommonBusinessLogic.GetUserEmail();
				// The Log247215 suffix marks the subject as an allocation notice.
				await ErpWeb.Services.MyCode.Utils.SendMail(email, AdminEmail, "", "", EmailBody, global::A.OTWB.B(Resources.Log64093) + ClientName.ToUpper() + global::A.OTWB.B(Resources.Log247215), true, "");
			}
			//SMS
			if (SmsAddress != "")
			{
				// The same trailing resource, Log14098, closes the SMS text in all four methods.
				// Only the leading resource differs per record type.
				await ErpWeb.Services.MyCode.Utils.SendSMS(SmsAddress, global::A.OTWB.B(Resources.Log247252) + ClientName + global::A.OTWB.B(Resources.Log14098), "", global::A.OTWB.B(Resources.Log9421));
			}
		}
    }
}
