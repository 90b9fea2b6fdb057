/*
 * Builds and sends change notifications for four record types (department KPI targets, department
 * mappings, department standard names and deployments) through overloads of SendEmailSmsInsert,
 * chosen by the entity type the caller passes. Each overload first asks
 * MyCode.Utils.GetEmailSmsAddress for the email and SMS targets registered for the record's table
 * name and entry id. It then builds an HTML body by appending field values and sends mail together
 * with the current user's email, and after that sends a text message. The deployment overload also
 * looks up related records and the acting employee, and mails only when its lookup by department
 * and KPI returns an empty list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body starts with an opening fragment, then adds one row per field, and every value
        /// is followed by the same closing fragment. The action decides which audit row appears:
        /// CreatedBy for Create, UpdatedBy for Edit or Delete. Any other action value adds neither
        /// row.
        /// </summary>
        public async Task SendEmailSmsInsert(DepartmentKpi o, MyCode.Utils.CrudAction crudAction, string _PrimaryKey, bool _forUploadFile, string _json, params string[] ccMail)
        {
            // emailAddress and sms start empty and are passed into the lookup, and the returned
            // pair replaces both. An empty string in either result means that channel is skipped
            // below.
            String currentClient = MyCode.Utils.GetClientName(), emailAddress = "", sms = "";

            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {
                String emailContent = global::A.OTWB.B(3577998);

                emailContent += global::A.OTWB.B(2951020) + o.EntryID.ToString() + global::A.OTWB.B(1490130);

                // The three checks are mutually exclusive, so at most one audit row is added. For
                // example, an Edit adds only the UpdatedBy row.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    emailContent += global::A.OTWB.B(2951041) + o.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    emailContent += global::A.OTWB.B(2951066) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    emailContent += global::A.OTWB.B(2951089) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3046037) + o.DepartmentFK.ToString() + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3397949) + o.KeyPerformanceIndicatorFK.ToString() + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3398004) + o.TargetQuantity.ToString() + global::A.OTWB.B(1490130);
                // Optional fields add a row only when set. Free text goes through
                // WebUtility.HtmlEncode so characters such as < or & cannot change the HTML body,
                // while ids, quantities and the formatted date are appended unencoded.
                if (o.TargetDate != null)
                    emailContent += global::A.OTWB.B(3398039) + o.TargetDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3398066) + o.AssessmentFrequencyFK.ToString() + global::A.OTWB.B(1490130);
                if (o.Notes != null)
                    emailContent += global::A.OTWB.B(2953118) + WebUtility.HtmlEncode(o.Notes) + global::A.OTWB.B(1490130);
                if (o.SysRef != null)
                    emailContent += global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(o.SysRef) + global::A.OTWB.B(1490130);

                String emailTo = emailAddress;
                String userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is built around the upper-cased client name, and the final true is
                // passed straight to SendMail. The SMS below waits for this call, so an exception
                // thrown by SendMail stops the SMS from being sent.
                await MyCode.Utils.SendMail(emailTo, userEmail, "", "", emailContent, global::A.OTWB.B(1490557) + currentClient.ToUpper() + global::A.OTWB.B(3578140), true);
                emailTo = null;
                userEmail = null;
                emailContent = null;
            }

            if(sms != "")
            {
                // The SMS text uses the client name as returned, not upper-cased. It does not
                // depend on whether an email was sent.
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3578169) + currentClient + global::A.OTWB.B(2951288));

            }
        }

        /// <summary>
        /// Same flow as the KPI overload, with rows for DepartmentStandardNameFK and DepartmentFK
        /// and an optional SysRef row.
        /// </summary>
        public async Task SendEmailSmsInsert(DepartmentMapping o, MyCode.Utils.CrudAction crudAction, string _PrimaryKey, bool _forUploadFile, string _json, params string[] ccMail)
        {
            String currentClient = MyCode.Utils.GetClientName(), emailAddress = "", sms = "";

            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {
                String emailContent = global::A.OTWB.B(3578250);

                emailContent += global::A.OTWB.B(2951020) + o.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == MyCode.Utils.CrudAction.Create)
                    emailContent += global::A.OTWB.B(2951041) + o.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    emailContent += global::A.OTWB.B(2951066) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    emailContent += global::A.OTWB.B(2951089) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3578400) + o.DepartmentStandardNameFK.ToString() + global::A.OTWB.B(1490130);
                emailContent += global::A.OTWB.B(3046037) + o.DepartmentFK.ToString() + global::A.OTWB.B(1490130);
                if (o.SysRef != null)
                    emailContent += global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(o.SysRef) + global::A.OTWB.B(1490130);

                String emailTo = emailAddress;
                String userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailTo, userEmail, "", "", emailContent, global::A.OTWB.B(1490557) + currentClient.ToUpper() + global::A.OTWB.B(3578453), true);
                emailTo = null;
                userEmail = null;
                emailContent = null;
            }

            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3578490) + currentClient + global::A.OTWB.B(2951288));

            }
        }

        /// <summary>
        /// Same flow for a standard name record, whose only data row is StandardName.
        /// </summary>
        public async Task SendEmailSmsInsert(DepartmentStandardName o, MyCode.Utils.CrudAction crudAction, string _PrimaryKey, bool _forUploadFile, string _json, params string[] ccMail)
        {
            String currentClient = MyCode.Utils.GetClientName(), emailAddress = "", sms = "";

            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, sms);

            if (emailAddress != "")
            {
                String emailContent = global::A.OTWB.B(3578579);

                emailContent += global::A.OTWB.B(2951020) + o.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == MyCode.Utils.CrudAction.Create)
                    emailContent += global::A.OTWB.B(2951041) + o.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    emailContent += global::A.OTWB.B(2951066) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    emailContent += global::A.OTWB.B(2951089) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // StandardName is encoded without a null check. HtmlEncode returns null for null
                // input, and string concatenation treats that null as empty, so the row still
                // appears with no value.
                emailContent += global::A.OTWB.B(3578741) + WebUtility.HtmlEncode(o.StandardName) + global::A.OTWB.B(1490130);

                String emailTo = emailAddress;
                String userEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailTo, userEmail, "", "", emailContent, global::A.OTWB.B(1490557) + currentClient.ToUpper() + global::A.OTWB.B(3578772), true);
                emailTo = null;
                userEmail = null;
                emailContent = null;
            }

            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3578819) + currentClient + global::A.OTWB.B(2951288));

            }
        }

        /// <summary>
        /// Unlike the other overloads, this body wraps the rows in a head template. It opens with a
        /// sentence built from the acting employee's user name and department name, and ends with a
        /// link back to the record.
        /// </summary>
        public async Task SendEmailSmsInsert(Deployment o, MyCode.Utils.CrudAction crudAction, string _PrimaryKey, bool _forUploadFile, string _json, params string[] ccMail)
        {
            String currentClient = MyCode.Utils.GetClientName(), emailContent = "", emailAddress = "", sms = "";

            List<Deployment> deploymentOSA = new List<Deployment>();

            int deptId = 0,
                kpiId = 0;

            Boolean statusFlag = false;

            DataTable recipients = new DataTable();

            (emailAddress, sms) = await MyCode.Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, sms);

            // Each lookup is bracketed by console writes of its input and its result through
            // composite format placeholders.
            Console.WriteLine(global::A.OTWB.B(3579128), o.DepartmentFK, o.KeyPerformanceIndicatorFK);
            // This list decides whether mail goes out. Only an empty result raises statusFlag.
            deploymentOSA = await Deployment_GetOneBy_DepartmentFK_And_KeyPerformanceIndicatorFK(o.DepartmentFK, o.KeyPerformanceIndicatorFK);
            Console.WriteLine(global::A.OTWB.B(3579244), deploymentOSA.Count);

            Console.WriteLine(global::A.OTWB.B(3579285), o.DepartmentFK);
            deptId = await DepartmentMapping_KpiSuggestionEmail_ByDepartmentFK(o.DepartmentFK);
            Console.WriteLine(global::A.OTWB.B(3579406), deptId);

            Console.WriteLine(global::A.OTWB.B(3579449), o.KeyPerformanceIndicatorFK);
            kpiId = await KeyPerformanceIndicator_Notification_ById(o.KeyPerformanceIndicatorFK);
            Console.WriteLine(global::A.OTWB.B(3579567), kpiId);

            // statusFlag starts false and is raised only here. If a deployment already exists for
            // the same department and KPI (Count 1 or more), no email is built, but the SMS at the
            // end is still sent.
            if (deploymentOSA.Count == 0)
                statusFlag = true;

            if (statusFlag == true)
            {
                UserData userData = await MyCode.Utils.GetCurrentUserInfo();

                emailContent = "";

                emailContent += global::A.OTWB.B(2955998);

                // The lite head template from CommonBusinessLogic is inserted right after the
                // opening fragment and before any sentence or row.
                emailContent += CommonBusinessLogic._EmailTemplateHtmlHead_Lite;

                Employee employee = await CommonBusinessLogic.GetUserEmployee();
                // The employee's Department value is converted to an int and used as a
                // DepartmentMapping id. The department named in the sentence therefore comes from
                // the acting user, not from o.DepartmentFK.
                DepartmentMapping departmentMapping = await DepartmentMapping_GetOneById(Convert.ToInt32(employee.Department));

                if (crudAction == MyCode.Utils.CrudAction.Create)
                {
                    // A TargetQuantity of 0 chooses the shorter sentence with no quantity. Any
                    // other value, such as 25, is placed between two extra fragments. The Create,
                    // Edit and Delete blocks differ only in the fragment placed before the
                    // department name.
                    if (o.TargetQuantity == 0)
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579616) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579646);
                    else
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579616) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579674) + o.TargetQuantity + global::A.OTWB.B(3579678);
                }

                if (crudAction == MyCode.Utils.CrudAction.Edit)
                {
                    if (o.TargetQuantity == 0)
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579682) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579646);
                    else
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579682) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579674) + o.TargetQuantity + global::A.OTWB.B(3579678);
                }

                if (crudAction == MyCode.Utils.CrudAction.Delete)
                {
                    if (o.TargetQuantity == 0)
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579723) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579646);
                    else
                        emailContent += global::A.OTWB.B(1490051) + WebUtility.HtmlEncode(employee.UserName) + global::A.OTWB.B(1490055) +
                            global::A.OTWB.B(3579723) + WebUtility.HtmlEncode(departmentMapping.DepartmentName) + global::A.OTWB.B(3579674) + o.TargetQuantity + global::A.OTWB.B(3579678);
                }

                // From here on, each row puts several fragments around its value. The EntryID row
                // opens with a different first fragment, while the later rows all begin with the
                // same pair.
                emailContent += global::A.OTWB.B(3579761) + global::A.OTWB.B(3579802) +
                    global::A.OTWB.B(2951020) + global::A.OTWB.B(3579813) + o.EntryID.ToString() + global::A.OTWB.B(1490130);

                // Same audit-row rule as in the other overloads: CreatedBy for Create, UpdatedBy
                // for Edit and Delete.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    emailContent += global::A.OTWB.B(2951041) + global::A.OTWB.B(3579815) + o.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    emailContent += global::A.OTWB.B(2951066) + global::A.OTWB.B(3579819) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    emailContent += global::A.OTWB.B(2951089) + global::A.OTWB.B(3579816) + o.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                    global::A.OTWB.B(3046037) + global::A.OTWB.B(3579853) + o.DepartmentFK.ToString() + global::A.OTWB.B(1490130);

                emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                    global::A.OTWB.B(3397949) + global::A.OTWB.B(3579862) + o.KeyPerformanceIndicatorFK.ToString() + global::A.OTWB.B(1490130);

                emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                    global::A.OTWB.B(3398004) + global::A.OTWB.B(3579886) + o.TargetQuantity.ToString() + global::A.OTWB.B(1490130);

                // The date format string here differs from the one used in the KPI overload.
                if (o.TargetDate != null)
                    emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                        global::A.OTWB.B(3398039) + global::A.OTWB.B(3579895) + o.TargetDate.Value.ToString(global::A.OTWB.B(3579929)) + global::A.OTWB.B(1490130);


                // Unlike the KPI overload, which prints the raw AssessmentFrequencyFK, this
                // fetches the frequency record and shows its encoded AFName. The row is added
                // unconditionally, so a null result would throw a NullReferenceException on
                // t.AFName.
                var t = await AssessmentFrequency_GetById(o.AssessmentFrequencyFK);
                emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                    global::A.OTWB.B(3398066) + global::A.OTWB.B(3579936) + WebUtility.HtmlEncode(t.AFName) + global::A.OTWB.B(1490130);


                if (o.Notes != null)
                    emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                        global::A.OTWB.B(2953118) + global::A.OTWB.B(3579957) + WebUtility.HtmlEncode(o.Notes) + global::A.OTWB.B(1490130);

                if (o.SysRef != null)
                    emailContent += global::A.OTWB.B(3579839) + global::A.OTWB.B(3579802) +
                        global::A.OTWB.B(2951187) + global::A.OTWB.B(3579839) + WebUtility.HtmlEncode(o.SysRef) + global::A.OTWB.B(1490130);


                // The closing block ends with an anchor whose href joins, in order: the details
                // URL part, EntryID, the table-name URL part, _TableName and the deployment URL
                // part. The @ before o is only verbatim identifier syntax and still refers to o.
                emailContent += global::A.OTWB.B(3579001) +
                       global::A.OTWB.B(3579950) + global::A.OTWB.B(3579942) +
                       global::A.OTWB.B(3579339) + global::A.OTWB.B(3579975) +
                       global::A.OTWB.B(3579586) + global::A.OTWB.B(3579592) +
                       global::A.OTWB.B(3579310) + global::A.OTWB.B(3579997) +
                       global::A.OTWB.B(3579321) + global::A.OTWB.B(3579991) +
                       "<a href=\"" + CommonBusinessLogic._EmailTemplate_UrlAddress_Details +
                       @o.EntryID + CommonBusinessLogic._EmailTemplate_UrlAddress_TableName +
                       @o._TableName + CommonBusinessLogic._EmailTemplate_UrlAddress_Deployment + "\"" + global::A.OTWB.B(9686) +
                       global::A.OTWB.B(3579600) + global::A.OTWB.B(1489876) + global::A.OTWB.B(1490515);

                String emailTo = emailAddress;
                String userEmail = await CommonBusinessLogic.GetUserEmail();
                // Reached only on the empty-list path. The subject uses the upper-cased client
                // name, like the other overloads.
                await MyCode.Utils.SendMail(emailTo, userEmail, "", "", emailContent, global::A.OTWB.B(1490557) + currentClient.ToUpper() + global::A.OTWB.B(3580038), true);
                emailTo = null;
                userEmail = null;
                emailContent = null;
            }

            if (sms != "")
            {
                // Runs whether or not an email was sent, and uses a trailing fragment different
                // from the one in the other overloads.
                await MyCode.Utils.SendSMS(sms, global::A.OTWB.B(3580056) + currentClient + global::A.OTWB.B(3580146));

            }
        }
    }
}
