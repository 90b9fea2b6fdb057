/*
 * Sends create, edit and delete notifications for employee attendance, attendance detail, customer
 * turnover and Formq records, plus two validation hooks. Each notifier starts by resolving the
 * client name and asking GetEmailSmsAddress for recipients, keyed by the record's _TableName and
 * EntryID. It then builds an Arabic HTML email body from the record and its navigation properties
 * and sends it with Utils.SendMail. A short SMS follows through Utils.SendSMS. Email and SMS are
 * decided independently: an empty string for either address skips only that channel. Within this
 * file, the validation method for attendance details calls ValidateCustomer, and the other
 * validation methods for attendance, turnover and Formq send notifications or do nothing.
 */
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region Employee Attendence

    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the attendance notification. The audit line depends on crudAction: Create prints
        /// CreatedBy, while Edit and Delete print UpdatedBy. Any other action value adds no audit
        /// line, but the email still goes out.
        /// </summary>
        async public static Task EmployeeAttendanceValidateAndSend(EmployeeAttendance theEmployeeAttendance, Utils.CrudAction crudAction)
        {
            //Technical
            string ClientName = GetClientName();
            // Both addresses start as empty strings and are passed into GetEmailSmsAddress, whose
            // returned tuple overwrites them. The empty string then serves as the "no recipient"
            // sentinel tested below.
            string EmailAddressTo = "", SmSAddressTo = "";
            (EmailAddressTo, SmSAddressTo) = await GetEmailSmsAddress(theEmployeeAttendance._TableName, theEmployeeAttendance.EntryID, EmailAddressTo, SmSAddressTo);
            // The email body is built and sent only when an email recipient came back. The SMS
            // check further down runs whether or not this branch ran.
            if (EmailAddressTo != "")
            {
                string msg = " <span><h3>المناوبين لعمل القادم مرفق في الملحقات</h3>";
                msg = msg + "<h5> معرف الجدول: " + theEmployeeAttendance.EntryID.ToString() + "</h5>";
                if (crudAction == CrudAction.Create) msg = msg + "<h5> مسجل على يد المستخدم : " + theEmployeeAttendance.CreatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Edit) msg = msg + "<h5> معدل على يد المستخدم : " + theEmployeeAttendance.UpdatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Delete) msg = msg + "<h5> مسح على يد المستخدم : " + theEmployeeAttendance.UpdatedBy.ToString() + "</h5>";
                     
                // Employee name parts go through WebUtility.HtmlEncode, so characters such as < or
                // & in a name cannot break the HTML body. MiddleName carries its own trailing
                // space only when present. For example, EmployeeFK 5, FirstName Ali, no middle
                // name and LastName Omar gives "5 Ali Omar".
                msg = msg + "<p> الموظف : " + theEmployeeAttendance.EmployeeFK.ToString() + " " + WebUtility.HtmlEncode(theEmployeeAttendance.EmployeeEmployeeFK.FirstName)
                        + " " + (theEmployeeAttendance.EmployeeEmployeeFK.MiddleName != null ? WebUtility.HtmlEncode(theEmployeeAttendance.EmployeeEmployeeFK.MiddleName) + " " : "")
                        + WebUtility.HtmlEncode(theEmployeeAttendance.EmployeeEmployeeFK.LastName) + "</p> ";

                // The attendance type navigation property is dereferenced only when
                // AttendanceTypeFK has a value, so records without a type skip this line.
                if (theEmployeeAttendance.AttendanceTypeFK.HasValue)
                msg = msg + "<p> نوع المناوبة : " + WebUtility.HtmlEncode(theEmployeeAttendance.AttendanceTypeAttendanceTypeFK.AttendanceTypeName) + "</p> ";
                // With the null-conditional, a null StartDate still prints the label but leaves
                // the date text empty. EndDate, by contrast, is left out entirely when absent.
                msg = msg + "<p> تاريخ البدء : " + theEmployeeAttendance.StartDate?.ToString("yyyy/MM/dd") + "</p> ";
                if (theEmployeeAttendance.EndDate.HasValue)
                msg = msg + "<p> تاريخ النهاية : " + theEmployeeAttendance.EndDate.Value.ToString("yyyy/MM/dd") + "</p> ";             
                // The location line shows the raw AddressLocationFK followed by the HTML-encoded
                // text returned by CommonBusinessLogic.GetAddressLocation for the loaded location
                // entity.
                msg = msg + "<p> مكان الدوام : " + theEmployeeAttendance.AddressLocationFK.ToString() + " " + WebUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(theEmployeeAttendance.AddressLocationAddressLocationFK)) + "</p> ";
                if (theEmployeeAttendance.SysRef!=null)
                msg = msg + "<p> الرقم التسلسلي : " + WebUtility.HtmlEncode(theEmployeeAttendance.SysRef) + "</p> </span>"; 


                string UserEmail = EmailAddressTo;
                // The value from GetUserEmail is handed to SendMail as its second argument, next
                // to the recipient address from GetEmailSmsAddress.
                string ToPassword = await CommonBusinessLogic.GetUserEmail();

             // The subject is an Arabic prefix, then the client name upper-cased, then the fixed "
             // - System Operation" suffix.
             await  MyCode.Utils.SendMail(UserEmail, ToPassword, "", "", msg, "مناوبة جديدة " + ClientName.ToUpper() + " - System Operation", true, "");
                   UserEmail = null; ToPassword = null; msg = null;
            }

            // The SMS is sent to the resolved SMS address with a fixed "966" argument and empty
            // strings for the remaining parameters.
            if (SmSAddressTo != "")
                await Utils.SendSMS(SmSAddressTo, " تم خصم من رصيدكم بين المناوبة الجديدة  " + ClientName + " - System Operation", "", "966", "", "");


        }

        /// <summary>
        /// This validation checks only the attended person, passing the loaded
        /// NoncorporateAttendedPersonFK to ValidateCustomer with both flags false. crudAction does
        /// not change what it does.
        /// </summary>
        async public static Task EmployeeAttendanceDetailValidateAndSend(EmployeeAttendanceDetails theEmployeeAttendanceDetails, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(theEmployeeAttendanceDetails.NoncorporateAttendedPersonFK, false, false);

        }

        /// <summary>
        /// Follows the same recipient lookup, email and SMS flow as the attendance notifier, but
        /// describes one participant row of an attendance.
        /// </summary>
        async public static Task EmployeeAttendanceDetailSmsAndEmail(EmployeeAttendanceDetails theEmployeeAttendanceDetails, Utils.CrudAction crudAction)
        {
            //Technical
            string ClientName = GetClientName();
            string EmailAddressTo = "", SmSAddressTo = "";
            (EmailAddressTo, SmSAddressTo) = await GetEmailSmsAddress(theEmployeeAttendanceDetails._TableName, theEmployeeAttendanceDetails.EntryID, EmailAddressTo, SmSAddressTo);
            if (EmailAddressTo != "")
            {
                string msg = " <span><h3>مرفق الموظفين المشاركين</h3>";
                msg = msg + "<h5> معرف الجدول: " + theEmployeeAttendanceDetails.EntryID.ToString() + "</h5>";
                if (crudAction == CrudAction.Create) msg = msg + "<h5> مسجل على يد المستخدم : " + theEmployeeAttendanceDetails.CreatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Edit) msg = msg + "<h5> معدل على يد المستخدم : " + theEmployeeAttendanceDetails.UpdatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Delete) msg = msg + "<h5> مسح على يد المستخدم : " + theEmployeeAttendanceDetails.UpdatedBy.ToString() + "</h5>";

                 msg = msg + "<p> المناوبة : " + theEmployeeAttendanceDetails.EmployeeAttendanceFK.ToString() + "</p>" ;
                // The parent attendance is reached through its navigation property. Its employee's
                // name is formatted by CommonBusinessLogic.CustomerFullName rather than being
                // assembled from name parts as above.
                EmployeeAttendance theEmployeeAttendance = theEmployeeAttendanceDetails.EmployeeAttendanceEmployeeAttendanceFK;
                     msg = msg + "<p> الموظف في المناوبة : " + WebUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(theEmployeeAttendance.EmployeeEmployeeFK)) + "</p>";
                    // The participant's name comes from NoncorporateFullName on the loaded person
                    // entity and is HTML-encoded.
                    msg = msg + "<p> الشخص للمشاركة : " + WebUtility.HtmlEncode(theEmployeeAttendanceDetails.NoncorporateAttendedPersonFK.NoncorporateFullName) + "</p>" ;
                if (theEmployeeAttendanceDetails.Notes!=null)
                    msg = msg + "<p> الملاحظات : " + WebUtility.HtmlEncode(theEmployeeAttendanceDetails.Notes) + "</p>";
                if (theEmployeeAttendanceDetails.SysRef!=null)
                msg = msg + "<p> الرقم التسلسلي : " + WebUtility.HtmlEncode(theEmployeeAttendanceDetails.SysRef) + "</p> </span>";


                string UserEmail = EmailAddressTo;
                string ToPassword = await CommonBusinessLogic.GetUserEmail();

             await   MyCode.Utils.SendMail(UserEmail, ToPassword, "", "", msg, "مرفق مشاركين في المناوبة " + ClientName.ToUpper() + " - System Operation", true, "");
                UserEmail = null; ToPassword = null; msg = null;
                theEmployeeAttendance = null;
            }

            if (SmSAddressTo != "")
                await Utils.SendSMS(SmSAddressTo, "مرفق مشاركين في المناوبة " + ClientName + " - System Operation", "", "966", "", "");


        }

        #endregion

        #region CustomerTurnover CRUD
        /// <summary>
        /// The body is empty, so awaiting this method completes immediately without checking the
        /// turnover record.
        /// </summary>
        async public static Task CustomerTurnoverValidateAndSend(CustomerTurnover theCustomerTurnover, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Sends the turnover notification. Its body describes the customer, year, amount and
        /// activity, along with optional notes and SysRef.
        /// </summary>
        async public static Task CustomerTurnoverSmsAndEmail(CustomerTurnover theCustomerTurnover, Utils.CrudAction crudAction)
        {
            //Technical
            string ClientName = GetClientName();
            string EmailAddressTo = "", SmSAddressTo = "";
            (EmailAddressTo, SmSAddressTo) = await GetEmailSmsAddress(theCustomerTurnover._TableName, theCustomerTurnover.EntryID, EmailAddressTo, SmSAddressTo);
            if (EmailAddressTo != "")
            {
                string msg = " <span><h3>حجم التعامل مع العملاء</h3>";
                msg = msg + "<h5> معرف الجدول: " + theCustomerTurnover.EntryID.ToString() + "</h5>";
                if (crudAction == CrudAction.Create) msg = msg + "<h5> مسجل على يد المستخدم : " + theCustomerTurnover.CreatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Edit) msg = msg + "<h5> معدل على يد المستخدم : " + theCustomerTurnover.UpdatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Delete) msg = msg + "<h5> مسح على يد المستخدم : " + theCustomerTurnover.UpdatedBy.ToString() + "</h5>";
                // The customer line depends on which foreign key has a value. A corporate FK
                // prints the corporate full name, and a noncorporate FK prints the person's full
                // name. If both are set, both lines appear; if neither is, the email has no
                // customer line.
                if (theCustomerTurnover.CustomerCustomerFK.CorporateFK.HasValue)
                    msg = msg + "<p> العميل : " + WebUtility.HtmlEncode(theCustomerTurnover.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</p>" ;
                if (theCustomerTurnover.CustomerCustomerFK.NoncorporateFK.HasValue)
                    msg = msg + "<p> العميل : " + WebUtility.HtmlEncode(theCustomerTurnover.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</p>";
                // The year is printed only when pYear has a value. AnnualTurnOver on the next line
                // is printed regardless, using its default ToString formatting.
                if (theCustomerTurnover.pYear.HasValue)
                msg = msg + "<p> سنة التعامل : " + theCustomerTurnover.pYear.ToString() + "</p>"; 
                    msg = msg + "<p> حجم التعامل : " + theCustomerTurnover.AnnualTurnOver.ToString() + "</p>";
                // Activity appears as its raw ActivityFK number, with no name lookup.
                if (theCustomerTurnover.ActivityFK.HasValue)
                msg = msg + "<p> نوع النشاط : " + theCustomerTurnover.ActivityFK.Value.ToString() + "</p>" ;
                if (theCustomerTurnover.Notes!=null)
                    msg = msg + "<p> الملاحظات : " + WebUtility.HtmlEncode(theCustomerTurnover.Notes) + "</p>";
                if (theCustomerTurnover.SysRef!=null)
                msg = msg + "<p> الرقم التسلسلي : " + WebUtility.HtmlEncode(theCustomerTurnover.SysRef) + "</p> </span>"; 


                string UserEmail = EmailAddressTo;
                string ToPassword = await CommonBusinessLogic.GetUserEmail();

             await  MyCode.Utils.SendMail(UserEmail, ToPassword, "", "", msg, "إضافة حجم التعامل " + ClientName.ToUpper() + " - System Operation", true, "");
                UserEmail = null; ToPassword = null; msg = null;
            }

            if (SmSAddressTo != "")
                await Utils.SendSMS(SmSAddressTo, "إضافة حجم التعامل  " + ClientName + " - System Operation", "", "966", "", "");


        }
        #endregion

        #region Formq CRUD
        /// <summary>
        /// Like the turnover validation, this has an empty body and completes without inspecting
        /// the Formq.
        /// </summary>
        async public static Task FormqValidateAndSend(Formq theFormq, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Sends the Formq notification. Its body shows the employee, the request type with its
        /// name, the description, the creation date and the optional SysRef and FormStatus.
        /// </summary>
        async public static Task FormqSmsAndEmail(Formq theFormq, Utils.CrudAction crudAction)
        {
            //Technical
            string ClientName = GetClientName();
            string EmailAddressTo = "", SmSAddressTo = "";
            (EmailAddressTo, SmSAddressTo) = await GetEmailSmsAddress(theFormq._TableName, theFormq.EntryID, EmailAddressTo, SmSAddressTo);
            if (EmailAddressTo != "")
            {
                string msg = " <span><h3>استمارة الموظف</h3>";
                msg = msg + "<h5> معرف الجدول: " + theFormq.EntryID.ToString() + "</h5>";
                if (crudAction == CrudAction.Create) msg = msg + "<h5> مسجل على يد المستخدم : " + theFormq.CreatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Edit) msg = msg + "<h5> معدل على يد المستخدم : " + theFormq.UpdatedBy.ToString() + "</h5>";
                if (crudAction == CrudAction.Delete) msg = msg + "<h5> مسح على يد المستخدم : " + theFormq.UpdatedBy.ToString() + "</h5>";
 
                     // The employee line prints EmployeeFK followed by the encoded FullName from
                     // the loaded employee entity.
                     msg = msg + "<p> الموظف : " + theFormq.EmployeeFK.ToString() + " " + WebUtility.HtmlEncode(theFormq.EmployeeEmployeeFK.FullName)  + "</p> ";

                    msg = msg + "<p> نوع الطلب : " + theFormq.FormqTypeFK.ToString() + " " + WebUtility.HtmlEncode(theFormq.FormqTypeFormqTypeFK.FormqTypeName) + "</p> " ;
                // FormDescription is converted with ToString before HTML encoding.
                msg = msg + "<p> وصف الطلب : " + WebUtility.HtmlEncode(theFormq.FormDescription.ToString()) + " " + " </p> "; 
                // The format string yields year/month/day with slashes. A null CreationDate leaves
                // the date text empty while keeping the label.
                msg = msg + "<p> بتاريخ  : " + theFormq.CreationDate?.ToString("yyyy/MM/dd") + "</p> ";
                if (theFormq.SysRef!=null)
                msg = msg + "<p> الرقم التسلسلي : " + WebUtility.HtmlEncode(theFormq.SysRef) + "</p> </span>"; 
                // FormStatus is printed through its value's ToString and only when it has a value.
                // The label lists three states: accepted, waiting and rejected.
                if (theFormq.FormStatus.HasValue)
                    msg = msg + "<p> الحالة(قبول-انتظار-رفض) : " + theFormq.FormStatus.Value.ToString() + "</p> </span>" ;


                string UserEmail = EmailAddressTo;
                string ToPassword = await CommonBusinessLogic.GetUserEmail();
                var Attachments = await CommonBusinessLogic.GetFormqAttachmentsByFormqFK(theFormq);

             await  MyCode.Utils.SendMail(UserEmail, ToPassword, "", "", msg, "استمارة الموظف " + ClientName.ToUpper() + " - System Operation", true, "", null);
                UserEmail = null; ToPassword = null; msg = null;
            }

            // The SMS text reuses the email subject's Arabic prefix and the client name, but
            // without upper-casing the name.
            if (SmSAddressTo != "")
                await Utils.SendSMS(SmSAddressTo, "استمارة الموظف  " + ClientName + " - System Operation", "", "966", "", "");


        }

                #endregion

    }

}
