/*
 * Checks the rules for saving a deployment record and sends notices after deployment and divorce
 * records change. Deployment_BL rejects a save by throwing an Exception, and a delete jumps
 * straight to its end label without any checks. For create and edit it checks, in this order, the
 * employee and supervisor, the seniority position, deployments already stored for the same
 * department and employee, which logged-in employee may save, the dates, and a final query that
 * must return no rows. Each communication method looks up email and SMS recipients for the record,
 * builds text from the entity's fields, emails it with the current user copied, and may send an
 * SMS.
 */
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Returning normally accepts the entity, and any failed check throws. Later checks read
        /// navigation objects such as EmployeeEmployeeFK and DepartmentDepartmentFK, so those must
        /// be loaded before the call.
        /// </summary>
        public async static Task Deployment_BL(Deployment ENTITY, Utils.CrudAction CRUD_ACTION)
        {
            if (CRUD_ACTION == Utils.CrudAction.Create)
            {
            }

            if (CRUD_ACTION == Utils.CrudAction.Edit)
            {
            }

            if (CRUD_ACTION == Utils.CrudAction.Delete)
            {
                // A delete skips every check below, so it works even when the entity's references
                // are not loaded.
                goto DoLocalSave;
            }

            // The employee is validated only while DateLeft is null. A deployment that already has
            // a leaving date skips this check.
            if (ENTITY.DateLeft == null)
            {
                await CommonBusinessLogic.ValidateEmployee(ENTITY.EmployeeEmployeeFK);
            }

            if (ENTITY.SupervisorFK == null)
                throw new Exception(A.OTWB.B(3578920));

            await CommonBusinessLogic.ValidateEmployee(ENTITY.EmployeeSupervisorFK);

            if (ENTITY.SeniorityPosition == null)
                throw new Exception(A.OTWB.B(3578965));

            // Only seniority position 1 lets an employee be their own supervisor. For example,
            // position 2 with EmployeeFK 15 and SupervisorFK 15 throws.
            if (ENTITY.SeniorityPosition != 1 && ENTITY.EmployeeFK == ENTITY.SupervisorFK)
                throw new Exception(A.OTWB.B(3579107));

            // The filter is built by joining text with DepartmentFK and EmployeeFK. When editing,
            // the result can include the row being saved.
            List<Deployment> DT = await DTO.Deployment(A.OTWB.B(3579232) + ENTITY.DepartmentFK + A.OTWB.B(3579460) + ENTITY.EmployeeFK);

            // One stored row is allowed so that an edit of that same row passes, and two or more
            // rows reject the save.
            if (DT.Count() > 1)
                throw new Exception(A.OTWB.B(3579499) + ENTITY.DepartmentFK + A.OTWB.B(1427716) + ENTITY.DepartmentDepartmentFK.DepartmentName);

            // A row with a different EntryID blocks position 1. For example, on create with
            // EntryID 0 and one stored row with EntryID 40, the count is 1, so position 1 throws
            // and position 2 passes.
            if (DT.Count(d => d.EntryID != ENTITY.EntryID) > 0 && ENTITY.SeniorityPosition == 1)
                throw new Exception(A.OTWB.B(3579590) + ENTITY.DepartmentFK + A.OTWB.B(1427716) + ENTITY.DepartmentDepartmentFK.DepartmentName);

            // The second argument is the fallback used when the session has no value. The result
            // is then converted to int.
            int UserEntryID = Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)));

            int EmployeeEntryID = await CommonBusinessLogic.GetEmployeeIdForLoginUser();

            // A result of 0 means no employee is linked to the login, so the user row and
            // GetEmployeeForUser give the employee instead. If either is missing, the save is
            // rejected.
            if (EmployeeEntryID == 0)
            {
                UserData user = (await CRUD.UserData(UserEntryID)).FirstOrDefault();

                if (user == null)
                    throw new Exception(A.OTWB.B(3579677));

                Employee Employee = await CommonBusinessLogic.GetEmployeeForUser();

                if (Employee == null)
                    throw new Exception(A.OTWB.B(3579706));

                EmployeeEntryID = Employee.EntryID;
            }

            int SupervisorID = 0;

            if (ENTITY.SupervisorFK != null)
                SupervisorID = (int)ENTITY.SupervisorFK;

            // && binds tighter than ||, so each clause is a separate case. When SupervisorFK is
            // set, the logged-in employee must be that supervisor: SupervisorFK 7 with logged-in
            // employee 9 throws, and 7 passes.
            if (ENTITY.SupervisorFK == null && EmployeeEntryID != ENTITY.EmployeeFK || ENTITY.SupervisorFK != null && EmployeeEntryID != ENTITY.SupervisorFK)
                throw new Exception(A.OTWB.B(3579753) + EmployeeEntryID + A.OTWB.B(3579838) + ENTITY.EmployeeFK + A.OTWB.B(3579893) + SupervisorID + A.OTWB.B(3579924));

            if (ENTITY.DateResumed < ENTITY.EmployeeEmployeeFK.DateEmployed)
                throw new Exception(A.OTWB.B(3579989));

            // This is checked only when both DateLeft and DateTerminated are set, and a leaving
            // date after termination is rejected.
            if (ENTITY.DateLeft != null && ENTITY.EmployeeEmployeeFK.DateTerminated != null && ENTITY.DateLeft > ENTITY.EmployeeEmployeeFK.DateTerminated)
                throw new Exception(A.OTWB.B(3580080));

            // The query is built with EmployeeFK. A null table and a table with any rows both
            // reject the save.
            DataTable DT1 = await Utils.GetDTAsync(A.OTWB.B(3580177) + ENTITY.EmployeeFK + A.OTWB.B(3580649));

            if (DT1 == null)
                throw new Exception(A.OTWB.B(3581041));

            if (DT1.Rows.Count > 0)
                throw new Exception(A.OTWB.B(3581112));

        DoLocalSave:
            if (CRUD_ACTION == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// The email text is built in EmailSubject from the deployment's fields. The body argument
        /// is fixed text with the client code in upper case.
        /// </summary>
        public async static Task Deployment_CommunicationBL(Deployment ENTITY, Utils.CrudAction CRUD_ACTION, string SMSMessage, bool SMSAlert)
        {
            string ClientCode;

            ClientCode = Utils.GetClientName();

            string Email = "";
            string MobileNos = "";
            (Email, MobileNos) = await Utils.GetEmailSmsAddress(ENTITY._TableName, ENTITY.EntryID, Email, MobileNos);
            if (Email != "")
            {
                string EmailSubject;

                if (CRUD_ACTION == Utils.CrudAction.Create)
                {
                }

                if (CRUD_ACTION == Utils.CrudAction.Create)
                {
                }

                if (CRUD_ACTION == Utils.CrudAction.Create)
                {
                }

                // Each part ends with the same separator text, so optional parts can be added or
                // left out without changing the others.
                EmailSubject = A.OTWB.B(3581244) + A.OTWB.B(2951020) + ENTITY.EntryID + A.OTWB.B(1490130);

                // A create records CreatedBy, while an edit and a delete both record UpdatedBy.
                if (CRUD_ACTION == Utils.CrudAction.Create)
                    EmailSubject = EmailSubject + A.OTWB.B(2951041) + ENTITY.CreatedBy + A.OTWB.B(1490130);

                if (CRUD_ACTION == Utils.CrudAction.Edit)
                    EmailSubject = EmailSubject + A.OTWB.B(2951066) + ENTITY.UpdatedBy + A.OTWB.B(1490130);

                if (CRUD_ACTION == Utils.CrudAction.Delete)
                    EmailSubject = EmailSubject + A.OTWB.B(2951089) + ENTITY.UpdatedBy + A.OTWB.B(1490130);

                // The middle name and its separator are added only when the middle name is not
                // null, so an empty separator is never doubled.
                EmailSubject = EmailSubject + A.OTWB.B(2967043) + ENTITY.EmployeeFK + A.OTWB.B(9524) + ENTITY.EmployeeEmployeeFK.FirstName + A.OTWB.B(2154) + ((ENTITY.EmployeeEmployeeFK.MiddleName != null) ? (ENTITY.EmployeeEmployeeFK.MiddleName + A.OTWB.B(2154)) : "") + ENTITY.EmployeeEmployeeFK.LastName + A.OTWB.B(1490130);
                // Nullable fields are added only when set, and are written through Value.ToString
                // with a format.
                if (ENTITY.SupervisorFK != null)
                    EmailSubject = EmailSubject + A.OTWB.B(3581378) + ENTITY.SupervisorFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3046037) + ENTITY.DepartmentFK + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3557852) + ENTITY.DateResumed.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);

                if (ENTITY.RankFK != null)
                    EmailSubject = EmailSubject + A.OTWB.B(3061405) + ENTITY.RankFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                if (ENTITY.DateLeft != null)
                    EmailSubject = EmailSubject + A.OTWB.B(3276580) + ENTITY.DateLeft.Value.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490130);

                if (ENTITY.SeniorityPosition != null)
                    EmailSubject = EmailSubject + A.OTWB.B(3581403) + ENTITY.SeniorityPosition.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);

                if (ENTITY.ActivityReportEmails != null)
                    EmailSubject = EmailSubject + A.OTWB.B(3581444) + ENTITY.ActivityReportEmails + A.OTWB.B(1490130);
                // The boolean flags are always added, each as its ToString value of True or False.
                EmailSubject = EmailSubject + A.OTWB.B(3581493) + ENTITY.IsMainDeployment + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3581530) + ENTITY.IsDailyReporting + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3581567) + ENTITY.IsWeeklyReporting + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3581606) + ENTITY.IsMonthlyReporting + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3581647) + ENTITY.IsQuarterlyReporting + A.OTWB.B(1490130);
                EmailSubject = EmailSubject + A.OTWB.B(3581692) + ENTITY.IsAnnualReporting + A.OTWB.B(1490130);
                // Both the address location key and the description from GetAddressLocation are
                // added.
                EmailSubject = EmailSubject + A.OTWB.B(2984329) + ENTITY.AddressLocationFK + A.OTWB.B(9524) + CommonBusinessLogic.GetAddressLocation(ENTITY.AddressLocationAddressLocationFK) + A.OTWB.B(1490130);

                if (ENTITY.SysRef != null)
                    EmailSubject = EmailSubject + A.OTWB.B(2951187) + ENTITY.SysRef + A.OTWB.B(1490130);

                string EmailTo;
                string EmailCc;

                EmailTo = Email;
                // The current user's email is sent as the copy recipient.
                EmailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, EmailCc, "", "", EmailSubject, A.OTWB.B(1490557) + ClientCode.ToUpper() + A.OTWB.B(3581731), true);
            }

            // The SMS here depends only on MobileNos being non-empty, and SMSAlert does not gate
            // it.
            if (MobileNos != "")
                await Utils.SendSMS(MobileNos, A.OTWB.B(3581754) + ClientCode + A.OTWB.B(2951288));
        }

        /// <summary>
        /// This follows the deployment notice, but the text starts with the enum name of
        /// CRUD_ACTION, for example Edit.
        /// </summary>
        public async static Task Divorce_CommunicationBL(Divorce ENTITY, Utils.CrudAction CRUD_ACTION, string SMSMessage, bool SMSAlert)
        {
            string ClientCode;

            ClientCode = Utils.GetClientName();

            string Email = "";
            string MobileNos = "";
            (Email, MobileNos) = await Utils.GetEmailSmsAddress(ENTITY._TableName, ENTITY.EntryID, Email, MobileNos);
            if (Email != "")
            {
                string EmailSubject;
                string EmailBody;

                EmailSubject = A.OTWB.B(3581925) + CRUD_ACTION.ToString() + A.OTWB.B(1525) + A.OTWB.B(3581970);

                // The two employees referenced by EmployeeFK and EmployeeFK2 are each written as a
                // key followed by a full name.
                EmailSubject = EmailSubject + A.OTWB.B(3046037) + ENTITY.EmployeeFK + A.OTWB.B(9525) + ENTITY.EmployeeEmployeeFK.FirstName + A.OTWB.B(2155) + ((ENTITY.EmployeeEmployeeFK.MiddleName != null) ? (ENTITY.EmployeeEmployeeFK.MiddleName + A.OTWB.B(2155)) : "") + ENTITY.EmployeeEmployeeFK.LastName + A.OTWB.B(1490131);
                EmailSubject = EmailSubject + A.OTWB.B(3046058) + ENTITY.EmployeeFK2 + A.OTWB.B(9525) + ENTITY.EmployeeEmployeeFK2.FirstName + A.OTWB.B(2155) + ((ENTITY.EmployeeEmployeeFK2.MiddleName != null) ? (ENTITY.EmployeeEmployeeFK2.MiddleName + A.OTWB.B(2155)) : "") + ENTITY.EmployeeEmployeeFK2.LastName + A.OTWB.B(1490131);
                // When MarriageDate is null, ?. yields null and the concatenation adds nothing, so
                // the label appears with no date.
                EmailSubject = EmailSubject + A.OTWB.B(3581979) + ENTITY.MarriageDate?.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490131);
                EmailSubject = EmailSubject + A.OTWB.B(3581988) + ENTITY.DivorceDate.ToString(A.OTWB.B(2953735)) + A.OTWB.B(1490131);

                if (ENTITY.SysRef != null)
                    EmailSubject = EmailSubject + A.OTWB.B(2951188) + ENTITY.SysRef + A.OTWB.B(1490131);

                string EmailTo;
                string EmailCc;

                EmailTo = Email;
                EmailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, EmailCc, "", "", EmailSubject, A.OTWB.B(1490559) + ClientCode.ToUpper() + A.OTWB.B(3581733), true);
            }

            // Unlike the deployment notice, the SMS is sent only when SMSAlert is true and numbers
            // exist.
            if (SMSAlert && MobileNos != "")
                await Utils.SendSMS(MobileNos, A.OTWB.B(3581756) + ClientCode + A.OTWB.B(2951290));
        }
    }
}
