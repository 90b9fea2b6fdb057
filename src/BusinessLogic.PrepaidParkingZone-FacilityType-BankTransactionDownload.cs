/*
 * Builds and sends change notifications for five record kinds: prepaid parking zones, facility
 * types, posting charts, posting authorisations and bank transaction downloads. Each handler takes
 * the changed entity and the kind of change. It asks Utils which email address and SMS recipient
 * belong to that table and entry, then sends up to two messages. The email body is a plain-text
 * list of the record's fields joined with CRLF line breaks. It is sent from the looked-up address
 * to the current user's address, while the SMS is a fixed short alert naming the client. The
 * handlers share no state and can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Security.Cryptography;
using System.Web.SessionState;
using ErpWeb.Services.MyCode;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Email is built and sent first, then the SMS, each awaited in turn. An exception from the
        /// lookup, GetUserEmail or SendMail leaves the rest of the method unrun, the SMS included.
        /// </summary>
        async private Task PrepaidParkingZone_DataChanged(PrepaidParkingZone Entity, Utils.CrudAction CrudAction)
        {
            string
           From,
           To,
           Body;

            // The client name is read once and used in both the email subject and the SMS text.
            string Client = Utils.GetClientName();
            // Both start empty and are passed to the lookup. The returned pair replaces them, and
            // an empty string in either turns that channel off.
            string Email = "";
            string Username = "";

            (Email, Username) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, Email, Username);

            // An empty address skips the whole email part, but the SMS check below still runs.
            if (Email != "")
            {
                Body = "Prepaid Parking Zone Record\r\n";
                Body += " Entry ID : " + Entity.EntryID.ToString() + "\r\n";

                // The three checks compare one value, so at most one actor line is added, and any
                // other CrudAction value adds none. A delete shows the UpdatedBy value under the
                // "Deleted By" label.
                if (CrudAction == Utils.CrudAction.Create)
                    Body += "\r\n Created By : " + Entity.CreatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Edit)
                    Body += "\r\n Updated By : " + Entity.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Delete)
                    Body += "\r\n Deleted By : " + Entity.UpdatedBy.ToString() + "\r\n";

                Body += " Zone Name : " + Entity.ZoneName + "\r\n";

                // Optional fields are appended only when not null, so they drop out of the body
                // instead of showing an empty label.
                if (Entity.ColourCode != null)
                    Body += "\r\n Colour Code: " + Entity.ColourCode.ToString() + "\r\n";

                if (Entity.Notes != null)
                    Body += " Notes  : " + Entity.Notes + "\r\n";

                // The sender is the address found for this record, and the recipient is the
                // current user's address from CommonBusinessLogic.
                From = Email;
                To = await CommonBusinessLogic.GetUserEmail();

                // The subject puts the client name in upper case between dashes. For example,
                // client "abc" gives " – ABC – This is an automated email notification".
                await Utils.SendMail(From, To, "", "", Body, " – " + Client.ToUpper() + " – This is an automated email notification", true, "");
            }

            // The SMS text carries none of the record's fields, only the client name. It goes out
            // whenever a recipient was found, whether or not an email was sent.
            if (Username != "")
            {
                await Utils.SendSMS(Username, "Alert from TORVAVIK-" + Client + "\r\n You have a new notification.", "", "reallyGoodSms", "", "");
            }
        }

        #region FacilityType

        /// <summary>
        /// Same flow as PrepaidParkingZone_DataChanged, with a body listing only the entry ID, the
        /// actor line and the facility type name.
        /// </summary>
        async private Task FacilityType_DataChanged(FacilityType Entity, Utils.CrudAction CrudAction, string Remarks, bool IsBatch)
        {
            string
            From,
            To,
            Body;

            string Client = Utils.GetClientName();
            string Email = "";
            string Username = "";

            (Email, Username) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, Email, Username);

            if (Email != "")
            {
                Body = "Facility Type Record\r\n";
                Body += " Entry ID : " + Entity.EntryID.ToString() + "\r\n";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += "\r\n Created By : " + Entity.CreatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Edit)
                    Body += "\r\n Updated By : " + Entity.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Delete)
                    Body += "\r\n Deleted By : " + Entity.UpdatedBy.ToString() + "\r\n";

                Body += " Facility Type Name : " + Entity.FacilityTypeName + "\r\n";

                From = Email;
                To = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(From, To, "", "", Body, " – " + Client.ToUpper() + " – This is an automated email notification", true, "");
            }

            if (Username != "")
            {
                await Utils.SendSMS(Username, "Alert from TORVAVIK-" + Client + "\r\n You have a new notification.", "", "reallyGoodSms", "", "");
            }
        }

        #endregion

        #region PostingChart

        /// <summary>
        /// Same flow again, with the body listing the posting chart's account keys, notes and
        /// optional system reference.
        /// </summary>
        async private Task PostingChart_DataChanged(PostingChart Entity, Utils.CrudAction CrudAction, string Remarks, bool IsBatch)
        {
            string
            From,
            To,
            Body;

            string Client = Utils.GetClientName();
            string Email = "";
            string Username = "";

            (Email, Username) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, Email, Username);

            if (Email != "")
            {
                Body = "Posting Chart Record\r\n";
                Body += " Entry ID : " + Entity.EntryID.ToString() + "\r\n";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += "\r\n Created By : " + Entity.CreatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Edit)
                    Body += "\r\n Updated By : " + Entity.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Delete)
                    Body += "\r\n Deleted By : " + Entity.UpdatedBy.ToString() + "\r\n";

                // The debit and credit account keys are written as their raw values, not as
                // account names.
                Body += " Debit Account FK : " + Entity.DebitAccountFK.ToString() + "\r\n";
                Body += " Credit Account FK : " + Entity.CreditAccountFK.ToString() + "\r\n";

                // Notes is written without a null check. A null value concatenates as empty text,
                // leaving the label with nothing after it.
                Body += " Notes  : " + Entity.Notes + "\r\n";

                // SysRef is the only field in this body that is left out when null.
                if (Entity.SysRef != null)
                    Body += " Sys Ref  : " + Entity.SysRef + "\r\n";

                From = Email;
                To = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(From, To, "", "", Body, " – " + Client.ToUpper() + " – This is an automated email notification", true, "");
            }

            if (Username != "")
            {
                await Utils.SendSMS(Username, "Alert from TORVAVIK-" + Client + "\r\n You have a new notification.", "", "reallyGoodSms", "", "");
            }
        }

        #endregion

        #region PostingAuthorisation

        /// <summary>
        /// Same flow, with a body that adds the authorisation ID, row counts, object key, expiry,
        /// and the reviewer and approver when present.
        /// </summary>
        async private Task PostingAuthorisation_DataChanged(PostingAuthorisation Entity, Utils.CrudAction CrudAction, string Remarks, bool IsBatch)
        {
            string
            From,
            To,
            Body;

            string Client = Utils.GetClientName();
            string Email = "";
            string Username = "";

            (Email, Username) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, Email, Username);

            if (Email != "")
            {
                Body = "Sales Endorsed Record\r\n";
                Body += " Entry ID : " + Entity.EntryID.ToString() + "\r\n";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += "\r\n Created By : " + Entity.CreatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Edit)
                    Body += "\r\n Updated By : " + Entity.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Delete)
                    Body += "\r\n Deleted By : " + Entity.UpdatedBy.ToString() + "\r\n";

                Body += " Authorisation ID : " + Entity.AuthorisationId + "\r\n";
                // ExpectedRowCount and ObjectsFK are always written, while RunningRowCount below
                // appears only when it has a value.
                Body += " Expected Row Count : " + Entity.ExpectedRowCount.ToString() + "\r\n";
                Body += " Objects FK : " + Entity.ObjectsFK.ToString() + "\r\n";

                // The pattern gives day, month, four-digit year and a 24-hour time. In .NET custom
                // formats "/" and ":" are the culture's separators, so the printed separators
                // follow the current culture.
                Body += " Expiry Date : " + Entity.ExpiryDate.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";

                Body += " Notes  : " + Entity.Notes + "\r\n";
                // ReviewedBy, ApprovedBy and RunningRowCount are nullable and shown only when they
                // hold a value. The "0" format prints each with no decimal places.
                if (Entity.ReviewedBy.HasValue)
                    Body += "\r\n Reviewed By : " + Entity.ReviewedBy.Value.ToString("0") + "\r\n";

                if (Entity.ApprovedBy.HasValue)
                    Body += "\r\n Approved By : " + Entity.ApprovedBy.Value.ToString("0") + "\r\n";

                if (Entity.RunningRowCount.HasValue)
                    Body += " Running Row Count  : " + Entity.RunningRowCount.Value.ToString("0") + "\r\n";

                if (Entity.SysRef != null)
                    Body += " Sys Ref  : " + Entity.SysRef + "\r\n";

                From = Email;
                To = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(From, To, "", "", Body, " – " + Client.ToUpper() + " – This is an automated email notification", true, "");
            }

            if (Username != "")
            {
                await Utils.SendSMS(Username, "Alert from TORVAVIK-" + Client + "\r\n You have a new notification.", "", "reallyGoodSms", "", "");
            }
        }

        #endregion

        #region BankTransactionDownload

        /// <summary>
        /// Same flow, with the longest body, mixing lines that are always written with ones that
        /// are left out when null.
        /// </summary>
        async private Task BankTransactionDownload_DataChanged(BankTransactionDownload Entity, Utils.CrudAction CrudAction, string Remarks, bool IsBatch)
        {
            string
            From,
            To,
            Body;

            string Client = Utils.GetClientName();
            string Email = "";
            string Username = "";

            (Email, Username) = await Utils.GetEmailSmsAddress(Entity._TableName, Entity.EntryID, Email, Username);

            if (Email != "")
            {
                Body = "Bank Transaction Download Record\r\n";
                Body += " Entry ID : " + Entity.EntryID.ToString() + "\r\n";

                if (CrudAction == Utils.CrudAction.Create)
                    Body += "\r\n Created By : " + Entity.CreatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Edit)
                    Body += "\r\n Updated By : " + Entity.UpdatedBy.ToString() + "\r\n";
                if (CrudAction == Utils.CrudAction.Delete)
                    Body += "\r\n Deleted By : " + Entity.UpdatedBy.ToString() + "\r\n";

                // For a missing date, ?. yields null and concatenating null gives empty text, so
                // the label line still appears with no value. All three dates share the same
                // pattern.
                Body += " Download Date Time : " + Entity.DownloadDateTime?.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";

                Body += " Posting Date : " + Entity.PostingDate?.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";
                Body += " Value Date : " + Entity.ValueDate?.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";
                Body += " Bank Name : " + Entity.BankName + "\r\n";

                // BankAccountNo and TransactionAmount are preceded by a blank line and omitted
                // entirely when null.
                if (Entity.BankAccountNo != null)
                    Body += "\r\n Bank Account No: " + Entity.BankAccountNo.ToString() + "\r\n";

                // Description and TransactionReference are always written, each after a blank
                // line, and a null value leaves the label empty.
                Body += "\r\n Description : " + Entity.Description + "\r\n";
                Body += "\r\n Transaction Reference : " + Entity.TransactionReference + "\r\n";

                if (Entity.TransactionType != null)
                    Body += " Transaction Type : " + Entity.TransactionType + "\r\n";

                if (Entity.TransactionAmount != null)
                    Body += "\r\n Transaction Amount: " + Entity.TransactionAmount.ToString() + "\r\n";

                // TransactionBalance is always written, even when the transaction amount above was
                // left out.
                Body += "\r\n Transaction Balance : " + Entity.TransactionBalance.ToString() + "\r\n";

                // AppUserId is printed as its raw identifier; it is not resolved to a user name.
                if (Entity.AppUserId != null)
                    Body += "\r\n App User : " + Entity.AppUserId.ToString() + "\r\n";

                if (Entity.Location != null)
                    Body += "\r\n Location : " + Entity.Location + "\r\n";

                if (Entity.Source != null)
                    Body += " Source  : " + Entity.Source + "\r\n";

                From = Email;
                To = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(From, To, "", "", Body, " – " + Client.ToUpper() + " – This is an automated email notification", true, "");
            }

            // The SMS branch is independent of the email branch, so a record with only an SMS
            // recipient still triggers the alert.
            if (Username != "")
            {
                await Utils.SendSMS(Username, "Alert from TORVAVIK-" + Client + "\r\n You have a new notification.", "", "reallyGoodSms", "", "");
            }
        }

        #endregion


    }
}
