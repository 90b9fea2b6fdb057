/*
 * Sends email and SMS notifications for a create, edit or delete of vessel ownership application
 * processing records, processing actions and exceptions. Each handler asks
 * Utils.GetEmailSmsAddress for the email and mobile targets tied to the record's table name and
 * EntryID, and an empty result for a channel skips that channel. For email, a body is built field
 * by field from the record, with the audit user chosen by the CrudAction value and free text
 * HTML-encoded, then handed to Utils.SendMail. For processing records, two database queries keyed
 * on the parent application add tables to the body and can trigger a second email to an address
 * read from the query result.
 */
using System;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using System.Security.Principal;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Ionic.Zip;
using System.Net.Http;
using System.Data.SqlClient;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notifications for one processing record. CA only decides which
        /// audit line is written, so any value other than Create, Edit or Delete leaves that line
        /// out.
        /// </summary>
        public async Task ProcessingActionCRUD(VesselOwnershipAppnProcessing p, Utils.CrudAction CA)
        {
            // The client name is read once here and reused in every subject line and in the SMS
            // text.
            string ClientName = Utils.GetClientName();
            //Email address for confirmation email
            string ToAddress = "";
            //Mobile number for SMS notification
            string ToNumber = "";

            (ToAddress, ToNumber) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, ToAddress, ToNumber);


            //Automated Emailing of notifications
            if (ToAddress != "")
            {
                //Email confirmation
                string _Message;

                // The body starts with a fixed heading and then grows by appending one labelled
                // line per field, each closed by the same trailing fragment.
                _Message = global::A.OTWB.B(3291278);
                _Message = _Message + global::A.OTWB.B(2951020) + p.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Create reports CreatedBy while Edit and Delete both report UpdatedBy, so a
                // delete notice names whoever is held in UpdatedBy on p.
                if (CA == Utils.CrudAction.Create) _Message = _Message + global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Edit) _Message = _Message + global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Delete) _Message = _Message + global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3289881) + p.VesselOwnershipAppnFK.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3291456) + p.VesselOwnershipAppnProcessingActionFK.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(2977648) + p.ActionBy.ToString() + global::A.OTWB.B(1490130);
                // Both dates use the same format string, so they render alike. DateCompleted is
                // left out entirely when it has no value, rather than printed blank.
                _Message = _Message + global::A.OTWB.B(2953706) + p.DateStarted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if(p.DateCompleted.HasValue) _Message = _Message + global::A.OTWB.B(2954538) + p.DateCompleted.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Notes and SysRef are free text, so they are HTML-encoded before insertion. For
                // example, a<b is added as a&lt;b and cannot change the surrounding markup.
                if (p.Notes != null) _Message = _Message + global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(p.Notes) + global::A.OTWB.B(1490130);
                if (p.SysRef != null) _Message = _Message + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(p.SysRef) + global::A.OTWB.B(1490130);

                // The query is assembled from fixed fragments, with only the parent application
                // key spliced in. Its exact text matters below, because the second query is
                // derived from it by text replacement.
                string SqlStatement = "";
                SqlStatement += global::A.OTWB.B(3154639);
                SqlStatement += global::A.OTWB.B(3154658);
                SqlStatement += global::A.OTWB.B(3291539);
                SqlStatement += global::A.OTWB.B(3155030);
                SqlStatement += global::A.OTWB.B(3291705);
                SqlStatement = SqlStatement + global::A.OTWB.B(3291806) + p.VesselOwnershipAppnFK.ToString() + global::A.OTWB.B(3291982);
                SqlStatement += global::A.OTWB.B(3155661);
                SqlStatement += global::A.OTWB.B(3155778);
                SqlStatement += global::A.OTWB.B(3155926);
                SqlStatement += global::A.OTWB.B(3156037);
                SqlStatement += global::A.OTWB.B(3292118);
                SqlStatement += global::A.OTWB.B(3156328);

                // A null DataTable and an empty one are handled the same way: a single fixed
                // fragment is appended in place of a table.
                var dt = await Utils.GetDTAsync(SqlStatement, false, "", "");

                if (dt == null || dt.Rows.Count == 0)
                {
                    _Message += global::A.OTWB.B(3156449);
                }
                else
                {
                    _Message += global::A.OTWB.B(3156585);
                    // When rows exist, a heading fragment and a table built from the whole result
                    // are appended to the body.
                    _Message += Utils.HtmlTableFromDataTable(dt, global::A.OTWB.B(3156743), global::A.OTWB.B(3156875));
                }

                // String.Replace swaps every occurrence of one fragment for another. If that
                // fragment is absent, SqlStatement2 equals SqlStatement and the same query runs a
                // second time.
                string SqlStatement2 = SqlStatement.Replace(global::A.OTWB.B(3157069), global::A.OTWB.B(3157092));
                var dt2 = await Utils.GetDTAsync(SqlStatement2, false, "", "");

                if (dt2 == null || dt2.Rows.Count == 0)
                {
                    _Message += global::A.OTWB.B(3157107);
                }
                else
                {
                    _Message += global::A.OTWB.B(3157245);
                    _Message += Utils.HtmlTableFromDataTable(dt2, global::A.OTWB.B(3157439), global::A.OTWB.B(3157510));

                    string _A = "";
                    _A += global::A.OTWB.B(3292276);
                    _A = _A + global::A.OTWB.B(3157856) + p.VesselOwnershipAppnFK.ToString() + global::A.OTWB.B(1490130);
                    // Only the first row of the second result feeds this separate email, even when
                    // several rows come back.
                    _A = _A + global::A.OTWB.B(3157907) + HttpUtility.HtmlEncode(dt2.Rows[0][global::A.OTWB.B(165821)]?.ToString()) + global::A.OTWB.B(1490130);
                    _A = _A + global::A.OTWB.B(3157942) + HttpUtility.HtmlEncode(dt2.Rows[0][global::A.OTWB.B(147369)]?.ToString()) + global::A.OTWB.B(1490130);
                    _A += global::A.OTWB.B(3292480);
                    // A database null in a DataRow becomes an empty string through ToString. So a
                    // missing subject value in the row falls back to a fixed subject instead.
                    string _Subject2 = dt2.Rows[0][global::A.OTWB.B(147438)].ToString() == "" ? global::A.OTWB.B(2953133) : dt2.Rows[0][global::A.OTWB.B(147438)].ToString();
                    string _FromName = await CommonBusinessLogic.GetUserEmail();
                    // The recipient of this extra email comes from the query row, not from
                    // ToAddress. It is therefore sent whenever the second query returns rows,
                    // whatever the record's own notification settings.
                    string _ToEmail = dt2.Rows[0][global::A.OTWB.B(147455)].ToString();
                    // The last text argument combines a fixed prefix, the upper-cased client name
                    // and a value from the same first row.
                    await Utils.SendMail(_Subject2, _FromName, _ToEmail, "", _A, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3292644)
                    + dt2.Rows[0][global::A.OTWB.B(147369)], true, null, null);
                    _Subject2 = null; _FromName = null; _ToEmail = null; _A = null;
                }

                // The main notification is sent only after both queries and any extra email have
                // finished, because each await completes before the next step starts.
                string _Subject3 = ToAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_Subject3, _UserEmail, "", "", _Message, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3292751), true, "", Array.Empty<string>());
                _Subject3 = null; _UserEmail = null;

                _Message = null; SqlStatement = null; dt = null; SqlStatement2 = null; dt2 = null;
            }

            // SMS is decided separately from email. A record with only a mobile number still gets
            // a text, and one with neither target gets nothing at all.
            if (ToNumber != "")
            {
                //Automated SMS to personal cell
                await Utils.SendSMS(ToNumber, global::A.OTWB.B(3292812) + ClientName + global::A.OTWB.B(2951288),
                    "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Follows the same flow as ProcessingActionCRUD, but for a processing action definition.
        /// It has no database queries and no second email.
        /// </summary>
        public async Task ProcessingActionExCRUD(VesselOwnershipAppnProcessingAction p, Utils.CrudAction CA)
        {
            string ClientName = Utils.GetClientName();
            //Email address for confirmation email
            string ToAddress = "";
            //Mobile number for SMS notification
            string ToNumber = "";

            (ToAddress, ToNumber) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, ToAddress, ToNumber);

            //Automated Emailing of notifications
            if (ToAddress != "")
            {
                //Email confirmation
                string _Message;

                _Message = global::A.OTWB.B(3292929);
                _Message = _Message + global::A.OTWB.B(2951020) + p.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Create) _Message = _Message + global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Edit) _Message = _Message + global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Delete) _Message = _Message + global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3158658) + p.ProcessingActionFK.ToString() + global::A.OTWB.B(1490130);
                // ParentFK is optional and is formatted with a format string when present.
                if(p.ParentFK.HasValue) _Message = _Message + global::A.OTWB.B(2959059) + p.ParentFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(2977648) + p.ActionBy.ToString() + global::A.OTWB.B(1490130);
                if (p.ActionRequired != null) _Message = _Message + global::A.OTWB.B(3157907) + HttpUtility.HtmlEncode(p.ActionRequired) + global::A.OTWB.B(1490130);
                // ExpectedDuration, DurationUnit and IsRequired are always written, unlike the
                // nullable fields around them.
                _Message = _Message + global::A.OTWB.B(3158697) + p.ExpectedDuration.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3158736) + p.DurationUnit.ToString() + global::A.OTWB.B(1490130);
                // SortOrder is appended as-is, relying on string concatenation to convert it, and
                // is skipped only when null.
                if (p.SortOrder != null) _Message = _Message + global::A.OTWB.B(2993213) + p.SortOrder + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(2955534) + p.IsRequired.ToString() + global::A.OTWB.B(1490130);
                if (p.SysRef != null) _Message = _Message + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(p.SysRef) + global::A.OTWB.B(1490130);

                string _FromName = ToAddress;
                string _ToEmail = await CommonBusinessLogic.GetUserEmail(); ;
                // The subject text is a fixed prefix, the upper-cased client name and a fixed
                // suffix.
                await Utils.SendMail(_FromName, _ToEmail, "", "", _Message, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3293121), true, "", Array.Empty<string>());
                _FromName = null; _ToEmail = null;
                _Message = null;
            }

            // As with processing records, the text message carries only fixed wording around the
            // client name, not any field of the record.
            if (ToNumber != "")
            {
                //Automated SMS to personal cell
                await Utils.SendSMS(ToNumber, global::A.OTWB.B(3293194) + ClientName + global::A.OTWB.B(2951288),
                    "", global::A.OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Follows the same flow for an exception raised against an application. The body lists the
        /// exception type, the raise date, an optional resolve date and the notes.
        /// </summary>
        public async Task ExceptionCRUD(VesselOwnershipAppnProcessingException p, Utils.CrudAction CA)
        {
            string ClientName = Utils.GetClientName();
            //Email address for confirmation email
            string ToAddress = "";
            //Mobile number for SMS notification
            string ToNumber = "";

            (ToAddress, ToNumber) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, ToAddress, ToNumber);


            //Automated Emailing of notifications
            if (ToAddress != "")
            {
                //Email confirmation
                string _Message;

                _Message = global::A.OTWB.B(3293326);
                _Message = _Message + global::A.OTWB.B(2951020) + p.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Create) _Message = _Message + global::A.OTWB.B(2951041) + p.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Edit) _Message = _Message + global::A.OTWB.B(2951066) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (CA == Utils.CrudAction.Delete) _Message = _Message + global::A.OTWB.B(2951089) + p.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3289881) + p.VesselOwnershipAppnFK.ToString() + global::A.OTWB.B(1490130);
                _Message = _Message + global::A.OTWB.B(3159192) + p.ExceptionTypeFK.ToString() + global::A.OTWB.B(1490130);
                // DateRaised is always written, using the same format string as DateResolved on
                // the next line.
                _Message = _Message + global::A.OTWB.B(3083078) + p.DateRaised.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                if (p.DateResolved.HasValue) _Message = _Message + global::A.OTWB.B(3159225) + p.DateResolved.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // ExceptionNotes has no null check. HttpUtility.HtmlEncode returns null for null,
                // and concatenating null adds nothing, so the labelled line still appears with an
                // empty value.
                _Message = _Message + global::A.OTWB.B(3159256) + HttpUtility.HtmlEncode(p.ExceptionNotes) + global::A.OTWB.B(1490130);
                // ResolutionNotes and SysRef are optional and are skipped when null, so an
                // unresolved exception shows no resolution line.
                if (p.ResolutionNotes != null) _Message = _Message + global::A.OTWB.B(3159291) + HttpUtility.HtmlEncode(p.ResolutionNotes) + global::A.OTWB.B(1490130);
                if (p.SysRef != null) _Message = _Message + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(p.SysRef) + global::A.OTWB.B(1490130);

                string _FromName = ToAddress;
                string _ToEmail = await CommonBusinessLogic.GetUserEmail(); ;
                // Uses the same SendMail argument arrangement as the action handler, and the
                // subject again ends with the upper-cased client name and a fixed suffix.
                await Utils.SendMail(_FromName, _ToEmail, "", "", _Message, global::A.OTWB.B(1490557) + ClientName.ToUpper() + global::A.OTWB.B(3293524), true, "", Array.Empty<string>());
                _FromName = null; _ToEmail = null;
                _Message = null;
            }

            // The SMS is sent regardless of whether an email went out, because the two channels
            // are checked independently.
            if (ToNumber != "")
            {
                //Automated SMS to personal cell
                await Utils.SendSMS(ToNumber, global::A.OTWB.B(3293603) + ClientName + global::A.OTWB.B(2951288),
                    "", global::A.OTWB.B(9421), "", "");
            }
        }
        public async Task ExceptionFilesCRUD(VesselOwnershipAttachment p, Utils.CrudAction CA)
        {
            string ClientName = Utils.GetClientName();
            //Email address for confirmation email
            string ToAddress = "";
            //Mobile number for SMS notification
            string ToNumber = "";

            (ToAddress, ToNumber) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, ToAddress, ToNumber);
        }
	}
}
