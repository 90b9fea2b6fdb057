/*
 * Sends change notifications for an engine type record by email and by SMS.
 * Utils.GetEmailSmsAddress looks up the addresses for the record's table and entry ID, and each
 * channel is used only when its returned address is not empty. The email body is built by
 * appending template fragments in a fixed order: the entry link, then the user behind the action,
 * then the field values. It is sent with a subject made from the upper-cased site name and the
 * entity name, while the SMS carries only a site notice and that same subject.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        public static async Task EngineTypeMail(EngineType oEngineType, Utils.CrudAction oCrudAction)
        {
            string SiteName = Utils.GetClientName();

            // Both addresses start empty and are replaced by the tuple from the lookup; an empty
            // result means nothing is sent on that channel.
            string strEmailTo = "";//UAT
            string strMobileNoTo = "";

            (strEmailTo, strMobileNoTo) = await Utils.GetEmailSmsAddress(oEngineType._TableName, oEngineType.EntryID, strEmailTo, strMobileNoTo);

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

                // The body starts with the entry link; Create names CreatedBy, Edit and Delete
                // both name UpdatedBy, and any other action adds no such line.
                string strDetail = AppSceURL.OTW.MailTemplate_EntryURL("engineType", oEngineType.EntryID);
                if (oCrudAction == Utils.CrudAction.Create) strDetail += AppSceEn.OTW.MailTemplate_EntryCreatedBy(oEngineType.CreatedBy);
                if (oCrudAction == Utils.CrudAction.Edit) strDetail += AppSceEn.OTW.MailTemplate_EntryUpdatedBy(oEngineType.UpdatedBy);
                if (oCrudAction == Utils.CrudAction.Delete) strDetail += AppSceEn.OTW.MailTemplate_EntryDeletedBy(oEngineType.UpdatedBy);
                strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("EngineType", oEngineType.EngineTypeName);
                // Optional numbers are added only when they have a value; "n0" gives group
                // separators and no decimals, so 12500 prints as "12,500" under an English
                // culture.
                if (oEngineType.BuiltBy.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("BuiltBy", oEngineType.BuiltBy.Value.ToString("n0"));

                if (oEngineType.YearBuilt.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("YearBuilt", oEngineType.YearBuilt.ToString());
                if (oEngineType.CapacityKwh.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("CapacityKwh", oEngineType.CapacityKwh.Value.ToString("n0"));
                if (oEngineType.CylinderCount.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("CylinderCount", oEngineType.CylinderCount.Value.ToString("n0"));
                if (oEngineType.StrokeLength.HasValue) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("StrokeLength", oEngineType.StrokeLength.Value.ToString("n0"));

                // Remarks come from SysRef and are left out when it is null.
                if (oEngineType.SysRef != null) strDetail += AppSceEn.OTW.MailTemplate_EntryBodyField("Remarks", oEngineType.SysRef);

                string From = strEmailTo;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(From, UserEmail, "", "", strDetail, AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "EngineType"), true, "");


                From = null; UserEmail = null; strDetail = null;
            }
            #endregion

            #region SMS
            if (strMobileNoTo != "")
            {
                await Utils.SendSMS(strMobileNoTo, AppSceEn.OTW.MailMessageNotice(SiteName) + AppSceEn.OTW.MailMessageSubject(SiteName.ToUpper(), "EngineType"));
            }
            #endregion
        }
    }
}
