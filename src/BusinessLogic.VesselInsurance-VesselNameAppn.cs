using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds an HTML notice listing the insurance record's fields and sends it to the mail and
        /// SMS addresses found for this table and entry. Optional fields appear only when set.
        /// </summary>
        public async Task NotificationVesselInsurance(VesselInsurance b, CrudAction action)
        {
            var clientName = GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await GetEmailSmsAddress(b._TableName, b.EntryID, email, sms);
            // Mail and SMS are guarded separately, so an empty address skips only that channel.
            // The calls are awaited in order, so an exception from the mail step ends the method
            // before the SMS step.
            if (email != "")
            {
                var body = @"This is to inform you that a new Vessel Insurance data was created.<br>" + @"<br>EntryID: " + HtmlText(b.EntryID) + @"<br>";
                // For Create, Edit or Delete exactly one of these three lines is added, and Delete
                // reports UpdatedBy. Any other action adds neither CreatedBy nor UpdatedBy.
                if (action == CrudAction.Create) body = body + @"<br>CreatedBy: " + HtmlText(b.CreatedBy) + @"<br>";
                if (action == CrudAction.Edit) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                if (action == CrudAction.Delete) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                body = body + @"<br>VesselFK: " + HtmlText(b.VesselFK) + "<br>";
                body = body + @"<br>InsuranceCompany: " + HtmlText(b.InsuranceCompany) + "<br>";
                body = body + @"<br>InsuranceTypeFK: " + HtmlText(b.InsuranceTypeFK) + "<br>";
                // "d" is the current culture's short date pattern, so the date layout follows the
                // culture of the thread that runs this.
                body = body + @"<br>CoverageStartDate: " + b.CoverageStartDate.ToString("d") + "<br>";
                body = body + @"<br>CoverageExpiryDate: " + b.CoverageExpiryDate.ToString("d") + "<br>";
                if (b.InsuranceRef != null) body = body + @"<br>InsuranceRef: " + HtmlText(b.InsuranceRef) + "<br>";
                // The null test is required because Value on an empty nullable throws
                // InvalidOperationException. "N0" adds group separators and no decimals, for
                // example 12345 prints as "12,345" under an en-US culture.
                if (b.BillDetailsFK != null) body = body + @"<br>BillDetailsFK: " + b.BillDetailsFK.Value.ToString("N0") + "<br>";
                if (b.SysRef != null) body = body + @"<br>SysRef: " + HtmlText(b.SysRef) + "<br>";

                string[] toAddress = { email };
                // The sender is the current user's address, fetched only when a mail is about to
                // go out.
                string[] fromAddress = { await CommonBusinessLogic.GetUserEmail() };
                // clientName must not be null here, since ToUpper is called on it for the subject.
                // The SMS text uses it unchanged.
                await SendMail(
                    toAddress[0],
                    fromAddress[0],
                    "",
                    "",
                    body,
                    @"ENRS Admin: NEW " + clientName.ToUpper() + @" NOTIFICATION",
                    true,
                    "",
                    new string[] { });
            }
            if (sms != "")
            {
                // The SMS carries only the fixed notice text, not the record details listed in the
                // mail.
                await SendSMS(
                    sms,
                    @"NEW " + clientName + @" NOTIFICATION",
                    "",
                    "SMS_SENDER_ID",
                    "",
                    "");
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, so a missing value prints as an empty
        /// label instead of throwing. HtmlEncode then escapes markup characters, so record text
        /// cannot change the HTML layout of the mail; for example "A&amp;B" becomes "A&amp;amp;B".
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Performs no checks, so saving a vessel material is never blocked here.
        /// </summary>
        public async Task BeforeCreateVesselMaterial(VesselMaterial x, CrudAction action)
        {
        }

        /// <summary>
        /// Builds an HTML notice for a vessel material record and sends it by mail and SMS when
        /// addresses are found.
        /// </summary>
        public async Task NotificationVesselMaterial(VesselMaterial b, CrudAction action, string info, bool option)
        {
            var clientName = GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await GetEmailSmsAddress(b._TableName, b.EntryID, email, sms);
            if (email != "")
            {
                var body = @"This is to inform you that a new Vessel Material data was created.<br>" + @"<br>EntryID: " + HtmlText(b.EntryID) + @"<br>";
                if (action == CrudAction.Create) body = body + @"<br>CreatedBy: " + HtmlText(b.CreatedBy) + @"<br>";
                if (action == CrudAction.Edit) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                if (action == CrudAction.Delete) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                body = body + @"<br>VesselMaterialName: " + HtmlText(b.VesselMaterialName) + "<br>";

                string[] toAddress = { email };
                string[] fromAddress = { await CommonBusinessLogic.GetUserEmail() };
                await SendMail(
                    toAddress[0],
                    fromAddress[0],
                    "",
                    "",
                    body,
                    @"ENRS Admin: NEW " + clientName.ToUpper() + @" NOTIFICATION",
                    true,
                    "",
                    new string[] { });
            }
            if (sms != "")
            {
                await SendSMS(
                    sms,
                    @"NEW " + clientName + @" NOTIFICATION",
                    "",
                    "SMS_SENDER_ID",
                    "",
                    "");
            }
        }

        /// <summary>
        /// Performs no checks, so saving a vessel name is never blocked here.
        /// </summary>
        public async Task BeforeCreateVesselName(VesselName x, CrudAction action)
        {
        }

        /// <summary>
        /// Builds an HTML notice for a vessel name record and sends it by mail and SMS when
        /// addresses are found. DateStopped, VesselNameAppnFK and SysRef are listed only when set.
        /// </summary>
        public async Task NotificationVesselName(VesselName b, CrudAction action, string info, bool option)
        {
            var clientName = GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await GetEmailSmsAddress(b._TableName, b.EntryID, email, sms);
            if (email != "")
            {
                var body = @"This is to inform you that a new Vessel Name data was created.<br>" + @"<br>EntryID: " + HtmlText(b.EntryID) + @"<br>";
                if (action == CrudAction.Create) body = body + @"<br>CreatedBy: " + HtmlText(b.CreatedBy) + @"<br>";
                if (action == CrudAction.Edit) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                if (action == CrudAction.Delete) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                body = body + @"<br>VesselFK: " + HtmlText(b.VesselFK) + "<br>";
                body = body + @"<br>VesselFullName: " + HtmlText(b.VesselFullName) + "<br>";
                body = body + @"<br>DateStarted: " + b.DateStarted.ToString("d") + "<br>";
                if (b.DateStopped != null) body = body + @"<br>DateStopped: " + b.DateStopped.Value.ToString("d") + "<br>";
                if (b.VesselNameAppnFK != null) body = body + @"<br>VesselNameAppnFK: " + b.VesselNameAppnFK.Value.ToString("N0") + "<br>";
                if (b.SysRef != null) body = body + @"<br>SysRef: " + HtmlText(b.SysRef) + "<br>";

                string[] toAddress = { email };
                string[] fromAddress = { await CommonBusinessLogic.GetUserEmail() };
                await SendMail(
                    toAddress[0],
                    fromAddress[0],
                    "",
                    "",
                    body,
                    @"ENRS Admin: NEW " + clientName.ToUpper() + @" NOTIFICATION",
                    true,
                    "",
                    new string[] { });
            }
            if (sms != "")
            {
                await SendSMS(
                    sms,
                    @"NEW " + clientName + @" NOTIFICATION",
                    "",
                    "SMS_SENDER_ID",
                    "",
                    "");
            }
        }
        /// <summary>
        /// The applicant is validated before the application is saved. Because the call is awaited
        /// directly, any exception it raises reaches the caller and stops the save path.
        /// </summary>
        public async Task BeforeCreateVesselNameAppn(VesselNameAppn x, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(x.CustomerApplicantFK);
        }
        /// <summary>
        /// Builds the longest notice: the application's own fields, then descriptions loaded from
        /// the processing-action and attachment tables. It sends the notice by mail and SMS when
        /// addresses are found.
        /// </summary>
        public async Task NotificationVesselNameAppn(VesselNameAppn b, CrudAction action, string info, bool option)
        {

            var clientName = GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await GetEmailSmsAddress(b._TableName, b.EntryID, email, sms);
            if (email != "")
            {
                // Each optional field below is added only when non-null, so the line order in the
                // mail stays fixed while lines may be absent.
                var body = @"This is to inform you that a new Vessel Name Application record was created.<br>" + @"<br>EntryID: " + HtmlText(b.EntryID) + @"<br>";
                if (action == CrudAction.Create) body = body + @"<br>CreatedBy: " + HtmlText(b.CreatedBy) + @"<br>";
                if (action == CrudAction.Edit) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                if (action == CrudAction.Delete) body = body + @"<br>UpdatedBy: " + HtmlText(b.UpdatedBy) + @"<br>";
                body = body + @"<br>VesselFK: " + HtmlText(b.VesselFK) + "<br>";
                body = body + @"<br>DateApplied: " + b.DateApplied.ToString("d") + "<br>";
                if (b.DateRequired != null) body = body + @"<br>DateRequired: " + b.DateRequired.Value.ToString("d") + "<br>";
                body = body + @"<br>CustomerApplicantFK: " + HtmlText(b.CustomerApplicantFK) + "<br>";
                if (b.ExtContactName != null) body = body + @"<br>ExtContactName: " + HtmlText(b.ExtContactName) + "<br>";
                if (b.ExtContactTelephone != null) body = body + @"<br>ExtContactTelephone: " + HtmlText(b.ExtContactTelephone) + "<br>";
                // Nullable numbers are printed with "N0", so a value such as 1234567 shows with
                // separators as "1,234,567" in an en-US culture.
                if (b.IMONoRequired != null) body = body + @"<br>IMONoRequired: " + b.IMONoRequired.Value.ToString("N0") + "<br>";
                if (b.StatusCityAddedToNewName != null) body = body + @"<br>StatusCityAddedToNewName: " + b.StatusCityAddedToNewName.Value.ToString("N0") + "<br>";
                if (b.ActionedDate != null) body = body + @"<br>ActionedDate: " + b.ActionedDate.Value.ToString("d") + "<br>";
                if (b.PageFileIdentifierFileNo != null) body = body + @"<br>PageFileIdentifierFileNo: " + HtmlText(b.PageFileIdentifierFileNo) + "<br>";
                if (b.PageFileIdentifierPageFileNo1 != null) body = body + @"<br>PageFileIdentifierPageFileNo1: " + HtmlText(b.PageFileIdentifierPageFileNo1) + "<br>";
                if (b.PageFileIdentifierPageFileNo2 != null) body = body + @"<br>PageFileIdentifierPageFileNo2: " + HtmlText(b.PageFileIdentifierPageFileNo2) + "<br>";
                if (b.PageFileIdentifierPageFileNo3 != null) body = body + @"<br>PageFileIdentifierPageFileNo3: " + HtmlText(b.PageFileIdentifierPageFileNo3) + "<br>";
                if (b.VesselNameAppnProcessingActionPK != null) body = body + @"<br>VesselNameAppnProcessingActionPK: " + b.VesselNameAppnProcessingActionPK.Value.ToString("N0") + "<br>";
                if (b.VesselNameAppnAttachmentForeignKeyPK != null) body = body + @"<br>VesselNameAppnAttachmentForeignKeyPK: " + b.VesselNameAppnAttachmentForeignKeyPK.Value.ToString("N0") + "<br>";
                if (b.VesselNameAppnAttachment != null) body = body + @"<br>VesselNameAppnAttachment: " + HtmlText(b.VesselNameAppnAttachment) + "<br>";
                if (b.VesselNameAppnAttachment1 != null) body = body + @"<br>VesselNameAppnAttachment1: " + HtmlText(b.VesselNameAppnAttachment1) + "<br>";
                if (b.VesselNameAppnAttachment2 != null) body = body + @"<br>VesselNameAppnAttachment2: " + HtmlText(b.VesselNameAppnAttachment2) + "<br>";
                if (b.VesselNameAppnAttachment3 != null) body = body + @"<br>VesselNameAppnAttachment3: " + HtmlText(b.VesselNameAppnAttachment3) + "<br>";
                if (b.VesselNameAppnProcessingAction != null) body = body + @"<br>VesselNameAppnProcessingAction: " + HtmlText(b.VesselNameAppnProcessingAction) + "<br>";
                if (b.VesselNameAppnProcessingAction1 != null) body = body + @"<br>VesselNameAppnProcessingAction1: " + HtmlText(b.VesselNameAppnProcessingAction1) + "<br>";
                if (b.VesselNameAppnProcessingAction2 != null) body = body + @"<br>VesselNameAppnProcessingAction2: " + HtmlText(b.VesselNameAppnProcessingAction2) + "<br>";
                if (b.VesselNameAppnProcessingAction3 != null) body = body + @"<br>VesselNameAppnProcessingAction3: " + HtmlText(b.VesselNameAppnProcessingAction3) + "<br>";
                if (b.DateCityPassed != null) body = body + @"<br>DateCityPassed: " + b.DateCityPassed.Value.ToString("d") + "<br>";
                if (b.DateHMDPassed != null) body = body + @"<br>DateHMDPassed: " + b.DateHMDPassed.Value.ToString("d") + "<br>";
                // Unlike the other dates, this one goes through HtmlText rather than "d". It shows
                // whatever Convert.ToString gives for its type, and an empty value when null.
                body = body + @"<br>DateAuthorisedOnENRS: " + HtmlText(b.DateAuthorisedOnENRS) + "<br>";
                if (b.RenewalDate != null) body = body + @"<br>RenewalDate: " + b.RenewalDate.Value.ToString("d") + "<br>";
                if (b.SysRef != null) body = body + @"<br>SysRef: " + HtmlText(b.SysRef) + "<br>";

                // Load VesselNameAppnProcessingAction Foreign Key

                VesselNameAppnProcessingAction oVesselNameAppnProcessingAction;
                // Reused by every lookup block. Each block reads it only right after assigning it,
                // so nothing carries over from one block to the next.
                NameValuePairStrings i;

                // This lookup depends only on the key being set, so it adds its line even when
                // VesselNameAppnProcessingAction itself is null.
                if (b.VesselNameAppnProcessingActionPK != null)
                {
                    var oDictParam_VesselNameAppnProcessingActionForeignKeyPK =
                         new Dictionary<string, object>();

                    // The key is boxed into the dictionary as its underlying value, so JSON writes
                    // it as a plain number rather than as null or an object.
                    oDictParam_VesselNameAppnProcessingActionForeignKeyPK.Add("Param1", b.VesselNameAppnProcessingActionPK.Value);
                    string stringVesselNameAppnProcessingActionForeignKeyPK = JsonConvert.SerializeObject(oDictParam_VesselNameAppnProcessingActionForeignKeyPK);
                    // The key is sent as one JSON string parameter, for example {"Param1":42} for
                    // key 42, so the value is never spliced into the SQL text. The stored
                    // procedure must accept that dictionary shape.
                    var recordVesselNameAppnProcessingActionForeignKeyPK = db.VesselNameAppnProcessingAction.SqlQuery("EXEC [dbo].[sp_VesselNameAppnProcessingAction_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnProcessingActionForeignKeyPK)
                    ).ToList();
                    // ToList runs the procedure at once. Only the first row is used, and an empty
                    // result adds no line to the body.
                    if (recordVesselNameAppnProcessingActionForeignKeyPK.Count > 0)
                    {
                        oVesselNameAppnProcessingAction = recordVesselNameAppnProcessingActionForeignKeyPK[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnProcessingAction.VesselNameAppnProcessingAction1),
                            Value = oVesselNameAppnProcessingAction.EntryID.ToString()
                        };
                        // The label is taken from the VesselNameAppnProcessingAction1 column of
                        // the loaded row, not from the application record.
                        body = body + @"<br>VesselNameAppnProcessingActionDescr1: " + HtmlText(i.Name) + "<br>";
                    }
                }

                // This block and the three after it query with VesselNameAppnProcessingActionPK,
                // the same key as above. The field each one tests only decides whether its line is
                // added, so one key can run up to five queries and give up to five lines drawn
                // from the same row.
                if (b.VesselNameAppnProcessingAction != null && b.VesselNameAppnProcessingActionPK != null)
                {
                    var oDictParamVesselNameAppnProcessingAction = new Dictionary<string, object>();

                    oDictParamVesselNameAppnProcessingAction.Add("Param1", b.VesselNameAppnProcessingActionPK.Value);

                    string stringVesselNameAppnProcessingAction = JsonConvert.SerializeObject(oDictParamVesselNameAppnProcessingAction);

                    var recordVesselNameAppnProcessingAction = db.VesselNameAppnProcessingAction.SqlQuery("EXEC [dbo].[sp_VesselNameAppnProcessingAction_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnProcessingAction)
                    ).ToList();

                    if (recordVesselNameAppnProcessingAction.Count > 0)
                    {
                        oVesselNameAppnProcessingAction = recordVesselNameAppnProcessingAction[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnProcessingAction.VesselNameAppnProcessingAction1),
                            Value = oVesselNameAppnProcessingAction.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnProcessingActionDescr: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnProcessingAction1 != null && b.VesselNameAppnProcessingActionPK != null)
                {
                    var oDictParamVesselNameAppnProcessingAction1 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnProcessingAction1.Add("Param1", b.VesselNameAppnProcessingActionPK.Value);

                    string stringVesselNameAppnProcessingAction1 = JsonConvert.SerializeObject(oDictParamVesselNameAppnProcessingAction1);

                    var recordVesselNameAppnProcessingAction1 = db.VesselNameAppnProcessingAction.SqlQuery("EXEC [dbo].[sp_VesselNameAppnProcessingAction_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnProcessingAction1)
                    ).ToList();

                    if (recordVesselNameAppnProcessingAction1.Count > 0)
                    {
                        oVesselNameAppnProcessingAction = recordVesselNameAppnProcessingAction1[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnProcessingAction.VesselNameAppnProcessingAction1),
                            Value = oVesselNameAppnProcessingAction.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnProcessingActionDescr1a: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnProcessingAction2 != null && b.VesselNameAppnProcessingActionPK != null)
                {
                    var oDictParamVesselNameAppnProcessingAction2 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnProcessingAction2.Add("Param1", b.VesselNameAppnProcessingActionPK.Value);

                    string stringVesselNameAppnProcessingAction2 = JsonConvert.SerializeObject(oDictParamVesselNameAppnProcessingAction2);

                    var recordVesselNameAppnProcessingAction2 = db.VesselNameAppnProcessingAction.SqlQuery("EXEC [dbo].[sp_VesselNameAppnProcessingAction_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnProcessingAction2)
                    ).ToList();

                    if (recordVesselNameAppnProcessingAction2.Count > 0)
                    {
                        oVesselNameAppnProcessingAction = recordVesselNameAppnProcessingAction2[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnProcessingAction.VesselNameAppnProcessingAction1),
                            Value = oVesselNameAppnProcessingAction.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnProcessingActionDescr2: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnProcessingAction3 != null && b.VesselNameAppnProcessingActionPK != null)
                {
                    var oDictParamVesselNameAppnProcessingAction3 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnProcessingAction3.Add("Param1", b.VesselNameAppnProcessingActionPK.Value);

                    string stringVesselNameAppnProcessingAction3 = JsonConvert.SerializeObject(oDictParamVesselNameAppnProcessingAction3);

                    var recordVesselNameAppnProcessingAction3 = db.VesselNameAppnProcessingAction.SqlQuery("EXEC [dbo].[sp_VesselNameAppnProcessingAction_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnProcessingAction3)
                    ).ToList();

                    if (recordVesselNameAppnProcessingAction3.Count > 0)
                    {
                        oVesselNameAppnProcessingAction = recordVesselNameAppnProcessingAction3[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnProcessingAction.VesselNameAppnProcessingAction1),
                            Value = oVesselNameAppnProcessingAction.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnProcessingActionDescr3: " + HtmlText(i.Name) + "<br>";
                    }
                }
                // Load VesselNameAppnAttachment Foreign Key

                VesselNameAppnAttachment oVesselNameAppnAttachment;

                // This lookup depends only on the key being set, so it adds its line even when
                // VesselNameAppnAttachment itself is null.
                if (b.VesselNameAppnAttachmentForeignKeyPK != null)
                {
                    var oDictParam_VesselNameAppnAttachmentForeignKeyPK =
                         new Dictionary<string, object>();

                    oDictParam_VesselNameAppnAttachmentForeignKeyPK.Add("Param1", b.VesselNameAppnAttachmentForeignKeyPK.Value);
                    string stringVesselNameAppnAttachmentForeignKeyPK = JsonConvert.SerializeObject(oDictParam_VesselNameAppnAttachmentForeignKeyPK);
                    var recordVesselNameAppnAttachmentForeignKeyPK = db.VesselNameAppnAttachment.SqlQuery("EXEC [dbo].[sp_VesselNameAppnAttachment_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnAttachmentForeignKeyPK)
                    ).ToList();
                    if (recordVesselNameAppnAttachmentForeignKeyPK.Count > 0)
                    {
                        oVesselNameAppnAttachment = recordVesselNameAppnAttachmentForeignKeyPK[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnAttachment.VesselNameAppnAttachment1),
                            Value = oVesselNameAppnAttachment.EntryID.ToString()
                        };
                        // The label is taken from the VesselNameAppnAttachment1 column of the
                        // loaded row, not from the application record.
                        body = body + @"<br>VesselNameAppnAttachmentDescr1: " + HtmlText(i.Name) + "<br>";
                    }
                }

                // This block and the three after it query with
                // VesselNameAppnAttachmentForeignKeyPK, as above. The field each one tests only
                // gates its line, so one key can run up to five queries against the same row.
                if (b.VesselNameAppnAttachment != null && b.VesselNameAppnAttachmentForeignKeyPK != null)
                {
                    var oDictParamVesselNameAppnAttachment = new Dictionary<string, object>();

                    oDictParamVesselNameAppnAttachment.Add("Param1", b.VesselNameAppnAttachmentForeignKeyPK.Value);

                    string stringVesselNameAppnAttachment = JsonConvert.SerializeObject(oDictParamVesselNameAppnAttachment);

                    var recordVesselNameAppnAttachment = db.VesselNameAppnAttachment.SqlQuery("EXEC [dbo].[sp_VesselNameAppnAttachment_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnAttachment)
                    ).ToList();

                    if (recordVesselNameAppnAttachment.Count > 0)
                    {
                        oVesselNameAppnAttachment = recordVesselNameAppnAttachment[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnAttachment.VesselNameAppnAttachment1),
                            Value = oVesselNameAppnAttachment.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnAttachmentDescr: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnAttachment1 != null && b.VesselNameAppnAttachmentForeignKeyPK != null)
                {
                    var oDictParamVesselNameAppnAttachment1 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnAttachment1.Add("Param1", b.VesselNameAppnAttachmentForeignKeyPK.Value);

                    string stringVesselNameAppnAttachment1 = JsonConvert.SerializeObject(oDictParamVesselNameAppnAttachment1);

                    var recordVesselNameAppnAttachment1 = db.VesselNameAppnAttachment.SqlQuery("EXEC [dbo].[sp_VesselNameAppnAttachment_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnAttachment1)
                    ).ToList();

                    if (recordVesselNameAppnAttachment1.Count > 0)
                    {
                        oVesselNameAppnAttachment = recordVesselNameAppnAttachment1[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnAttachment.VesselNameAppnAttachment1),
                            Value = oVesselNameAppnAttachment.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnAttachmentDescr1a: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnAttachment2 != null && b.VesselNameAppnAttachmentForeignKeyPK != null)
                {
                    var oDictParamVesselNameAppnAttachment2 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnAttachment2.Add("Param1", b.VesselNameAppnAttachmentForeignKeyPK.Value);

                    string stringVesselNameAppnAttachment2 = JsonConvert.SerializeObject(oDictParamVesselNameAppnAttachment2);

                    var recordVesselNameAppnAttachment2 = db.VesselNameAppnAttachment.SqlQuery("EXEC [dbo].[sp_VesselNameAppnAttachment_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnAttachment2)
                    ).ToList();

                    if (recordVesselNameAppnAttachment2.Count > 0)
                    {
                        oVesselNameAppnAttachment = recordVesselNameAppnAttachment2[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnAttachment.VesselNameAppnAttachment1),
                            Value = oVesselNameAppnAttachment.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnAttachmentDescr2: " + HtmlText(i.Name) + "<br>";
                    }
                }
                if (b.VesselNameAppnAttachment3 != null && b.VesselNameAppnAttachmentForeignKeyPK != null)
                {
                    var oDictParamVesselNameAppnAttachment3 = new Dictionary<string, object>();

                    oDictParamVesselNameAppnAttachment3.Add("Param1", b.VesselNameAppnAttachmentForeignKeyPK.Value);

                    string stringVesselNameAppnAttachment3 = JsonConvert.SerializeObject(oDictParamVesselNameAppnAttachment3);

                    var recordVesselNameAppnAttachment3 = db.VesselNameAppnAttachment.SqlQuery("EXEC [dbo].[sp_VesselNameAppnAttachment_FK] @DictionaryParams",
                        new SqlParameter("@DictionaryParams", stringVesselNameAppnAttachment3)
                    ).ToList();

                    if (recordVesselNameAppnAttachment3.Count > 0)
                    {
                        oVesselNameAppnAttachment = recordVesselNameAppnAttachment3[0];
                        i = new NameValuePairStrings
                        {
                            Name = string.Format("{0}", oVesselNameAppnAttachment.VesselNameAppnAttachment1),
                            Value = oVesselNameAppnAttachment.EntryID.ToString()
                        };
                        body = body + @"<br>VesselNameAppnAttachmentDescr3: " + HtmlText(i.Name) + "<br>";
                    }
                }

                string[] toAddress = { email };
                string[] fromAddress = { await CommonBusinessLogic.GetUserEmail() };
                await SendMail(
                    toAddress[0],
                    fromAddress[0],
                    "",
                    "",
                    body,
                    @"ENRS Admin: NEW " + clientName.ToUpper() + @" NOTIFICATION",
                    true,
                    "",
                    new string[] { });
            }
            if (sms != "")
            {
                await SendSMS(
                    sms,
                    @"NEW " + clientName + @" NOTIFICATION",
                    "",
                    "SMS_SENDER_ID",
                    "",
                    "");
            }
        }
    }
}
