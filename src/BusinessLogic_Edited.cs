/*
 * Sends change notifications for a vessel record by email and SMS. Utils.GetEmailSmsAddress looks
 * up addresses for the record's table and entry ID, and each channel runs only when its address is
 * not empty. The email body holds the entry link, the user behind the action, the vessel's fields
 * and, when files were uploaded for the vessel, links to them. Those links are built from the
 * server folder ~/{SiteName}/{EntryID} and the current request's scheme and host, so an HTTP
 * context must be present whenever attachments exist. The SMS carries only a notice and the
 * subject.
 */
using System;
using System.Linq;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task VesselMail(Vessel oVessel, Utils.CrudAction oCrudAction, string UploadFilePath, bool AsNotification)
        {
            string SiteName = Utils.GetClientName();

            string strEmailTo = "";//UAT
            string strMobileNoTo = "";

            (strEmailTo, strMobileNoTo) = await Utils.GetEmailSmsAddress(oVessel._TableName, oVessel.EntryID, strEmailTo, strMobileNoTo);

            #region Email

            // Without an email address, neither the body nor the attachment lookup below is built.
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

                // After the entry link comes one actor line: CreatedBy for Create, UpdatedBy for
                // both Edit and Delete.
                string strDetail = AppSceURL.OTW.MailTemplate_EntryURL("vessel", oVessel.EntryID);
                if (oCrudAction == Utils.CrudAction.Create) strDetail += AppSceEn.OTW.MailTemplate_EntryCreatedBy(oVessel.CreatedBy);
                if (oCrudAction == Utils.CrudAction.Edit) strDetail += AppSceEn.OTW.MailTemplate_EntryUpdatedBy(oVessel.UpdatedBy);
                if (oCrudAction == Utils.CrudAction.Delete) strDetail += AppSceEn.OTW.MailTemplate_EntryDeletedBy(oVessel.UpdatedBy);

                // The vessel type is written as the raw VesselTypeFK value, not as a name.
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("VesselType", oVessel.VesselTypeFK.ToString());

                // The original name is always added, just as YearBuilt and BuiltBy are further
                // down, whether or not they hold a value.
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Vessel(Original)Name", oVessel.OriginalName);
                // Counts and tonnages appear only when set and are formatted with "n0", so a gross
                // tonnage of 1234.6 would print as "1,235" under an English culture.
                if (oVessel.DeckCount.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("DeckCount", oVessel.DeckCount.Value.ToString("n0"));
                if (oVessel.MastCount.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("MastCount", oVessel.MastCount.Value.ToString("n0"));
                if (oVessel.TonnageGross.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("TonnageGross", oVessel.TonnageGross.Value.ToString("n0"));
                if (oVessel.TonnageNet.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("TonnageNet", oVessel.TonnageNet.Value.ToString("n0"));
                if (oVessel.TonnageRegistered.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("TonnageRegistered", oVessel.TonnageRegistered.Value.ToString("n0"));

                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("YearBuilt", oVessel.YearBuilt.ToString());
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("BuiltBy", oVessel.BuiltBy.ToString());

                // Length, breadth and moulded depth also go through "n0", so any fraction is
                // rounded away in the email.
                if (oVessel.Length.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Length", oVessel.Length.Value.ToString("n0"));
                if (oVessel.Breadth.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Breadth", oVessel.Breadth.Value.ToString("n0"));
                if (oVessel.MouldedDepth.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("MouldedDepth", oVessel.MouldedDepth.Value.ToString("n0"));
                // VesselMaterialFK is a key, printed with group separators when present.
                if (oVessel.VesselMaterialFK.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("VesselMaterial", oVessel.VesselMaterialFK.Value.ToString("n0"));

                // The VesselId value is labelled IMOVesselNo; it and the SysRef remarks are added
                // only when they are not null.
                if (oVessel.VesselId != null) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("IMOVesselNo", oVessel.VesselId);
                if (oVessel.SysRef != null) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Remarks", oVessel.SysRef);

                // The file list is added only when attachment rows exist and the vessel's upload
                // folder is found on disk; the rows are queried again for the loop.
                if ((await oVessel.VesselAttachmentVesselFKs("EntryID,Filename")).Any())
                {
                    UploadFilePath = System.Web.HttpContext.Current.Server.MapPath("~/" + SiteName + "/" + oVessel.EntryID);

                    if (System.IO.Directory.Exists(UploadFilePath))
                    {
                        strDetail += AppSceEn.OTW.MailTemplate_EntryAttachmentView();

                        string sMappath = System.Web.HttpContext.Current.Server.MapPath("/");
                        string sRelativepath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";

                        string newPath = UploadFilePath.Replace(sMappath, sRelativepath).Replace("//", "/").Replace(System.Web.HttpContext.Current.Request.Url.Scheme + ":/", System.Web.HttpContext.Current.Request.Url.Scheme + "://");


                        foreach (VesselAttachment oVessels in await oVessel.VesselAttachmentVesselFKs("EntryID,Filename"))
                        {
                            // Rows that are null or whose file is missing from the folder are
                            // skipped, so only files present on disk are linked.
                            if (oVessels == null || !System.IO.File.Exists(System.IO.Path.Combine(UploadFilePath, oVessels.Filename))) continue;

                            // UrlEncode turns spaces into "+". These are turned into %20,
                            // so "a b.pdf" becomes "a%20b.pdf" in the link, not "a+b.pdf".
                            string sFile = newPath + "/" + System.Web.HttpUtility.UrlEncode(oVessels.Filename).Replace("+", "%20");

                            strDetail += AppSceEn.OTW.MailTemplate_EntryAttachmentItem(sFile, sFile);
                        }
                    }

                    UploadFilePath = null;
                }


                // The looked-up address is the first argument to SendMail and the current user's
                // email the second, with the subject built from the upper-cased site name and
                // "Vessel".
                string From = strEmailTo;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(From, UserEmail, "", "", strDetail, AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "Vessel"), true, "");


                From = null; UserEmail = null; strDetail = null;
            }
            #endregion

            #region SMS
            // The SMS repeats only the notice and the subject, with no vessel fields or links.
            if (strMobileNoTo != "")
            {
                await Utils.SendSMS(strMobileNoTo, AppSceEn.OTW.MailMessageNotice(SiteName) + AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "Vessel"));
            }
            #endregion
        }
    }
}
