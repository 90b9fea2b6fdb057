/*
 * Builds and sends notification messages when a search warrant record, a search warrant processing
 * record or a processing action record goes through a create, edit or delete. Each of the three
 * methods asks Utils.GetEmailSmsAddress for an email address and a telephone number tied to the
 * record's table and EntryID. It builds and mails an HTML table of the record's fields only when
 * an address came back, and sends an SMS only when a number came back; the two checks are
 * independent. The warrant method adds a table of related processing actions and links to
 * attachment files found on disk. The processing method queries the warrant's suspect and
 * location, and can send a second mail to the warrant's own notify addresses.
 */
using static ErpWeb.Services.Models.DTO;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails a summary of a SearchWarrant. CrudAction picks the audit row: CreatedBy for
        /// Create, UpdatedBy for Edit or Delete, and neither for any other value.
        /// </summary>
        public static async Task EmailNotificationSW(SearchWarrant DTO, Utils.CrudAction CrudAction)
        {
            var ClientName = Utils.GetClientName();
            string CaseEmail = "";
            string CaseTelephone = "";
            (CaseEmail, CaseTelephone) = await Utils.GetEmailSmsAddress(DTO._TableName, DTO.EntryID, CaseEmail, CaseTelephone);
            // An empty string from the lookup means no address, so the whole mail section is
            // skipped while the SMS check below still runs.
            if (CaseEmail != "")
            {
                var HtmlString = "<table border=\"1\">";
                HtmlString += $"<tr><td colspan=\"2\" style=\"background-color:#e8e8e8;\"><b>Soekbevel</b></td></tr>";
                HtmlString += $"<tr><td>EntryID:</td><td>{DTO.EntryID}</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) HtmlString += $"<tr><td>CreatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.CreatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                HtmlString += $"<tr><td>CaseSuspectFK:</td><td>{DTO.CaseSuspectFK}</td></tr>";
                HtmlString += $"<tr><td>SearchLocationFK:</td><td>{DTO.SearchLocationFK}</td></tr>";
                // ExpectedSearchDate and DateRequested are formatted with no null check, while the
                // nullable dates further down get a row only when they hold a value.
                HtmlString += $"<tr><td>ExpectedSearchDate:</td><td>{DTO.ExpectedSearchDate.ToString("yyyy/MM/dd")}</td></tr>";
                if (DTO.ActualSearchDate != null) HtmlString += $"<tr><td>ActualSearchDate:</td><td>{DTO.ActualSearchDate.Value.ToString("yyyy/MM/dd")}</td></tr>";
                HtmlString += $"<tr><td>RequestedBy:</td><td>{HttpUtility.HtmlEncode(DTO.RequestedBy)}</td></tr>";
                HtmlString += $"<tr><td>DateRequested:</td><td>{DTO.DateRequested.ToString("yyyy/MM/dd")}</td></tr>";
                if (DTO.DateGranted != null) HtmlString += $"<tr><td>DateGranted:</td><td>{DTO.DateGranted.Value.ToString("yyyy/MM/dd")}</td></tr>";
                // GrantedBy is numeric and rendered with digit grouping, so 12345 shows as
                // "12,345" under a culture that groups with commas.
                if (DTO.GrantedBy != null) HtmlString += $"<tr><td>GrantedBy:</td><td>{DTO.GrantedBy.Value.ToString("#,##0")}</td></tr>";
                if (DTO.SysRef != null) HtmlString += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(DTO.SysRef)}</td></tr>";
                HtmlString += $"</table>";
                HtmlString += $"<table border=\"1\">";
                // Reduces each related processing action to four columns (Type, Description,
                // SortOrder, Code) before Utils.HtmlTableFromList renders them under the given
                // heading.
                var SearchWarrantProcessingActionFKs = (await DTO.SearchWarrantProcessingAction("SearchWarrantProcessingActionFK")).Select(a => new { a.Type, a.Description, a.SortOrder, a.Code });
                HtmlString += Utils.HtmlTableFromList(SearchWarrantProcessingActionFKs, headTitle: "Soekbevel Prosessering / Aksie", headWidths: "10%,90%,100px,100px,100px");
                HtmlString += "</table>";
                HtmlString += $"<table border=\"1\">";
                var Attachments = await DTO.SearchWarrantAttachmentSearchWarrantFKs("*");
                // Attachment links are added only when attachment records exist and the client and
                // entry folder is present on disk.
                if (Attachments.Any())
                {
                    // The physical folder is Repository/<client name>/<EntryID> under the
                    // application root, so attachments are grouped per client and per warrant.
                    var AttachmentFolder = HttpContext.Current.Server.MapPath($"~/Repository/{ClientName}/{DTO.EntryID}");
                    if (Directory.Exists(AttachmentFolder))
                    {
                        HtmlString += "<tr><td>Aanhegsels</td><td>";
                        var mapPath = HttpContext.Current.Server.MapPath("~/");
                        var newUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var returnString = AttachmentFolder.Replace(mapPath, newUrl).Replace(@"\", "/");
                        IEnumerable<SearchWarrantAttachment> Attachments1 = await DTO.SearchWarrantAttachmentSearchWarrantFKs("*");
                        foreach (var item in Attachments1)
                        {
                            // Attachment records whose file is missing from the folder are skipped
                            // silently, so the mail links only to files that exist.
                            if (item != null && System.IO.File.Exists(Path.Combine(AttachmentFolder, item.Filename)))
                            {
                                // UrlEncode writes spaces as '+', which is not read as a space in
                                // a URL path. Replacing it with %20 makes "my file.pdf" link as
                                // "my%20file.pdf".
                                var Url = returnString + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                HtmlString += $"<a href=\"{Url}\">" +
                                              $"{Url}</a><br/>";
                            }
                        }
                    }
                }
                // The current user's email is passed as the second argument. The subject carries
                // the client name in upper case.
                await Utils.SendMail(CaseEmail, await CommonBusinessLogic.GetUserEmail(), "", "", HtmlString,
                 $"Fenratix - {ClientName.ToUpper()} - Soekbevel", true, "", Array.Empty<string>());
            }
            if (CaseTelephone != "")
            {
                // The SMS holds only the client name and a fixed phrase, not any record details.
                await Utils.SendSMS(CaseTelephone, $"Fenratix - {ClientName} nuwe pos!", "", "82490", "", "");
            }
        }
        /// <summary>
        /// Mails a summary of a SearchWarrantProcessing record, with the same audit-row rule as the
        /// warrant method.
        /// </summary>
        public static async Task EmailNotificationSWP(SearchWarrantProcessing DTO, Utils.CrudAction CrudAction, string Remarks = "", bool Silent = false)
        {
            var ClientName = Utils.GetClientName();
            string CaseEmail = "";
            string CaseTelephone = "";
            (CaseEmail, CaseTelephone) = await Utils.GetEmailSmsAddress(DTO._TableName, DTO.EntryID, CaseEmail, CaseTelephone);
            if (CaseEmail != "")
            {
                var HtmlString = "<table border=\"1\">";
                HtmlString += $"<tr><td colspan=\"2\" style=\"background-color:#e8e8e8;\"><b>Soekbevel Prosessering</b></td></tr>";
                HtmlString += $"<tr><td>EntryID:</td><td>{DTO.EntryID}</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) HtmlString += $"<tr><td>CreatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.CreatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                HtmlString += $"<tr><td>SearchWarrantFK:</td><td>{DTO.SearchWarrantFK}</td></tr>";
                HtmlString += $"<tr><td>SearchWarrantProcessingActionFK:</td><td>{DTO.SearchWarrantProcessingActionFK}</td></tr>";
                HtmlString += $"<tr><td>ActionBy:</td><td>{HttpUtility.HtmlEncode(DTO.ActionBy)}</td></tr>";
                HtmlString += $"<tr><td>DateStarted:</td><td>{DTO.DateStarted.ToString("yyyy/MM/dd")}</td></tr>";
                if (DTO.DateCompleted != null) HtmlString += $"<tr><td>DateCompleted:</td><td>{DTO.DateCompleted.Value.ToString("yyyy/MM/dd")}</td></tr>";
                if (DTO.Notes != null) HtmlString += $"<tr><td>Notes:</td><td>{HttpUtility.HtmlEncode(DTO.Notes)}</td></tr>";
                if (DTO.SysRef != null) HtmlString += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(DTO.SysRef)}</td></tr>";
                // LEFT JOINs keep the warrant row even when its suspect or location is missing, in
                // which case those columns come back as DBNull.
                string SqlCommand = "";
                SqlCommand += "SELECT CASTTAB.KNAAM AS CaseSuspect, LOCTAB.LOC_CODE AS Location\r\n";
                SqlCommand += "FROM SearchWarrant AS SWTAB\r\n";
                SqlCommand += "LEFT JOIN CaseSuspect         AS CASTTAB WITH (NOLOCK) ON SWTAB.CaseSuspectFK  = CASTTAB.EntryID\r\n";
                SqlCommand += "LEFT JOIN SearchLocation      AS LOCTAB  WITH (NOLOCK) ON SWTAB.SearchLocationFK  = LOCTAB.EntryID\r\n";
                SqlCommand += $"WHERE SWTAB.EntryID = {DTO.SearchWarrantFK}";
                var DrA = await Utils.GetDTAsync(SqlCommand);
                // When the lookup returns nothing, the open table is just closed so the HTML stays
                // balanced. Otherwise the lookup result is rendered in a new table.
                if (DrA == null || DrA.Rows.Count == 0)
                {
                    HtmlString += "</table>";
                }
                else
                {
                    HtmlString += "</table><table border=\"1\">";
                    HtmlString += Utils.HtmlTableFromDataTable(DrA, "Soekbevel");
                }
                // Reruns the same query with SysRef, Email and EmailCC added by a text replace on
                // the select list. This depends on the first query containing exactly
                // "LOCTAB.LOC_CODE AS Location"; if that text changes, the extra columns are not
                // selected and reading Rows[0]["Email"] below throws.
                DrA = await Utils.GetDTAsync(SqlCommand.Replace("LOCTAB.LOC_CODE AS Location", "LOCTAB.LOC_CODE AS Location, SWTAB.SysRef, SWTAB.NotifyEmail AS Email, SWTAB.NotifyEmailCC AS EmailCC"));
                if (DrA == null || DrA.Rows.Count == 0)
                {
                    HtmlString += "</table>";
                }
                else
                {
                    HtmlString += "</table><table border=\"1\">";
                    HtmlString += Utils.HtmlTableFromDataTable(DrA, "Soekbevel Prosessering / Aksie");
                    // Builds a separate, shorter body for the warrant's own notify addresses,
                    // using only the first returned row.
                    var EmailBody = "";
                    EmailBody += "<table border=\"1\"><tr><td colspan=\"2\" style=\"background-color:#e8e8e8;\"><b>Soekbevel Prosessering</b></td></tr>";
                    EmailBody += $"<tr><td>SearchWarrantFK:</td><td>{DTO.SearchWarrantFK}</td></tr>";
                    EmailBody += $"<tr><td>CaseSuspect:</td><td>{HttpUtility.HtmlEncode(DrA.Rows[0]["CaseSuspect"]?.ToString())}</td></tr>";
                    EmailBody += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(DrA.Rows[0]["SysRef"]?.ToString())}</td></tr>";
                    EmailBody += "</table>";
                    // DBNull.ToString() gives "", so a null or empty Email column both fall back
                    // to the fixed address.
                    var EmailTo = DrA.Rows[0]["Email"].ToString() == "" ? "notifications@mail.example" : DrA.Rows[0]["Email"].ToString();
                    // EmailCC goes in as the CC argument, and a null column yields an empty CC.
                    // This call passes null for the last two arguments, where the other calls pass
                    // "" and an empty array.
                    await Utils.SendMail(EmailTo, await CommonBusinessLogic.GetUserEmail(), DrA.Rows[0]["EmailCC"].ToString(), "", EmailBody,
                       $"Fenratix - {ClientName.ToUpper()} - Soekbevel Prosessering: {DrA.Rows[0]["SysRef"]?.ToString()}", true, null, null);
                }
                // The case mail goes out after the warrant mail and contains both lookup tables
                // appended to the record's own rows.
                await Utils.SendMail(CaseEmail, await CommonBusinessLogic.GetUserEmail(), "", "", HtmlString,
                   $"Fenratix - {ClientName.ToUpper()} - Soekbevel Prosessering", true, "", Array.Empty<string>());

            }
            if (CaseTelephone != "")
            {
                await Utils.SendSMS(CaseTelephone, $"Fenratix - {ClientName} nuwe pos!", "", "82490", "", "");
            }
        }

        /// <summary>
        /// Mails a summary of a SearchWarrantProcessingAction record. Unlike the other two methods,
        /// its subject comes from Utils.CrudActionString(CrudAction) instead of a fixed heading.
        /// </summary>
        public static async Task EmailNotificationSWPA(SearchWarrantProcessingAction DTO, Utils.CrudAction CrudAction, string Remarks = "", bool Silent = false)
        {
            var ClientName = Utils.GetClientName();
            string CaseEmail = "";
            string CaseTelephone = "";
            (CaseEmail, CaseTelephone) = await Utils.GetEmailSmsAddress(DTO._TableName, DTO.EntryID, CaseEmail, CaseTelephone);
            if (CaseEmail != "")
            {
                var HtmlString = "<table border=\"1\">";
                HtmlString += $"<tr><td colspan=\"2\" style=\"background-color:#e8e8e8;\"><b>Soekbevel Prosessering / Aksie</b></td></tr>";
                HtmlString += $"<tr><td>EntryID:</td><td>{DTO.EntryID}</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) HtmlString += $"<tr><td>CreatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.CreatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) HtmlString += $"<tr><td>UpdatedBy:</td><td>{HttpUtility.HtmlEncode(DTO.UpdatedBy)}</td></tr>";
                HtmlString += $"<tr><td>Type:</td><td>{HttpUtility.HtmlEncode(DTO.Type)}</td></tr>";
                HtmlString += $"<tr><td>Description:</td><td>{HttpUtility.HtmlEncode(DTO.Description)}</td></tr>";
                // SortOrder is printed without a null check, whereas Code and SysRef get a row
                // only when they are set.
                HtmlString += $"<tr><td>SortOrder:</td><td>{DTO.SortOrder.ToString()}</td></tr>";
                if (DTO.Code != null) HtmlString += $"<tr><td>Code:</td><td>{HttpUtility.HtmlEncode(DTO.Code)}</td></tr>";
                if (DTO.SysRef != null) HtmlString += $"<tr><td>SysRef:</td><td>{HttpUtility.HtmlEncode(DTO.SysRef)}</td></tr>";
                HtmlString += $"</table>";
                await Utils.SendMail(CaseEmail, await CommonBusinessLogic.GetUserEmail(), "", "", HtmlString,
                 $"Fenratix - {ClientName.ToUpper()} - {Utils.CrudActionString(CrudAction)}", true, "", Array.Empty<string>());

            }
            if (CaseTelephone != "")
            {
                // This SMS upper-cases the client name, while the other two methods send it as
                // returned.
                await Utils.SendSMS(CaseTelephone, $"Fenratix - {ClientName.ToUpper()} nuwe pos!", "", "82490", "", "");
            }
        }
    }
}
