/*
 * Sends a notice after a change to a search warrant processing action, an employee KPI, a cloud
 * client record or a messaging gateway record. All four static methods share one pattern. They
 * resolve the record's email and mobile through Utils.GetEmailSmsAddress. When the email is
 * non-empty, a StringBuilder builds an HTML body with the entry id, the acting user and the
 * record's fields, where optional fields appear only when set. That body is sent with the current
 * user's email as the second address, and when the mobile is non-empty, a short fixed SMS follows.
 * Email and SMS are independent, so either, both or neither may go out.
 */
using System;
using System.Web;
using System.Data.Entity;
using System.Text;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The body lists the action's fields; ProcessingActionFK is labelled
        /// SearchWarrantProcessingActionFK and ActionRequired is labelled Remarks.
        /// </summary>
        public async static Task SearchWarrantProcessingActionNotification(SearchWarrantProcessingAction oModel, Utils.CrudAction Oquery)
        {
            //Inform by sms or email or phone
            string clientName = Utils.GetClientName();
            // Both start empty and are replaced by the pair GetEmailSmsAddress returns; an empty
            // value means that channel is skipped.
            string email = "";
            string mobilePhone = "";
            (email, mobilePhone) = await Utils.GetEmailSmsAddress(oModel._TableName, oModel.EntryID, email, mobilePhone);

            StringBuilder strb;

            //Send Email if blank to all blank
            if (email != "")
            {
                // Each field goes on its own line ending in <br />, after an HTML greeting.
                strb = new StringBuilder("Dear User, <br /><br />");
                strb.AppendFormat("The EntryID is: {0}<br />", oModel.EntryID);
                // Only the line for the current action is added; Edit and Delete both report
                // UpdatedBy.
                if (Oquery == Utils.CrudAction.Create) strb.AppendFormat("Create Username: {0}<br />", oModel.CreatedBy);
                if (Oquery == Utils.CrudAction.Edit) strb.AppendFormat("Edit Username: {0}<br />", oModel.UpdatedBy);
                if (Oquery == Utils.CrudAction.Delete) strb.AppendFormat("Delete Username: {0}<br />", oModel.UpdatedBy);
                strb.AppendFormat("The SearchWarrantProcessingActionFK is: {0}<br />", oModel.ProcessingActionFK);
                // ParentFK appears only when it has a value, formatted with group separators and
                // no decimals.
                if (oModel.ParentFK.HasValue) strb.AppendFormat("The ParentFK is: {0}<br />", oModel.ParentFK.Value.ToString("N0"));
                strb.AppendFormat("The ActionByFK is: {0}<br />", oModel.ActionBy);
                // Text fields are inserted as they are, and only when not null.
                if (oModel.ActionRequired != null) strb.AppendFormat("The Remarks is: {0}<br />", oModel.ActionRequired);
                strb.AppendFormat("The ExpectedDuration is: {0}<br />", oModel.ExpectedDuration);
                strb.AppendFormat("The DurationUnit is: {0}<br />", oModel.DurationUnit);
                if (oModel.SortOrder != null) strb.AppendFormat("The SortOrder is: {0}<br />", oModel.SortOrder);
                strb.AppendFormat("The IsRequired is: {0}<br />", oModel.IsRequired);
                if (oModel.SysRef != null) strb.AppendFormat("The SysRef is: {0}<br />", oModel.SysRef);

                string toEmail = email;
                // The current user's email is passed as the second SendMail address alongside the
                // record's address.
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix plus the upper-cased client name; a client named
                // "abc" gives "XERP BULLETIN ABC".
                await Utils.SendMail(toEmail, adminEmail, "", "", strb.ToString(), "XERP BULLETIN " + clientName.ToUpper(), true);
                // strb is cleared here; the SMS block below always creates its own builder, so it
                // never reuses the email body.
                toEmail = null; strb = null;
            }
            //Send SMS
            if (mobilePhone != "")
            {
                // The SMS carries only the client name and no record fields.
                strb = new StringBuilder("There is new action at " + clientName + ".<br />");
                await Utils.SendSMS(mobilePhone, strb.ToString(), "", "2473", "", "");
            }
        }
        /// <summary>
        /// Same pattern for an employee KPI record; logRefNo and isEmployee are not read.
        /// </summary>
        public async static Task EmployeeKpiNotification(EmployeeKpi oModel, Utils.CrudAction Oquery, string logRefNo, bool isEmployee)
        {
            //Inform by sms or email or phone
            string clientName = Utils.GetClientName();
            string email = "";
            string mobilePhone = "";
            (email, mobilePhone) = await Utils.GetEmailSmsAddress(oModel._TableName, oModel.EntryID, email, mobilePhone);

            StringBuilder strb;

            //Send Email if blank to all blank
            if (email != "")
            {
                strb = new StringBuilder("Dear User, <br /><br />");
                strb.AppendFormat("The EntryID is: {0}<br />", oModel.EntryID);
                if (Oquery == Utils.CrudAction.Create) strb.AppendFormat("Create Username: {0}<br />", oModel.CreatedBy);
                if (Oquery == Utils.CrudAction.Edit) strb.AppendFormat("Edit Username: {0}<br />", oModel.UpdatedBy);
                if (Oquery == Utils.CrudAction.Delete) strb.AppendFormat("Delete Username: {0}<br />", oModel.UpdatedBy);
                // EmployeeEmployeeFK must be loaded. The middle name and a trailing space are
                // added only when present, so employee 5 "Ann" "Lee" gives "5 - Ann Lee", and with
                // middle name "B" it gives "5 - Ann B Lee".
                strb.AppendFormat("The EmployeeFK is: {0} - {1} {2}{3}<br />", oModel.EmployeeFK, oModel.EmployeeEmployeeFK.FirstName, oModel.EmployeeEmployeeFK.MiddleName != null ? oModel.EmployeeEmployeeFK.MiddleName + " " : "", oModel.EmployeeEmployeeFK.LastName);
                strb.AppendFormat("The EmployeeKeyPerformanceIndicatorFK is: {0}<br />", oModel.KeyPerformanceIndicatorFK);
                strb.AppendFormat("The TargetQuantity is: {0}<br />", oModel.TargetQuantity);
                // TargetDate is printed only when set, as day, abbreviated month name and
                // four-digit year.
                if (oModel.TargetDate.HasValue) strb.AppendFormat("The TargetDate is: {0:dd-MMM-yyyy}<br />", oModel.TargetDate.Value);
                strb.AppendFormat("The AssessmentFrequencyFK is: {0}<br />", oModel.AssessmentFrequencyFK);
                if (oModel.Notes != null) strb.AppendFormat("The Notes is: {0}<br />", oModel.Notes);
                if (oModel.SysRef != null) strb.AppendFormat("The SysRef is: {0}<br />", oModel.SysRef);
                // DeploymentFK appears only when set, formatted N0.
                if (oModel.DeploymentFK.HasValue) strb.AppendFormat("The DeploymentFK is: {0}<br />", oModel.DeploymentFK.Value.ToString("N0"));

                string toEmail = email;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmail, adminEmail, "", "", strb.ToString(), "XERP BULLETIN " + clientName.ToUpper(), true);
                toEmail = null; strb = null;
            }
            //Send SMS
            if (mobilePhone != "")
            {
                // The SMS text is fixed apart from the client name.
                strb = new StringBuilder("There is a new key performance indicator online at " + clientName + ".<br />");
                await Utils.SendSMS(mobilePhone, strb.ToString(), "", "2473", "", "");
            }
        }
        /// <summary>
        /// Same pattern for a client record, listing its domain, URLs, database, user limits, menu
        /// lists and SEO and contact fields; logRefNo and isEmployee are not read.
        /// </summary>
        public async static Task XSysClientNotification(XSysClient oModel, Utils.CrudAction Oquery, string logRefNo, bool isEmployee)
        {
            //Inform by sms or email or phone
            string clientName = Utils.GetClientName();
            string email = "";
            string mobilePhone = "";
            (email, mobilePhone) = await Utils.GetEmailSmsAddress(oModel._TableName, oModel.EntryID, email, mobilePhone);

            StringBuilder strb;

            //Send Email if blank to all blank
            if (email != "")
            {
                strb = new StringBuilder("Dear User, <br /><br />");
                strb.AppendFormat("The EntryID is: {0}<br />", oModel.EntryID);
                if (Oquery == Utils.CrudAction.Create) strb.AppendFormat("Create Username: {0}<br />", oModel.CreatedBy);
                if (Oquery == Utils.CrudAction.Edit) strb.AppendFormat("Edit Username: {0}<br />", oModel.UpdatedBy);
                if (Oquery == Utils.CrudAction.Delete) strb.AppendFormat("Delete Username: {0}<br />", oModel.UpdatedBy);
                // SubDomain, ClientName, DateStarted, IsSuspended and IsOffLine are always
                // printed; the rest only when not null.
                strb.AppendFormat("The SubDomain is: {0}<br />", oModel.SubDomain);
                if (oModel.CrebitUrl != null) strb.AppendFormat("The CrebitUrl is: {0}<br />", oModel.CrebitUrl);
                if (oModel.AltUrl != null) strb.AppendFormat("The AltUrl is: {0}<br />", oModel.AltUrl);
                strb.AppendFormat("The ClientName is: {0}<br />", oModel.ClientName);
                if (oModel.AddressLocation != null) strb.AppendFormat("The AddressLocation is: {0}<br />", oModel.AddressLocation);
                if (oModel.AddressCountry != null) strb.AppendFormat("The AddressCountry is: {0}<br />", oModel.AddressCountry);
                if (oModel.ClientContacts != null) strb.AppendFormat("The ClientContacts is: {0}<br />", oModel.ClientContacts);
                if (oModel.AccountOfficers != null) strb.AppendFormat("The AccountOfficers is: {0}<br />", oModel.AccountOfficers);
                // DateStarted has no null check and is always printed, in day, abbreviated month
                // and year format.
                strb.AppendFormat("The DateStarted is: {0:dd-MMM-yyyy}<br />", oModel.DateStarted);
                strb.AppendFormat("The IsSuspended is: {0}<br />", oModel.IsSuspended);
                if (oModel.DbName != null) strb.AppendFormat("The DbName is: {0}<br />", oModel.DbName);
                // N0 shows DbSizeGB with group separators; a fractional size is rounded to a whole
                // number in the text.
                if (oModel.DbSizeGB.HasValue) strb.AppendFormat("The DbSizeGB is: {0}<br />", oModel.DbSizeGB.Value.ToString("N0"));
                if (oModel.ActiveUsers.HasValue) strb.AppendFormat("The ActiveUsers is: {0}<br />", oModel.ActiveUsers.Value.ToString("N0"));
                // ActiveUsers and MaxUsers are printed as separate lines, each only when set.
                if (oModel.MaxUsers.HasValue) strb.AppendFormat("The MaxUsers is: {0}<br />", oModel.MaxUsers.Value.ToString("N0"));
                if (oModel.CommonDB != null) strb.AppendFormat("The CommonDB is: {0}<br />", oModel.CommonDB);
                if (oModel.Notes != null) strb.AppendFormat("The Notes is: {0}<br />", oModel.Notes);
                // The four menu category lists are printed one per line, each skipped when null.
                if (oModel.MenuCategoryListAdmin != null) strb.AppendFormat("The MenuCategoryListAdmin is: {0}<br />", oModel.MenuCategoryListAdmin);
                if (oModel.MenuCategoryListEmployee != null) strb.AppendFormat("The MenuCategoryListEmployee is: {0}<br />", oModel.MenuCategoryListEmployee);
                if (oModel.MenuCategoryListCustomer != null) strb.AppendFormat("The MenuCategoryListCustomer is: {0}<br />", oModel.MenuCategoryListCustomer);
                if (oModel.MenuCategoryListUser != null) strb.AppendFormat("The MenuCategoryListUser is: {0}<br />", oModel.MenuCategoryListUser);
                strb.AppendFormat("The IsOffLine is: {0}<br />", oModel.IsOffLine);
                if (oModel.SeoKeywords != null) strb.AppendFormat("The SeoKeywords is: {0}<br />", oModel.SeoKeywords);
                if (oModel.SeoDescription != null) strb.AppendFormat("The SeoDescription is: {0}<br />", oModel.SeoDescription);
                if (oModel.SeoPageTitle != null) strb.AppendFormat("The SeoPageTitle is: {0}<br />", oModel.SeoPageTitle);
                if (oModel.SocialLinks != null) strb.AppendFormat("The SocialLinks is: {0}<br />", oModel.SocialLinks);
                if (oModel.favIconUrl != null) strb.AppendFormat("The favIconUrl is: {0}<br />", oModel.favIconUrl);
                if (oModel.ContactPhones != null) strb.AppendFormat("The ContactPhones is: {0}<br />", oModel.ContactPhones);
                if (oModel.ContactEmails != null) strb.AppendFormat("The ContactEmails is: {0}<br />", oModel.ContactEmails);
                if (oModel.PrivacyUrl != null) strb.AppendFormat("The PrivacyUrl is: {0}<br />", oModel.PrivacyUrl);
                if (oModel.TermsOfServiceUrl != null) strb.AppendFormat("The TermsOfServiceUrl is: {0}<br />", oModel.TermsOfServiceUrl);
                if (oModel.MobilePhone != null) strb.AppendFormat("The MobilePhone is: {0}<br />", oModel.MobilePhone);

                string toEmail = email;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmail, adminEmail, "", "", strb.ToString(), "XERP BULLETIN " + clientName.ToUpper(), true);
                toEmail = null; strb = null;
            }
            //Send SMS
            if (mobilePhone != "")
            {
                // The SMS text is fixed apart from the client name.
                strb = new StringBuilder("Hello, a new cloud team is available at " + clientName + ".<br />");
                await Utils.SendSMS(mobilePhone, strb.ToString(), "", "2473", "", "");
            }
        }
        /// <summary>
        /// Same pattern for a gateway record holding email and SMS connection settings; logRefNo
        /// and isEmployee are not read.
        /// </summary>
        public async static Task XSysGatewayNotification(XSysGateway oModel, Utils.CrudAction Oquery, string logRefNo, bool isEmployee)
        {
            //Inform by sms or email or phone
            string clientName = Utils.GetClientName();
            string email = "";
            string mobilePhone = "";
            (email, mobilePhone) = await Utils.GetEmailSmsAddress(oModel._TableName, oModel.EntryID, email, mobilePhone);

            StringBuilder strb;

            //Send Email if blank to all blank
            if (email != "")
            {
                strb = new StringBuilder("Dear User, <br /><br />");
                strb.AppendFormat("The EntryID is: {0}<br />", oModel.EntryID);
                if (Oquery == Utils.CrudAction.Create) strb.AppendFormat("Create Username: {0}<br />", oModel.CreatedBy);
                if (Oquery == Utils.CrudAction.Edit) strb.AppendFormat("Edit Username: {0}<br />", oModel.UpdatedBy);
                if (Oquery == Utils.CrudAction.Delete) strb.AppendFormat("Delete Username: {0}<br />", oModel.UpdatedBy);
                if (oModel.EmailDomain != null) strb.AppendFormat("The EmailDomain is: {0}<br />", oModel.EmailDomain);
                if (oModel.EmailHostAndPort != null) strb.AppendFormat("The EmailHostAndPort is: {0}<br />", oModel.EmailHostAndPort);
                // IsSSLEnabled, NetworkEmail, SmtpHost and SmtpPortNo are always printed, while
                // the other connection fields appear only when set.
                strb.AppendFormat("The IsSSLEnabled is: {0}<br />", oModel.IsSSLEnabled);
                strb.AppendFormat("The NetworkEmail is: {0}<br />", oModel.NetworkEmail);
                // The password line prints fixed asterisks and never the stored value.
                strb.AppendFormat("The NetworkPassword is: {0}<br />", "********");
                strb.AppendFormat("The SmtpHost is: {0}<br />", oModel.SmtpHost);
                strb.AppendFormat("The SmtpPortNo is: {0}<br />", oModel.SmtpPortNo);
                if (oModel.SmsLogin != null) strb.AppendFormat("The SmsLogin is: {0}<br />", oModel.SmsLogin);
                // The SMS password line appears only when one is set, and it is masked the same
                // way.
                if (oModel.SmsPassword != null) strb.AppendFormat("The SmsPassword is: {0}<br />", "********");
                if (oModel.SmsHostAndPort != null) strb.AppendFormat("The SmsHostAndPort is: {0}<br />", oModel.SmsHostAndPort);

                string toEmail = email;
                string adminEmail = await CommonBusinessLogic.GetUserEmail();
                // Sent with the same subject prefix as the other notices, so the subject does not
                // name the record type.
                await Utils.SendMail(toEmail, adminEmail, "", "", strb.ToString(), "XERP BULLETIN " + clientName.ToUpper(), true);
                toEmail = null; strb = null;
            }
            //Send SMS
            if (mobilePhone != "")
            {
                // The SMS text is fixed apart from the client name and carries no gateway
                // settings.
                strb = new StringBuilder("Hi, a new modem network is available at " + clientName + ".<br />");
                await Utils.SendSMS(mobilePhone, strb.ToString(), "", "2473", "", "");
            }
        }
    }
}
