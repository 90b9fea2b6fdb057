/*
 * Writes audit rows and sends email and SMS notifications for five entity kinds:
 * OnlineJobReportAttachmentType, WorkItem, OwnershipChangeType, DealerPlateNumberBilling and
 * RoadType. Each kind has a region that adds a pair of static methods to the partial BusinessLogic
 * class. The audit method copies the entity into its audit type, stamps it with the configured
 * database name, the upper-cased action name, the local time and client details, then hands it to
 * that kind's repository. The notification method looks up an email address and a mobile number
 * for the record, then sends a mail whose body lines end in </br> tags and a fixed-text SMS. The
 * two methods share no state in this code.
 */
using System;
using System.Dynamic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Configuration;

#region OnlineJobReportAttachmentType 

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Persists one audit row for an OnlineJobReportAttachmentType change. Map builds the audit
        /// object from the entity first, and every assignment after it overwrites whatever Map
        /// copied. Those fields therefore come from configuration and the Utils helpers, not from
        /// the entity. Any exception from a lookup or from the repository propagates to the caller,
        /// and no row is saved.
        /// </summary>
        public static async Task CreateOnlineJobReportAttachmentTypeAudit(IOnlineJobReportAttachmentTypeRepository _IRepository, OnlineJobReportAttachmentType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.OnlineJobReportAttachmentTypeFK;
            var _TableName = ObjRecord._TableName;

            OnlineJobReportAttachmentTypeAudit objRecordAudit = new OnlineJobReportAttachmentTypeAudit();
            // The result of Map replaces objRecordAudit, so the fields set below apply to whatever
            // object Map returns.
            objRecordAudit = objRecordAudit.Map(ObjRecord);
            // The key is set explicitly after Map, so the audit row carries the entity's FK
            // whatever Map copied.
            objRecordAudit.OnlineJobReportAttachmentTypeFK = ObjRecord.OnlineJobReportAttachmentTypeFK;
            // AppSettings returns null when the DBName key is absent, so DatabaseName is then null
            // rather than failing here.
            objRecordAudit.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            // Stores the enum member's name upper-cased, so CrudAction.Edit becomes "EDIT".
            // Enum.GetName returns null for a value with no named member, and ToUpper on that null
            // throws before anything is saved.
            objRecordAudit.Action = Enum.GetName(typeof(ErpWeb.Services.MyCode.Utils.CrudAction), op).ToUpper();
            // DateTime.Now is server local time, not UTC, so stored times depend on the server's
            // time zone.
            objRecordAudit.ActionTime = DateTime.Now;
            // The client IP, app, browser, MAC and OS come from argument-less Utils helpers, so
            // they reflect whatever context those helpers read, not the entity.
            objRecordAudit.IpAddress = ErpWeb.Services.MyCode.Utils.GetClientIpAddress();
            objRecordAudit.ClientID = ErpWeb.Services.MyCode.Utils.GetClientApp();
            objRecordAudit.ClientBrowser = ErpWeb.Services.MyCode.Utils.GetClientBrowser();
            objRecordAudit.ClientMACAddress = ErpWeb.Services.MyCode.Utils.GetClientMacAddress();
            objRecordAudit.ClientOS = ErpWeb.Services.MyCode.Utils.GetClientOSName();
            // This awaited location lookup runs before the save, so a failure here means no audit
            // row is written.
            objRecordAudit.GPSLocation = await CommonBusinessLogic.GetLocation();

            // The save comes last, so the row is written only once every field above is filled.
            await _IRepository.CreateOnlineJobReportAttachmentTypeAudit(objRecordAudit);

        }

        /// <summary>
        /// Looks up the contacts tied to this record's table name and EntryID, then sends mail if
        /// an address came back and an SMS if a number came back. The two checks are independent,
        /// so either, both or neither may be sent. Mail goes first, so an exception from SendMail
        /// stops the SMS from being attempted.
        /// </summary>
        public static async Task CreateOnlineJobReportAttachmentTypeNotification(OnlineJobReportAttachmentType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.OnlineJobReportAttachmentTypeFK;
            var _TableName = ObjRecord._TableName;
            // Read once and used twice: upper-cased in the mail subject and as-is in the SMS text.
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both values start as "" and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them. An empty string after the call means there is no recipient of that
            // kind.
            String UserEmail = "";
            String UserMobileNumber = "";
            (UserEmail, UserMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_TableName, ObjRecord.EntryID, UserEmail, UserMobileNumber);
            if (UserEmail != "")
            {
                var Subject = "";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Subject = "New " + _TableName + " Created Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Subject = "Existing " + _TableName + " Updated Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Subject = "Existing " + _TableName + " Deleted Successfully";
                var Content = "";
                // Builds the body as lines, each ending in "</br>". For example, op Create with
                // EntryID 7 starts "Online Job Report Attachment Type ID: 7</br>Created By:
                // …</br>".
                Content = Content + "" + "Online Job Report Attachment Type ID: " + ObjRecord.EntryID.ToString() + "</br>";
                // At most one by-line matches, for Create, Edit or Delete. Delete reports
                // UpdatedBy as the deleting user, so that field must be set before a delete
                // notification. For any other op, no by-line is added.
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Content = Content + "" + "Created By: " + ObjRecord.CreatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Content = Content + "" + "Updated By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Content = Content + "" + "Deleted By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                Content = Content + "" + "Online Job Report Attachment Type Name: " + ObjRecord.OnlineJobReportAttachmentTypeName + "</br>";
                Content = Content + "" + "Is Required: " + ObjRecord.IsRequired.ToString() + "</br>";

                var ToEmail = UserEmail;
                // The current user's address goes in as CC, so the acting user receives the mail
                // alongside the looked-up recipient.
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name plus a fixed label; a client name
                // "demo" gives "DEMO OnlineJobReportAttachmentType Notification". The remaining
                // literal arguments are passed as they stand.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CCEmail, "", "", Content, ClientName.ToUpper() + " OnlineJobReportAttachmentType Notification", true, "", Array.Empty<string>());
            };
            if (UserMobileNumber != "")
            {
                // The SMS text uses ClientName without upper-casing, unlike the mail subject.
                await ErpWeb.Services.MyCode.Utils.SendSMS(UserMobileNumber, "New OnlineJobReportAttachmentType in " + ClientName + " has been created. Please check the app", "", "0", "", "");
            };

        }


    }

}

