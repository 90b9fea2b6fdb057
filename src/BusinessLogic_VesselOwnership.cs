/*
 * Sends notices for vessel ownership records and for ownership applications, and both methods
 * follow the same path. Each looks up e-mail and SMS targets by table name and entry id, then
 * builds an HTML message from the record and its related customer or applicant data. When the
 * record has attachment rows and a matching folder exists on disk, the message gets a link for
 * each listed file that is actually present there. The message is mailed to the looked-up address,
 * then an SMS goes out if an SMS target exists. The application notice also shows each attachment
 * inline as an image, under a legend block.
 */
using System;
using System.IO;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using ErpWeb.Services.ViewModels;
using System.Web.UI;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// CustomerCustomerFK is dereferenced without a null check below, so a null customer
        /// reference throws inside the try and reaches the caller after the catch clears the
        /// locals.
        /// </summary>
        public async Task NotifyModuleUserForVesselOwnership(VesselOwnership VesselOwnership, Utils.CrudAction CrudAction, string _Extra = "", bool _Flag = false)
        {
            string clientName = Utils.GetClientName();
            string _EmailAddr = "";
            string _SMS = "";
            (_EmailAddr, _SMS) = await Utils.GetEmailSmsAddress(VesselOwnership._TableName, VesselOwnership.EntryID, _EmailAddr, _SMS);
            // The address lookup sits outside this try, so a failure there skips the catch;
            // inside, an exception while mailing also prevents the SMS.
            try
            {
                if (_EmailAddr != "")
                {
                    string _Msg = @"<div>New Vessel Ownership entry has been added:</div><br>";
                    _Msg += @"<div><strong>Entry ID = </strong>" + VesselOwnership.EntryID.ToString() + @"</div>";
                    // Create shows CreatedBy, while Edit and Delete both show UpdatedBy; other
                    // action values add no user line.
                    if (CrudAction == Utils.CrudAction.Create) _Msg += @"<div><strong>Created by  = </strong>" + VesselOwnership.CreatedBy.ToString() + @"</div>";
                    if (CrudAction == Utils.CrudAction.Edit) _Msg += @"<div><strong>Updated by  = </strong>" + VesselOwnership.UpdatedBy.ToString() + @"</div>";
                    if (CrudAction == Utils.CrudAction.Delete) _Msg += @"<div><strong>Updated by  = </strong>" + VesselOwnership.UpdatedBy.ToString() + @"</div>";
                    _Msg += @"<div><strong>Vessel Register  = </strong>" + VesselOwnership.VesselRegisterFK.ToString() + @"</div>";
                    // The corporate and noncorporate checks are independent. A customer with both
                    // keys set gets two Customer lines, and one with neither gets none.
                    if (VesselOwnership.CustomerCustomerFK.CorporateFK.HasValue) _Msg += @"<div><strong>Customer  = </strong>" + HttpUtility.HtmlEncode(VesselOwnership.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + @"</div>";
                    if (VesselOwnership.CustomerCustomerFK.NoncorporateFK.HasValue) _Msg += @"<div><strong>Customer  = </strong>" + HttpUtility.HtmlEncode(VesselOwnership.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + @"</div>";
                    _Msg += @"<div><strong>Percent Holding = </strong>" + VesselOwnership.PercentHolding.ToString() + @"</div>";
                    // The application key uses a grouping format, so 12345 prints as 12,345, with
                    // no decimal part for a whole number.
                    if (VesselOwnership.VesselOwnershipAppnFK.HasValue) { _Msg += @"<div><strong>VesselOwnershipAppn Entry ID = </strong>" + VesselOwnership.VesselOwnershipAppnFK.Value.ToString("#,##0.##") + @"</div>"; }
                    if (VesselOwnership.SysRef != null) _Msg += @"<div><strong>SysRef = </strong>" + HttpUtility.HtmlEncode(VesselOwnership.SysRef) + @"</div>";

                    // This fetch only decides whether any attachment rows exist. The list is
                    // dropped and fetched again before the loop, and the folder is never checked
                    // when there are no rows.
                    var lstVesselOwnershipAttachmentVesselOwnershipFKs = await VesselOwnership.VesselOwnershipAttachmentVesselOwnershipFKs("");
                    if (lstVesselOwnershipAttachmentVesselOwnershipFKs.Any())
                    {
                        lstVesselOwnershipAttachmentVesselOwnershipFKs = null;
                        // The folder is specific to the client and the entry id, and MapPath turns
                        // it into a physical path. When the folder does not exist, the attachment
                        // section is left out entirely.
                        var _Dir = System.Web.HttpContext.Current.Server.MapPath(@"~/_Appl/ERP\..\..\SvConf/VesselOwnershipAttachment/" + clientName + @"/" + VesselOwnership.EntryID.ToString());
                        if (System.IO.Directory.Exists(_Dir))
                        {
                            {
                                _Msg += "<div>Attachments:</div><br>";
                                var _tmpDir = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                                var _Root = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + @"/";
                                var _File = _Dir.Replace(_tmpDir, _Root).Replace(@"\", @"/");
                                var lstVesselOwnershipAttachmentVesselOwnershipFKsX = await VesselOwnership.VesselOwnershipAttachmentVesselOwnershipFKs("");
                                // The enumerator is walked by hand and disposed in the finally
                                // block, even when building a link throws.
                                var lstVesselOwnershipAttachmentVesselOwnershipFKsX1 = lstVesselOwnershipAttachmentVesselOwnershipFKsX.GetEnumerator();
                                lstVesselOwnershipAttachmentVesselOwnershipFKsX = null;

                                try
                                {
                                    while (lstVesselOwnershipAttachmentVesselOwnershipFKsX1.MoveNext())
                                    {
                                        var _Attachment = lstVesselOwnershipAttachmentVesselOwnershipFKsX1.Current;
                                        // Rows whose file is not on disk are skipped, so the
                                        // message lists only files that are present in the folder.
                                        if (_Attachment == null || File.Exists(Path.Combine(_Dir, _Attachment.Filename)) == false) continue; // No file, so skip
                                        // UrlEncode turns spaces into '+', which a URL path would
                                        // read literally, so they are swapped for %20; a file
                                        // named "a b.pdf" becomes a%20b.pdf.
                                        string _FileUrl = _File + @"/" + System.Web.HttpUtility.UrlEncode(_Attachment.Filename).Replace(@"+", @"%20");
                                        _Msg += @"<div><div><a href=""" + _FileUrl + @"""  target=""_blank"">" + _FileUrl + @"</a></div></div><hr>";
                                        _FileUrl = null;
                                        _Attachment = null;
                                    }
                                }
                                finally
                                {
                                    if (lstVesselOwnershipAttachmentVesselOwnershipFKsX1 != null) lstVesselOwnershipAttachmentVesselOwnershipFKsX1.Dispose();
                                }

                                lstVesselOwnershipAttachmentVesselOwnershipFKsX1 = null;
                                _tmpDir = null;
                                _Root = null;
                                _File = null;
                                //End Loop thru Attachment
                            }
                        }
                        _Dir = null;
                    }
                    string _SendMailSender = _EmailAddr;
                    // The mail is sent whether or not any attachment links were added.
                    await Utils.SendMail(_SendMailSender,
                                            await CommonBusinessLogic.GetUserEmail(),
                                            "", "",
                                            _Msg,
                                            @"JALTAVEL-ERPIS: " + clientName.ToUpper() + @" - New Vessel Ownership Entry", true);
                    _SendMailSender = null;

                    _Msg = null;
                }
                // The SMS carries only fixed text and the client name, not record details.
                if (_SMS != "")
                    await Utils.SendSMS(_SMS, "ERPIS-" + clientName + " - New Record has been added to Vessel Ownership");

                clientName = null;
                _EmailAddr = null;
                _SMS = null;
            }
            catch (Exception exc)
            {
                // The locals are cleared and the exception goes back to the caller; mail already
                // sent is not undone.
                clientName = null;
                _EmailAddr = null;
                _SMS = null;
                throw exc;
            }
        }

        /// <summary>
        /// Follows the same path as the ownership notice. ApplicantApplication is read without a
        /// null check, and this method adds a legend block and inline images for the attachments.
        /// </summary>
        public async Task NotifyModuleUserForNewVesselOwnershipAppn(VesselOwnershipAppn VesselOwnershipAppn, Utils.CrudAction CrudAction, string _Extra = "", bool _Flag = false)
        {
            string clientName = Utils.GetClientName();
            string _EmailAddr = "";
            string _SMS = "";
            (_EmailAddr, _SMS) = await Utils.GetEmailSmsAddress(VesselOwnershipAppn._TableName, VesselOwnershipAppn.EntryID, _EmailAddr, _SMS);
            try
            {
                if (_EmailAddr != "")
                {
                    string _Msg = @"<div>New Appn For Vessel Ownership has been added:</div><br>";
                        _Msg += @"<div><strong>Entry ID = </strong>" + VesselOwnershipAppn.EntryID.ToString()+ @"</div>";
                        if(CrudAction == Utils.CrudAction.Create) _Msg += @"<div><strong>Created by  = </strong>" + VesselOwnershipAppn.CreatedBy.ToString()+ @"</div>";
                        if(CrudAction == Utils.CrudAction.Edit) _Msg += @"<div><strong>Updated by  = </strong>" + VesselOwnershipAppn.UpdatedBy.ToString()+ @"</div>";
                        if(CrudAction == Utils.CrudAction.Delete) _Msg += @"<div><strong>Updated by  = </strong>" + VesselOwnershipAppn.UpdatedBy.ToString()+ @"</div>";
                        // The applicant is written as surname, comma, first name, space, middle
                        // name, each encoded; a null part adds nothing to the text.
                        _Msg += @"<div><strong>Applicant Applicant  = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.ApplicantApplication.OwnerAppSurname) + @", " 
                                    + HttpUtility.HtmlEncode(VesselOwnershipAppn.ApplicantApplication.OwnerAppFirstname) + @" " + HttpUtility.HtmlEncode(VesselOwnershipAppn.ApplicantApplication.OwnerAppMiddlename) + @"</div>";
                        // The preferred name, alternative names and LongOwner are always printed,
                        // even when empty, while Notes and SysRef below appear only when they are
                        // not null.
                        _Msg += @"<div><strong>Preferred Name  = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.PreferredName) + @"</div>";
                        _Msg += @"<div><strong>Alt. Name 1  = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.AltName1) + @"</div>";
                        _Msg += @"<div><strong>Alt. Name 2  = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.AltName2) + @"</div>";
                        _Msg += @"<div><strong>Long Owner = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.LongOwner) + @"</div>";
                        _Msg += @"<div><strong>Applied Date = </strong>" + VesselOwnershipAppn.AppliedDate.ToString("MMM dd, yyyy") + @"</div>";
                        if(VesselOwnershipAppn.DateCompleted.HasValue) _Msg += @"<div><strong>Date Completed = </strong>" + VesselOwnershipAppn.DateCompleted.Value.ToString("MMM dd, yyyy")+ @"</div>";
                        if(VesselOwnershipAppn.Notes!=null) _Msg += @"<div><strong>Notes = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.Notes)+ @"</div>";
                        if(VesselOwnershipAppn.SysRef!=null) _Msg += @"<div><strong>SysRef = </strong>" + HttpUtility.HtmlEncode(VesselOwnershipAppn.SysRef)+ @"</div>";

                    // This first fetch only tests whether any attachment rows exist; the list is
                    // fetched again for the loop.
                    var lstAttachmentVesselOwnershipAppnFKs = await VesselOwnershipAppn.VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs("");
                    if (lstAttachmentVesselOwnershipAppnFKs.Any())
                    {
                        lstAttachmentVesselOwnershipAppnFKs = null;
                        // The folder path is built from the mapped application folder, two levels
                        // up, then the SysFilesVolPath app setting, then per-client and per-entry
                        // parts. A missing setting comes back null and adds nothing to the path.
                        var _Dir = HttpContext.Current.Server.MapPath(@"/_Appl/ERP") + @"\..\..\" + System.Configuration.ConfigurationManager.AppSettings["SysFilesVolPath"] + @"/VesselOwnershipApplicationAttachment/" + clientName + @"/" + VesselOwnershipAppn.EntryID.ToString();
                        if (Directory.Exists(_Dir))
                        {
                            // The attachment heading and the legend markup are added only when the
                            // folder exists.
                            _Msg += "<br><div id=\"divReportFileName\" name=\"divReportFileName\"><div style=\"level:n\">";
                            _Msg += "<div><strong>Attachments</strong><div>Please find attached any of the supporting documents that we have collected regarding your application</div></div><br>";

                            {
                                _Msg += "<nav class=\"row sVisibleVzOW sPrntCntrl flex-wrap navbar-expand-md navbar-light bg-light shadow-sm\">";
                                {
                                    _Msg += "<div class=\"container ml-0 pl-0\">";
                                    {
                                        _Msg += "<div class=\"\">";
                                        {
                                            _Msg += "<div style=\"--saturation-left: calc(var(--saturation, 100%) * .6)\">";
                                            {
                                                _Msg += "<label style=\"color: black; font-weight: 600\">Legend: <span class=\"fa fa-warning\" style=\"color: red; font-weight: 600;\"> (Important)</span></label><br clear=\"all\">";
                                            }
                                            _Msg += "</div>";
                                        }
                                        _Msg += "</div>";
                                    }
                                    _Msg += "</div>";
                                }
                                _Msg += "</nav>";
                            }
                            _Msg += "</div>";

                            {
                                // Maps the physical folder to a public URL in the same way as the
                                // ownership notice: the application root becomes scheme and
                                // authority, and backslashes become slashes.
                                var _tmpDir = HttpContext.Current.Server.MapPath(@"~/");
                                var _Root = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                                var _File = _Dir.Replace(_tmpDir, _Root).Replace(@"\", @"/");

                                var lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs = await VesselOwnershipAppn.VesselOwnershipAppnAttachmentVesselOwnershipAppnFKs("");
                                // The enumerator is disposed in the finally block even when
                                // building the HTML throws.
                                var lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1 = lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs.GetEnumerator();
                                lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs = null;

                                try
                                {
                                    while (lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1.MoveNext())
                                    {
                                        var _Attachment = lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1.Current;
                                        // Rows whose file is missing from the folder are skipped,
                                        // so only files on disk get an entry.
                                        if (_Attachment == null || File.Exists(Path.Combine(_Dir, _Attachment.Filename)) == false) continue; // No file, so skip
                                        string _FileUrl = _File + @"/" + System.Web.HttpUtility.UrlEncode(_Attachment.Filename).Replace(@"+", @"%20");
                                        // Each file gets an encoded name, a link and an img tag
                                        // pointing at the same URL, sized 400 by 300.
                                        _Msg += @"<div><table><tr><td><div>" + HttpUtility.HtmlEncode(_Attachment.Filename) + @"</div>"
                                                    + @"<div><a href=""" + _FileUrl + @"""  target=""_blank"">" + _FileUrl + @"</a></div>"
                                                    + @"<div><img src=""" + _FileUrl + @"""  alt=""" + HttpUtility.HtmlEncode(_Attachment.Filename)
                                                        + @""" class=""img-thumbnail img-fluid"" height=""300px"" width=""400px"" /></td></tr></table></div><hr>";
                                        _FileUrl = null;
                                        _Attachment = null;
                                    }
                                }
                                finally
                                {
                                    if (lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1 != null) lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1.Dispose();
                                }

                                lstVesselOwnershipAppnAttachmentVesselOwnershipAppnFKs1 = null;
                                _tmpDir = null;
                                _Root = null;
                                _File = null;
                                //End Loop thru Attachment
                            }
                        }
                        _Dir = null;
                    }
                    // As in the other notices, the first argument here is the looked-up address.
                    string _SendMailSender = _EmailAddr;
                    // The mail is sent with or without attachments, using the current user's
                    // e-mail as the second argument.
                    await Utils.SendMail(_SendMailSender, 
                                            await CommonBusinessLogic.GetUserEmail(),
                                            "", "",
                                            _Msg, 
                                            @"JALTAVEL-ERPIS: " + clientName.ToUpper() + @" - New Vessel Ownership Appn/Application", true);
                    _SendMailSender = null;
                                
                    _Msg = null;
                }
                // The SMS is sent after the e-mail step, so an exception while mailing means it is
                // skipped.
                if(_SMS!="")
                    await Utils.SendSMS(_SMS, "ERPIS-" + clientName + " - New Record has been added to Appn For Vessel Ownership");

                clientName = null;
                _EmailAddr = null;
                _SMS = null;
            }
            catch (Exception exc)
            {
                // The locals are cleared and the exception goes back to the caller.
                clientName = null;
                _EmailAddr = null;
                _SMS = null;
                throw exc;
            }
        }
    }
}
