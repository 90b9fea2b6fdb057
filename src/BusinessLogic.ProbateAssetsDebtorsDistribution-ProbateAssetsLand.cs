/*
 * Builds and sends change notifications for four probate asset record types: debtor distributions,
 * equipment, equipment distributions and land. Each method runs the same path: it reads the client
 * name, looks up the email and SMS targets for the record's table and entry id, and then handles
 * each channel on its own. The email branch builds a text body from a fixed header, the entry id,
 * the author for the given action and the record's own fields, then sends it through SendMail. The
 * SMS branch sends a short fixed text with the client name and does not include any record fields.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
    //this class is to iplement the business logic part for the app instead of putting it inside the generated controller and make it harder to upgrade the framework controllers and models whenever a new version comes out
    public partial class BusinessLogic
    {
        /// <summary>
        /// Called with a debtor distribution record and the CRUD action that changed it; it returns
        /// once both channels have been handled, and channels with no address do nothing.
        /// </summary>
        public async Task ProbateAssetsDebtorsDistributionCreateNotifications(ProbateAssetsDebtorsDistribution _data, CrudAction _action)
        {
            string clientName = MyCode.Utils.GetClientName();
            // Both strings start empty and are passed into GetEmailSmsAddress, which returns the
            // pair that is assigned back; an empty string after the lookup means that channel is
            // skipped.
            string email = "", sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, email, sms);

            // Email and SMS are separate checks, so a record may send both, one or neither.
            if (email != "")
            {
                var Body = "==================== الجدول : ProbateAssetsDebtorsDistribution سجل ";

                Body += "[ الرقم التعريفي //" + _data.EntryID.ToString() + "]";

                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy; any other
                // action value adds no author segment, and the body goes on without it.
                if (_action == CrudAction.Create) Body += " // انشأ بواسطة " + _data.CreatedBy.ToString() + "]";
                if (_action == CrudAction.Edit) Body += " // عدل بواسطة " + _data.UpdatedBy.ToString() + "]";
                if (_action == CrudAction.Delete) Body += " // حذف بواسطة " + _data.UpdatedBy.ToString() + "]";

                Body += " // المدينون الأصول للمتوف س \n[" + _data.ProbateAssetsDebtorsFK.ToString() + "]";
                Body += " // الوارثين س \n[" + _data.ProbateRelativesFK.ToString() + "]";
                // The "#,##0" format adds group separators and drops decimals by rounding, so an
                // amount of 1234567.8 appears as 1,234,568.
                Body += " // المبلغ المستحق س \n[" + _data.AmountDue.ToString("#,##0") + "]";

                // SysRef is appended only when it is non-null, so a record without it leaves the
                // segment out entirely instead of showing empty brackets.
                if (_data.SysRef != null) Body += " // رقم مرسلة س \n[" + _data.SysRef + "]";

                var emailTo = email;
                var emailCc = "";
                var emailBcc = "";

                // The value returned by GetUserEmail is passed as SendMail's second argument. The
                // title argument combines a fixed label with the client name in upper case.
                var subject = await CommonBusinessLogic.GetUserEmail();

                // This is awaited before the SMS branch, so the SMS is sent only after SendMail
                // completes.
                await SendMail(emailTo, subject, emailCc, emailBcc, Body, "تعديل في بيانات - " + clientName.ToUpper(), true, "");

                emailTo = null;
                emailCc = null;
                emailBcc = null;
                Body = null;
            }

            // The SMS text holds only the client name, and the remaining arguments are the fixed
            // values shown; no record details are sent by SMS.
            if (sms != "")
            {
                //insert sms notification
                await MyCode.Utils.SendSMS(sms, "ArcDocs - تعديل في بيانات " + clientName, "", "9421", "", "");
            }
        }
        
        /// <summary>
        /// Follows the same flow as the debtor distribution method, but the body describes an
        /// equipment asset, its location, its valuation and optional notes and attachment.
        /// </summary>
        public async Task ProbateAssetsEquipmentCreateNotifications(ProbateAssetsEquipment _data, CrudAction _action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "", sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, email, sms);

            if (email != "")
            {
                var Body = "==================== الجدول : ProbateAssetsEquipment سجل ";

                Body += "[ الرقم التعريفي //" + _data.EntryID.ToString() + "]";

                if (_action == CrudAction.Create) Body += " // انشأ بواسطة " + _data.CreatedBy.ToString() + "]";
                if (_action == CrudAction.Edit) Body += " // عدل بواسطة " + _data.UpdatedBy.ToString() + "]";
                if (_action == CrudAction.Delete) Body += " // حذف بواسطة " + _data.UpdatedBy.ToString() + "]";

                Body += "  // جهاز المتوف عند الوفاة س \n[" + _data.ProbateFK.ToString() + "]";
                Body += " // المعدة س \n[" + _data.EquipmentFK.ToString() + "]";
                // Two values are joined with "//" here: the raw AddressLocationFK, and the text
                // that GetAddressLocation resolves from AddressLocationAddressLocationFK.
                Body += " // جهة الموقع س \n[" + _data.AddressLocationFK.ToString() + "//" + CommonBusinessLogic.GetAddressLocation(_data.AddressLocationAddressLocationFK) + "]";
                // CurrentValuation uses the default ToString, with no group separators, unlike the
                // "#,##0" amounts in the distribution methods.
                Body += " // القيمة الحالية س \n[" + _data.CurrentValuation.ToString() + "]";
                if (_data.Notes != null) Body += " // ملاحظات س \n[" + _data.Notes + "]";
                // ProbateAttachmentFK is nullable, so .Value is read only inside the null check;
                // an id of 12345 is printed as 12,345.
                if (_data.ProbateAttachmentFK != null) Body += " // المرفقات س \n[" + _data.ProbateAttachmentFK.Value.ToString("#,##0") + "]";

                if (_data.SysRef != null) Body += " // رقم مرسلة س \n[" + _data.SysRef + "]";

                var emailTo = email;
                var emailCc = "";
                var emailBcc = "";

                var subject = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, subject, emailCc, emailBcc, Body, "تعديل في بيانات - " + clientName.ToUpper(), true, "");

                emailTo = null;
                emailCc = null;
                emailBcc = null;
                Body = null;
            }

            if (sms != "")
            {
                //insert sms notification
                await MyCode.Utils.SendSMS(sms, "ArcDocs - تعديل في بيانات " + clientName, "", "9421", "", "");
            }
        }
        
        /// <summary>
        /// Uses the same body layout as the debtor distribution method, but points to an equipment
        /// record through ProbateAssetsEquipmentFK instead of a debtor.
        /// </summary>
        public async Task ProbateAssetsEquipmentDistributionCreateNotifications(ProbateAssetsEquipmentDistribution _data, CrudAction _action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "", sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, email, sms);

            if (email != "")
            {
                var Body = "==================== الجدول : ProbateAssetsEquipmentDistribution سجل ";

                Body += "[ الرقم التعريفي //" + _data.EntryID.ToString() + "]";

                if (_action == CrudAction.Create) Body += " // انشأ بواسطة " + _data.CreatedBy.ToString() + "]";
                if (_action == CrudAction.Edit) Body += " // عدل بواسطة " + _data.UpdatedBy.ToString() + "]";
                if (_action == CrudAction.Delete) Body += " // حذف بواسطة " + _data.UpdatedBy.ToString() + "]";

                Body += " // عدة المتوف عند وفاته س\n[" + _data.ProbateAssetsEquipmentFK.ToString() + "]";
                Body += " // الوارثين س \n[" + _data.ProbateRelativesFK.ToString() + "]";
                // Formatted the same way as the debtor distribution amount: 1500.4 becomes 1,500.
                Body += " // المبلغ المستحق س \n[" + _data.AmountDue.ToString("#,##0") + "]";

                if (_data.SysRef != null) Body += " // رقم مرسلة س \n[" + _data.SysRef + "]";

                var emailTo = email;
                var emailCc = "";
                var emailBcc = "";

                var subject = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, subject, emailCc, emailBcc, Body, "تعديل في بيانات - " + clientName.ToUpper(), true, "");

                emailTo = null;
                emailCc = null;
                emailBcc = null;
                Body = null;
            }

            if (sms != "")
            {
                //insert sms notification
                await MyCode.Utils.SendSMS(sms, "ArcDocs - تعديل في بيانات " + clientName, "", "9421", "", "");
            }
        }
        
        /// <summary>
        /// Matches the equipment method except for the identifying fields: it lists the probate and
        /// plot keys and has no location segment.
        /// </summary>
        public async Task ProbateAssetsLandCreateNotifications(ProbateAssetsLand _data, CrudAction _action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string email = "", sms = "";

            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_data._TableName, _data.EntryID, email, sms);

            if (email != "")
            {
                var Body = "==================== الجدول : ProbateAssetsLand سجل ";

                Body += "[ الرقم التعريفي //" + _data.EntryID.ToString() + "]";

                if (_action == CrudAction.Create) Body += " // انشأ بواسطة " + _data.CreatedBy.ToString() + "]";
                if (_action == CrudAction.Edit) Body += " // عدل بواسطة " + _data.UpdatedBy.ToString() + "]";
                if (_action == CrudAction.Delete) Body += " // حذف بواسطة " + _data.UpdatedBy.ToString() + "]";

                Body += " // اراضي المتوف س \n[" + _data.ProbateFK.ToString() + "]";
                Body += " // القسيمة س \n[" + _data.PlotFK.ToString() + "]";
                // The valuation is printed with the default ToString, so its format depends on its
                // type and the current culture.
                Body += " // القيمة الحالية س \n[" + _data.CurrentValuation.ToString() + "]";
                if (_data.Notes != null) Body += " // ملاحظات س \n[" + _data.Notes + "]";
                // The attachment segment appears only when an attachment key is set, and it is
                // formatted with group separators as in the equipment method.
                if (_data.ProbateAttachmentFK != null) Body += " // المرفقات س \n[" + _data.ProbateAttachmentFK.Value.ToString("#,##0") + "]";

                if (_data.SysRef != null) Body += " // رقم مرسلة س \n[" + _data.SysRef + "]";

                var emailTo = email;
                var emailCc = "";
                var emailBcc = "";

                var subject = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, subject, emailCc, emailBcc, Body, "تعديل في بيانات - " + clientName.ToUpper(), true, "");

                emailTo = null;
                emailCc = null;
                emailBcc = null;
                Body = null;
            }

            // As in the other methods, the SMS does not depend on the email branch and is sent
            // whenever the lookup returned a non-empty SMS target.
            if (sms != "")
            {
                //insert sms notification
                await MyCode.Utils.SendSMS(sms, "ArcDocs - تعديل في بيانات " + clientName, "", "9421", "", "");
            }
        }
        
    }
}