#endregion OnlineJobReportAttachmentType 
#region WorkItem 

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Writes a WorkItem audit row by the same steps as the attachment-type audit, saving
        /// through IWorkItemRepository.CreateWorkItemAudit.
        /// </summary>
        public static async Task CreateWorkItemAudit(IWorkItemRepository _IRepository, WorkItem ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.WorkItemFK;
            var _TableName = ObjRecord._TableName;

            WorkItemAudit objRecordAudit = new WorkItemAudit();
            objRecordAudit = objRecordAudit.Map(ObjRecord);
            // Copies WorkItemFK after Map so the key survives whatever Map produced.
            objRecordAudit.WorkItemFK = ObjRecord.WorkItemFK;
            objRecordAudit.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            // CrudAction.Create is stored as "CREATE"; an undefined op value throws here.
            objRecordAudit.Action = Enum.GetName(typeof(ErpWeb.Services.MyCode.Utils.CrudAction), op).ToUpper();
            objRecordAudit.ActionTime = DateTime.Now;
            objRecordAudit.IpAddress = ErpWeb.Services.MyCode.Utils.GetClientIpAddress();
            objRecordAudit.ClientID = ErpWeb.Services.MyCode.Utils.GetClientApp();
            objRecordAudit.ClientBrowser = ErpWeb.Services.MyCode.Utils.GetClientBrowser();
            objRecordAudit.ClientMACAddress = ErpWeb.Services.MyCode.Utils.GetClientMacAddress();
            objRecordAudit.ClientOS = ErpWeb.Services.MyCode.Utils.GetClientOSName();
            // An exception from the location lookup propagates, so no WorkItem audit row is saved.
            objRecordAudit.GPSLocation = await CommonBusinessLogic.GetLocation();

            await _IRepository.CreateWorkItemAudit(objRecordAudit);

        }

        /// <summary>
        /// Notifies contacts of a WorkItem change with the same lookup and send order as the
        /// attachment-type notification. Its body adds optional parent, BelongsTo and SysRef lines.
        /// </summary>
        public static async Task CreateWorkItemNotification(WorkItem ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op, string Remarks, bool IsSilent)
        {
            var _TableFK = ObjRecord.WorkItemFK;
            var _TableName = ObjRecord._TableName;
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            String UserEmail = "";
            String UserMobileNumber = "";
            (UserEmail, UserMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_TableName, ObjRecord.EntryID, UserEmail, UserMobileNumber);
            // The mail block runs only when the lookup returned a non-empty address.
            if (UserEmail != "")
            {
                var Subject = "";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Subject = "New " + _TableName + " Created Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Subject = "Existing " + _TableName + " Updated Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Subject = "Existing " + _TableName + " Deleted Successfully";
                var Content = "";
                Content = Content + "" + "Work Item ID: " + ObjRecord.EntryID.ToString() + "</br>";
                // Created By appears only for Create; Edit and Delete both print UpdatedBy.
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Content = Content + "" + "Created By: " + ObjRecord.CreatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Content = Content + "" + "Updated By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Content = Content + "" + "Deleted By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                Content = Content + "" + "Work Item Name: " + ObjRecord.WorkItemName + "</br>";
                // Lines for nullable fields are added only when a value is present, so the body
                // length varies. "n0" formats with group separators and no decimals in the current
                // culture, so 1234567 shows as "1,234,567" under en-US.
                if (ObjRecord.ParentFK != null) Content = Content + "" + "Parent FK: " + ObjRecord.ParentFK.Value.ToString("n0") + "</br>";
                // Follows the same null check and "n0" formatting as the parent line.
                if (ObjRecord.BelongsTo != null) Content = Content + "" + "Belong To: " + ObjRecord.BelongsTo.Value.ToString("n0") + "</br>";
                // SysRef is appended unformatted whenever it is not null.
                if (ObjRecord.SysRef != null) Content = Content + "" + "SysRef: " + ObjRecord.SysRef + "</br>";

                var ToEmail = UserEmail;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // Sent to the looked-up address with the current user in CC, under the subject
                // "<CLIENT> WorkItem Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CCEmail, "", "", Content, ClientName.ToUpper() + " WorkItem Notification", true, "", Array.Empty<string>());
            };
            if (UserMobileNumber != "")
            {
                // Runs regardless of whether mail was sent, as long as a mobile number came back.
                await ErpWeb.Services.MyCode.Utils.SendSMS(UserMobileNumber, "New WorkItem in " + ClientName + " has been created. Please check the app", "", "0", "", "");
            };

        }


    }

}

