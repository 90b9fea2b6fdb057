/*
 * Builds and sends change notices for four record kinds: employee net pay, employee attendance,
 * Form-Q and Form-Q duty assessment, each after a create, edit or delete. Every method follows the
 * same path: look up the email and SMS values tied to the record's table and entry ID, and if the
 * email value is non-empty, join a labelled piece per field and mail it from that value to the
 * current user's address. If the SMS value is non-empty, a short text naming the client is sent as
 * well. The Form-Q method also adds links to attachment files found on disk under a per-client,
 * per-entry folder, so it needs a live HTTP request.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region EmployeeNetpay

        /// <summary>
        /// Needs rec.EmployeeEmployeeFK loaded, because the employee's names are read from it with
        /// no null check. Email and SMS are decided separately, so either, both or neither may go
        /// out.
        /// </summary>
        public async Task EmployeeNetpayCRUDNotifications(EmployeeNetpay rec, Utils.CrudAction action)
        {
            // Read once and used by both channels; only the email body upper-cases it.
            string clientName = Utils.GetClientName();
            // These empty strings are replaced by the tuple GetEmailSmsAddress returns, and a
            // channel is skipped only when its returned value equals the empty string.
            string major = "";
            string minor = "";
            (major, minor) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, major, minor);
                
            if (major != "")
            {
                // Each field is added as a label, its value and the piece for 1490130, so the
                // order of the statements below is the order of fields in the mail.
                string subject =  global::A.OTWB.B(3059789);
                subject += global::A.OTWB.B(2951020) + rec.EntryID + global::A.OTWB.B(1490130);
                // Only Create, Edit and Delete add an actor field: Create names CreatedBy, while
                // Edit and Delete both name UpdatedBy. Any other action adds nothing here.
                if (action == Utils.CrudAction.Create) subject += global::A.OTWB.B(2951041) + rec.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) subject += global::A.OTWB.B(2951066) + rec.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) subject += global::A.OTWB.B(2951089) + rec.UpdatedBy + global::A.OTWB.B(1490130);                                   
                // The middle name and its separator are added only when non-null, so first name A,
                // no middle name and last name C give A, separator, C, with no doubled separator.
                subject += global::A.OTWB.B(2967043) + rec.EmployeeFK + global::A.OTWB.B(9524) + rec.EmployeeEmployeeFK.FirstName + global::A.OTWB.B(2154) + (rec.EmployeeEmployeeFK.MiddleName != null ? rec.EmployeeEmployeeFK.MiddleName + global::A.OTWB.B(2154) : "") + rec.EmployeeEmployeeFK.LastName + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3059933) + rec.PayRollProcessFK + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3059970) + rec.GrossPay + global::A.OTWB.B(1490130);
                // Nullable fields from here on are appended only when they hold a value, so an
                // absent field leaves no label at all.
                if (rec.SysRef != null) subject += global::A.OTWB.B(2951187) + rec.SysRef + global::A.OTWB.B(1490130);
                if (rec.GrossDeductions != null) subject += global::A.OTWB.B(3059993) + rec.GrossDeductions.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // EmailSent takes the format for 2954571, while the numeric keys below use the one
                // for 1485974.
                if (rec.EmailSent != null) subject += global::A.OTWB.B(3060030) + rec.EmailSent.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // IsArrears is never skipped and appears as its bool text.
                subject += global::A.OTWB.B(3060055) + rec.IsArrears.ToString() + global::A.OTWB.B(1490130);
                if (rec.ArrearsPayRollProcessFK != null) subject += global::A.OTWB.B(3060076) + rec.ArrearsPayRollProcessFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.PayGradeFK != null) subject += global::A.OTWB.B(3060129) + rec.PayGradeFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.MainDeploymentFK != null) subject += global::A.OTWB.B(3060152) + rec.MainDeploymentFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.MaxWithdrawalAllowed != null) subject += global::A.OTWB.B(3060187) + rec.MaxWithdrawalAllowed.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.PayeeBankAccountFK != null) subject += global::A.OTWB.B(3060236) + rec.PayeeBankAccountFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.PaySlipUrl != null) subject += global::A.OTWB.B(3060277) + rec.PaySlipUrl + global::A.OTWB.B(1490130);
                if (rec.JobFK != null) subject += global::A.OTWB.B(2969713) + rec.JobFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                   
                string from_ = major;
                // The recipient is whatever GetUserEmail returns, not an address read from the
                // record.
                string to = await CommonBusinessLogic.GetUserEmail();
                // The joined field text goes in the fifth position and a short text with the
                // upper-cased client name in the sixth; the two empty strings and true are passed
                // as they are.
                await Utils.SendMail(from_, to, "", "", subject, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3060306), true);
            }


            if (minor != "")
            {
                // The SMS carries only the client name between fixed pieces, with no record
                // fields, and is sent whether or not an email went out.
                await Utils.SendSMS(minor, global::A.OTWB.B(3060337) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region EmployeeAttendance

        /// <summary>
        /// Besides EmployeeEmployeeFK, AttendanceTypeAttendanceTypeFK must be loaded whenever
        /// AttendanceTypeFK is set, since its name is read without a check.
        /// </summary>
        public async Task EmployeeAttendanceCRUDNotifications(EmployeeAttendance rec, Utils.CrudAction action, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string major = "";
            string minor = "";
            (major, minor) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, major, minor);

            if (major != "")
            {
                string subject =  global::A.OTWB.B(3062129);
                subject += global::A.OTWB.B(2951020) + rec.EntryID + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) subject += global::A.OTWB.B(2951041) + rec.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) subject += global::A.OTWB.B(2951066) + rec.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) subject += global::A.OTWB.B(2951089) + rec.UpdatedBy + global::A.OTWB.B(1490130);                   
                subject += global::A.OTWB.B(2967043) + rec.EmployeeFK + global::A.OTWB.B(9524) + rec.EmployeeEmployeeFK.FirstName + global::A.OTWB.B(2154) + (rec.EmployeeEmployeeFK.MiddleName != null ? rec.EmployeeEmployeeFK.MiddleName + global::A.OTWB.B(2154) : "") + rec.EmployeeEmployeeFK.LastName + global::A.OTWB.B(1490130);
                if (rec.AttendanceTypeFK != null) subject += global::A.OTWB.B(3062281) + rec.AttendanceTypeAttendanceTypeFK.AttendanceTypeName + global::A.OTWB.B(1490130);
                // The label is added even when StartDate is null; the null-conditional call then
                // yields null, which concatenates as an empty value.
                subject += global::A.OTWB.B(2956435) + rec.StartDate?.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (rec.EndDate != null) subject += global::A.OTWB.B(2956460) + rec.EndDate.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                // The address location is always added, as its key followed by the text
                // GetAddressLocation builds from the loaded navigation.
                subject += global::A.OTWB.B(2984329) + rec.AddressLocationFK + global::A.OTWB.B(9524) + CommonBusinessLogic.GetAddressLocation(rec.AddressLocationAddressLocationFK) + global::A.OTWB.B(1490130);
                if (rec.SysRef != null) subject += global::A.OTWB.B(2951187) + rec.SysRef + global::A.OTWB.B(1490130);                                      
                    
                string from_ = major;
                string to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from_, to, "", "", subject, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3062316), true);
            }

            if (minor != "")
            {
                await Utils.SendSMS(minor, global::A.OTWB.B(3062355) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region Formq

        /// <summary>
        /// Needs HttpContext.Current whenever the record has attachments, because the folder and
        /// link base come from the running request.
        /// </summary>
        public async Task FormqCRUDNotifications(Formq rec, Utils.CrudAction action, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string major = "";
            string minor = "";
            (major, minor) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, major, minor);

            if (major != "")
            {

                string subject = global::A.OTWB.B(3063199);
                subject += global::A.OTWB.B(2951020) + rec.EntryID + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) subject += global::A.OTWB.B(2951041) + rec.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) subject += global::A.OTWB.B(2951066) + rec.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) subject += global::A.OTWB.B(2951089) + rec.UpdatedBy + global::A.OTWB.B(1490130);
                // Applicant, bank accounts, supplier and origin port are added as raw key values
                // with no lookup; only the currency below also shows a name.
                subject += global::A.OTWB.B(3063322) + rec.ApplicantFK + global::A.OTWB.B(1490130);
                // ApplicationDate is non-nullable and shares the format for 2953735 with
                // ShipmentDate and ArrivalDate.
                subject += global::A.OTWB.B(3063345) + rec.ApplicationDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3063382) + rec.ImportValue + global::A.OTWB.B(1490130);
                // CurrencyCurrencyFK must be loaded whenever CurrencyFK is set.
                if (rec.CurrencyFK != null) subject += global::A.OTWB.B(2961605) + rec.CurrencyFK + global::A.OTWB.B(9524) + rec.CurrencyCurrencyFK.CurrencyName + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3063411) + rec.ApplicantBankAccountFK + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3063460) + rec.SupplierFK + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3063481) + rec.SupplierBankAccountFK + global::A.OTWB.B(1490130);
                if (rec.SupplierInvoiceRef != null) subject += global::A.OTWB.B(3063528) + rec.SupplierInvoiceRef + global::A.OTWB.B(1490130);
                subject += global::A.OTWB.B(3063573) + rec.OriginPortFK + global::A.OTWB.B(1490130);
                if (rec.ShipmentDate != null) subject += global::A.OTWB.B(3063600) + rec.ShipmentDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (rec.ArrivalDate != null) subject += global::A.OTWB.B(3063631) + rec.ArrivalDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (rec.CarriageModeFK != null) subject += global::A.OTWB.B(3063660) + rec.CarriageModeFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.BillDetailsFK != null) subject += global::A.OTWB.B(2969724) + rec.BillDetailsFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.SysRef != null) subject += global::A.OTWB.B(2951187) + rec.SysRef + global::A.OTWB.B(1490130);

                // attach files (if possible)
                var FormqAttachmentRecords = await rec.FormqAttachmentFormqFKs(global::A.OTWB.B(2954852));
                // With no attachment rows, the whole block is skipped and the disk is never
                // touched.
                if (FormqAttachmentRecords.Any())
                {
                    // The folder is resolved from the client name and EntryID, so each client and
                    // entry has its own directory.
                    string folderPath = System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(3063691) + clientName + global::A.OTWB.B(9524) + rec.EntryID);
                        
                    // A missing folder means no attachment section at all, even though attachment
                    // rows exist.
                    if (System.IO.Directory.Exists(folderPath))
                    {
                        // This piece is added as soon as the folder exists, even if no file below
                        // passes the check.
                        subject += global::A.OTWB.B(2954964);

                        var mapPathBaseUri_= System.Web.HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        var baseDelimitedUri_ = System.Web.HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + System.Web.HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        // Turns the physical folder path into a web address by swapping the mapped
                        // root prefix for the request's scheme and authority, then replacing one
                        // text with another across the result.
                        var filesPath_or_baseDelimitedUri = folderPath.Replace(mapPathBaseUri_, baseDelimitedUri_).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));
                        // A single Form-Q may have multiple attachments
                        foreach (FormqAttachment rec_a in await rec.FormqAttachmentFormqFKs(global::A.OTWB.B(2954852)))
                        {
                            // Null rows and files not present in the folder are skipped silently,
                            // so the links list only files that exist on disk.
                            if (rec_a != null && System.IO.File.Exists( System.IO.Path.Combine(folderPath,  rec_a.Filename)))
                            {
                                // append file attachment Url. 
                                string href_kuoteFile = filesPath_or_baseDelimitedUri + global::A.OTWB.B(9524) + System.Web.HttpUtility.UrlEncode(rec_a.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));                                   
                                // The same address is inserted twice between fixed pieces.
                                subject += global::A.OTWB.B(2955077) + href_kuoteFile + global::A.OTWB.B(2955096) + href_kuoteFile + global::A.OTWB.B(2955101);
                            }
                        }
                    }                       
                }

                string from_ = major;
                string to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from_, to, "", "", subject, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3063770), true);
            }

            if (minor != "")
            {
                await Utils.SendSMS(minor, global::A.OTWB.B(3063783) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region FormqDutyAssessment

        /// <summary>
        /// Its own labels come from "".A with numbers, while the shared pieces such as entry ID,
        /// actor and SysRef still come from A.OTWB.B.
        /// </summary>
        public async Task FormqDutyAssessmentCRUDNotifications(FormqDutyAssessment rec, Utils.CrudAction action, string note = "", bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string major = "";
            string minor = "";
            (major, minor) = await Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, major, minor);

            if (major != "")
            {
                string subject =  "".A(1640);
                subject += global::A.OTWB.B(2951020) + rec.EntryID + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) subject += global::A.OTWB.B(2951041) + rec.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) subject += global::A.OTWB.B(2951066) + rec.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) subject += global::A.OTWB.B(2951089) + rec.UpdatedBy + global::A.OTWB.B(1490130);                    
                // FormqFK and MethodOfValuationFK are always added as raw key values.
                subject += "".A(1803) + rec.FormqFK + global::A.OTWB.B(1490130);
                subject += "".A(1826) + rec.MethodOfValuationFK + global::A.OTWB.B(1490130);
                // AdditionFees and Discount are optional and use the format for 1485974 when
                // present.
                if (rec.AdditionFees != null) subject += "".A(1851) + rec.AdditionFees.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.Discount != null) subject += "".A(1872) + rec.Discount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (rec.SysRef != null) subject += global::A.OTWB.B(2951187) + rec.SysRef + global::A.OTWB.B(1490130);
                    
                string from_ = major;
                string to = await CommonBusinessLogic.GetUserEmail();
                // Mailed the same way as the other notices, with its own closing piece after the
                // upper-cased client name.
                await Utils.SendMail(from_, to, "", "", subject, global::A.OTWB.B(1490557) + clientName.ToUpper() + "".A(1940), true);
            }

            if (minor != "")
            {
                // As in the other methods, the SMS names only the client and is independent of the
                // email branch.
                await Utils.SendSMS(minor, "".A(1947) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion
    }
}
