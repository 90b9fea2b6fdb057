/*
 * Sends a notification whenever a record of one of five types is created, edited or deleted. Each
 * method first looks up a mail target and an SMS target for the record's table and entry id. When
 * there is a mail target, it builds a text body from the record's fields and mails it from the
 * current user's address. When there is an SMS target, it sends a short message that names the
 * client. The two channels are checked separately, so either, both or neither may fire, and in
 * each method the mail is awaited before the SMS. All five methods share this shape and differ
 * only in which fields go into the body and which fixed text pieces surround them.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Takes the saved record and the action that was performed. The action only decides which
        /// user id line goes into the mail body; the SMS text is the same for every action.
        /// </summary>
        public async Task NwkbGalriniaClient(GalriniaClient obj, Utils.CrudAction iAction)
        {
            // Both targets start as empty strings and are then replaced by the pair the lookup
            // returns, mail target first and SMS target second. If the lookup yields empty
            // strings, neither branch below runs and nothing is sent.
            string q = Utils.GetClientName(), a = "", b = "";
            (a, b) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, a, b);
            // An empty mail target skips the body construction and the user-email lookup entirely.
            if (a != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // The body is built by appending one labelled line per field, each closed by the
                // same trailing piece. The entry id line is always present, and lines appear in
                // the body in the order of these statements.
                var r = global::A.OTWB.B(3054387);
                r += global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                // At most one of these three lines applies. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy under different labels. Any other action value
                // adds no user line.
                if (iAction == Utils.CrudAction.Create) r += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Edit) r += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Delete) r += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The main address is appended without a check. C# string concatenation treats
                // null as empty, so a null value still produces the label with nothing after it.
                r += global::A.OTWB.B(3054521) + obj.MainEmailAddress + global::A.OTWB.B(1490130);
                // Optional fields add their line only when they are not null. An empty string
                // still produces a labelled line with no value.
                if (obj.OtherEmails != null) r += global::A.OTWB.B(3054562) + obj.OtherEmails + global::A.OTWB.B(1490130);
                if (obj.PhoneNumbers != null) r += global::A.OTWB.B(3054591) + obj.PhoneNumbers + global::A.OTWB.B(1490130);
                var m = a;
                // The sender is the current user's email, and it is fetched only when a mail will
                // actually go out.
                var u = await CommonBusinessLogic.GetUserEmail();
                // The recipient is the looked-up mail target, and the two empty arguments are
                // passed between the sender and the body. The subject places the upper-cased
                // client name between two fixed pieces, so a client name of "north" appears as
                // "NORTH".
                await Utils.SendMail(m, u, "", "", r, global::A.OTWB.B(1490557) + q.ToUpper() + global::A.OTWB.B(3054622));
                m = null;
                u = null;
                r = null;
            }

            // SMS is checked independently of mail, so a record with only an SMS target still gets
            // a message.
            if (b != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // The SMS text carries the client name as returned, not upper-cased, and includes
                // no record fields. The remaining arguments are an empty value, a fixed piece and
                // two more empty values.
                await Utils.SendSMS(b, global::A.OTWB.B(3054643) + q + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Runs the same flow as the client notifier, but for project records. The body always has
        /// the parent client key and the project name, while the URL, database name and system
        /// reference appear only when they are not null.
        /// </summary>
        public async Task NwkbGalriniaClientProject(GalriniaClientProject obj, Utils.CrudAction iAction)
        {
            string q = Utils.GetClientName(), a = "", b = "";
            (a, b) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, a, b);
            if (a != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                var r = global::A.OTWB.B(3054716);
                r += global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Create) r += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Edit) r += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Delete) r += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The parent key and project name come before the optional fields, and no null
                // check guards them.
                r += global::A.OTWB.B(3054866) + obj.GalriniaClientFK.ToString() + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3054891) + obj.ProjName + global::A.OTWB.B(1490130);
                // Each optional line is skipped independently. For example, a record with a URL
                // but no database name gets the URL line and no database line.
                if (obj.ProjUrl != null) r += global::A.OTWB.B(3054914) + obj.ProjUrl + global::A.OTWB.B(1490130);
                if (obj.DbName != null) r += global::A.OTWB.B(2992129) + obj.DbName + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) r += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                var m = a;
                var u = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(m, u, "", "", r, global::A.OTWB.B(1490557) + q.ToUpper() + global::A.OTWB.B(3054935));
                m = null;
                u = null;
                r = null;
            }

            if (b != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                await Utils.SendSMS(b, global::A.OTWB.B(3054970) + q + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Runs the same flow for framework-link records. Both parent keys and the folder path are
        /// always written, and the reference URL and system reference are written only when set.
        /// </summary>
        public async Task NwkbGalriniaClientProjectFramework(GalriniaClientProjectFramework obj, Utils.CrudAction iAction)
        {
            string q = Utils.GetClientName(), a = "", b = "";
            (a, b) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, a, b);
            if (a != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                var r = global::A.OTWB.B(3055059);
                r += global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Create) r += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Edit) r += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Delete) r += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // This key uses the same label as the matching line in the settings notifier, so
                // both bodies present the parent project key the same way.
                r += global::A.OTWB.B(3055229) + obj.GalriniaClientProjectFK.ToString() + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3055270) + obj.GalriniaFrameworkFK.ToString() + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3055301) + obj.FolderPath + global::A.OTWB.B(1490130);
                if (obj.ReferenceUrl != null) r += global::A.OTWB.B(3055328) + obj.ReferenceUrl + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) r += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                var m = a;
                var u = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(m, u, "", "", r, global::A.OTWB.B(1490557) + q.ToUpper() + global::A.OTWB.B(3055359));
                m = null;
                u = null;
                r = null;
            }

            if (b != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                await Utils.SendSMS(b, global::A.OTWB.B(3055412) + q + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Runs the same flow for settings records. The settings key and the value-or-path line are
        /// always written, and the framework-link key is written only when it has a value.
        /// </summary>
        public async Task NwkbGalriniaClientProjectSettings(GalriniaClientProjectSettings obj, Utils.CrudAction iAction)
        {
            string q = Utils.GetClientName(), a = "", b = "";
            (a, b) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, a, b);
            if (a != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }

                var r = global::A.OTWB.B(3055521);
                r += global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Create) r += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Edit) r += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Delete) r += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3055229) + obj.GalriniaClientProjectFK.ToString() + global::A.OTWB.B(1490130);
                // The framework-link key is nullable, so its line appears only when HasValue is
                // true. Unlike the other keys, its value is formatted with an explicit format
                // argument rather than the plain ToString.
                if (obj.GalriniaClientProjectFrameworkFK.HasValue) r += global::A.OTWB.B(3055689) + obj.GalriniaClientProjectFrameworkFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3055750) + obj.GalriniaSettingsFK.ToString() + global::A.OTWB.B(1490130);
                // This value is appended unconditionally, so a null here leaves the label with an
                // empty value.
                r += global::A.OTWB.B(3055779) + obj.SettingsValueOrFilePath + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) r += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                var m = a;
                var u = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(m, u, "", "", r, global::A.OTWB.B(1490557) + q.ToUpper() + global::A.OTWB.B(3055838));
                m = null;
                u = null;
                r = null;
            }

            if (b != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:

                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                await Utils.SendSMS(b, global::A.OTWB.B(3055889) + q + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Runs the same flow for framework records. The name, URL and type key are always written,
        /// and the database name and system reference are written only when they are not null.
        /// </summary>
        public async Task NwkbGalriniaFramework(GalriniaFramework obj, Utils.CrudAction iAction)
        {
            string q = Utils.GetClientName(), a = "", b = "";
            (a, b) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, a, b);
            if (a != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                    default:
                        break;
                }
                var r = global::A.OTWB.B(3055977);
                r += global::A.OTWB.B(2951020) + obj.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Create) r += global::A.OTWB.B(2951041) + obj.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Edit) r += global::A.OTWB.B(2951066) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (iAction == Utils.CrudAction.Delete) r += global::A.OTWB.B(2951089) + obj.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3056076) + obj.FrameworkName + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3056119) + obj.FrameworkUrl + global::A.OTWB.B(1490130);
                // The optional database name sits between the required URL and the type key, so
                // skipping it only removes that one line and leaves the surrounding order
                // unchanged.
                if (obj.DbName != null) r += global::A.OTWB.B(2992129) + obj.DbName + global::A.OTWB.B(1490130);
                r += global::A.OTWB.B(3056150) + obj.FrameworkTypeFK.ToString() + global::A.OTWB.B(1490130);
                if (obj.SysRef != null) r += global::A.OTWB.B(2951187) + obj.SysRef + global::A.OTWB.B(1490130);
                var m = a;
                var u = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(m, u, "", "", r, global::A.OTWB.B(1490557) + q.ToUpper() + global::A.OTWB.B(3056181));
                m = null;
                u = null;
                r = null;
            }

            if (b != "")
            {
                switch (iAction)
                {
                    case Utils.CrudAction.Create:

                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // Sends the SMS with the same argument layout as the other four methods: the
                // target, the text wrapping the client name, an empty value, a fixed piece and two
                // trailing empty values.
                await Utils.SendSMS(
                    b
                    , global::A.OTWB.B(3056202) + q + global::A.OTWB.B(2951288)
                    , ""
                    , global::A.OTWB.B(9421)
                    , ""
                    , "");
            }
        }
    }
}