#endregion WorkItem 
#region OwnershipChangeType 

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Writes an OwnershipChangeType audit row with the same stamping steps, saving through
        /// IOwnershipChangeTypeRepository.
        /// </summary>
        public static async Task CreateOwnershipChangeTypeAudit(IOwnershipChangeTypeRepository _IRepository, OwnershipChangeType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.OwnershipChangeTypeFK;
            var _TableName = ObjRecord._TableName;

            OwnershipChangeTypeAudit objRecordAudit = new OwnershipChangeTypeAudit();
            objRecordAudit = objRecordAudit.Map(ObjRecord);
            objRecordAudit.OwnershipChangeTypeFK = ObjRecord.OwnershipChangeTypeFK;
            objRecordAudit.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            // The enum name is upper-cased, for example CrudAction.Delete becomes "DELETE".
            objRecordAudit.Action = Enum.GetName(typeof(ErpWeb.Services.MyCode.Utils.CrudAction), op).ToUpper();
            objRecordAudit.ActionTime = DateTime.Now;
            objRecordAudit.IpAddress = ErpWeb.Services.MyCode.Utils.GetClientIpAddress();
            objRecordAudit.ClientID = ErpWeb.Services.MyCode.Utils.GetClientApp();
            objRecordAudit.ClientBrowser = ErpWeb.Services.MyCode.Utils.GetClientBrowser();
            objRecordAudit.ClientMACAddress = ErpWeb.Services.MyCode.Utils.GetClientMacAddress();
            objRecordAudit.ClientOS = ErpWeb.Services.MyCode.Utils.GetClientOSName();
            // Location is awaited last among the fields, just before the save.
            objRecordAudit.GPSLocation = await CommonBusinessLogic.GetLocation();

            await _IRepository.CreateOwnershipChangeTypeAudit(objRecordAudit);

        }

        /// <summary>
        /// Notifies contacts of an OwnershipChangeType change. Its body holds only the ID, the
        /// by-line matching op and the name.
        /// </summary>
        public static async Task CreateOwnershipChangeTypeNotification(OwnershipChangeType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op, string Remarks, bool IsSilent)
        {
            var _TableFK = ObjRecord.OwnershipChangeTypeFK;
            var _TableName = ObjRecord._TableName;
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            String UserEmail = "";
            String UserMobileNumber = "";
            (UserEmail, UserMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_TableName, ObjRecord.EntryID, UserEmail, UserMobileNumber);
            if (UserEmail != "")
            {
                var Subject = "";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Subject = "New " + _TableName + " Created Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Subject = "Existing " + _TableName + " Updated Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Subject = "Existing " + _TableName + " Deleted Successfully";
                var Content = "";
                // The EntryID is written with plain ToString, so no digit grouping is applied.
                Content = Content + "" + "Ownership Change Type ID: " + ObjRecord.EntryID.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Content = Content + "" + "Created By: " + ObjRecord.CreatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Content = Content + "" + "Updated By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                // A delete shows UpdatedBy as "Deleted By".
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Content = Content + "" + "Deleted By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                Content = Content + "" + "Ownership Change Type Name: " + ObjRecord.OwnershipChangeTypeName + "</br>";


                var ToEmail = UserEmail;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // The mail subject is the upper-cased client name followed by "
                // OwnershipChangeType Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CCEmail, "", "", Content, ClientName.ToUpper() + " OwnershipChangeType Notification", true, "", Array.Empty<string>());
            };
            if (UserMobileNumber != "")
            {
                // The SMS is sent independently of the mail branch above.
                await ErpWeb.Services.MyCode.Utils.SendSMS(UserMobileNumber, "New OwnershipChangeType in " + ClientName + " has been created. Please check the app", "", "0", "", "");
            };

        }


    }

}

