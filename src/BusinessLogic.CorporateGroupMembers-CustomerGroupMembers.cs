/*
 * Sends notifications and runs checks after corporate group members, their management records,
 * customer groups and customer group members are saved. Each PostTo method gets an email address
 * and phone number for the record's table and entry from GetEmailSmsAddress. If the email is not
 * empty, it builds an HTML message from the record's fields, joined with "<br>", and mails it from
 * the current user's address. If the phone number is not empty, it then sends a short SMS. The
 * customer validators pass a customer key to CommonBusinessLogic.ValidateCustomer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CustomerGroupMembersManagement

        /// <summary>
        /// Emails and texts the change to a corporate group member; the email and the SMS are
        /// decided separately, so either, both or neither may be sent.
        /// </summary>
        public static async Task PostToBusinessCorporateSave(CorporateGroupMembers corporateGroupMembers, CrudAction crudAction)
        {

            // Fetched once and used in both the email subject and the SMS text.
            string ClientName = GetClientName();


            // Start as empty strings because the lookup's result is compared with "" below; the
            // call overwrites both from the returned tuple.
            string email = "";
            string phoneNumber = "";
            (email, phoneNumber) = await GetEmailSmsAddress(corporateGroupMembers._TableName, corporateGroupMembers.EntryID, email, phoneNumber);
            // An empty address skips the whole email block, but the SMS check below still runs.
            if (email != "")
            {
                if (crudAction == CrudAction.Create)
                {
                }
                if (crudAction == CrudAction.Create)
                {
                }
                if (crudAction == CrudAction.Create) ;

                // The tag is joined straight onto "Tran Id:" with no break, whatever the action,
                // so the message for entry 42 starts "CREATECORPORATEMEMBERTran Id:  42<br>".
                string msg = "CREATECORPORATEMEMBER";
                msg += "Tran Id:  " + corporateGroupMembers.EntryID + "<br>";
                // Only one actor line is added. Create reports CreatedBy, while Edit and Delete
                // both report UpdatedBy, under different labels.
                if (crudAction == CrudAction.Create) msg += "Created By:" + corporateGroupMembers.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By:" + corporateGroupMembers.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By:" + corporateGroupMembers.UpdatedBy + "<br>";
                msg += "Corporate FK:" + corporateGroupMembers.CorporateFK + "<br>";
                msg += "Corporate Group FK:" + corporateGroupMembers.CorporateGroupFK + "<br>";
                // SysRef appears only when it is set, while the two foreign keys are always
                // listed.
                if (corporateGroupMembers.SysRef != null) msg += "SysRef:" + corporateGroupMembers.SysRef + "<br>";
                string ToAddress = email;

                // The sender is the current user's email, looked up only when an email is actually
                // sent.
                string fromEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is built by plain concatenation with the client name in upper case,
                // so a client named "north" gives "Corporate Group MemberNORTH Tran". The true
                // argument appears to mark the body as HTML, which the "<br>" breaks rely on.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, fromEmail, "", "", msg, ("Corporate Group Member" + ClientName.ToUpper() + " Tran"), true, "");
                ToAddress = null;
                fromEmail = null;
                msg = null;





            }



            // Checked after the email has been awaited, so a failure while mailing ends the method
            // before any SMS is sent.
            if (phoneNumber != "")
            {
                // The SMS uses the client name as returned, not upper-cased as in the email
                // subject.
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneNumber, ("Corporate Group Member" + ClientName + " A New Tran"));
            }
        }

        public async static Task ValidateCorporateGroupMembersManagementSave(CorporateGroupMembersManagement corporateGroupMembersManagement, CrudAction crudAction)
        {
            //Checks

            if (crudAction == CrudAction.Create) ;
            if (crudAction == CrudAction.Edit)
            {

            }
            if (crudAction == CrudAction.Delete)
            {

            }


        }
        /// <summary>
        /// Notifies about a corporate group membership management record, in the same
        /// email-then-SMS order as the corporate member notice.
        /// </summary>
        public static async Task PostToBusinessCorporateGroupMembersManagementSave(CorporateGroupMembersManagement corporateGroupMembersManagement, CrudAction crudAction)
        {

            string ClientName = GetClientName();

            string email = "";
            string phoneNumber = "";
            (email, phoneNumber) = await GetEmailSmsAddress(corporateGroupMembersManagement._TableName, corporateGroupMembersManagement.EntryID, email, phoneNumber);
            if (email != "")
            {
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;

                // The tag runs into "Tran Id:" just as in the corporate member message.
                string msg = "CREATECORPORATEGROUPMEMBERSMANAGE";
                msg += "Tran Id:  " + corporateGroupMembersManagement.EntryID + "<br>";
                if (crudAction == CrudAction.Create) msg += "Created By:" + corporateGroupMembersManagement.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By:" + corporateGroupMembersManagement.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By:" + corporateGroupMembersManagement.UpdatedBy + "<br>";
                msg += "Corporate Group Members FK:" + corporateGroupMembersManagement.CorporateGroupMembersFK + "<br>";
                msg += "Department FK:" + corporateGroupMembersManagement.DepartmentFK + "<br>";
                // With no start date, the null-conditional call leaves the label followed by an
                // empty value rather than throwing.
                msg += "Date Started:" + corporateGroupMembersManagement.DateStarted?.ToString("dd MMM yyyy") + "<br>";
                // The stop date line appears only when a value exists, and uses the same "dd MMM
                // yyyy" format, for example "05 Mar 2024".
                if (corporateGroupMembersManagement.DateStopped.HasValue) msg += "Date Stopped:" + corporateGroupMembersManagement.DateStopped.Value.ToString("dd MMM yyyy") + "<br>";
                if (corporateGroupMembersManagement.SysRef != null) msg += "SysRef:" + corporateGroupMembersManagement.SysRef + "<br>";
                string ToAddress = email;

                string fromEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the upper-cased client name directly after "Corporate Group
                // Members Management".
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, fromEmail, "", "", msg, ("Corporate Group Members Management" + ClientName.ToUpper() + " Tran"), true, "");
                ToAddress = null;
                fromEmail = null;
                msg = null;

            }



            if (phoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneNumber, ("Corporate Group Members Management" + ClientName + " A New Tran"));
            }
        }
        #endregion




        #region CustomerGroup


        /// <summary>
        /// Any exception from CommonBusinessLogic.ValidateCustomer reaches the caller through the
        /// awaited task.
        /// </summary>
        public async static Task ValidateCustomerGroupSave(CustomerGroup customerGroup, CrudAction crudAction)
        {
            //Checks

            if (crudAction == CrudAction.Create) ;
            if (crudAction == CrudAction.Edit) ;
            if (crudAction == CrudAction.Delete) ;


            if (customerGroup.BelongsTo != null)
            {
                await CommonBusinessLogic.ValidateCustomer(customerGroup.NoncorporateBelongsTo);

            }


        }
        /// <summary>
        /// Notifies about a customer group. Most optional fields are included only when they are
        /// set.
        /// </summary>
        public static async Task PostToBusinessSaveCustomerGroup(CustomerGroup customerGroup, CrudAction crudAction)
        {

            string ClientName = GetClientName();


            string email = "";
            string phoneNumber = "";
            (email, phoneNumber) = await GetEmailSmsAddress(customerGroup._TableName, customerGroup.EntryID, email, phoneNumber);
            if (email != "")
            {
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;

                // Each nullable field below is tested with HasValue or a null check, so missing
                // values leave out both the label and the line.
                string msg = "CREATECUSTGROUP";
                msg += "Tran Id:  " + customerGroup.EntryID + "<br>";
                if (crudAction == CrudAction.Create) msg += "Created By:" + customerGroup.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By:" + customerGroup.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By:" + customerGroup.UpdatedBy + "<br>";
                // ParentFK, DepartmentFK and BelongsTo are written through .Value after HasValue,
                // so only present keys are printed.
                if (customerGroup.ParentFK.HasValue) msg += "Customer Parent FK:" + customerGroup.ParentFK.Value + "<br>";
                msg += "Customer Group Name:" + customerGroup.CustomerGroupName + "<br>";
                if (customerGroup.DepartmentFK.HasValue) msg += "Department FK:" + customerGroup.DepartmentFK.Value + "<br>";
                if (customerGroup.MemberSql != null) msg += "Member Sql:" + customerGroup.MemberSql + "<br>";
                if (customerGroup.Notes != null) msg += "Notes:" + customerGroup.Notes + "<br>";
                if (customerGroup.SysRef != null) msg += "SysRef:" + customerGroup.SysRef + "<br>";
                if (customerGroup.Email != null) msg += "Email:" + customerGroup.Email + "<br>";
                if (customerGroup.BelongsTo.HasValue) msg += "Belongs To:" + customerGroup.BelongsTo.Value + "<br>";
                string ToAddress = email;

                string fromEmail = await CommonBusinessLogic.GetUserEmail();

                // Unlike the corporate subjects, this one ends with " A New Tran", matching the
                // SMS text.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, fromEmail, "", "", msg, ("Customer Group" + ClientName.ToUpper() + " A New Tran"), true, "");
                ToAddress = null;
                fromEmail = null;
                msg = null;



            }



            if (phoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneNumber, ("Customer Group" + ClientName + " A New Tran"));
            }
        }

        /// <summary>
        /// Checks the member's customer key for every action, Delete included.
        /// </summary>
        public async static Task ValidateCustomerGroupMembersSave(CustomerGroupMembers customerGroupMembers, CrudAction crudAction)
        {
            //Checks

            if (crudAction == CrudAction.Create) ;
            if (crudAction == CrudAction.Edit) ;
            if (crudAction == CrudAction.Delete) ;

            // Runs without a null guard, unlike the customer group check, so the key is always
            // handed to ValidateCustomer.
            await CommonBusinessLogic.ValidateCustomer(customerGroupMembers.CustomerCustomerFK);




        }
        /// <summary>
        /// Notifies about a customer group member, following the same lookup, email and SMS
        /// sequence as the other post-save methods.
        /// </summary>
        public static async Task PostToBusinessSaveCustomerGroupMembers(CustomerGroupMembers customerGroupMembers, CrudAction crudAction)
        {

            string ClientName = GetClientName();


            string email = "";
            string phoneNumber = "";
            (email, phoneNumber) = await GetEmailSmsAddress(customerGroupMembers._TableName, customerGroupMembers.EntryID, email, phoneNumber);
            if (email != "")
            {
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;
                if (crudAction == CrudAction.Create) ;

                string msg = "";
                // Here the tag comes after "Tran Id:" and is joined directly to the entry ID, so
                // entry 7 reads "Tran Id:  CREATECUSTGROUPMEMB7<br>".
                msg = "Tran Id:  CREATECUSTGROUPMEMB" + customerGroupMembers.EntryID + "<br>";
                if (crudAction == CrudAction.Create) msg += "Created By:" + customerGroupMembers.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit) msg += "Updated By:" + customerGroupMembers.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete) msg += "Deleted By:" + customerGroupMembers.UpdatedBy + "<br>";
                msg += "Customer Customer FK:" + customerGroupMembers.CustomerCustomerFK + "<br>";
                msg += "Customer Group FK:" + customerGroupMembers.CustomerGroupFK + "<br>";
                if (customerGroupMembers.SysRef != null) msg += "SysRef:" + customerGroupMembers.SysRef + "<br>";
                string ToAddress = email;

                string fromEmail = await CommonBusinessLogic.GetUserEmail();

                // This subject keeps the client name's original case, unlike the other three email
                // subjects.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToAddress, fromEmail, "", "", msg, ("Customer Group Members" + ClientName + " A New Tran"), true, "");
                ToAddress = null;
                fromEmail = null;
                msg = null;



            }



            // As in the other methods, the SMS is sent only after the email step has finished.
            if (phoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneNumber, ("Customer Group Members" + ClientName + " A New Tran"));
            }
        }


        #endregion
    }
}
