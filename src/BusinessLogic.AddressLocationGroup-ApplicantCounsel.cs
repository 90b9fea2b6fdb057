/*
 * Builds and sends change notifications for address location groups, their members, member
 * management entries and applicant counsel legal fees. It also holds business-rule hooks that take
 * the same record and CRUD action. Each notification method first asks Utils.GetEmailSmsAddress
 * for an email address and an SMS number, using the record's table name and entry ID. An empty
 * string for either one means that channel is skipped, so a record can get email only, SMS only,
 * both or neither. Email bodies are HTML built one line at a time; text fields pass through
 * WebUtility.HtmlEncode, and optional fields are added only when they are non-null. The
 * business-rule methods compare the action against Create, Edit and Delete, but every branch is an
 * empty block, so a call finishes without side effects.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models 
{
    public partial class BusinessLogic 
    {
        /// <summary>
        /// Notification for an AddressLocationGroup record, called with the action that was just
        /// performed on it.
        /// </summary>
        public async Task AddUpdateNotifications(AddressLocationGroup list, Utils.CrudAction crudAction)
        {
            // Used in two places: upper-cased in the email subject and unchanged in the SMS text.
            // For example, a client name "north" gives the subject "Erp - Updated in NORTH ERP
            // Database".
            string ClientName = Utils.GetClientName();
            // Both destinations start as "" and are passed into the lookup, whose returned tuple
            // replaces them. The later checks treat "" as "no destination", so each channel is
            // decided separately.
            string emailaddress = "";
            string smsnumber = "";

            (emailaddress, smsnumber) = await Utils.GetEmailSmsAddress(list._TableName, list.EntryID, emailaddress, smsnumber);

            // Email
            if (emailaddress != "")
            {
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }

                // Each line ends with <br /> because the body is HTML markup. Labels are wrapped
                // in <b> and values follow them.
                string messageBodyEmail = "<b>Address Location Group </b>" + "<br />";
                messageBodyEmail += "<b>Entry ID:</b> " + list.EntryID + "<br />";

                // At most one actor line is added: Create reports CreatedBy, while Edit and Delete
                // both report UpdatedBy. Any other action value adds no actor line.
                if (crudAction == Utils.CrudAction.Create) messageBodyEmail += "<b>Created by:</b> " + WebUtility.HtmlEncode(list.CreatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) messageBodyEmail += "<b>Updated by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) messageBodyEmail += "<b>Deleted by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                // Nullable keys appear only when they have a value. For numeric types an empty
                // format string behaves like the general format, so 42 prints as "42".
                if (list.ParentFK != null) messageBodyEmail += "<b>Parent FK ID:</b> " + list.ParentFK.Value.ToString("") + "<br />";
                // Description is always added. A null name produces an empty value instead of an
                // exception, because concatenation treats null as an empty string.
                messageBodyEmail += "<b>Description:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.AddressLocationGroupName)) + "<br />";
                // Notes and SysRef are free text, so they are HTML-encoded. This keeps a value
                // such as "<b>" from changing the markup.
                if (list.Notes != null) messageBodyEmail += "<b>Notes:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.Notes)) + "<br />";
                if (list.SysRef != null) messageBodyEmail += "<b>SysRef:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.SysRef)) + "<br />";
                if (list.DepartmentFK != null) messageBodyEmail += "<b>Department FK:</b> " + list.DepartmentFK.Value.ToString("") + "<br />";
                if (list.BelongsTo != null) messageBodyEmail += "<b>Belongs To:</b> " + list.BelongsTo.Value.ToString("") + "<br />";

                string emailaddressfrom = emailaddress;
                string emailaddressfromPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject is the same for every action, so readers can tell create, update and
                // delete apart only from the actor line in the body.
                await Utils.SendMail(emailaddressfrom, emailaddressfromPassword, "", "", messageBodyEmail, "Erp - Updated in " + ClientName.ToUpper() + " ERP Database", true, "");

                emailaddressfrom = null;
                emailaddressfromPassword = null;
                messageBodyEmail = null;

            }

            // SMS

            if (smsnumber != "")
            {
                // The SMS carries only the client name and no record details, so it reads the same
                // for every action and record type.
                string messageBodySMS = "Erp: Updated in " + ClientName;

                string smstoSend = smsnumber;

                await Utils.SendSMS(smstoSend, messageBodySMS);
            }
        }

        /// <summary>
        /// Business-rule hook for group members. All three action branches are empty blocks, so the
        /// returned task completes without doing any work.
        /// </summary>
        public async Task AddUpdateBusinessRules(AddressLocationGroupMembers list, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notification for a member that links an address location to a group. It follows the same
        /// lookup, email and SMS sequence as the group version.
        /// </summary>
        public async Task AddUpdateNotifications(AddressLocationGroupMembers list, Utils.CrudAction crudAction, string extraInfo = "", bool flag = false)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsnumber = "";

            (emailaddress, smsnumber) = await Utils.GetEmailSmsAddress(list._TableName, list.EntryID, emailaddress, smsnumber);

            // Email
            if (emailaddress != "")
            {
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }

                // The header names the record type, since every email shares one subject line.
                string messageBodyEmail = "<b>Address Locations</b>" + "<br />";
                messageBodyEmail += "<b>Entry ID:</b> " + list.EntryID + "<br />";

                if (crudAction == Utils.CrudAction.Create) messageBodyEmail += "<b>Created by:</b> " + WebUtility.HtmlEncode(list.CreatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) messageBodyEmail += "<b>Updated by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) messageBodyEmail += "<b>Deleted by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                // Shows the location key followed by a description looked up through
                // CommonBusinessLogic.GetAddressLocation. That result is converted and encoded
                // because its text goes into the HTML. The call is not awaited here, so the lookup
                // runs inline.
                messageBodyEmail += "<b>Address Location:</b> " + list.AddressLocationFK + " - " + WebUtility.HtmlEncode(Convert.ToString(CommonBusinessLogic.GetAddressLocation(list.AddressLocationAddressLocationFK))) + "<br />";
                // The group key is printed as-is, with no null check, so the line appears on every
                // notification.
                messageBodyEmail += "<b>Address Location Group:</b> " + list.AddressLocationGroupFK + "<br />";
                if (list.SysRef != null) messageBodyEmail += "<b>SysRef:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.SysRef)) + "<br />";

                string emailaddressfrom = emailaddress;
                string emailaddressfromPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailaddressfrom, emailaddressfromPassword, "", "", messageBodyEmail, "Erp - Updated in " + ClientName.ToUpper() + " ERP Database", true, "");

                emailaddressfrom = null;
                emailaddressfromPassword = null;
                messageBodyEmail = null;

            }

            // SMS

            if (smsnumber != "")
            {
                string messageBodySMS = "Erp: Updated in " + ClientName;

                string smstoSend = smsnumber;

                await Utils.SendSMS(smstoSend, messageBodySMS);
            }
        }

        /// <summary>
        /// Business-rule hook for member management entries. The branches are empty, as in the
        /// other hooks.
        /// </summary>
        public async Task AddUpdateBusinessRules(AddressLocationGroupMembersManagement list, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notification for a management entry that ties a group member to a department for a
        /// period of time.
        /// </summary>
        public async Task AddUpdateNotifications(AddressLocationGroupMembersManagement list, Utils.CrudAction crudAction, string extraInfo = "", bool flag = false)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsnumber = "";

            (emailaddress, smsnumber) = await Utils.GetEmailSmsAddress(list._TableName, list.EntryID, emailaddress, smsnumber);

            // Email
            if (emailaddress != "")
            {
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }

                string messageBodyEmail = "<b>Address Locations Management</b>" + "<br />";
                messageBodyEmail += "<b>Entry ID:</b> " + list.EntryID + "<br />";

                if (crudAction == Utils.CrudAction.Create) messageBodyEmail += "<b>Created by:</b> " + WebUtility.HtmlEncode(list.CreatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) messageBodyEmail += "<b>Updated by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) messageBodyEmail += "<b>Deleted by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                // Both keys are printed without a null check, unlike the optional keys in the
                // group notification.
                messageBodyEmail += "<b>Address Location Group Members FK:</b> " + list.AddressLocationGroupMembersFK + "<br />";
                messageBodyEmail += "<b>Department FK:</b> " + list.DepartmentFK.ToString() + "<br />";
                // The "d" format is the current culture's short date pattern, so the start date
                // shows without a time and its layout depends on the server's culture.
                messageBodyEmail += "<b>Date Started:</b> " + list.DateStarted.ToString("d") + "<br />";
                // The stop date is listed only when it is set; an open-ended entry shows just the
                // start date.
                if (list.DateStopped != null) messageBodyEmail += "<b>Date Stopped:</b> " + list.DateStopped.Value.ToString("d") + "<br />";
                if (list.SysRef != null) messageBodyEmail += "<b>SysRef:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.SysRef)) + "<br />";

                string emailaddressfrom = emailaddress;
                string emailaddressfromPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailaddressfrom, emailaddressfromPassword, "", "", messageBodyEmail, "Erp - Updated in " + ClientName.ToUpper() + " ERP Database", true, "");

                emailaddressfrom = null;
                emailaddressfromPassword = null;
                messageBodyEmail = null;

            }

            // SMS

            if (smsnumber != "")
            {
                string messageBodySMS = "Erp: Updated in " + ClientName;

                string smstoSend = smsnumber;

                await Utils.SendSMS(smstoSend, messageBodySMS);
            }
        }

        /// <summary>
        /// Business-rule hook for legal fees. The branches are empty, as in the other hooks.
        /// </summary>
        public async Task AddUpdateBusinessRules(ApplicantCounselLegalFees list, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notification for a legal fee record that links an applicant counsel entry to a bill
        /// details entry.
        /// </summary>
        public async Task AddUpdateNotifications(ApplicantCounselLegalFees list, Utils.CrudAction crudAction, string extraInfo = "", bool flag = false)
        {
            string ClientName = Utils.GetClientName();
            string emailaddress = "";
            string smsnumber = "";

            (emailaddress, smsnumber) = await Utils.GetEmailSmsAddress(list._TableName, list.EntryID, emailaddress, smsnumber);

            // Email
            if (emailaddress != "")
            {
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Create) { }

                string messageBodyEmail = "<b>Applicant Counsel Legal Fees</b>" + "<br />";
                messageBodyEmail += "<b>Entry ID:</b> " + list.EntryID + "<br />";

                if (crudAction == Utils.CrudAction.Create) messageBodyEmail += "<b>Created by:</b> " + WebUtility.HtmlEncode(list.CreatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) messageBodyEmail += "<b>Updated by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) messageBodyEmail += "<b>Deleted by:</b> " + WebUtility.HtmlEncode(list.UpdatedBy.ToString()) + "<br />";
                // Both keys are added on every notification. Notes and SysRef below are added only
                // when present and are encoded like other free text.
                messageBodyEmail += "<b>Applicant Counsel FK:</b> " + list.ApplicantCounselFK + "<br />";
                messageBodyEmail += "<b>Bill Details FK:</b> " + list.BillDetailsFK + "<br />";
                if (list.Notes != null) messageBodyEmail += "<b>Notes:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.Notes)) + "<br />";
                if (list.SysRef != null) messageBodyEmail += "<b>SysRef:</b> " + WebUtility.HtmlEncode(Convert.ToString(list.SysRef)) + "<br />";

                string emailaddressfrom = emailaddress;
                string emailaddressfromPassword = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailaddressfrom, emailaddressfromPassword, "", "", messageBodyEmail, "Erp - Updated in " + ClientName.ToUpper() + " ERP Database", true, "");

                emailaddressfrom = null;
                emailaddressfromPassword = null;
                messageBodyEmail = null;

            }

            // SMS

            if (smsnumber != "")
            {
                // Same SMS text as the other record types, so the message does not say which table
                // changed.
                string messageBodySMS = "Erp: Updated in " + ClientName;

                string smstoSend = smsnumber;

                await Utils.SendSMS(smstoSend, messageBodySMS);
            }
        }

        /// <summary>
        /// Business-rule hook for applicant counsel records. It keeps the same empty Create, Edit
        /// and Delete structure as the other hooks.
        /// </summary>
        public async Task AddUpdateBusinessRules(ApplicantCounsel list, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }
    }
}
