/*
 * Sends email and SMS notices about a saved record, with one Notifications overload for each
 * record type: appraisal period, asset type, approval type and approval request. Each overload
 * first asks Utils.GetEmailSmsAddress for an email address and a phone number, using the record's
 * table name and EntryID. If an address comes back, it builds an HTML body from the record's
 * fields and sends it with Utils.SendMail. If a phone number comes back, it sends a short SMS with
 * Utils.SendSMS. The two channels are checked separately, so a call may send both, one or neither,
 * and the email is always awaited before the SMS.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using MyCode = ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web.WebPages;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Appraisal period notice: the body lists EntryID, a line naming who acted, the period
        /// name, and the start and end dates.
        /// </summary>
        private static async Task Notifications(AppraisalPeriod InObject, CrudAction Action, string TableStatus, bool IsSMSMessage)
        {
            string strClientShortName = Utils.GetClientName();
            string strEmailAddress = "";
            string strUserId = "";
            string strPhoneNo = "";
            string strEmailTemplate = "";

            //Get Email And Sms
            (strEmailAddress, strPhoneNo) = await Utils.GetEmailSmsAddress(InObject._TableName, InObject.EntryID, strEmailAddress, strPhoneNo);

            // The email body and subject are built only inside this block, so a record with no
            // looked-up address sends no mail, though it may still get an SMS.
            if (strEmailAddress != "")
            {
                // The client name goes into the heading without HTML encoding, while the record's
                // text fields below are all passed through HttpUtility.HtmlEncode before they are
                // added.
                strEmailTemplate = "<h2>Message From " + strClientShortName + " ERP</h2>";
                strEmailTemplate = strEmailTemplate + "<b>EntryID : </b>" + InObject.EntryID.ToString() + "<br>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy under
                // different labels; any other action value adds no actor line at all.
                if (Action == CrudAction.Create) strEmailTemplate = strEmailTemplate + "<b>Created By : </b>" + HttpUtility.HtmlEncode(InObject.CreatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Edit) strEmailTemplate = strEmailTemplate + "<b>Updated By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Delete) strEmailTemplate = strEmailTemplate + "<b>Deleted By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>Period Name : </b>" + HttpUtility.HtmlEncode(InObject.PeriodName) + "<br>";
                // The dates use a fixed day-month-year pattern with dashes, so the output does not
                // change with the server culture, and they need no encoding.
                strEmailTemplate = strEmailTemplate + "<b>Start Date : </b>" + InObject.StartDate.ToString("dd-MM-yyyy") + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>End Date : </b>" + InObject.EndDate.ToString("dd-MM-yyyy") + "<br>";
                strUserId = strEmailAddress;

                // The recipient is the looked-up address and the second argument is the current
                // user's email from CommonBusinessLogic.GetUserEmail; the subject carries the
                // client name in upper case, and no attachments are passed.
                await Utils.SendMail(strUserId, await CommonBusinessLogic.GetUserEmail(), "", "", strEmailTemplate, "INFO : Message Recived To " + strClientShortName.ToUpper() + " ERP", true, "", Array.Empty<string>());
                strUserId = null;
                strEmailAddress = null;
                strEmailTemplate = null;
            }

            //send SMS
            if (strPhoneNo != "")
            {
                // The SMS text holds only the client name and no record fields, so it reads the
                // same for every record and every action.
                await Utils.SendSMS(strPhoneNo, "Message From " + strClientShortName + " ERP", "", "7722", "", "");
            }
        }

        /// <summary>
        /// Asset type notice: the same flow as the appraisal period overload, but the body lists
        /// the asset type name, the depreciation policy, and the Notes field under the label
        /// Description.
        /// </summary>
        private static async Task Notifications(AssetType InObject, CrudAction Action, string TableStatus, bool IsSMSMessage)
        {
            string strClientShortName = Utils.GetClientName();
            string strEmailAddress = "";
            string strUserId = "";
            string strPhoneNo = "";
            string strEmailTemplate = "";

            //Get Email And Sms
            (strEmailAddress, strPhoneNo) = await Utils.GetEmailSmsAddress(InObject._TableName, InObject.EntryID, strEmailAddress, strPhoneNo);

            if (strEmailAddress != "")
            {
                strEmailTemplate = "<h2>Message From " + strClientShortName + " ERP</h2>";
                strEmailTemplate = strEmailTemplate + "<b>EntryID : </b>" + InObject.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) strEmailTemplate = strEmailTemplate + "<b>Created By : </b>" + HttpUtility.HtmlEncode(InObject.CreatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Edit) strEmailTemplate = strEmailTemplate + "<b>Updated By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Delete) strEmailTemplate = strEmailTemplate + "<b>Deleted By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                // Each text field is HTML-encoded, so markup typed into names or notes shows as
                // literal text in the email.
                strEmailTemplate = strEmailTemplate + "<b>Asset Type Name : </b>" + HttpUtility.HtmlEncode(InObject.AssetTypeName) + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>Depreciation Policy : </b>" + HttpUtility.HtmlEncode(InObject.DepreciationPolicy) + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>Description : </b>" + HttpUtility.HtmlEncode(InObject.Notes) + "<br>";
                strUserId = strEmailAddress;
                                               
                await Utils.SendMail(strUserId, await CommonBusinessLogic.GetUserEmail(), "", "", strEmailTemplate, "INFO : Message Recived To " + strClientShortName.ToUpper() + " ERP", true, "", Array.Empty<string>());
                strUserId = null;
                strEmailAddress = null;
                strEmailTemplate = null;
            }

            //send SMS
            if (strPhoneNo != "")
            {
                // Uses the same fixed SMS text and arguments as the other overloads.
                await Utils.SendSMS(strPhoneNo, "Message From " + strClientShortName + " ERP", "", "7722", "", "");
            }
        }

        /// <summary>
        /// Approval type notice: after EntryID and the actor line, the body adds only the approval
        /// type name.
        /// </summary>
        private static async Task Notifications(ApprovalType InObject, CrudAction Action, string TableStatus, bool IsSMSMessage)
        {
            string strClientShortName = Utils.GetClientName();
            string strEmailAddress = "";
            string strUserId = "";
            string strPhoneNo = "";
            string strEmailTemplate = "";

            //Get Email And Sms
            (strEmailAddress, strPhoneNo) = await Utils.GetEmailSmsAddress(InObject._TableName, InObject.EntryID, strEmailAddress, strPhoneNo);

            if (strEmailAddress != "")
            {
                strEmailTemplate = "<h2>Message From " + strClientShortName + " ERP</h2>";
                strEmailTemplate = strEmailTemplate + "<b>EntryID : </b>" + InObject.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) strEmailTemplate = strEmailTemplate + "<b>Created By : </b>" + HttpUtility.HtmlEncode(InObject.CreatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Edit) strEmailTemplate = strEmailTemplate + "<b>Updated By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Delete) strEmailTemplate = strEmailTemplate + "<b>Deleted By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>Approval Type Name : </b>" + HttpUtility.HtmlEncode(InObject.ApprovalTypeName) + "<br>";
                strUserId = strEmailAddress;
                // The subject and sender are built the same way as in the other overloads, so
                // every notice has the same subject whatever the record type.
                await Utils.SendMail(strUserId, await CommonBusinessLogic.GetUserEmail(), "", "", strEmailTemplate, "INFO : Message Recived To " + strClientShortName.ToUpper() + " ERP", true, "", Array.Empty<string>());
                strUserId = null;
                strEmailAddress = null;
                strEmailTemplate = null;
            }
                        
            //send SMS
            if (strPhoneNo != "")
            {
                await Utils.SendSMS(strPhoneNo, "Message From " + strClientShortName + " ERP", "", "7722", "", "");
            }
        }

        /// <summary>
        /// Approval request notice: the body always shows the base table and the request notes, and
        /// adds the optional fields below only when they are set.
        /// </summary>
        private static async Task Notifications(Approvals InObject, CrudAction Action, string TableStatus, bool IsSMSMessage)
        {
            string strClientShortName = Utils.GetClientName();
            string strEmailAddress = "";
            string strUserId = "";
            string strPhoneNo = "";
            string strEmailTemplate = "";

            //Get Email And Sms
            (strEmailAddress, strPhoneNo) = await Utils.GetEmailSmsAddress(InObject._TableName, InObject.EntryID, strEmailAddress, strPhoneNo);

            if (strEmailAddress != "")
            {
                strEmailTemplate = "<h2>Message From " + strClientShortName + " ERP</h2>";
                strEmailTemplate = strEmailTemplate + "<b>EntryID : </b>" + InObject.EntryID.ToString() + "<br>";
                if (Action == CrudAction.Create) strEmailTemplate = strEmailTemplate + "<b>Created By : </b>" + HttpUtility.HtmlEncode(InObject.CreatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Edit) strEmailTemplate = strEmailTemplate + "<b>Updated By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                if (Action == CrudAction.Delete) strEmailTemplate = strEmailTemplate + "<b>Deleted By : </b>" + HttpUtility.HtmlEncode(InObject.UpdatedBy.ToString()) + "<br>";
                // BaseTable appears under the label Success Table.
                strEmailTemplate = strEmailTemplate + "<b>Success Table : </b>" + HttpUtility.HtmlEncode(InObject.BaseTable) + "<br>";
                strEmailTemplate = strEmailTemplate + "<b>Request Notes : </b>" + HttpUtility.HtmlEncode(InObject.RequestNotes) + "<br>";
                // The request SQL text is HTML-encoded, so any angle brackets or ampersands in the
                // query show as literal characters.
                if (InObject.RequestSQL != null)  strEmailTemplate = strEmailTemplate + "<b>Request SQL : </b>" + HttpUtility.HtmlEncode(InObject.RequestSQL) + "<br>";

                // Each optional line is added only when its field is non-null, so an approval that
                // is not yet approved shows no Approved By or ApprovedOn lines.
                if (InObject.RequestedBy != null) strEmailTemplate = strEmailTemplate + "<b>Requested By : </b>" + HttpUtility.HtmlEncode(InObject.RequestedBy.ToString()) + "<br>";
                if (InObject.ApprovedBy != null) strEmailTemplate = strEmailTemplate + "<b>Approved By : </b>" + HttpUtility.HtmlEncode(InObject.ApprovedBy.ToString()) + "<br>";
                // ApprovedOn is nullable; .Value is read only after the null check and uses the
                // same dd-MM-yyyy pattern as the other dates.
                if (InObject.ApprovedOn != null) strEmailTemplate = strEmailTemplate + "<b>ApprovedOn : </b>" + InObject.ApprovedOn.Value.ToString("dd-MM-yyyy") + "<br>";
                if (InObject.SysRef != null) strEmailTemplate = strEmailTemplate + "<b><Sys. Reference : </b>" + HttpUtility.HtmlEncode(InObject.SysRef) + "<br>";

                strUserId = strEmailAddress;
                await Utils.SendMail(strUserId, await CommonBusinessLogic.GetUserEmail(), "", "", strEmailTemplate, "INFO : Message Recived To " + strClientShortName.ToUpper() + " ERP", true, "", Array.Empty<string>());
                strUserId = null;
                strEmailAddress = null;
                strEmailTemplate = null;
            }

            //send SMS
            if (strPhoneNo != "")
            {
                // The SMS is sent after the email send has been awaited, so the two go out one
                // after the other.
                await Utils.SendSMS(strPhoneNo, "Message From " + strClientShortName + " ERP", "", "7722", "", "");
            }
        }
    }
}
