/*
 * Sends change notifications by email and SMS for four kinds of records: billed vehicle items,
 * their schedules, vehicle registrations and roadworthiness entries. Each static handler follows
 * the same path. It asks Utils for the email address and phone number tied to the record's table
 * name and EntryID. If an email address comes back, it builds a plain-text body from the record's
 * fields and mails it from the current user's address. If a phone number comes back, it then sends
 * a short fixed SMS. The handlers share no state and can be called in any order.
 */
using Dapper;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Web;
using System.Data.SqlClient;
using System.Web.Management;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic {

        #region 121223347 - BilledVehicleItem
        /// <summary>
        /// Handles a BilledVehicleItem that was created, edited or deleted. The email body lists
        /// almost every column of FROM, while the SMS carries only the client name. T is only a
        /// constraint, and all values are read from FROM.
        /// </summary>
        public static async Task _121223347<T>(BilledVehicleItem FROM, Utils.CrudAction CrudAction) where T 
            : BilledVehicleItem
        {

            // The client name is upper-cased for the mail subject and used as it is in the SMS
            // text.
            string systemName = Utils.GetClientName();

            // These locals start empty, go into the address lookup, and are replaced by the tuple
            // it returns; an empty string means no recipient of that kind.
            string empEmail = "";

            string empNumber = "";

            (empEmail, empNumber) = await Utils.GetEmailSmsAddress(FROM._TableName, FROM.EntryID, empEmail, empNumber);

            // When the email result is empty, both the body building and the mail are skipped. The
            // SMS check below is separate, so a contact that has only a number still gets the SMS.
            if (empEmail != "") {

                string systemMessage = "";

                systemMessage = "The following changes have been made:\n" +
                            "EntryID: " + FROM.EntryID + "\n";

                // These three checks test the same value, so at most one audit line is added.
                // Delete reports UpdatedBy just as Edit does, and any other CrudAction value adds
                // neither line.
                if (CrudAction == Utils.CrudAction.Create)
                    systemMessage += "CreatedBy: " + FROM.CreatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Edit)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Delete)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                // G29 prints up to 29 significant digits with no trailing zeros, so a decimal
                // value of 12.5000 shows as 12.5.
                if (FROM.ParentFK.HasValue)
                    systemMessage += "ParentFK: " + FROM.ParentFK.Value.ToString("G29") + "\n";

                // These four fields are always written. DateStarted uses day, abbreviated month
                // name and four-digit year separated by hyphens, and the month abbreviation
                // follows the current thread culture.
                systemMessage += "BilledVehicleClassFK: " + FROM.BilledVehicleClassFK.ToString() + "\n" +
                            "BillGroupFK: " + FROM.BillGroupFK.ToString() + "\n" +
                            "BillItemFK: " + FROM.BillItemFK.ToString() + "\n" +
                            "DateStarted: " + FROM.DateStarted.ToString("dd-MMM-yyyy") + "\n";

                if (FROM.DateStopped.HasValue)
                    systemMessage += "DateStopped: " + FROM.DateStopped.Value.ToString("dd-MMM-yyyy") + "\n";

                if (FROM.FixedAmount.HasValue)
                    systemMessage += "FixedAmount: " + FROM.FixedAmount.Value.ToString("G29") + "\n";

                if (FROM.MinAmount.HasValue)
                    systemMessage += "MinAmount: " + FROM.MinAmount.Value.ToString("G29") + "\n";

                if (FROM.MaxAmount.HasValue)
                    systemMessage += "MaxAmount: " + FROM.MaxAmount.Value.ToString("G29") + "\n";

                // When CurrencyFK has a value, this line needs CurrencyCurrencyFK to be loaded. If
                // it is null, a NullReferenceException stops the method before any mail or SMS is
                // sent.
                if (FROM.CurrencyFK.HasValue)
                    systemMessage += "Currency: " + FROM.CurrencyFK.ToString() + 
                            " | " + FROM.CurrencyCurrencyFK.CurrencyName + "\n";

                // MeterRate goes through the nullable's plain ToString rather than G29, so it
                // keeps its default formatting, trailing zeros included.
                if (FROM.MeterRate.HasValue)
                    systemMessage += "MeterRate: " + FROM.MeterRate.ToString() + "\n";

                if (FROM.ValuationRate.HasValue)
                    systemMessage += "ValuationRate: " + FROM.ValuationRate.Value.ToString("G29") + "\n";

                if (FROM.ParentPercent.HasValue)
                    systemMessage += "ParentPercent: " + FROM.ParentPercent.Value.ToString("G29") + "\n";

                if (FROM.PricePerUnit.HasValue)
                    systemMessage += "PricePerUnit: " + FROM.PricePerUnit.Value.ToString("G29") + "\n";

                if (FROM.UnitsOfMeasureFK.HasValue)
                    systemMessage += "UnitsOfMeasureFK: " + FROM.UnitsOfMeasureFK.Value.ToString("G29") + "\n";

                // Flags go through bool.ToString and print as True or False, so every flag line
                // appears whether it is set or not.
                systemMessage += "IsDeduction: " + FROM.IsDeduction.ToString() + "\n";
                systemMessage += "IsOnceAtStart: " + FROM.IsOnceAtStart.ToString() + "\n";
                systemMessage += "IsOnceAtEnd: " + FROM.IsOnceAtEnd.ToString() + "\n";
                systemMessage += "IsMonthly: " + FROM.IsMonthly.ToString() + "\n";
                systemMessage += "IsYearly: " + FROM.IsYearly.ToString() + "\n";

                // All twelve month flags are printed no matter how IsMonthly or IsYearly are set,
                // so the reader sees the full month selection.
                systemMessage += "IsMonth01: " + FROM.IsMonth01.ToString() + "\n";
                systemMessage += "IsMonth02: " + FROM.IsMonth02.ToString() + "\n";
                systemMessage += "IsMonth03: " + FROM.IsMonth03.ToString() + "\n";
                systemMessage += "IsMonth04: " + FROM.IsMonth04.ToString() + "\n";
                systemMessage += "IsMonth05: " + FROM.IsMonth05.ToString() + "\n";
                systemMessage += "IsMonth06: " + FROM.IsMonth06.ToString() + "\n";
                systemMessage += "IsMonth07: " + FROM.IsMonth07.ToString() + "\n";
                systemMessage += "IsMonth08: " + FROM.IsMonth08.ToString() + "\n";
                systemMessage += "IsMonth09: " + FROM.IsMonth09.ToString() + "\n";
                systemMessage += "IsMonth10: " + FROM.IsMonth10.ToString() + "\n";
                systemMessage += "IsMonth11: " + FROM.IsMonth11.ToString() + "\n";
                systemMessage += "IsMonth12: " + FROM.IsMonth12.ToString() + "\n";
                systemMessage += "IsBySchedule: " + FROM.IsBySchedule.ToString() + "\n";

                if (FROM.MinViolationCount.HasValue)
                    systemMessage += "MinViolationCount: " + FROM.MinViolationCount.Value.ToString("G29") + "\n";
                    
                if (FROM.MaxViolationCount.HasValue)
                    systemMessage += "MaxViolationCount: " + FROM.MaxViolationCount.Value.ToString("G29") + "\n";

                if (FROM.PostingChartFK.HasValue)
                    systemMessage += "PostingChartFK: " + FROM.PostingChartFK.Value.ToString("G29") + "\n";

                // Notes is appended even when null, because concatenating null in C# adds nothing;
                // the line then reads "Notes: " followed by an empty value.
                systemMessage += "Notes: " + FROM.Notes + "\n";

                if (FROM.SysRef != null) systemMessage += "SysRef: " + FROM.SysRef + "\n";

                if (FROM.VehicleModelFK.HasValue)
                    systemMessage += "VehicleModelFK: " + FROM.VehicleModelFK.Value.ToString("G29") + "\n";

                string MailContactName = empEmail;

                // The sender address is fetched only inside this branch, so no user lookup happens
                // when there is no email recipient.
                string MailFrom = await CommonBusinessLogic.GetUserEmail();

                // The lookup's email result is passed as the contact. The subject upper-cases the
                // client name, so a client called north gives "NORTH - BilledVehicleItem has been
                // changed!".
                await Utils.SendMail(MailContactName, MailFrom, "", "", systemMessage,
                    systemName.ToUpper() + " - BilledVehicleItem has been changed!",
                        true, "", new string[0]);

                MailContactName = null;
                systemMessage = null;
            }

            // The SMS comes after the mail. If the mail step throws, this point is never reached
            // and no SMS goes out.
            if (empNumber != "")
                await Utils.SendSMS(empNumber, "The " + systemName + " BilledVehicleItem has been changed.", 
                    "", "Automated", "", "");
        }



        #endregion




        #region 122349757 - BilledVehicleItemSchedule

        /// <summary>
        /// Handles a BilledVehicleItemSchedule in the same way as the handler above, but the body
        /// is much shorter: two foreign keys, an optional amount, the billing period and optional
        /// references.
        /// </summary>
        public static async Task _122349757<T>(BilledVehicleItemSchedule FROM, Utils.CrudAction CrudAction,
            string VehicleRegNo, bool FromSMS)
            where T : BilledVehicleItemSchedule
        {
            string systemName = Utils.GetClientName();

            string empEmail = "";

            string empNumber = "";

            (empEmail, empNumber) = await Utils.GetEmailSmsAddress(FROM._TableName, FROM.EntryID, 
                empEmail, empNumber);

            if (empEmail != "") {

                string systemMessage = "";

                systemMessage = "The following changes have been made:\n" +
                            "EntryID: " + FROM.EntryID + "\n";

                if (CrudAction == Utils.CrudAction.Create)
                    systemMessage += "CreatedBy: " + FROM.CreatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Edit)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Delete)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                // Both foreign keys are always written with their plain ToString, whatever the
                // CrudAction.
                systemMessage += "BilledVehicleFK: " + FROM.BilledVehicleFK.ToString() + "\n";

                systemMessage += "BilledVehicleItemFK: " + FROM.BilledVehicleItemFK.ToString() + "\n";

                if (FROM.Amount.HasValue)
                    systemMessage += "Amount: " + FROM.Amount.Value.ToString("G29") + "\n";

                // BillYear and BillMonth are always printed as given, so a period appears as two
                // separate lines rather than one formatted date.
                systemMessage += "BillYear: " + FROM.BillYear.ToString() + "\n";
                systemMessage += "BillMonth: " + FROM.BillMonth.ToString() + "\n";

                if (FROM.PostingChartFK.HasValue)
                    systemMessage += "PostingChartFK: " + FROM.PostingChartFK.Value.ToString("G29") + "\n";

                // Unlike the billed item handler, this one drops the Notes line entirely when
                // Notes is null instead of printing an empty label.
                if (FROM.Notes != null) systemMessage += "Notes: " + FROM.Notes + "\n";

                if (FROM.SysRef != null) systemMessage += "SysRef: " + FROM.SysRef + "\n";

                string MailContactName = empEmail;

                string MailFrom = await CommonBusinessLogic.GetUserEmail();

                // The subject and the SMS name this record VehicleTrackerItemSchedule rather than
                // the class name, so anyone searching mailboxes or SMS logs must look for that
                // text.
                await Utils.SendMail(MailContactName, MailFrom, "", "", systemMessage,
                    systemName.ToUpper() + " - VehicleTrackerItemSchedule has been changed!",
                        true, "", new string[0]);

                MailContactName = null;
                systemMessage = null;
            }

            if (empNumber != "")
                await Utils.SendSMS(empNumber, "The " + systemName + " VehicleTrackerItemSchedule has been changed.", 
                    "", "Automated", "", "");

        }
        #endregion

        #region 122891653 - VehicleRegistration
        /// <summary>
        /// Handles a VehicleRegistration through the same lookup, mail and SMS path. The body
        /// covers the vehicle, the registration and expiration dates, the registering company, the
        /// amount, the billing links and the optional registration number.
        /// </summary>
        public static async Task _122891653<T>(VehicleRegistration FROM, Utils.CrudAction CrudAction, 
            string VehicleRegNo, bool FromSMS)
            where T : VehicleRegistration
        {
            string systemName = Utils.GetClientName();

            string empEmail = "";

            string empNumber = "";

            (empEmail, empNumber) = await Utils.GetEmailSmsAddress(FROM._TableName, FROM.EntryID, empEmail, empNumber);

            if (empEmail != "") {

                string systemMessage = "";

                systemMessage = "The following changes have been made:\n" +
                            "EntryID: " + FROM.EntryID + "\n";

                if (CrudAction == Utils.CrudAction.Create)
                    systemMessage += "CreatedBy: " + FROM.CreatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Edit)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Delete)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                systemMessage += "VehicleFK: " + FROM.VehicleFK.ToString() + "\n";

                // RegistrationDate is always written, while ExpirationDate below is added only
                // when it has a value; both use the same hyphenated date pattern.
                systemMessage += "RegistrationDate: " +
                    FROM.RegistrationDate.ToString("dd-MMM-yyyy") + "\n";

                if (FROM.ExpirationDate.HasValue)
                    systemMessage += "ExpirationDate: " +
                        FROM.ExpirationDate.Value.ToString("dd-MMM-yyyy") + "\n";

                systemMessage += "RegisterCompanyFK: " + FROM.RegisterCompanyFK.ToString() + "\n";

                // RegisteredByOwner prints as True or False. Amount is formatted with G29 directly
                // and without a HasValue check, so it is written on every call.
                systemMessage += "RegisteredByOwner: " + FROM.RegisteredByOwner.ToString() + "\n";
                systemMessage += "Amount: " + FROM.Amount.ToString("G29") + "\n";
                systemMessage += "BillItemFK: " + FROM.BillItemFK.ToString() + "\n";
                // RegistrationNumber is a reference value, so it is checked for null rather than
                // HasValue, and the line is left out when it is missing.
                if (FROM.RegistrationNumber != null) systemMessage += "RegistrationNumber: " +
                        FROM.RegistrationNumber + "\n";

                if (FROM.BillDetailsFK.HasValue)
                    systemMessage += "BillDetailsFK: " + FROM.BillDetailsFK.Value.ToString("G29") + "\n";

                if (FROM.SysRef != null) systemMessage += "SysRef: " + FROM.SysRef + "\n";

                string MailContactName = empEmail;

                string MailFrom = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(MailContactName, MailFrom, "", "", systemMessage,
                    systemName.ToUpper() + " - TranspVehicleRegistration has been changed!",
                        true, "", new string[0]);

                MailContactName = null;
                systemMessage = null;
            }

            if (empNumber != "")
                await Utils.SendSMS(empNumber, "The " + systemName + " TranspVehicleRegistration has been changed.", 
                    "", "Automated", "", "");

        }
        #endregion

        #region 123052500 - VehicleRoadWorthiness
        /// <summary>
        /// Handles a VehicleRoadWorthiness. It is the only handler whose mail subject names the
        /// action taken, but it uses the same lookup, body building and SMS step as the others.
        /// </summary>
        public static async Task _123052500<T>(VehicleRoadWorthiness FROM, Utils.CrudAction CrudAction,
            string VehicleRegNo, bool FromSMS)
            where T : VehicleRoadWorthiness
        {
            string systemName = Utils.GetClientName();

            string empEmail = "";

            string empNumber = "";

            (empEmail, empNumber) = await Utils.GetEmailSmsAddress(FROM._TableName, FROM.EntryID, 
                    empEmail, empNumber);

            if (empEmail != "") {

                // Works out the verb for the subject from CrudAction: Create gives Added, Edit
                // gives Updated and Delete gives Deleted. Any other value leaves it empty, and the
                // subject then ends in "has been !".
                string action = ""; if (CrudAction == Utils.CrudAction.Create)

                    action = "Added";

                if (CrudAction == Utils.CrudAction.Edit)

                    action = "Updated";

                if (CrudAction == Utils.CrudAction.Delete)

                    action = "Deleted";

                string systemMessage = "";

                systemMessage = "The following changes have been made:\n" +
                            "EntryID: " + FROM.EntryID + "\n";

                if (CrudAction == Utils.CrudAction.Create)
                    systemMessage += "CreatedBy: " + FROM.CreatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Edit)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                if (CrudAction == Utils.CrudAction.Delete)
                    systemMessage += "UpdatedBy: " + FROM.UpdatedBy + "\n";

                // VehicleFK is concatenated without an explicit ToString, so C# converts it
                // implicitly; a null value would add nothing after the label.
                systemMessage += "VehicleFK: " + FROM.VehicleFK + "\n";

                systemMessage += "RegistrationDate: " +
                    FROM.RegistrationDate.ToString("dd-MMM-yyyy") + "\n";

                if (FROM.ExpirationDate.HasValue)
                    systemMessage += "ExpirationDate: " +
                        FROM.ExpirationDate.Value.ToString("dd-MMM-yyyy") + "\n";

                systemMessage += "RegisterCompanyFK: " + FROM.RegisterCompanyFK.ToString() + "\n";
                systemMessage += "Amount: " + FROM.Amount.ToString("G29") + "\n";

                // ReminderCutOffDay is formatted with the same date pattern as RegistrationDate
                // and is always written, so it must hold a date value.
                systemMessage += "ReminderCutOffDay: " +
                    FROM.ReminderCutOffDay.ToString("dd-MMM-yyyy") + "\n";
                systemMessage += "BillItemFK: " + FROM.BillItemFK.ToString() + "\n";
                if (FROM.SysRef != null) systemMessage += "SysRef: " + FROM.SysRef + "\n";

                // TransporterFK is the last field in the body and is written only when set, using
                // G29 like the other optional keys.
                if (FROM.TransporterFK.HasValue)
                    systemMessage += "TransporterFK: " + FROM.TransporterFK.Value.ToString("G29") + "\n";

                string MailContactName = empEmail;

                string MailFrom = await CommonBusinessLogic.GetUserEmail();

                // The argument order here matches the other three handlers: the contact is
                // passed first and MailFrom second.
                await Utils.SendMail(MailContactName, MailFrom, "", "", systemMessage,
                    systemName.ToUpper() + " - TranspVehicleRoadWorthiness has been " + action + "!",
                        true, "", new string[0]);

                empEmail = null;
                MailContactName = null;
                systemMessage = null;
            }

            // The SMS text says only "has been changed" whatever the action, unlike the mail
            // subject, which names Added, Updated or Deleted.
            if (empNumber != "")
                await Utils.SendSMS(empNumber, "The " + systemName + " TranspVehicleRoadWorthiness has been changed.", 
                    "", "Automated", "", "");

        }
        #endregion

    }
}
