/*
 * Post-save hooks for five record types: QualificationVerificationAttachment,
 * QualificationVerificationAttachmentType, Rank, RelationType and Revenue. Each type gets a
 * ProcessAfterPost overload whose three action checks have empty bodies, and a NotifyAfterPost
 * overload that first looks up an email and an SMS address by the record's table name and EntryID.
 * When an email address is found, the attachment overload hands off to its linked
 * QualificationVerification, while the other four build a one-line subject from the record's
 * fields and mail it from that address to the current user's email. When an SMS address is found,
 * each sends a fixed text naming the record type and the client. The C# compiler picks the
 * overload from the static type of the first argument.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
using System.Transactions;
using System.Web.UI.WebControls.WebParts;
using System.Linq.Expressions;
using System.Diagnostics.Eventing.Reader;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
    {
        /// <summary>
        /// Checks the action against Create, Edit and Delete, but every branch is empty, so the
        /// call completes with no effect whatever the action or the bNoPreEmail flag.
        /// </summary>
        public async static Task ProcessAfterPost(QualificationVerificationAttachment oQualificationVerificationAttachment, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, bool bNoPreEmail = false)
        {
            if (enumAct == Utils.CrudAction.Create) { }
            if (enumAct == Utils.CrudAction.Edit) { }
            if (enumAct == Utils.CrudAction.Delete){}
        }

        /// <summary>
        /// Unlike the other NotifyAfterPost overloads, this one sends no email of its own; a found
        /// email address only triggers notification of the parent QualificationVerification.
        /// </summary>
        public async static Task NotifyAfterPost(QualificationVerificationAttachment oQualificationVerificationAttachment, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, string strEmailTo, bool bNoPreEmail = false)
        {
            string strClientName = Utils.GetClientName();
            string strNotifyEmail = "";
            string strNotifySms = "";
            (strNotifyEmail, strNotifySms) = await MyCode.Utils.GetEmailSmsAddress(oQualificationVerificationAttachment._TableName, oQualificationVerificationAttachment.EntryID, strNotifyEmail, strNotifySms);
            // The lookup awaited just above replaces both strings. An empty email result skips the
            // mail step, and the SMS check further down runs on its own, so either channel can
            // fire without the other.
            if (strNotifyEmail != "")
            {
                // The hand-off happens only when the foreign key is positive. It passes the same
                // action, recipient and flag to whichever NotifyAfterPost overload matches the
                // navigation property's type, so the parent's own lookup decides what is sent.
                if (oQualificationVerificationAttachment.QualificationVerificationFK > 0) await NotifyAfterPost(oQualificationVerificationAttachment.QualificationVerificationQualificationVerificationFK, enumAct, strEmailTo, bNoPreEmail);
            }
            // The text says "created" for every action, including Edit and Delete, and is sent
            // even when no email address was found.
            if (strNotifySms != "") { await MyCode.Utils.SendSMS(strNotifySms, "New QualificationVerificationAttachment created by " + strClientName + "", "", "9421"); }
        }

        /// <summary>
        /// Like the attachment version, this overload completes without side effects for any action
        /// value.
        /// </summary>
        public async static Task ProcessAfterPost(QualificationVerificationAttachmentType oQualificationVerificationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, bool bNoPreEmail = false)
        {
            if (enumAct == Utils.CrudAction.Create) { }
            if (enumAct == Utils.CrudAction.Edit) { }
            if (enumAct == Utils.CrudAction.Delete){}
        }

        /// <summary>
        /// Builds the subject in a fixed order: the title with EntryID, then one actor field chosen
        /// by the action, then the type's name and IsRequired flag.
        /// </summary>
        public async static Task NotifyAfterPost(QualificationVerificationAttachmentType oQualificationVerificationAttachmentType, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, string strEmailTo, bool bNoPreEmail = false)
        {
            string strClientName = Utils.GetClientName();
            string strNotifyEmail = "";
            string strNotifySms = "";
            (strNotifyEmail, strNotifySms) = await MyCode.Utils.GetEmailSmsAddress(oQualificationVerificationAttachmentType._TableName, oQualificationVerificationAttachmentType.EntryID, strNotifyEmail, strNotifySms);
            if (strNotifyEmail != "")
            {
                //For HR Approval
                string strSubject = "";
                // For example, EntryID 15 created by user 3 with name Degree and IsRequired true
                // gives "New QualificationVerificationAttachmentType Approval, EntryID:15, Created
                // By:3, QualificationVerificationAttachmentTypeName:Degree, IsRequired:True".
                strSubject = "New QualificationVerificationAttachmentType Approval, EntryID:" + oQualificationVerificationAttachmentType.EntryID.ToString() + "";
                if (enumAct == Utils.CrudAction.Create) strSubject = strSubject + ", Created By:" + oQualificationVerificationAttachmentType.CreatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Edit) strSubject = strSubject + ", Updated By:" + oQualificationVerificationAttachmentType.UpdatedBy.ToString() + "";
                // Delete reports UpdatedBy, because the record has no separate deleter field here.
                // If the action is none of the three, no actor part is added.
                if (enumAct == Utils.CrudAction.Delete) strSubject = strSubject + ", Deleted By:" + oQualificationVerificationAttachmentType.UpdatedBy.ToString() + "";
                strSubject = strSubject + ", QualificationVerificationAttachmentTypeName:" + oQualificationVerificationAttachmentType.QualificationVerificationAttachmentTypeName + "";
                strSubject = strSubject + ", IsRequired:" + oQualificationVerificationAttachmentType.IsRequired.ToString() + "";

                // The looked-up address is used as the sender, not the recipient. The recipient is
                // whatever GetUserEmail returns for the current user, and the strEmailTo parameter
                // is not consulted.
                string strNotifyEmailFrom = strNotifyEmail;
                string strNotifyEmailTo = await CommonBusinessLogic.GetUserEmail();
                // The detail goes in the subject argument. The upper-cased client name followed by
                // " Notifications" is passed as the argument after it.
                await MyCode.Utils.SendMail(strNotifyEmailFrom, strNotifyEmailTo, "", "", strSubject, "" + strClientName.ToUpper() + " Notifications", true);
            }
            if (strNotifySms != "") { await MyCode.Utils.SendSMS(strNotifySms, "New QualificationVerificationAttachmentType created by " + strClientName + "", "", "9421"); }
        }

        /// <summary>
        /// Same empty-branch pattern as the other ProcessAfterPost overloads, so a Rank save
        /// triggers nothing here.
        /// </summary>
        public async static Task ProcessAfterPost(Rank oRank, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, bool bNoPreEmail = false)
        {
            if (enumAct == Utils.CrudAction.Create) { }
            if (enumAct == Utils.CrudAction.Edit) { }
            if (enumAct == Utils.CrudAction.Delete){}
        }

        /// <summary>
        /// Follows the shared pattern: look up addresses, build a subject, mail the current user,
        /// then send the SMS. Unlike Revenue, its optional fields are added only when they have
        /// values.
        /// </summary>
        public async static Task NotifyAfterPost(Rank oRank, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, string strEmailTo, bool bNoPreEmail = false)
        {
            string strClientName = Utils.GetClientName();
            string strNotifyEmail = "";
            string strNotifySms = "";
            (strNotifyEmail, strNotifySms) = await MyCode.Utils.GetEmailSmsAddress(oRank._TableName, oRank.EntryID, strNotifyEmail, strNotifySms);
            if (strNotifyEmail != "")
            {
                //For HR Approval
                string strSubject = "";
                strSubject = "New Rank Approval, EntryID:" + oRank.EntryID.ToString() + "";
                if (enumAct == Utils.CrudAction.Create) strSubject = strSubject + ", Created By:" + oRank.CreatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Edit) strSubject = strSubject + ", Updated By:" + oRank.UpdatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Delete) strSubject = strSubject + ", Deleted By:" + oRank.UpdatedBy.ToString() + "";
                strSubject = strSubject + ", RankName:" + oRank.RankName + "";
                // Nullable fields are appended only when set, so a Rank with no cadre or seniority
                // yields a shorter subject. The "#,##0" format drops decimals and groups
                // thousands, so 1234 appears as 1,234 under a culture that uses commas.
                if (oRank.CadreFK != null) strSubject = strSubject + ", CadreFK:" + oRank.CadreFK.Value.ToString("#,##0") + "";
                // SysRef and Abbrev are appended as-is when not null. An empty string still adds
                // the label with nothing after the colon.
                if (oRank.SysRef != null) strSubject = strSubject + ", SysRef:" + oRank.SysRef + "";
                if (oRank.Abbrev != null) strSubject = strSubject + ", Abbrev:" + oRank.Abbrev + "";
                if (oRank.Seniority != null) strSubject = strSubject + ", Seniority:" + oRank.Seniority.Value.ToString("#,##0") + "";

                string strNotifyEmailFrom = strNotifyEmail;
                string strNotifyEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strNotifyEmailFrom, strNotifyEmailTo, "", "", strSubject, "" + strClientName.ToUpper() + " Notifications", true);
            }
            if (strNotifySms != "") { await MyCode.Utils.SendSMS(strNotifySms, "New Rank created by " + strClientName + "", "", "9421"); }
        }

        /// <summary>
        /// Empty-branch hook for RelationType saves, with no effect for any action.
        /// </summary>
        public async static Task ProcessAfterPost(RelationType oRelationType, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, bool bNoPreEmail = false)
        {
            if (enumAct == Utils.CrudAction.Create) { }
            if (enumAct == Utils.CrudAction.Edit) { }
            if (enumAct == Utils.CrudAction.Delete){}
        }

        /// <summary>
        /// Same flow as the Rank overload, but the subject carries only the Relationship value
        /// after the actor.
        /// </summary>
        public async static Task NotifyAfterPost(RelationType oRelationType, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, string strEmailTo, bool bNoPreEmail = false)
        {
            string strClientName = Utils.GetClientName();
            string strNotifyEmail = "";
            string strNotifySms = "";
            (strNotifyEmail, strNotifySms) = await MyCode.Utils.GetEmailSmsAddress(oRelationType._TableName, oRelationType.EntryID, strNotifyEmail, strNotifySms);
            if (strNotifyEmail != "")
            {
                //For HR Approval
                string strSubject = "";
                strSubject = "New RelationType Approval, EntryID:" + oRelationType.EntryID.ToString() + "";
                if (enumAct == Utils.CrudAction.Create) strSubject = strSubject + ", Created By:" + oRelationType.CreatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Edit) strSubject = strSubject + ", Updated By:" + oRelationType.UpdatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Delete) strSubject = strSubject + ", Deleted By:" + oRelationType.UpdatedBy.ToString() + "";
                // Relationship is appended without a null check. If it is null, string
                // concatenation leaves the label followed by nothing.
                strSubject = strSubject + ", Relationship:" + oRelationType.Relationship + "";

                string strNotifyEmailFrom = strNotifyEmail;
                string strNotifyEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strNotifyEmailFrom, strNotifyEmailTo, "", "", strSubject, "" + strClientName.ToUpper() + " Notifications", true);
            }
            if (strNotifySms != "") { await MyCode.Utils.SendSMS(strNotifySms, "New RelationType created by " + strClientName + "", "", "9421"); }
        }

        /// <summary>
        /// Empty-branch hook for Revenue saves, with no effect for any action.
        /// </summary>
        public async static Task ProcessAfterPost(Revenue oRevenue, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, bool bNoPreEmail = false)
        {
            if (enumAct == Utils.CrudAction.Create) { }
            if (enumAct == Utils.CrudAction.Edit) { }
            if (enumAct == Utils.CrudAction.Delete){}
        }

        /// <summary>
        /// Produces the longest subject of the group, because every Revenue field is appended
        /// unconditionally, in a fixed order.
        /// </summary>
        public async static Task NotifyAfterPost(Revenue oRevenue, ErpWeb.Services.MyCode.Utils.CrudAction enumAct, string strEmailTo, bool bNoPreEmail = false)
        {
            string strClientName = Utils.GetClientName();
            string strNotifyEmail = "";
            string strNotifySms = "";
            (strNotifyEmail, strNotifySms) = await MyCode.Utils.GetEmailSmsAddress(oRevenue._TableName, oRevenue.EntryID, strNotifyEmail, strNotifySms);
            if (strNotifyEmail != "")
            {
                //For HR Approval
                string strSubject = "";
                strSubject = "New Revenue Approval, EntryID:" + oRevenue.EntryID.ToString() + "";
                if (enumAct == Utils.CrudAction.Create) strSubject = strSubject + ", Created By:" + oRevenue.CreatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Edit) strSubject = strSubject + ", Updated By:" + oRevenue.UpdatedBy.ToString() + "";
                if (enumAct == Utils.CrudAction.Delete) strSubject = strSubject + ", Deleted By:" + oRevenue.UpdatedBy.ToString() + "";
                strSubject = strSubject + ", EmploymentPayStruct:" + oRevenue.EmploymentPayStruct + "";
                strSubject = strSubject + ", DatasetRow:" + oRevenue.DatasetRow + "";
                // Key and seniority values use whole-number grouping. Money and percentage values
                // further down use "#,##0.00", so an Amount of 1500 prints as 1,500.00 and 12.5
                // prints as 12.50.
                strSubject = strSubject + ", EmploymentFK:" + oRevenue.EmploymentFK.ToString("#,##0") + "";
                strSubject = strSubject + ", RevenueTypeFK:" + oRevenue.RevenueTypeFK.ToString("#,##0") + "";
                strSubject = strSubject + ", SysRef:" + oRevenue.SysRef + "";
                strSubject = strSubject + ", Amount:" + oRevenue.Amount.ToString("#,##0.00") + "";
                strSubject = strSubject + ", Seniority:" + oRevenue.Seniority.ToString("#,##0") + "";
                // Dates are concatenated using their default string form, so their layout follows
                // the current culture rather than a fixed pattern.
                strSubject = strSubject + ", DateFrom:" + oRevenue.DateFrom + "";
                strSubject = strSubject + ", DateTo:" + oRevenue.DateTo + "";
                strSubject = strSubject + ", Max:" + oRevenue.Max.ToString("#,##0.00") + "";
                strSubject = strSubject + ", Min:" + oRevenue.Min.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageActual:" + oRevenue.PercentageActual.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageCompaRatio:" + oRevenue.PercentageCompaRatio.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageMaximum:" + oRevenue.PercentageMaximum.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageMean:" + oRevenue.PercentageMean.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageMidPoint:" + oRevenue.PercentageMidPoint.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageMinimum:" + oRevenue.PercentageMinimum.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageSalary:" + oRevenue.PercentageSalary.ToString("#,##0.00") + "";
                strSubject = strSubject + ", PercentageSpec:" + oRevenue.PercentageSpec.ToString("#,##0.00") + "";
                // The suspension date closes the subject. The whole string then goes out as one
                // line through the same mail call as the other types.
                strSubject = strSubject + ", DateSuspend:" + oRevenue.DateSuspend + "";

                string strNotifyEmailFrom = strNotifyEmail;
                string strNotifyEmailTo = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(strNotifyEmailFrom, strNotifyEmailTo, "", "", strSubject, "" + strClientName.ToUpper() + " Notifications", true);
            }
            // As with the other types, the SMS text always says "created" and does not include any
            // of the field values from the subject.
            if (strNotifySms != "") { await MyCode.Utils.SendSMS(strNotifySms, "New Revenue created by " + strClientName + "", "", "9421"); }
        }
    }
}
