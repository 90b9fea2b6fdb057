/*
 * Sends notifications about a donation record after a create, edit or delete. A lookup by table
 * name and entry ID yields an email address and a mobile number. A non-empty address leads to an
 * HTML summary of the donation, which is mailed together with the current user's email. A
 * non-empty number leads to a fixed SMS. The two channels are decided independently.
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
        /// Only crudAction affects the content, by selecting the audit line. Everything else comes
        /// from the donation's own fields.
        /// </summary>
        public static async Task MsgInsertDonation(Donation Donation, Utils.CrudAction crudAction, string CrudActionBy = "", bool IsSystemUser = false)
        {
            string ClientName = Utils.GetClientName();
            string Recipient = "";
            string MobilePhone = "";
            (Recipient, MobilePhone) = await Utils.GetEmailSmsAddress(Donation._TableName, Donation.EntryID, "", "");

            if (Recipient != "")
            {
                string Body = "Donation Data Posted ";
                Body += "<hr />ID: " + Donation.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create) Body += "Created By: " + HttpUtility.HtmlEncode(Donation.CreatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Edit) Body += "Last Updated By: " + HttpUtility.HtmlEncode(Donation.UpdatedBy) + "<br />";
                if (crudAction == Utils.CrudAction.Delete) Body += "Deleted By: " + HttpUtility.HtmlEncode(Donation.UpdatedBy) + "<br />";

                // Text fields are HtmlEncoded. The flags and the project value further down are
                // concatenated directly and appear in their default string form.
                Body += "Branch Name: " + HttpUtility.HtmlEncode(Donation.BranchName) + "<br />";
                // The project line has no trailing break. The next line begins with '<br />', so a
                // break still appears whether or not this line was added.
                if (Donation.ProjectFK != null)
                    Body += "Select Project You Are Involved In:: " + HttpUtility.HtmlEncode(Donation.ProjectFK);
                Body += "<br />Donor: " + HttpUtility.HtmlEncode(Donation.DonorName) + "<br />";
                Body += "Donor Name: " + HttpUtility.HtmlEncode(Donation.DonorName) + "<br />";
                if (Donation.DonorIndSector != null)
                    Body += "Donor Ind/Sector In Info>Code Title:: " + HttpUtility.HtmlEncode(Donation.DonorIndSector) + "<br />";
                Body += "Exclude Donor From Donor Group: " + Donation.ExcludeDonorFromDonorGroup + "<br />";
                Body += "Has Local Contribution: " + Donation.HasLocalContribution + "<br />";
                // When a date is missing, the ?. operator gives null and concatenating null adds
                // nothing. The label is still written with an empty value, e.g. 'Project Start
                // Date: '.
                Body += "Project Start Date: " + Donation.ProjStartDate?.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                Body += "Project End Date: " + Donation.ProjEndDate?.ToString("dd MMM yyyy hh:mm tt") + "<br />";
                Body += "Project Value: " + Donation.ProjValue + "<br />";
                Body += "Deleted: " + Donation.Deleted + "<br />";
                if (Donation.SysRef != null) Body += "REF: " + HttpUtility.HtmlEncode(Donation.SysRef) + "<br />";
                // SysRef and ColName are skipped when null, while ModelPrefixKey is always
                // written.
                if (Donation.ColName != null) Body += "ColName: " + HttpUtility.HtmlEncode(Donation.ColName) + "<br />";
                Body += "ModelPrefixKey: " + HttpUtility.HtmlEncode(Donation.ModelPrefixKey) + "<br />";

                // The address from the lookup goes first to SendMail and the current user's email
                // second. The subject names the client in upper case.
                string Sender = Recipient;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Sender, UserEmail, "", "", Body, "For " + ClientName.ToUpper() + ", Donations Register WebForm Posted");
            }
            // The SMS is sent whenever a number was found, even if no email went out. Its text
            // includes only the client name.
            if (MobilePhone != "")
            {
                await Utils.SendSMS(MobilePhone, "Donor Posted.\n\nRegards, \n" + ClientName, "", "254", "", "");
            }
        }
    }
}