#endregion OwnershipChangeType 
#region DealerPlateNumberBilling 

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Writes a DealerPlateNumberBilling audit row with the same steps, saving through
        /// IDealerPlateNumberBillingRepository.
        /// </summary>
        public static async Task CreateDealerPlateNumberBillingAudit(IDealerPlateNumberBillingRepository _IRepository, DealerPlateNumberBilling ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.DealerPlateNumberBillingFK;
            var _TableName = ObjRecord._TableName;

            DealerPlateNumberBillingAudit objRecordAudit = new DealerPlateNumberBillingAudit();
            objRecordAudit = objRecordAudit.Map(ObjRecord);
            // The FK is assigned explicitly after Map, as in the other audits.
            objRecordAudit.DealerPlateNumberBillingFK = ObjRecord.DealerPlateNumberBillingFK;
            objRecordAudit.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            objRecordAudit.Action = Enum.GetName(typeof(ErpWeb.Services.MyCode.Utils.CrudAction), op).ToUpper();
            objRecordAudit.ActionTime = DateTime.Now;
            objRecordAudit.IpAddress = ErpWeb.Services.MyCode.Utils.GetClientIpAddress();
            objRecordAudit.ClientID = ErpWeb.Services.MyCode.Utils.GetClientApp();
            objRecordAudit.ClientBrowser = ErpWeb.Services.MyCode.Utils.GetClientBrowser();
            objRecordAudit.ClientMACAddress = ErpWeb.Services.MyCode.Utils.GetClientMacAddress();
            objRecordAudit.ClientOS = ErpWeb.Services.MyCode.Utils.GetClientOSName();
            // A failure of the location lookup leaves no audit row for this billing record.
            objRecordAudit.GPSLocation = await CommonBusinessLogic.GetLocation();

            await _IRepository.CreateDealerPlateNumberBillingAudit(objRecordAudit);

        }

        /// <summary>
        /// Notifies contacts of a DealerPlateNumberBilling change. Beyond the common lines, the
        /// body carries the details FK, issue and expiry dates, and optional bill and SysRef lines.
        /// </summary>
        public static async Task CreateDealerPlateNumberBillingNotification(DealerPlateNumberBilling ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op, string Remarks, bool IsSilent)
        {
            var _TableFK = ObjRecord.DealerPlateNumberBillingFK;
            var _TableName = ObjRecord._TableName;
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            String UserEmail = "";
            String UserMobileNumber = "";
            (UserEmail, UserMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_TableName, ObjRecord.EntryID, UserEmail, UserMobileNumber);
            if (UserEmail != "")
            {
                var Subject = "";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Subject = "New " + _TableName + " Created Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Subject = "Existing " + _TableName + " Updated Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Subject = "Existing " + _TableName + " Deleted Successfully";
                var Content = "";
                Content = Content + "" + "Dealer Plate Number Billing ID: " + ObjRecord.EntryID.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Content = Content + "" + "Created By: " + ObjRecord.CreatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Content = Content + "" + "Updated By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Content = Content + "" + "Deleted By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                // Plain ToString gives no separators, so 12345 prints as "12345", while
                // BillDetailsFK below prints as "12,345" through "n0" under en-US.
                Content = Content + "" + "DealerPlateNumberDetails FK: " + ObjRecord.DealerPlateNumberDetailsFK.ToString() + "</br>";
                // The format gives a two-digit day, full month name, four-digit year and 12-hour
                // time with an AM/PM designator. The month name and designator come from the
                // current culture.
                Content = Content + "" + "Issued Date: " + ObjRecord.IssuedDate.ToString("dd-MMMM-yyyy hh:mm:ss tt") + "</br>";
                // Uses the same culture-dependent format as the issued date.
                Content = Content + "" + "Expiry Date: " + ObjRecord.ExpiryDate.ToString("dd-MMMM-yyyy hh:mm:ss tt") + "</br>";
                // This line is added only when a bill is linked, that is, when BillDetailsFK has a
                // value.
                if (ObjRecord.BillDetailsFK != null) Content = Content + "" + "Bill Details FK: " + ObjRecord.BillDetailsFK.Value.ToString("n0") + "</br>";
                if (ObjRecord.SysRef != null) Content = Content + "" + "SysRef: " + ObjRecord.SysRef + "</br>";

                var ToEmail = UserEmail;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // Mail goes to the looked-up address, with the current user's address in CC.
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CCEmail, "", "", Content, ClientName.ToUpper() + " DealerPlateNumberBilling Notification", true, "", Array.Empty<string>());
            };
            if (UserMobileNumber != "")
            {
                // Sent only when the lookup returned a mobile number.
                await ErpWeb.Services.MyCode.Utils.SendSMS(UserMobileNumber, "New DealerPlateNumberBilling in " + ClientName + " has been created. Please check the app", "", "0", "", "");
            };

        }


    }

}

