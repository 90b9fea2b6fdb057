/*
 * Sends notification messages after an ownership application, an application processing step or a
 * vessel register entry is saved. Each overload first looks up the configured email and SMS
 * recipients for the record. When an email address is returned, it builds an HTML body from the
 * record's fields, adds related lookup data and, where present, download links for attached files,
 * then mails the team. When a mobile number is returned, it also sends a short SMS. The two
 * channels are checked separately, so either one, both or neither may fire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an ownership application. The HTML body lists the record's fields and the
        /// processing actions table. Links to attachments are added only when the database lists
        /// attachments and the entry's folder also exists on disk.
        /// </summary>
        public static async System.Threading.Tasks.Task MsgAddNew(VesselOwnershipAppn item, MyCode.Utils.CrudAction enAction)
        {
            // The client name goes into the attachment folder path, the email subject
            // (upper-cased) and the SMS text.
            string ClientName = Utils.GetClientName();
            string strEmailAddress = "", strMobile = "";

            (strEmailAddress, strMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strEmailAddress, strMobile);

            // An empty address means nothing is configured for this table and entry, so no body is
            // built and no email is sent.
            if (strEmailAddress != "")
            {
                string msgHtml = "Dear Team<br><br>";

                msgHtml += " An Application was Entered with the below details<br><br>";

                msgHtml += "EntryID: " + item.EntryID.ToString() + "<br>";
                // The action picks which single audit line is shown. Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy. Any other action adds no actor line.
                if (enAction == Utils.CrudAction.Create) msgHtml += "Created By: " + item.CreatedBy.ToString() + "<br>";
                if (enAction == Utils.CrudAction.Edit) msgHtml += "Edited By: " + item.UpdatedBy.ToString() + "<br>";
                if (enAction == Utils.CrudAction.Delete) msgHtml += "Deleted By: " + item.UpdatedBy.ToString() + "<br>";

                msgHtml += "Vessel ID: " + item.VesselRegisterFK.ToString() + "<br>";
                msgHtml += "Applicant ID: " + item.ApplicantFK.ToString() + "<br>";
                // The format gives a month abbreviation, a two-digit day and a four-digit year.
                // Optional dates and the bill item appear only when they have a value.
                msgHtml += "Date Submitted: " + item.DateSubmitted.ToString("MMM dd, yyyy") + "<br>";
                if (item.DateCompleted.HasValue) msgHtml += "Date Completed: " + item.DateCompleted.Value.ToString("MMM dd, yyyy") + "<br>";
                // The "#,##0" format adds thousands separators, so 12345 renders as "12,345".
                if (item.BillDetailsFK.HasValue) msgHtml += "With Invoice Bill Item No: " + item.BillDetailsFK.Value.ToString("#,##0") + "<br>";
                // SysRef is free text, so it is HTML-encoded before it goes into the body. The
                // numeric fields above need no encoding.
                if (item.SysRef != null) msgHtml += "Sys Ref: " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                msgHtml += "<br><br>";

                // Loads the processing actions that match the condition text passed in. They are
                // listed in every application email, whatever the entry.
                List<VesselOwnershipAppnProcessingAction> liAction = await DTO.VesselOwnershipAppnProcessingAction("HRef='' ");

                // Each action becomes a four-part tuple with the name and leader employee number.
                // The second and fourth slots are left empty for the table helper.
                IEnumerable<Tuple<string, string, int, string>> iNum = liAction.Select(lii => new
                   Tuple<string, string, int, string>
                    (lii.ActionName, "",
                    lii.ActionLeaderEmpNo, ""));

                liAction = null;

                msgHtml += Utils.HtmlTableFromList(iNum);

                msgHtml += "<br><br>";

                // This first fetch only tests whether any attachment rows exist. The list is
                // fetched again below for the loop.
                var attach = await item.VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs("");
                if (attach.Any())
                {
                    attach = null;

                    // The physical folder is keyed by client and entry id, for example
                    // ~/AppData/VesselOwnershipAppn/X/42 for client X and entry 42.
                    string strFolder = System.Web.HttpContext.Current.Server.MapPath(@"~/AppData/VesselOwnershipAppn/" + ClientName + @"/" + item.EntryID.ToString());
                    // When the folder is missing, no heading or links are added, even though
                    // attachment rows exist.
                    if (Directory.Exists(strFolder))
                    {
                        msgHtml += "<b>Attached Document(s).....</b><br>";

                        string strDefPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        string strWCPathRequest = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string dlink = strFolder.Replace(strDefPath, strWCPathRequest).Replace(@"\", @"/");

                        var myobj = await item.VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs("");
                        var enumerator = myobj.GetEnumerator();
                        myobj = null;
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                var xitems = enumerator.Current;
                                // Rows whose file is not on disk in the entry folder are skipped,
                                // so every link points at an existing file.
                                if (xitems != null && System.IO.File.Exists(Path.Combine(strFolder, xitems.Filename)))
                                {
                                    // UrlEncode turns spaces into '+', which is rewritten as %20
                                    // for a path segment. "my file.pdf" becomes "my%20file.pdf".
                                    string dlinky = dlink + @"/" + System.Web.HttpUtility.UrlEncode(xitems.Filename).Replace(@"+", "%20");
                                    msgHtml += "<a href=\"" + dlinky + "\">" + dlinky + "</a><br>";
                                    dlinky = null;
                                }
                                xitems = null;
                            }//end While. 
                        }
                        finally
                        {
                            // The finally block disposes the enumerator even if the loop throws
                            // partway through.
                            enumerator?.Dispose();
                        }
                        enumerator = null;

                        strDefPath = null;
                        strWCPathRequest = null;
                        dlink = null;
                    }

                    strFolder = null;
                }

                //SendMail
                string xTo = strEmailAddress;
                // The current user's email from CommonBusinessLogic is passed as the second mail
                // argument, next to the configured recipient.
                var xMan = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(xTo, xMan, "", "", msgHtml, HostConstants.EMSSubject + ": " + ClientName.ToUpper() + " - A New Application was Entered", true, "", new string[] { });

                xTo = null; xMan = null; msgHtml = null;

                iNum = null;
            }
            // The SMS depends only on a mobile number being configured. It is sent whether or not
            // an email went out.
            if (strMobile != "")
            {
                await Utils.SendSMS(strMobile, @"A New Application Entry was Entered at " + ClientName + ".", "", "", "", "");
            }

            strEmailAddress = null; strMobile = null;
        }
        /// <summary>
        /// Notifies about an application processing step. Besides the team email, it looks up the
        /// parent application and, when that lookup returns rows, also emails the applicant that
        /// the application has been processed.
        /// </summary>
        public static async System.Threading.Tasks.Task MsgAddNew(VesselOwnershipAppnProcessing item, MyCode.Utils.CrudAction enAction, string strNote = "", bool blnSilent = false)
        {
            string ClientName = Utils.GetClientName();
            string strEmailAddress = "", strMobile = "";

            (strEmailAddress, strMobile) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strEmailAddress, strMobile);

            if (strEmailAddress != "")
            {
                string msgHtml = "Dear Team<br><br>";

                msgHtml += " An Application Processing was Entered with the below details<br><br>";

                msgHtml += ("EntryID: " + item.EntryID.ToString() + "<br>");
                // Same audit-line rule as for applications: CreatedBy for Create, UpdatedBy for
                // Edit or Delete.
                if (enAction == Utils.CrudAction.Create) msgHtml += "Created By: " + item.CreatedBy.ToString() + "<br>";
                if (enAction == Utils.CrudAction.Edit) msgHtml += "Edited By: " + item.UpdatedBy.ToString() + "<br>";
                if (enAction == Utils.CrudAction.Delete) msgHtml += "Deleted By: " + item.UpdatedBy.ToString() + "<br>";

                msgHtml += ("Application ID: " + item.VesselOwnershipAppnFK.ToString() + "<br>");
                msgHtml += ("Action ID: " + item.VesselOwnershipAppnProcessingActionFK.ToString() + "<br>");
                msgHtml += ("Action By: " + item.ActionBy.ToString() + "<br>");
                msgHtml += ("Date Started: " + item.DateStarted.ToString("MMM dd, yyyy") + "<br>");
                if (item.DateCompleted.HasValue) msgHtml += "Date Completed: " + item.DateCompleted.Value.ToString("MMM dd, yyyy") + "<br>";
                // Notes and SysRef are free text and are HTML-encoded. The id fields are written
                // as plain numbers.
                if (item.Notes != null) msgHtml += "Notes: " + System.Web.HttpUtility.HtmlEncode(item.Notes) + "<br>";
                if (item.SysRef != null) msgHtml += "Sys Ref: " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br>";

                // Joins the parent application to its vessel, the vessel's operating country and
                // the applicant. Because these are inner joins, a missing vessel, country or
                // applicant row yields no result.
                string xsql = "";
                xsql += ("Select ");
                xsql += ("a.EntryID");
                xsql += (",b.FleetType as VesselType");
                xsql += (",b.VesselName");
                xsql += (",b.VesselIMONo");
                xsql += (",b.VesselOperatingCountryFK");
                xsql += (",c.Country as VesselOperatingCountry");
                xsql += (",b.GrossTonnage");
                xsql += (",b.NetTonnage");
                xsql += (",b.DeadWeight");
                xsql += (",d.Name as Applicant");
                xsql += (",d.EntryID as ApplicantID");
                xsql += (",a.DateSubmitted");
                xsql += (",a.DateCompleted");
                xsql += (",a.SysRef");
                xsql += (" From  tblVesselOwnershipAppn");
                xsql += (" a inner join tblMSTVesselRegister b on a.VesselRegisterFK=b.EntryID");
                xsql += (" inner join tblMSTCountry c on b.VesselOperatingCountryFK=c.EntryID");
                xsql += (" inner join tblApplicant d on a.ApplicantFK=d.EntryID");
                xsql += (" Where ");
                // The filter is the processing record's application foreign key, written as a
                // number.
                xsql += " a.EntryID=" + item.VesselOwnershipAppnFK.ToString() + "";
                xsql += (" ");

                var rcds = await Utils.GetDTAsync(xsql);
                DataTable dts = rcds;
                rcds = null;

                // Covers both a failed lookup (null) and no rows. The team email still goes out,
                // with a note in place of the table.
                if (dts == null || dts.Rows.Count == 0)
                {
                    msgHtml += "<br/>No Matching Record from Applications.";
                }
                else
                {
                    msgHtml += "<b>Matching Record from Applications.</b><br>";
                    msgHtml += Utils.HtmlTableFromDataTable(dts);
                }

                //Sub-Query
                string xsqlSub = xsql.Replace("Select ", "Select Distinct ");
                rcds = await Utils.GetDTAsync(xsqlSub);
                dts = rcds;
                rcds = null;

                // With no distinct row there is nothing to address the applicant with, so only the
                // team gets an error note.
                if (dts == null || dts.Rows.Count == 0)
                {
                    //Zero Rows...
                    msgHtml += "<br/>No Matching Application Record. Error(1)-Please Contact IT Support.";
                }
                else
                {
                    msgHtml += "<br><br>";

                    msgHtml += "<b>Matching Specific Application Detail.</b><br>";
                    msgHtml += Utils.HtmlTableFromDataTable(dts);

                    // The applicant email is built from the first row of the distinct result.
                    string xApplicantMsg = "";
                    xApplicantMsg += "Dear Applicant<br><br>";
                    xApplicantMsg += "Application ID: " + item.VesselOwnershipAppnFK.ToString() + "<br>";
                    xApplicantMsg += "Vessel ID: " + System.Web.HttpUtility.HtmlEncode(dts.Rows[0]["EntryID"]?.ToString()) + "<br>";
                    xApplicantMsg += "Vessel Name: " + System.Web.HttpUtility.HtmlEncode(dts.Rows[0]["VesselName"]?.ToString()) + "<br>";
                    xApplicantMsg += "<br>Your Application Has Been Processed.<br>";

                    // When the email column is blank, a fixed fallback address is used instead of
                    // an empty recipient.
                    string xApplicantTo = dts.Rows[0]["ApplicantEmail"].ToString() == "" ? "noreply@mail.example" : dts.Rows[0]["ApplicantEmail"].ToString();
                    string xMan = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(xApplicantTo, xMan, dts.Rows[0]["VesselOwnershipAppn_"].ToString(), "", xApplicantMsg, HostConstants.EMSSubject + ": " + ClientName.ToUpper() + " - An Application Has Been Processed for " + dts.Rows[0]["VesselName"]?.ToString(), true, null, null);

                    xApplicantTo = null; xMan = null; xApplicantMsg = null;
                }

                // The team email is sent whatever the lookup outcome, after any applicant email.
                string xTeamTo = strEmailAddress;
                string xTeamMan = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(xTeamTo, xTeamMan, "", "", msgHtml, HostConstants.EMSSubject + ": " + ClientName.ToUpper() + " - An Application Processing was Entered", true, "", new string[] { });

                xTeamTo = null; xTeamMan = null; msgHtml = null; xsql = null; dts = null;
            }

            if (strMobile != "")
            {
                await Utils.SendSMS(strMobile, @"An Application Was Processed at " + ClientName + ".", "", "", "", "");
            }

            strEmailAddress = null; strMobile = null;
        }

        /// <summary>
        /// Notifies about a vessel register entry. The recipients are looked up under the literal
        /// key "VesselRegister" rather than the item's table name property.
        /// </summary>
        public static async System.Threading.Tasks.Task MsgAddNew(VesselRegister item, MyCode.Utils.CrudAction enAction, string strNote = "", bool blnSilent = false)
        {
            string ClientName = Utils.GetClientName();
            string strEmailAddress = "", strMobile = "";

            (strEmailAddress, strMobile) = await Utils.GetEmailSmsAddress("VesselRegister", item.EntryID, strEmailAddress, strMobile);

            if (strEmailAddress != "")
            {
                string msgHtml = "Dear Team<br><br>";

                msgHtml += " A Vessel was Entered with the below details<br><br>";

                msgHtml += ("EntryID: " + item.EntryID.ToString() + "<br>");
                // Name, type and IMO number are free text and are HTML-encoded. The measurements
                // are numbers and are formatted instead.
                msgHtml += ("Vessel Name: " + System.Web.HttpUtility.HtmlEncode(item.VesselName) + "<br>");
                msgHtml += ("Vessel Type: " + System.Web.HttpUtility.HtmlEncode(item.FleetType) + "<br>");
                // Each measurement appears only when it has a value, with thousands separators, so
                // 1500 shows as "1,500".
                if (item.Length.HasValue) msgHtml += ("Length: " + item.Length.Value.ToString("#,##0") + "<br>");
                if (item.NetTonnage.HasValue) msgHtml += ("Net Tonnage: " + item.NetTonnage.Value.ToString("#,##0") + "<br>");
                if (item.GrossTonnage.HasValue) msgHtml += ("Gross Tonnage: " + item.GrossTonnage.Value.ToString("#,##0") + "<br>");
                if (item.DeadWeight.HasValue) msgHtml += ("Dead Weight: " + item.DeadWeight.Value.ToString("#,##0") + "<br>");
                msgHtml += ("Vessel IMO No: " + System.Web.HttpUtility.HtmlEncode(item.VesselIMONo) + "<br>");
                if (enAction == Utils.CrudAction.Create) msgHtml += ("Created By: " + item.CreatedBy.ToString() + "<br>");
                if (enAction == Utils.CrudAction.Edit) msgHtml += ("Edited By: " + item.UpdatedBy.ToString() + "<br>");
                if (enAction == Utils.CrudAction.Delete) msgHtml += ("Deleted By: " + item.UpdatedBy.ToString() + "<br>");
                if (item.SysRef != null) msgHtml += ("Sys Ref: " + System.Web.HttpUtility.HtmlEncode(item.SysRef) + "<br>");

                msgHtml += ("<br><br>");

                // As in the application overload, this fetch only tests for attachment rows before
                // the folder check.
                var attach = await item.VesselRegisterAttachmentVesselRegisterFKs("");
                if (attach.Any())
                {
                    attach = null;

                    // The folder is keyed by client and entry id under ~/AppData/VesselRegister.
                    string strFolder = System.Web.HttpContext.Current.Server.MapPath(@"~/AppData/VesselRegister/" + ClientName + @"/" + item.EntryID.ToString());
                    if (Directory.Exists(strFolder))
                    {
                        msgHtml += ("<b>Attached Document(s).....</b><br>");

                        string strDefPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        string strWCPathRequest = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        // The physical path is mapped to the request root, then passed through
                        // Utils.ConvUrl instead of an inline backslash replacement.
                        string dlink = Utils.ConvUrl(strFolder.Replace(strDefPath, strWCPathRequest));

                        var myobj = await item.VesselRegisterAttachmentVesselRegisterFKs("");
                        var enumerator = myobj.GetEnumerator();
                        myobj = null;
                        while (enumerator.MoveNext())
                        {
                            var xitems = enumerator.Current;
                            // Only attachments whose file exists in the entry folder get a link.
                            if (xitems != null && System.IO.File.Exists(Path.Combine(strFolder, xitems.Filename)))
                            {
                                // Spaces become %20 rather than '+' in the link, as in the
                                // application overload.
                                string dlinky = dlink + @"/" + System.Web.HttpUtility.UrlEncode(xitems.Filename).Replace(@"+", "%20");
                                msgHtml += "<a href=\"" + dlinky + "\">" + dlinky + "</a><br>";
                                dlinky = null;
                            }
                            xitems = null;
                        }//end While. 
                        enumerator = null;

                        strDefPath = null;
                        strWCPathRequest = null;
                        dlink = null;
                    }

                    strFolder = null;
                }

                //SendMail
                string xMessage = msgHtml;
                var xMan = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the configured prefix with the upper-cased client name, for
                // example "...: A New Vessel was Entered at X".
                await Utils.SendMail(strEmailAddress, xMan, "", "", xMessage, HostConstants.EMSSubject + ": A New Vessel was Entered at " + ClientName.ToUpper(), true, "", new string[] { });
                msgHtml = null; xMan = null; xMessage = null;

            }
            if (strMobile != "")
            {
                // The SMS is sent on its own test, whether or not an email address was found.
                await Utils.SendSMS(strMobile, @"A New Vessel Was Entered at " + ClientName, "", "", "", "");
            }

            strEmailAddress = null; strMobile = null;
        }

    }
}
