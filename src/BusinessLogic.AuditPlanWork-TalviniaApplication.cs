using A;
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails the saved work item's fields to the recorded address and texts the SMS number.
        /// Creates show CreatedBy; edits and deletes show UpdatedBy.
        /// </summary>
        public static async Task NotifyAfterPost(AuditPlanWork entity, Utils.CrudAction crudAction, string Platform = "W", bool restrictRecipient = true)
        {
            string _clientName = Utils.GetClientName();
            string SingleEmailCC = "";
            string SingleSMS = "";
            (SingleEmailCC, SingleSMS) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SingleEmailCC, SingleSMS);

            // Mail goes out only when SingleEmailCC is non-empty, and SMS only when SingleSMS is
            // non-empty, so either can be sent without the other.
            if (SingleEmailCC != "")
            {
                var _Body = "";

                _Body = OTWB.B(3344938);
                _Body = _Body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) _Body = _Body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) _Body = _Body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) _Body = _Body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);

                _Body = _Body + OTWB.B(3345082) + entity.AuditPlanFK.ToString() + OTWB.B(1490130);
                _Body = _Body + OTWB.B(3345107) + entity.TaxAuditFK.ToString() + OTWB.B(1490130);

                // Each date row is added only when that date is set, so unset dates leave no empty
                // row.
                if (entity.TargetStartDate != null) _Body = _Body + OTWB.B(3345130) + ((entity.TargetStartDate != null) ? ((DateTime)entity.TargetStartDate).ToString(OTWB.B(2953735)) : OTWB.B(10015)) + OTWB.B(1490130);
                if (entity.TargetCompletionDate != null) _Body = _Body + OTWB.B(3276603) + ((entity.TargetCompletionDate != null) ? ((DateTime)entity.TargetCompletionDate).ToString(OTWB.B(2953735)) : OTWB.B(10015)) + OTWB.B(1490130);
                if (entity.ActualStartDate != null) _Body = _Body + OTWB.B(3107552) + ((entity.ActualStartDate != null) ? ((DateTime)entity.ActualStartDate).ToString(OTWB.B(2953735)) : OTWB.B(10015)) + OTWB.B(1490130);
                if (entity.ActualCompletionDate != null) _Body = _Body + OTWB.B(3276652) + ((entity.ActualCompletionDate != null) ? ((DateTime)entity.ActualCompletionDate).ToString(OTWB.B(2953735)) : OTWB.B(10015)) + OTWB.B(1490130);

                if (entity.TaxAuditTeamStaffFK != null) _Body = _Body + OTWB.B(3345169) + entity.TaxAuditTeamStaffFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // Free-text fields are HTML-encoded because the body is markup and user text must
                // not alter it.
                if (entity.Notes != null) _Body = _Body + OTWB.B(2953118) + HttpUtility.HtmlEncode(entity.Notes) + OTWB.B(1490130);
                if (entity.SysRef != null) _Body = _Body + OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + OTWB.B(1490130);
                var attachments = await entity.AuditPlanWorkAttachmentAuditPlanWorkFKs(OTWB.B(2954852));
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are looked for in a per-client, per-entry folder. When that folder is
                    // missing, no link section is added, even if attachment records exist.
                    string attachmentsPath = HttpContext.Current.Server.MapPath(OTWB.B(3345214) + _clientName + OTWB.B(9524) + entity.EntryID);
                    if (System.IO.Directory.Exists(attachmentsPath))
                    {
                        _Body += OTWB.B(2954964);
                        string appDirectory = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // The physical folder path is rewritten into a link under the current
                        // request's scheme and host, so links follow whatever host served the
                        // save.
                        string appDocumentPath = attachmentsPath.Replace(appDirectory, baseUrl).Replace(OTWB.B(7656), OTWB.B(9524));

                        foreach (var item in (await entity.AuditPlanWorkAttachmentAuditPlanWorkFKs(OTWB.B(2954852))))
                        {
                            // Null records and files missing on disk are skipped, so only existing
                            // files get a link.
                            if (item == null || !System.IO.File.Exists(System.IO.Path.Combine(attachmentsPath, item.Filename))) continue;
                            // The filename is URL-encoded for the link, then the whole URL is
                            // HTML-encoded because it sits in markup.
                            var _url = HttpUtility.HtmlEncode(appDocumentPath + OTWB.B(9524) + HttpUtility.UrlEncode(item.Filename).Replace(OTWB.B(7514), OTWB.B(2955070)));
                            _Body += OTWB.B(2955077) + _url + OTWB.B(2955096) + _url + OTWB.B(2955101);
                        }
                    }
                }

                await Utils.SendMail(SingleEmailCC, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, OTWB.B(1490557) + _clientName.ToUpper() + OTWB.B(3345309), true, "");
            }
            if (SingleSMS != "")
            {
                await Utils.SendSMS(SingleSMS, OTWB.B(3345338) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }
        }

        #if REPEAT // built in BusinessLogic.NoncorporateDrivingLicenseAttachmentType-AuditPlanWorkAttachmentType.cs
        public static async Task ValidateBeforePost(AuditPlanWorkAttachment entity, Utils.CrudAction crudAction)
        {
        }
        #endif

        public static async Task NotifyAfterPost(AuditPlanWorkAttachment entity, Utils.CrudAction crudAction, string Platform = "W", bool restrictRecipient = true)
        {
            string _clientName = Utils.GetClientName();
            string SingleEmailCC = "";
            string SingleSMS = "";
            (SingleEmailCC, SingleSMS) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SingleEmailCC, SingleSMS);

            if (SingleEmailCC != "")
            {
                // An attachment mails no body of its own. When it is linked to a work item (FK
                // above zero), the parent's notice is sent instead, and that call does its own
                // address lookup for the parent.
                if (entity.AuditPlanWorkFK > 0)
                    await NotifyAfterPost(entity.AuditPlanWorkAuditPlanWorkFK, crudAction, Platform, restrictRecipient);
            }
            if (SingleSMS != "")
            {
                await Utils.SendSMS(SingleSMS, OTWB.B(3345421) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }
        }

        #if REPEAT // built in BusinessLogic.NoncorporateDrivingLicenseAttachmentType-AuditPlanWorkAttachmentType.cs
        public static async Task ValidateBeforePost(AuditPlanWorkAttachmentType entity, Utils.CrudAction crudAction)
        {
        }
        #endif

        public static async Task NotifyAfterPost(AuditPlanWorkAttachmentType entity, Utils.CrudAction crudAction, string Platform = "W", bool restrictRecipient = true)
        {
            string _clientName = Utils.GetClientName();
            string SingleEmailCC = "";
            string SingleSMS = "";
            (SingleEmailCC, SingleSMS) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, SingleEmailCC, SingleSMS);

            if (SingleEmailCC != "")
            {
                var _Body = "";

                _Body = OTWB.B(3345526);
                _Body = _Body + OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) _Body = _Body + OTWB.B(2951041) + entity.CreatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) _Body = _Body + OTWB.B(2951066) + entity.UpdatedBy.ToString() + OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) _Body = _Body + OTWB.B(2951089) + entity.UpdatedBy.ToString() + OTWB.B(1490130);

                _Body = _Body + OTWB.B(3345702) + HttpUtility.HtmlEncode(entity.AuditPlanWorkAttachmentTypeName) + OTWB.B(1490130);
                _Body = _Body + OTWB.B(2955534) + entity.IsRequired.ToString() + OTWB.B(1490130);

                await Utils.SendMail(SingleEmailCC, await CommonBusinessLogic.GetUserEmail(), "", "", _Body, OTWB.B(1490557) + _clientName.ToUpper() + OTWB.B(3345779), true, "");
            }
            if (SingleSMS != "")
            {
                await Utils.SendSMS(SingleSMS, OTWB.B(3345836) + _clientName + OTWB.B(2951288), "", OTWB.B(9421), "");
            }
        }

        /// <summary>
        /// An import declaration is checked only on its importing customer before saving.
        /// </summary>
        public static async Task ValidateBeforePost(TalviniaApplication entity, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(entity.CustomerImporterFK);
        }
    }
}
