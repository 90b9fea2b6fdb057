/*
 * Sends change notifications for a vessel crew certification record by email and SMS, with the
 * same address lookup, body order and subject as the other mail methods of BusinessLogic. Besides
 * the entry link, the actor and the field values, the email can list links to the record's
 * uploaded files. Those links are built from the current HTTP request, so
 * System.Web.HttpContext.Current has to be available whenever the record has attachments. The SMS
 * holds only the site notice and the subject.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task VesselCrewCertificationMail(VesselCrewCertification oModuleLibrary, Utils.CrudAction oCrudAction, string UploadFilePath, bool AsNotification)
        {
            string SiteName = Utils.GetClientName();

            string strEmailTo = "";//UAT
            string strMobileNoTo = "";

            (strEmailTo, strMobileNoTo) = await Utils.GetEmailSmsAddress(oModuleLibrary._TableName, oModuleLibrary.EntryID, strEmailTo, strMobileNoTo);

            #region Email

            if (strEmailTo != "")
            {
                switch (oCrudAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default: break;
                }

                string strDetail = AppSceURL.OTW.MailTemplate_EntryURL("vesselCrewCertification", oModuleLibrary.EntryID);
                if (oCrudAction == Utils.CrudAction.Create) strDetail += AppSceEn.OTW.MailTemplate_EntryCreatedBy(oModuleLibrary.CreatedBy);
                if (oCrudAction == Utils.CrudAction.Edit) strDetail += AppSceEn.OTW.MailTemplate_EntryUpdatedBy(oModuleLibrary.UpdatedBy);
                if (oCrudAction == Utils.CrudAction.Delete) strDetail += AppSceEn.OTW.MailTemplate_EntryDeletedBy(oModuleLibrary.UpdatedBy);
                // The two foreign keys and YearObtained are always written, each turned into text
                // with ToString.
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("NoncorporateFK", oModuleLibrary.NoncorporateFK.ToString());
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("VesselCrewQualificationFK", oModuleLibrary.VesselCrewQualificationFK.ToString());
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("YearObtained", oModuleLibrary.YearObtained.ToString());
                if (oModuleLibrary.SysRef != null) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Remarks", oModuleLibrary.SysRef);


                // The attachment section is added only when the record has attachment rows and the
                // folder ~/{SiteName}/{EntryID} exists on the server; the rows are fetched a
                // second time for the loop below.
                if ((await oModuleLibrary.VesselCrewCertificationAttachmentVesselCrewCertificationFKs("EntryID,Filename")).Any())
                {
                    UploadFilePath = System.Web.HttpContext.Current.Server.MapPath("~/" + SiteName + "/" + oModuleLibrary.EntryID.ToString());

                    if (System.IO.Directory.Exists(UploadFilePath))
                    {
                        strDetail += AppSceEn.OTW.MailTemplate_EntryAttachmentView();

                        string sMappath = System.Web.HttpContext.Current.Server.MapPath("/");
                        string sRelativepath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";

                        string newPath = UploadFilePath.Replace(sMappath, sRelativepath).Replace("//", "/").Replace(System.Web.HttpContext.Current.Request.Url.Scheme + ":/", System.Web.HttpContext.Current.Request.Url.Scheme + "://");


                        foreach (VesselCrewCertificationAttachment oVessels in await oModuleLibrary.VesselCrewCertificationAttachmentVesselCrewCertificationFKs("EntryID,Filename"))
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // the email lists only files that are present on disk.
                            if (oVessels == null || !System.IO.File.Exists(System.IO.Path.Combine(UploadFilePath, oVessels.Filename))) continue;

                            // The "+" that UrlEncode produces for spaces is turned into %20 in
                            // the link.
                            string sFile = newPath + "/" + System.Web.HttpUtility.UrlEncode(oVessels.Filename).Replace("+", "%20");

                            // The same URL is passed as both arguments of the attachment item
                            // template.
                            strDetail += AppSceEn.OTW.MailTemplate_EntryAttachmentItem(sFile, sFile);
                        }
                    }

                    UploadFilePath = null;
                }

                // The looked-up address goes in as the first argument and the current user's email
                // from CommonBusinessLogic as the second; the subject pairs the upper-cased site
                // name with the entity name.
                string From = strEmailTo;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(From, UserEmail, "", "", strDetail, AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "VesselCrewCertification"), true, "");


                From = null; UserEmail = null; strDetail = null;
            }
            #endregion

            #region SMS
            // The text message carries no record details, only the site notice and the same
            // subject as the email.
            if (strMobileNoTo != "")
            {
                await Utils.SendSMS(strMobileNoTo, AppSceEn.OTW.MailMessageNotice(SiteName) + AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "VesselCrewCertification"));
            }
            #endregion
        }
    }
}
