/*
 * These static handlers send change notifications for customer-group and employee-group records
 * after a create, edit or delete. Each non-empty handler passes the record's table name and
 * EntryID to Utils.GetEmailSmsAddress, which returns an address string and a mobile string. When
 * the address is non-empty, the handler builds an HTML summary with every user value passed
 * through HtmlEncode and sends it with Utils.SendMail, with the looked-up address as the first
 * address and the current user's email as the second. A non-empty mobile number separately
 * triggers a fixed SMS, so email and SMS go out independently. The Move and 2Fa handlers have
 * empty bodies and return a completed task.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the Customer Group Members notice. The customer name comes through the
        /// CustomerCustomerFK navigation, so that object must be loaded and non-null or the summary
        /// step throws before anything is sent.
        /// </summary>
        public static async Task RMV_CMPedir(CustomerGroupMembers _DTable, Utils.CrudAction _Action)
        {
            var _Client = Utils.GetClientName();
            var _Result = "";
            string _ValidationRecipientMobile = "";
            (_Result, _ValidationRecipientMobile) = await Utils.GetEmailSmsAddress(_DTable._TableName, _DTable.EntryID, _Result, _ValidationRecipientMobile);
            if (_Result != "")
            {
                var _mSQL = "";
                _mSQL = "<p>Title: Customer Group Members</p>";
                _mSQL += "<p>EntryID: " + HttpUtility.HtmlEncode(_DTable.EntryID) + "</p>";
                // At most one of these three lines matches. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy, and any other action adds no "By" line.
                if (_Action == Utils.CrudAction.Create) _mSQL += "<p>Created By: " + HttpUtility.HtmlEncode(_DTable.CreatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Edit) _mSQL += "<p>Edited By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Delete) _mSQL += "<p>Deleted By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                // Whichever customer foreign key is set picks the name source: corporate or
                // noncorporate. If both are set, two Customer lines appear, and if neither is set,
                // none does.
                if (_DTable.CustomerCustomerFK.CorporateFK != null) _mSQL += "<p>Customer: " + HttpUtility.HtmlEncode(_DTable.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</p>";
                if (_DTable.CustomerCustomerFK.NoncorporateFK != null) _mSQL += "<p>Customer: " + HttpUtility.HtmlEncode(_DTable.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</p>";
                // The group foreign key is encoded as its raw value, not as a name.
                _mSQL += "<p>Customer Group: " + HttpUtility.HtmlEncode(_DTable.CustomerGroupFK) + "</p>";
                if (_DTable.SysRef != null) _mSQL += "<p>Current Changes: " + HttpUtility.HtmlEncode(_DTable.SysRef) + "</p>";
                var _FEmail = _Result;
                var _TEmail = await CommonBusinessLogic.GetUserEmail();

                // The client name is upper-cased into the subject, so a client "acme" gives
                // "[ACME]" at the end of the subject line.
                await Utils.SendMail(_FEmail, _TEmail, "", "", _mSQL, "ERP Sytem Notification! [" + _Client.ToUpper() + "]", true, "");
                
                _FEmail = null;
                _TEmail = null;
                _mSQL = null;
            }

            // This runs even when no email was sent, and the SMS text is the same for every
            // _Action value.
            if (_ValidationRecipientMobile != "")
            {
                /* SMS */
                await Utils.SendSMS(_ValidationRecipientMobile,"A new [Customer For Any Purpose] has been created, please log into your ERP account for more details.- " + _Client + ".", "", "9421", "", ""
                );
            }
        }
        /// <summary>
        /// Empty body: the returned task completes at once with no notification.
        /// </summary>
        public static async Task RMV_CMPmove(CustomerGroupMembersManagement _DTable, Utils.CrudAction _Action)
        {
        }
        /// <summary>
        /// Builds the Customer Group Members Management notice. The Current Changes line reads
        /// SysRef from the record itself, and the other lines follow the same action rules as the
        /// customer-group notice.
        /// </summary>
        public static async Task RMV_CMPtransit(CustomerGroupMembersManagement _DTable, Utils.CrudAction _Action, string _SysRef, bool _STrigger)
        {
            var _Client = Utils.GetClientName();
            var _Result = "";
            string _ValidationRecipientMobile = "";
            (_Result, _ValidationRecipientMobile) = await Utils.GetEmailSmsAddress(_DTable._TableName, _DTable.EntryID, _Result, _ValidationRecipientMobile);
            if (_Result != "")
            {
                var _mSQL = "";
                _mSQL = "<p>Title: Customer Group Members Management</p>";
                _mSQL += "<p>EntryID: " + HttpUtility.HtmlEncode(_DTable.EntryID) + "</p>";
                if (_Action == Utils.CrudAction.Create) _mSQL += "<p>Created By: " + HttpUtility.HtmlEncode(_DTable.CreatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Edit) _mSQL += "<p>Edited By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Delete) _mSQL += "<p>Deleted By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                // Both foreign keys are shown as raw values; neither is checked for null, so a
                // null value encodes to an empty value after its label.
                _mSQL += "<p>Customer Group Members: " + HttpUtility.HtmlEncode(_DTable.CustomerGroupMembersFK) + "</p>";
                _mSQL += "<p>Department: " + HttpUtility.HtmlEncode(_DTable.DepartmentFK) + "</p>";
                // DateStarted is formatted without a null check, while DateStopped is nullable and
                // appears only when it has a value. The "dd-MMM-yyyy" pattern gives a two-digit
                // day, the current culture's abbreviated month name and a four-digit year.
                _mSQL += "<p>Date Started: " + _DTable.DateStarted.ToString("dd-MMM-yyyy") + "</p>";
                if (_DTable.DateStopped != null) _mSQL += "<p>Date Stopped: " + _DTable.DateStopped.Value.ToString("dd-MMM-yyyy") + "</p>";
                if (_DTable.SysRef != null) _mSQL += "<p>Current Changes: " + HttpUtility.HtmlEncode(_DTable.SysRef) + "</p>";
                var _FEmail = _Result;
                var _TEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FEmail, _TEmail, "", "", _mSQL, "ERP Sytem Notification! [" + _Client.ToUpper() + "]", true, "");

                _FEmail = null;
                _TEmail = null;
                _mSQL = null;
            }

            if (_ValidationRecipientMobile != "")
            {
                /* SMS */
                await Utils.SendSMS(_ValidationRecipientMobile, "A new [Customer Group Management] has been created, please log into your ERP account for more details.- " + _Client + ".", "", "9421", "", ""
                );
            }
        }
        /// <summary>
        /// Empty body: the returned task completes at once.
        /// </summary>
        public static async Task RMV_EmpGrpMove(EmployeeGroup _DTable, Utils.CrudAction _Action)
        {
        }
        /// <summary>
        /// Builds the Employee Group notice. Apart from EntryID and the action line, only
        /// EmployeeGroupName is written unconditionally; if it is null, its label is followed by an
        /// empty value.
        /// </summary>
        public static async Task RMV_EmpGrp(EmployeeGroup _DTable, Utils.CrudAction _Action, string _SysRef, bool _STrigger)
        {
            var _Client = Utils.GetClientName();
            var _Result = "";
            string _ValidationRecipientMobile = "";
            (_Result, _ValidationRecipientMobile) = await Utils.GetEmailSmsAddress(_DTable._TableName, _DTable.EntryID, _Result, _ValidationRecipientMobile);
            if (_Result != "")
            {
                var _AppCode = "";

                _AppCode = "<p>Title: Employee Group</p>";
                _AppCode += "<p>EntryID: " + HttpUtility.HtmlEncode(_DTable.EntryID) + "</p>";
                if (_Action == Utils.CrudAction.Create) _AppCode += "<p>Created By: " + HttpUtility.HtmlEncode(_DTable.CreatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Edit) _AppCode += "<p>Edited By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Delete) _AppCode += "<p>Deleted By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                if (_DTable.ParentFK != null) _AppCode += "<p>Parent: " + HttpUtility.HtmlEncode(_DTable.ParentFK) + "</p>";
                _AppCode += "<p>Employee Group Name: " + HttpUtility.HtmlEncode(_DTable.EmployeeGroupName) + "</p>";
                if (_DTable.DepartmentFK != null) _AppCode += "<p>Department: " + HttpUtility.HtmlEncode(_DTable.DepartmentFK) + "</p>";
                // The stored SQL text is HTML-encoded, so any markup characters in it show as
                // literal text in the email.
                if (_DTable.MemberSql != null) _AppCode += "<p>Member Sql: " + HttpUtility.HtmlEncode(_DTable.MemberSql) + "</p>";
                if (_DTable.Notes != null) _AppCode += "<p>Notes: " + HttpUtility.HtmlEncode(_DTable.Notes) + "</p>";
                if (_DTable.SysRef != null) _AppCode += "<p>Current Changes: " + HttpUtility.HtmlEncode(_DTable.SysRef) + "</p>";
                // Email and UserdataFK are added after Current Changes, so they appear last in the
                // body.
                if (_DTable.Email != null) _AppCode += "<p>Email: " + HttpUtility.HtmlEncode(_DTable.Email) + "</p>";
                if (_DTable.UserdataFK != null) _AppCode += "<p>User Data: " + HttpUtility.HtmlEncode(_DTable.UserdataFK) + "</p>";
                var _FEmail = _Result;
                var _TEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FEmail, _TEmail, "", "", _AppCode, "ERP Sytem Notification! [" + _Client.ToUpper() + "]", true, "");
                
                _FEmail = null;
                _TEmail = null;
                _AppCode = null;

            }

            // The SMS here, as in the other handlers, does not depend on whether an email address
            // was found.
            if (_ValidationRecipientMobile != "")
            {
                /* SMS */
                await Utils.SendSMS(_ValidationRecipientMobile,"A new [Employee Group] has been created, please log into your ERP account for more details.- " + _Client + ".", "", "9421", "", ""
                );
             }


        }
        /// <summary>
        /// Empty body: the returned task completes at once.
        /// </summary>
        public static async Task RMV_EmpGrpMembersMove(EmployeeGroupMembers _DTable, Utils.CrudAction _Action)
        {
        }
        /// <summary>
        /// Builds the Employee Group Members notice. The EmployeeEmployeeFK navigation must be
        /// loaded, because the name line reads it without a null check.
        /// </summary>
        public static async Task RMV_EmpGrpCreate(EmployeeGroupMembers _DTable, Utils.CrudAction _Action, string _SysRef, bool _STrigger)
        {
            var _Client = Utils.GetClientName();
            var _Result = "";
            string _ValidationRecipientMobile = "";
            (_Result, _ValidationRecipientMobile) = await Utils.GetEmailSmsAddress(_DTable._TableName, _DTable.EntryID, _Result, _ValidationRecipientMobile);
            if (_Result != "")
            {
                var _FSQL = "";
                _FSQL = "<p>Title: Employee Group Members</p>";
                _FSQL += "<p>EntryID: " + HttpUtility.HtmlEncode(_DTable.EntryID) + "</p>";
                if (_Action == Utils.CrudAction.Create) _FSQL += "<p>Created By: " + HttpUtility.HtmlEncode(_DTable.CreatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Edit) _FSQL += "<p>Edited By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                if (_Action == Utils.CrudAction.Delete) _FSQL += "<p>Deleted By: " + HttpUtility.HtmlEncode(_DTable.UpdatedBy) + "</p>";
                // The middle name and its trailing space are added only when MiddleName is
                // non-null. For example, key 7 with first name F, no middle name and last name L
                // gives "7 - F L".
                _FSQL += "<p>EmployeeFk: " + HttpUtility.HtmlEncode(_DTable.EmployeeFK) + " - " + HttpUtility.HtmlEncode(_DTable.EmployeeEmployeeFK.FirstName) + " " + (_DTable.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(_DTable.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(_DTable.EmployeeEmployeeFK.LastName) + "</p>";
                _FSQL += "<p>employeeGroupFk: " + HttpUtility.HtmlEncode(_DTable.EmployeeGroupFK) + "</p>";
                if (_DTable.SysRef != null) _FSQL += "<p>Current Changes: " + HttpUtility.HtmlEncode(_DTable.SysRef) + "</p>";
                var _FEmail = _Result;
                var _TEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FEmail, _TEmail, "", "", _FSQL, "ERP Sytem Notification! [" + _Client.ToUpper() + "]", true, "");
                
                _FEmail = null;
                _TEmail = null;
                _FSQL = null;

            }

            // The mobile number comes from the same lookup as the email address, but the SMS is
            // sent whether or not the email branch ran.
            if (_ValidationRecipientMobile != "")
            {
                /* SMS */
                await Utils.SendSMS(_ValidationRecipientMobile, "A new [Employee Group Members] has been created, please log into your ERP account for more details.- " + _Client + ".", "", "9421", "", ""
                );
            } 

        }
        /// <summary>
        /// Empty body: the returned task completes at once.
        /// </summary>
        public static async Task RMV_2Fa(Login2Fa _DTable, Utils.CrudAction _Action)
        {
        }
    }


}