#endregion DealerPlateNumberBilling 
#region RoadType 

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Writes a RoadType audit row with the same steps, saving through
        /// IRoadTypeRepository.CreateRoadTypeAudit.
        /// </summary>
        public static async Task CreateRoadTypeAudit(IRoadTypeRepository _IRepository, RoadType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op)
        {
            var _TableFK = ObjRecord.RoadTypeFK;
            var _TableName = ObjRecord._TableName;

            RoadTypeAudit objRecordAudit = new RoadTypeAudit();
            objRecordAudit = objRecordAudit.Map(ObjRecord);
            objRecordAudit.RoadTypeFK = ObjRecord.RoadTypeFK;
            objRecordAudit.DatabaseName = System.Configuration.ConfigurationManager.AppSettings["DBName"];
            // Stores the upper-cased name of op, for example "EDIT".
            objRecordAudit.Action = Enum.GetName(typeof(ErpWeb.Services.MyCode.Utils.CrudAction), op).ToUpper();
            objRecordAudit.ActionTime = DateTime.Now;
            objRecordAudit.IpAddress = ErpWeb.Services.MyCode.Utils.GetClientIpAddress();
            objRecordAudit.ClientID = ErpWeb.Services.MyCode.Utils.GetClientApp();
            objRecordAudit.ClientBrowser = ErpWeb.Services.MyCode.Utils.GetClientBrowser();
            objRecordAudit.ClientMACAddress = ErpWeb.Services.MyCode.Utils.GetClientMacAddress();
            objRecordAudit.ClientOS = ErpWeb.Services.MyCode.Utils.GetClientOSName();
            // The location is the last field filled before the repository call.
            objRecordAudit.GPSLocation = await CommonBusinessLogic.GetLocation();

            await _IRepository.CreateRoadTypeAudit(objRecordAudit);

        }

        /// <summary>
        /// Notifies contacts of a RoadType change. Its body lists the ID, the by-line matching op,
        /// the name and IsRequired.
        /// </summary>
        public static async Task CreateRoadTypeNotification(RoadType ObjRecord, ErpWeb.Services.MyCode.Utils.CrudAction op, string Remarks, bool IsSilent)
        {
            var _TableFK = ObjRecord.RoadTypeFK;
            var _TableName = ObjRecord._TableName;
            var ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            String UserEmail = "";
            String UserMobileNumber = "";
            (UserEmail, UserMobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_TableName, ObjRecord.EntryID, UserEmail, UserMobileNumber);
            if (UserEmail != "")
            {
                var Subject = "";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Subject = "New " + _TableName + " Created Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Subject = "Existing " + _TableName + " Updated Successfully";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Subject = "Existing " + _TableName + " Deleted Successfully";
                var Content = "";
                // The first body line identifies the record by EntryID, the same value used for
                // the recipient lookup.
                Content = Content + "" + "Road Type ID: " + ObjRecord.EntryID.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Content = Content + "" + "Created By: " + ObjRecord.CreatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Content = Content + "" + "Updated By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                if (op == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Content = Content + "" + "Deleted By: " + ObjRecord.UpdatedBy.ToString() + "</br>";
                Content = Content + "" + "Road Type Name: " + ObjRecord.RoadTypeName + "</br>";
                // IsRequired is printed through its ToString with no formatting.
                Content = Content + "" + "Is Required: " + ObjRecord.IsRequired.ToString() + "</br>";

                var ToEmail = UserEmail;
                var CCEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by " RoadType Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(ToEmail, CCEmail, "", "", Content, ClientName.ToUpper() + " RoadType Notification", true, "", Array.Empty<string>());
            };
            if (UserMobileNumber != "")
            {
                // The SMS uses ClientName unchanged and is sent after the mail step.
                await ErpWeb.Services.MyCode.Utils.SendSMS(UserMobileNumber, "New RoadType in " + ClientName + " has been created. Please check the app", "", "0", "", "");
            };

        }


    }

}

#endregion RoadType 
