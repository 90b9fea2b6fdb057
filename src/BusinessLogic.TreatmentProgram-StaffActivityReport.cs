using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Per-entity hooks run around create, edit and delete. Validation methods reject by throwing;
    /// notification methods send mail, and for some entities an SMS, to the contacts found for the
    /// entry.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// The mail bodies are HTML built with br and table tags, so every free-text value goes
        /// through here to encode markup characters. A null value becomes an empty string rather
        /// than throwing.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Performs no checks and completes at once; it keeps the same awaitable shape as the hooks
        /// that do validate.
        /// </summary>
        public async Task TreatmentProgramCrudValidation(TreatmentProgram TreatmentProgram, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        public async Task TreatmentProgramCrudNotificationForTreatmentSupervisor(TreatmentProgram TreatmentProgram, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(TreatmentProgram._TableName, TreatmentProgram.EntryID, _AccountEmail, _AccountPhone);

            // Mail goes out only when a non-empty address is held; an empty string means no mail.
            if (_AccountEmail != "")
            {
                var eBody = "";
                // CrudAction holds one value, so only one group of lines is added: two lines for
                // Create, one for Edit or Delete.
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "new entry into treatment program table has been created with ID " + TreatmentProgram.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + TreatmentProgram.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "treatment program entry with ID " + TreatmentProgram.EntryID + " has been updated by user id " + TreatmentProgram.UpdatedBy + "<br>";
                // The deleting user is read from UpdatedBy, the same field used for edits.
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "treatment program entry with ID " + TreatmentProgram.EntryID + " has been deleted by user id " + TreatmentProgram.UpdatedBy + "<br>";
                eBody = eBody + "Treatment Program Title " + HtmlText(TreatmentProgram.TreatmentProgramName) + "<br>";

                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                // ClientName must not be null here, since ToUpper is called on it.
                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "careflokker Notification for Treatment Program" + ClientName.ToUpper(), true, "");
            }

        }

        public async Task TreatmentProgramCrudNotificationForTreatmentTeam(TreatmentProgram TreatmentProgram, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        public async Task TreatmentProgramCrudNotificationForNurseTech(TreatmentProgram TreatmentProgram, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        public async Task TreatmentStopReasonCrudValidation(TreatmentStopReason TreatmentStopReason, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        public async Task TreatmentStopReasonCrudNotification(TreatmentStopReason TreatmentStopReason, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(TreatmentStopReason._TableName, TreatmentStopReason.EntryID, _AccountEmail, _AccountPhone);

            if (_AccountEmail != "")
            {
                var eBody = "";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "new treatment stop record has been created with ID " + TreatmentStopReason.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + TreatmentStopReason.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "treatment stop reason entry with ID " + TreatmentStopReason.EntryID + " has been updated by user id " + TreatmentStopReason.UpdatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "treatment stop reason entry with ID " + TreatmentStopReason.EntryID + " has been deleted by user id " + TreatmentStopReason.UpdatedBy + "<br>";
                eBody = eBody + "treatment stop reason Code " + HtmlText(TreatmentStopReason.TreatmentStopReasonCode) + "<br>";
                eBody = eBody + "treatment stop reason " + HtmlText(TreatmentStopReason.TreatmentStopReasonName) + "<br>";

                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "treatment stop reason Notification - " + ClientName.ToUpper(), true, "");

            }

        }

        public async Task StaffActivityTypeCrudValidation(StaffActivityType StaffActivityType, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Builds a fixed header, then the entry ID, then one line naming the acting user for the
        /// given action.
        /// </summary>
        public async Task StaffActivityTypeCrudNotification(StaffActivityType StaffActivityType, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(StaffActivityType._TableName, StaffActivityType.EntryID, _AccountEmail, _AccountPhone);

            if (_AccountEmail != "")
            {
                var eBody = "staff activity type Notification<br>";
                eBody = eBody + "entry with ID " + StaffActivityType.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + StaffActivityType.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "updated by user id " + StaffActivityType.UpdatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "deleted by user id " + StaffActivityType.UpdatedBy + "<br>";
                eBody = eBody + "staff activity type " + HtmlText(StaffActivityType.StaffActivityTypeName) + "<br>";

                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "Notification - " + ClientName.ToUpper() + " - staff activity type", true, "");

            }

            // The SMS check is independent of the mail check, so a phone number alone still
            // triggers the text. The text only points the reader to the mail.
            if (_AccountPhone != "")
            {
                await MyCode.Utils.SendSMS(_AccountPhone, "staff activity type notification - " + ClientName + ". Please check your mail", "", " ", "", "");
            }

        }

        public async Task RulingTypeCrudNotification(RulingType RulingType, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(RulingType._TableName, RulingType.EntryID, _AccountEmail, _AccountPhone);

            if (_AccountEmail != "")
            {
                var eBody = "ruling type Notification<br>";
                eBody = eBody + "entry with ID " + RulingType.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + RulingType.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "updated by user id " + RulingType.UpdatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "deleted by user id " + RulingType.UpdatedBy + "<br>";
                eBody = eBody + "ruling type " + HtmlText(RulingType.RulingTypeName) + "<br>";

                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "Notification - " + ClientName.ToUpper() + " - ruling type", true, "");

            }

            if (_AccountPhone != "")
            {
                await MyCode.Utils.SendSMS(_AccountPhone, "ruling type notification - " + ClientName + ". Please check your mail", "", " ", "", "");
            }

        }

        /// <summary>
        /// Rejects a staff report by throwing; nothing is saved-side here, so every check below
        /// must pass for the change to go through. The customer is checked first so that the
        /// navigation properties used afterwards are read only after that call returns.
        /// </summary>
        public async Task StaffReportByCustomerCrudValidation(StaffReportByCustomer StaffReportByCustomer, MyCode.Utils.CrudAction CrudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(StaffReportByCustomer.CustomerCustomerFK);

            // A corporate customer is compared by employer; a non-corporate customer is compared
            // by employee link. Exactly one branch runs, decided only by whether CorporateFK has a
            // value.
            if (StaffReportByCustomer.CustomerCustomerFK.CorporateFK.HasValue == true)
            {
                // The employee's EmployerFK must have a value for corporate customers, since
                // .Value throws when it is empty. The report is refused when the employer and the
                // customer's corporate record are the same.
                if (StaffReportByCustomer.StaffActivityReportStaffActivityReportFK.EmployeeEmployeeFk.EmployerFK.Value == StaffReportByCustomer.CustomerCustomerFK.CorporateFK.Value)
                {
                    throw new Exception("cannot create staff report for " + CommonBusinessLogic.CustomerFullName(StaffReportByCustomer.CustomerCustomerFK));
                }
            }
            else
            {
                // Any employee row linked to this customer's non-corporate record blocks the
                // report; the count of matches does not matter, and only the first is used for the
                // message.
                var _AssignedEmployee = await global::ErpWeb.Services.Models.DTO.Employee("SELECT * FROM tbEmployee WHERE nonCorporateFk = " + StaffReportByCustomer.CustomerCustomerFK.NoncorporateFK.ToString());
                if (_AssignedEmployee.Any() == true)
                {
                    throw new Exception("cannot create staff report for " + CommonBusinessLogic.CustomerFullName(_AssignedEmployee[0].NoncorporateNoncorporateFK));
                }
            }

            // An activity date later than the report's EndDate is refused; an equal date passes.
            if (StaffReportByCustomer.ActivityDate > StaffReportByCustomer.StaffActivityReportStaffActivityReportFK.EndDate)
            {
                throw new Exception("Activity Date is " + StaffReportByCustomer.ActivityDate.ToString() + ". It is beyond staff report period which is " + StaffReportByCustomer.StaffActivityReportStaffActivityReportFK.EndDate.ToString());
            }


            // Only face records with imageType 'Registered' count. The ordering puts the record
            // with the latest registrationEndDate first.
            var _BiometricFaces = await StaffReportByCustomer.StaffActivityReportStaffActivityReportFK.EmployeeEmployeeFk.NoncorporateNoncorporateFK.BiometricFaceNoncorporateFKs("and imageType = 'Registered' order by registrationEndDate desc");
            // Zero registered faces for the planned caregiver rejects the report, naming that
            // caregiver.
            if (_BiometricFaces.Any() == false)
            {
                _BiometricFaces = null;
                throw new Exception("no valid bio metric face data available against planned care giver " + CommonBusinessLogic.CustomerFullName(StaffReportByCustomer.StaffActivityReportStaffActivityReportFK.EmployeeEmployeeFk.NoncorporateNoncorporateFK));
            }


        }

        public async Task StaffReportByCustomerCrudNotification(StaffReportByCustomer StaffReportByCustomer, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(StaffReportByCustomer._TableName, StaffReportByCustomer.EntryID, _AccountEmail, _AccountPhone);

            if (_AccountEmail != "")
            {
                var eBody = "staff report by customer Notification<br>";
                eBody = eBody + "entry with ID " + StaffReportByCustomer.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + StaffReportByCustomer.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "updated by user id " + StaffReportByCustomer.UpdatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "deleted by user id " + StaffReportByCustomer.UpdatedBy + "<br>";
                // The report and activity type keys are appended as raw values without HtmlText.
                eBody = eBody + "Staff Activity Report " + StaffReportByCustomer.StaffActivityReportFK + "<br>";
                // Both customer lines appear if both keys are set, and neither appears if both are
                // null.
                if (StaffReportByCustomer.CustomerCustomerFK.CorporateFK != null) eBody = eBody + "customer " + HtmlText(StaffReportByCustomer.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "<br>";
                if (StaffReportByCustomer.CustomerCustomerFK.NoncorporateFK != null) eBody = eBody + "customer " + HtmlText(StaffReportByCustomer.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "<br>";
                // Two decimals are always shown with group separators, e.g. 1234.5 becomes
                // "1,234.50"; separators follow the current culture.
                eBody = eBody + "Amount Involved " + StaffReportByCustomer.AmountInvolved.ToString("#,0.00") + "<br>";
                // Day without leading zero, abbreviated month name, four-digit year, then 12-hour
                // time with the AM/PM designator; month names and designators follow the current
                // culture.
                eBody = eBody + "Activity Date " + StaffReportByCustomer.ActivityDate.ToString("d MMM yyyy h:mmtt") + "<br>";
                eBody = eBody + "staff activity type " + StaffReportByCustomer.StaffActivityTypeFK + "<br>";
                eBody = eBody + "Activity details " + HtmlText(StaffReportByCustomer.ActivityDetails) + "<br>";
                // The line is left out entirely when SysRef is null, while a null ActivityDetails
                // still prints its label with empty text.
                if (StaffReportByCustomer.SysRef != null) eBody = eBody + "System reference " + HtmlText(StaffReportByCustomer.SysRef) + "<br>";

                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "Notification - " + ClientName.ToUpper() + " - staff report by customer", true, "");

            }

            if (_AccountPhone != "")
            {
                await MyCode.Utils.SendSMS(_AccountPhone, "staff report by customer notification - " + ClientName + ". Please check your mail", "", " ", "", "");
            }

        }

        public async Task StaffActivityReportCrudValidation(StaffActivityReport StaffActivityReport, MyCode.Utils.CrudAction CrudAction)
        {
            await Task.CompletedTask;
        }

        public async Task StaffActivityReportCrudNotification(StaffActivityReport StaffActivityReport, MyCode.Utils.CrudAction CrudAction)
        {
            var ClientName = MyCode.Utils.GetClientName();

            var _AccountEmail = "";
            var _AccountPhone = "";

            (_AccountEmail, _AccountPhone) = await MyCode.Utils.GetEmailSmsAddress(StaffActivityReport._TableName, StaffActivityReport.EntryID, _AccountEmail, _AccountPhone);

            if (_AccountEmail != "")
            {
                var eBody = "";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "new staff report record has been created with ID " + StaffActivityReport.EntryID + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Create) eBody = eBody + "created by user id " + StaffActivityReport.CreatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Edit) eBody = eBody + "staff report entry with ID " + StaffActivityReport.EntryID + " has been updated by user id " + StaffActivityReport.UpdatedBy + "<br>";
                if (CrudAction == MyCode.Utils.CrudAction.Delete) eBody = eBody + "staff report entry with ID " + StaffActivityReport.EntryID + " has been deleted by user id " + StaffActivityReport.UpdatedBy + "<br>";
                eBody = eBody + "Visit Date " + StaffActivityReport.ReportDate.ToString("d MMM yyyy h:mmtt") + "<br>";
                // The reference line appears only when StaffActivityReportFK is set.
                if (StaffActivityReport.StaffActivityReportFK != null) { eBody = eBody + "Staff Report Ref " + StaffActivityReport.StaffActivityReportFK + "<br>"; }



                // Each row below is a two-cell label and value pair; the table is closed after the
                // last row, so new rows belong before it.
                eBody = eBody + "<table>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Start Date";
                eBody = eBody + "</td><td>";
                eBody = eBody + StaffActivityReport.StartDate.ToString("d MMM yyyy h:mmtt");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "End Date";
                eBody = eBody + "</td><td>";
                eBody = eBody + StaffActivityReport.EndDate.ToString("d MMM yyyy h:mmtt");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Worked Hours...";
                eBody = eBody + "</td><td>";
                eBody = eBody + "$" + StaffActivityReport.WorkedHours.ToString("d MMM yyyy h:mmtt");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Pay Rate";
                eBody = eBody + "</td><td>";
                // Up to two decimals, with trailing zeros dropped, e.g. 1234.5 becomes "1,234.5"
                // and 10 becomes "10".
                eBody = eBody + "$" + StaffActivityReport.PayRate.ToString("#,0.##");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Sub Total ";
                eBody = eBody + "</td><td>";
                eBody = eBody + "$" + StaffActivityReport.SubTotal.ToString("#,0.##");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "GST Rate";
                eBody = eBody + "</td><td>";
                eBody = eBody + "$" + StaffActivityReport.GSTRate.ToString("#,0.##");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "GST Amount";
                eBody = eBody + "</td><td>";
                eBody = eBody + "$" + StaffActivityReport.GSTAmount.ToString("#,0.##");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Invoiced Amount";
                eBody = eBody + "</td><td>";
                eBody = eBody + "$" + StaffActivityReport.InvoicedAmount.ToString("#,0.##");
                eBody = eBody + "</td></tr>";

                eBody = eBody + "<tr><td>";
                eBody = eBody + "Work Status";
                eBody = eBody + "</td><td>";
                // WorkStatus is the only free-text cell in the table, so it is the only one
                // encoded.
                eBody = eBody + HtmlText(StaffActivityReport.WorkStatus);
                eBody = eBody + "</td></tr>";


                eBody = eBody + "</table>";



                var ToMail = _AccountEmail;
                var UserMail = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(ToMail, UserMail, "", "", eBody, "staff report Notification - " + ClientName.ToUpper(), true, "");

            }

        }

    }
}
