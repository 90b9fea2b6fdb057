/*
 * Sends notifications when a compliance recommendation record is created, edited or deleted. The
 * method first looks up an email address and a mobile number for the record's table name and entry
 * ID. If an address comes back, it builds an HTML email body from the record's fields. If a number
 * comes back, it sends a short fixed SMS. The two checks are separate, so either message, both or
 * neither may go out.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using DataTable = System.Data.DataTable;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The address lookup is awaited before either channel is tried. Of the parameters, only
        /// crudAction changes the content, by choosing which audit line is written.
        /// </summary>
        public static async Task MsgInsertComplianceRecommendation(ComplianceRecommendation ComplianceRecommendation, Utils.CrudAction crudAction, string CrudActionBy = "", bool IsSystemUser = false)
        {
            string ClientName = Utils.GetClientName();
            // Both start empty, and the tuple assignment below replaces them with the lookup's
            // results. An empty value means that channel is skipped.
            string Recipient = "";
            string MobilePhone = "";
            (Recipient, MobilePhone) = await Utils.GetEmailSmsAddress(ComplianceRecommendation._TableName, ComplianceRecommendation.EntryID, "", "");

            // An empty recipient skips the whole email, including the lookup of the current user's
            // email.
            if (Recipient != "")
            {
                string Body = "Compliance Recommendation Data Posted ";
                Body += "<hr />ID: " + ComplianceRecommendation.EntryID + "<br />";
                // At most one of these three lines is added because crudAction holds a single
                // value. Edit and Delete both report UpdatedBy, and any other action adds no audit
                // line.
                if (crudAction == Utils.CrudAction.Create) Body += "Created By: " + HttpUtility.HtmlEncode(ComplianceRecommendation.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) Body += "Last Updated By: " + HttpUtility.HtmlEncode(ComplianceRecommendation.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By: " + HttpUtility.HtmlEncode(ComplianceRecommendation.UpdatedBy) + "<br />";

                // User-entered text is HtmlEncoded because the body is HTML, so a summary of 'A<B'
                // appears as 'A&lt;B'.
                Body += "Compliance:: " + HttpUtility.HtmlEncode(ComplianceRecommendation.ComplianceVisitFK) + "<br />";
                Body += "Recommendation Summary:: " + HttpUtility.HtmlEncode(ComplianceRecommendation.RecommendationSummary) + "<br />";
                Body += "Recommendation Details:: " + HttpUtility.HtmlEncode(ComplianceRecommendation.RecommendationDetails) + "<br />";
                // The frequency line joins the key and the name read through FrequencyFrequencyFK
                // with a slash, and it is added only when FrequencyFK is set.
                if (ComplianceRecommendation.FrequencyFK != null)
                    Body += "Frequency::: " + HttpUtility.HtmlEncode(ComplianceRecommendation.FrequencyFK) + "/" + HttpUtility.HtmlEncode(ComplianceRecommendation.FrequencyFrequencyFK.FrequencyName) + "<br />";
                if (ComplianceRecommendation.ComplianceAssignedTo != null)
                    Body += "Compliance Assigned To:: " + ComplianceRecommendation.ComplianceAssignedTo.Value.ToString("d") + "<br />";
                // DateComplied uses a 12-hour pattern with AM/PM, so a time of 14:05 is written as
                // '02:05 PM'.
                if (ComplianceRecommendation.DateComplied != null)
                    Body += "Date Complied:: " + ComplianceRecommendation.DateComplied.Value.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                if (ComplianceRecommendation.NonCompliancePenalty != null)
                    Body += "Non Compliance Penalty:: " + ComplianceRecommendation.NonCompliancePenalty.Value.ToString("d") + "<br />";
                if (ComplianceRecommendation.SysRef != null) Body += "REF: " + HttpUtility.HtmlEncode(ComplianceRecommendation.SysRef) + "<br />";

                // The looked-up address is passed as the first SendMail argument and the current
                // user's email as the second. The subject upper-cases the client name.
                string Sender = Recipient;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Sender, UserEmail, "", "", Body, "For " + ClientName.ToUpper() + ", Compliance Recommendation WebForm Posted");
            }
            // This check runs whether or not an email was sent. The SMS text is fixed and carries
            // only the client name, not record data.
            if (MobilePhone != "")
            {
                await Utils.SendSMS(MobilePhone, "Compliance Recommendation WebForm Posted.\n\nRegards, \n" + ClientName, "", "254", "", "");
            }
        }
    }
}
