/*
 * Sends notifications after spare-part category records, their attachments, attachment types, list
 * entries and spare-part models are saved. Each NotifyAfterPost overload asks
 * Utils.GetEmailSmsAddress for the email and mobile registered against the record's table name and
 * EntryID. It then handles the two channels independently: an HTML summary mail when an email came
 * back, and a fixed SMS text when a mobile came back. Mail bodies list the entry ID, the creator
 * or updater depending on the CRUD action, and the record's own fields, with the client name from
 * Utils.GetClientName in the subject. The attachment overload sends no mail of its own and
 * forwards to the overload for its related category.
 */
using System;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    using Utils = ErpWeb.Services.MyCode.Utils;

    public partial class BusinessLogic

    {
        public async static Task NotifyAfterPost(SparePartCategoryAttachment CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {

            // The client name is appended to the SMS text here and, in the other overloads, to the
            // mail subject as well, so messages can be told apart per client.
            string RennoLixEmails = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(CurrObj._TableName, CurrObj.EntryID, Email, Mobile);

            // An empty string means no address was found for this record, and the mail step is
            // skipped; the SMS step below is checked separately, so a record can get either
            // channel, both or neither.
            if (Email != "")
            {
                // Only a positive category key leads to a notification. A zero or negative key
                // sends nothing by mail even when an email address was found.
                if (CurrObj.SparePartCategoryFK > 0)
                {
                    // Forwards to the overload matching the type of the related category object,
                    // passing the action, ecLink and flag through unchanged. That overload looks
                    // up addresses again using the category's own table name and EntryID, so the
                    // mail describes the category rather than this attachment.
                    await BusinessLogic.NotifyAfterPost(CurrObj.SparePartCategorySparePartCategoryFK, CallFrom, ecLink, useRennoLixEmail);

                }
            }

            if (Mobile != "")
            {
                // The mobile number is the first argument and the message is a fixed text plus the
                // client name; the remaining arguments are constants that are the same in every
                // SMS call here.
                await Utils.SendSMS(Mobile, "تمت عملية على ال فئات داخلية--" + RennoLixEmails + "--", "", "966500000000", "", "");
            }
        }

        public async static Task Notify(SparePartCategoryAttachmentType CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {
            if (CallFrom == CrudAction.Create) { }

            if (CallFrom == CrudAction.Edit) { }

            if (CallFrom == CrudAction.Delete) { }
        }

        public async static Task NotifyAfterPost(SparePartCategoryAttachmentType CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {

            string RennoLixEmails = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(CurrObj._TableName, CurrObj.EntryID, Email, Mobile);

            // Runs only when the lookup returned an email; the body is built fresh for each call.
            if (Email != "")
            {
                string htmlstring = "";
                // Each field becomes one line ending in <br>. For example, an Edit of entry 7
                // produces "EntryID: 7<br>UpdatedBy : ...<br>" followed by the type name and
                // IsRequired lines.
                htmlstring = htmlstring + $"EntryID: {CurrObj.EntryID}<br>";
                // The action chooses which audit field is shown: Create reports CreatedBy, while
                // both Edit and Delete report UpdatedBy.
                if (CallFrom == CrudAction.Create) htmlstring = htmlstring + $"CreatedBy : {CurrObj.CreatedBy}<br>";
                if (CallFrom == CrudAction.Edit) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";
                if (CallFrom == CrudAction.Delete) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";

                htmlstring = htmlstring + $"SparePartCategoryAttachmentTypeName: {CurrObj.SparePartCategoryAttachmentTypeName}<br>";
                htmlstring = htmlstring + $"IsRequired: {CurrObj.IsRequired}<br>";

                var Email2 = Email;
                // The current user's email is passed as the second address argument of SendMail,
                // next to the address found for the record.
                string Email3 = await CommonBusinessLogic.GetUserEmail();


                // The subject is a fixed text followed by the upper-cased client name and "--";
                // the SMS below uses the client name without upper-casing.
                await Utils.SendMail(Email2, Email3, "", "", htmlstring, @"عملية من النظام خاصة بـ فئات المرفقات للبند" + RennoLixEmails.ToUpper() + "--", true, "");
                Email2 = null;
                Email3 = null;
                htmlstring = null;
            }

            // Sent for every action whenever a mobile was found, independent of whether a mail
            // went out.
            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "تمت عملية من النظام خاصة بـ فئات المرفقات للبند-" + RennoLixEmails + "-", "", "966500000000", "", "");
            }
        }

        public async static Task Notify(SparePartCategory CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {
            if (CallFrom == CrudAction.Create) { }

            if (CallFrom == CrudAction.Edit) { }

            if (CallFrom == CrudAction.Delete) { }
        }

        public async static Task NotifyAfterPost(SparePartCategory CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {

            string RennoLixEmails = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(CurrObj._TableName, CurrObj.EntryID, Email, Mobile);

            if (Email != "")
            {
                string htmlstring = "";
                htmlstring = htmlstring + $"EntryID: {CurrObj.EntryID}<br>";
                if (CallFrom == CrudAction.Create) htmlstring = htmlstring + $"CreatedBy : {CurrObj.CreatedBy}<br>";
                if (CallFrom == CrudAction.Edit) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";
                if (CallFrom == CrudAction.Delete) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";

                htmlstring = htmlstring + $"CategoryName: {CurrObj.CategoryName}<br>";
                // Optional fields are appended only when not null, so a category without a parent
                // or system reference has no line for them at all.
                if (CurrObj.ParentFK != null) htmlstring = htmlstring + $"ParentFK: {CurrObj.ParentFK}<br>";
                if (CurrObj.SysRef != null) htmlstring = htmlstring + $"SysRef: {CurrObj.SysRef}<br>";

                var Email2 = Email;
                string Email3 = await CommonBusinessLogic.GetUserEmail();


                // Same mail shape as the attachment-type overload, differing only in the fields
                // listed and the subject text.
                await Utils.SendMail(Email2, Email3, "", "", htmlstring, @"عملية من النظام خاصة بـ فئات بنود الغيار" + RennoLixEmails.ToUpper() + "--", true, "");
                Email2 = null;
                Email3 = null;
                htmlstring = null;
            }

            if (Mobile != "")
            {
                await Utils.SendSMS(Mobile, "تمت عملية من النظام خاصة بـ فئات بنود الغيار-" + RennoLixEmails + "-", "", "966500000000", "", "");
            }
        }

        public async static Task Notify(SparePartCategoryList CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {
            if (CallFrom == CrudAction.Create) { }

            if (CallFrom == CrudAction.Edit) { }

            if (CallFrom == CrudAction.Delete) { }
        }

        public async static Task NotifyAfterPost(SparePartCategoryList CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {

            string RennoLixEmails = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(CurrObj._TableName, CurrObj.EntryID, Email, Mobile);

            if (Email != "")
            {
                string htmlstring = "";
                htmlstring = htmlstring + $"EntryID: {CurrObj.EntryID}<br>";
                if (CallFrom == CrudAction.Create) htmlstring = htmlstring + $"CreatedBy : {CurrObj.CreatedBy}<br>";
                if (CallFrom == CrudAction.Edit) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";
                if (CallFrom == CrudAction.Delete) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";

                // Both keys are always written, even when zero, because they are not checked the
                // way SysRef is.
                htmlstring = htmlstring + $"SparepartFK: {CurrObj.SparepartFK}<br>";
                htmlstring = htmlstring + $"SparePartCategoryFK: {CurrObj.SparePartCategoryFK}<br>";
                if (CurrObj.SysRef != null) htmlstring = htmlstring + $"SysRef: {CurrObj.SysRef}<br>";

                var Email2 = Email;
                string Email3 = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(Email2, Email3, "", "", htmlstring, @"عملية من النظام خاصة بـ قائمة بنود الغيار" + RennoLixEmails.ToUpper() + "--", true, "");
                Email2 = null;
                Email3 = null;
                htmlstring = null;
            }

            // The SMS text here uses "--" separators around the client name, where the
            // neighbouring overloads use "-".
            if (Mobile != "")
            { await Utils.SendSMS(Mobile, "تمت عملية على قائمة بنود الغيار--" + RennoLixEmails + "--", "", "966500000000", "", ""); }
        }

        public async static Task Notify(SparepartModel CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {
            if (CallFrom == CrudAction.Create) { }

            if (CallFrom == CrudAction.Edit) { }

            if (CallFrom == CrudAction.Delete) { }
        }

        public async static Task NotifyAfterPost(SparepartModel CurrObj, Utils.CrudAction CallFrom, string ecLink = "", bool useRennoLixEmail = false)

        {

            string RennoLixEmails = Utils.GetClientName();
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await Utils.GetEmailSmsAddress(CurrObj._TableName, CurrObj.EntryID, Email, Mobile);

            if (Email != "")
            {
                // Mail is limited to models whose CreatedState equals 2, and within those only to
                // the Create action.
                if (CurrObj.CreatedState == 2)
                {

                    // Because this block only runs on Create, the body always shows CreatedBy and
                    // never UpdatedBy.
                    if (CallFrom == CrudAction.Create)
                    {
                        string htmlstring = "";
                        htmlstring = htmlstring + $"EntryID: {CurrObj.EntryID}<br>";
                        if (CallFrom == CrudAction.Create) htmlstring = htmlstring + $"CreatedBy : {CurrObj.CreatedBy}<br>";
                        if (CallFrom == CrudAction.Edit) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";
                        if (CallFrom == CrudAction.Delete) htmlstring = htmlstring + $"UpdatedBy : {CurrObj.UpdatedBy}<br>";

                        htmlstring = htmlstring + $"SparepartFK: {CurrObj.SparepartFK}<br>";
                        htmlstring = htmlstring + $"SparePartCategoryFK: {CurrObj.SparePartCategoryFK}<br>";
                        if (CurrObj.SysRef != null) htmlstring = htmlstring + $"SysRef: {CurrObj.SysRef}<br>";

                        var Email2 = Email;
                        // Email3 starts empty and takes the user's email only when that lookup
                        // returns a non-empty value, so SendMail receives "" rather than another
                        // value when no user email exists.
                        string Email3 = "";
                        string UserMail = await CommonBusinessLogic.GetUserEmail();
                        if (UserMail != "") Email3 = UserMail;


                        // Unlike the other SendMail calls, this one passes an extra trailing null
                        // argument.
                        await Utils.SendMail(Email2, Email3, "", "", htmlstring, @"جديد تايتل عملية على سجل بند الغيار" + RennoLixEmails.ToUpper() + "--", true, "", null);
                        Email2 = null;
                        Email3 = null;
                        htmlstring = null;
                    }

                    if (CallFrom == CrudAction.Edit) { }

                    if (CallFrom == CrudAction.Delete) { }
                }
            }

            if (Mobile != "")
            {
                // The SMS is not restricted by CreatedState or by the action, so it goes out even
                // when the mail above was skipped.
                await Utils.SendSMS(Mobile, "تمت عملية على سجل بند الغيار-" + RennoLixEmails + "-", "", "966500000000", "", "");
            }
        }
    }
}
