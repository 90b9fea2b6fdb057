/*
 * Turns a saved record of one of four entity kinds into notifications. Each method asks
 * Utils.GetEmailSmsAddress for two destinations, keyed by the record's table name and entry ID. It
 * then sends an HTML mail and, separately, a short text message. The mail body is a run of table
 * rows, each with one label cell and one value cell, built by string concatenation. The SMS
 * carries only the client name and the entity kind, and the four methods share no state beyond
 * their calls into Utils and CommonBusinessLogic.
 */
using Newtonsoft.Json;
using System;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notifications for a health profile range record; e chooses which
        /// audit row, creator or updater, appears in the mail.
        /// </summary>
        public async Task MergeHealthProfileItemRange(HealthProfileItemRange T, ErpWeb.Services.MyCode.Utils.CrudAction e, string ClientName, bool IsChild)
        {
            var name = MyCode.Utils.GetClientName();

            string userphone = "";
            string email = "";
            (userphone, email) = await MyCode.Utils.GetEmailSmsAddress(T._TableName, T.EntryID, userphone, email);
            // An empty first value skips the whole mail branch, including the GetUserEmail lookup,
            // while the SMS check below still runs.
            if (userphone != "")
            {
                // Text values go through HtmlEncode so characters such as < or & show as text
                // instead of altering the row markup; numbers and flags are concatenated as they
                // are.
                string table_ref = @"<tr><td>HealthProfileItemRangeID</td><td>" + HttpUtility.HtmlEncode(T.EntryID) + "</td></tr>";
                // At most one of these three rows is added, chosen by e: Create shows CreatedBy,
                // Edit and Delete both show UpdatedBy, and any other action value adds none.
                if (e == MyCode.Utils.CrudAction.Create) table_ref += @"<tr><td>Created By</td><td>" + HttpUtility.HtmlEncode(T.CreatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Edit) table_ref += @"<tr><td>Modified By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Delete) table_ref += @"<tr><td>Deleted By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                table_ref += @"<tr><td>HealthProfileItemFK</td><td>" + T.HealthProfileItemFK + "</td></tr>";
                // Nullable fields add a row only when set, so a missing bound leaves no row rather
                // than an empty cell.
                if (T.LowAgeMonths.HasValue) table_ref += @"<tr><td>LowAgeMonths</td><td>" + T.LowAgeMonths + "</td></tr>";
                if (T.HighAgeMonths.HasValue) table_ref += @"<tr><td>HighAgeMonths</td><td>" + T.HighAgeMonths + "</td></tr>";
                // Written on every mail; concatenation turns the value into its default string
                // form, and a null would add an empty cell.
                table_ref += @"<tr><td>IsFemale</td><td>" + T.IsFemale + "</td></tr>";
                // "N2" uses the current culture's grouping with two decimals, so 72.5 becomes
                // "72.50" and 1234 becomes "1,234.00" under an English culture; the fields below
                // use the same format.
                if (T.LowWeightKg.HasValue) table_ref += @"<tr><td>LowWeightKg</td><td>" + T.LowWeightKg.Value.ToString("N2") + "</td></tr>";
                if (T.HighWeightKg.HasValue) table_ref += @"<tr><td>HighWeightKg</td><td>" + T.HighWeightKg.Value.ToString("N2") + "</td></tr>";
                if (T.RacialGroupFK.HasValue) table_ref += @"<tr><td>RacialGroupFK</td><td>" + T.RacialGroupFK.Value.ToString("N2") + "</td></tr>";
                if (T.MinValue.HasValue) table_ref += @"<tr><td>MinValue</td><td>" + T.MinValue.Value.ToString("N2") + "</td></tr>";
                if (T.AverageValue.HasValue) table_ref += @"<tr><td>AverageValue</td><td>" + T.AverageValue.Value.ToString("N2") + "</td></tr>";
                if (T.ModalVvalue.HasValue) table_ref += @"<tr><td>ModalVvalue</td><td>" + T.ModalVvalue.Value.ToString("N2") + "</td></tr>";
                if (T.MaxValue.HasValue) table_ref += @"<tr><td>MaxValue</td><td>" + T.MaxValue.Value.ToString("N2") + "</td></tr>";
                if (T.UnitsOfMeasure.HasValue) table_ref += @"<tr><td>UnitsOfMeasure</td><td>" + T.UnitsOfMeasure.Value.ToString("N2") + "</td></tr>";
                table_ref += @"<tr><td>IsLowerBetter</td><td>" + T.IsLowerBetter + "</td></tr>";
                if (T.SysRef != null) table_ref += @"<tr><td>Ref</td><td>" + HttpUtility.HtmlEncode(T.SysRef) + "</td></tr>";
                string to = userphone;

                string to_email = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent to the first lookup value, with the current user's address from
                // GetUserEmail as the second address and the rows as the body. Because the calls
                // are awaited in order, an exception here ends the method before the SMS is tried.
                await MyCode.Utils.SendMail(to, to_email, "", "", table_ref, @"Erp Message From " + name.ToUpper() + @": HealthProfileItemRange", true, "");

                to = null;
                to_email = null;
                table_ref = null;

            }
            // Independent of the mail branch, so a record can trigger mail only, SMS only, both,
            // or neither.
            if (email != "")
            {
                // Only the client name and entity kind go into the text, and no field values are
                // sent by SMS; unlike the mail subject, the name keeps its original case.
                await MyCode.Utils.SendSMS(email, @"Erp Message From " + name + @": New HealthProfileItemRange has been created", "", "[SMS_RESPONSE_CODE]", "", "");
            }
        }

        /// <summary>
        /// Same flow for a ward record, whose rows list the section, name, capacity, nightly rate
        /// and amenity flags.
        /// </summary>
        public async Task MergeHospitalWards(HospitalWards T, ErpWeb.Services.MyCode.Utils.CrudAction e, string ClientName, bool IsChild)
        {
            var name = MyCode.Utils.GetClientName();

            string userphone = "";
            string email = "";
            (userphone, email) = await MyCode.Utils.GetEmailSmsAddress(T._TableName, T.EntryID, userphone, email);
            if (userphone != "")
            {
                string table_ref = @"<tr><td>HospitalWardsID</td><td>" + HttpUtility.HtmlEncode(T.EntryID) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Create) table_ref += @"<tr><td>Created By</td><td>" + HttpUtility.HtmlEncode(T.CreatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Edit) table_ref += @"<tr><td>Modified By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Delete) table_ref += @"<tr><td>Deleted By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                table_ref += @"<tr><td>SectionFK</td><td>" + HttpUtility.HtmlEncode(T.SectionFK) + "</td></tr>";
                table_ref += @"<tr><td>WardName</td><td>" + HttpUtility.HtmlEncode(T.WardName) + "</td></tr>";
                // BedCapacity has no null check and is always written, while NightRatePerBed
                // appears only when it has a value, formatted with two decimals.
                table_ref += @"<tr><td>BedCapacity</td><td>" + T.BedCapacity + "</td></tr>";
                if (T.NightRatePerBed.HasValue) table_ref += @"<tr><td>NightRatePerBed</td><td>" + T.NightRatePerBed.Value.ToString("N2") + "</td></tr>";
                // The seven amenity flags are each written unconditionally, so the mail always
                // lists all of them.
                table_ref += @"<tr><td>HasTV</td><td>" + T.HasTV + "</td></tr>";
                table_ref += @"<tr><td>HasCable</td><td>" + T.HasCable + "</td></tr>";
                table_ref += @"<tr><td>HasWifi</td><td>" + T.HasWifi + "</td></tr>";
                table_ref += @"<tr><td>HasAc</td><td>" + T.HasAc + "</td></tr>";
                table_ref += @"<tr><td>IsEnsuite</td><td>" + T.IsEnsuite + "</td></tr>";
                table_ref += @"<tr><td>HasFridge</td><td>" + T.HasFridge + "</td></tr>";
                table_ref += @"<tr><td>HasMicrowave</td><td>" + T.HasMicrowave + "</td></tr>";
                if (T.SysRef != null) table_ref += @"<tr><td>Ref</td><td>" + HttpUtility.HtmlEncode(T.SysRef) + "</td></tr>";
                string to = userphone;

                string to_email = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the upper-cased client name before the entity kind; for
                // example, a client name "demo" gives "Erp Message From DEMO: HospitalWards".
                await MyCode.Utils.SendMail(to, to_email, "", "", table_ref, @"Erp Message From " + name.ToUpper() + @": HospitalWards", true, "");

                to = null;
                to_email = null;
                table_ref = null;

            }
            if (email != "")
            {
                await MyCode.Utils.SendSMS(email, @"Erp Message From " + name + @": New HospitalWards has been created", "", "[SMS_RESPONSE_CODE]", "", "");
            }
        }

        /// <summary>
        /// Same flow for a court case, whose mail adds case identifiers, filing and hearing dates,
        /// and the appeal flag.
        /// </summary>
        public async Task MergeJudicialCase(JudicialCase T, ErpWeb.Services.MyCode.Utils.CrudAction e, string ClientName, bool IsChild)
        {
            var name = MyCode.Utils.GetClientName();

            string userphone = "";
            string email = "";
            (userphone, email) = await MyCode.Utils.GetEmailSmsAddress(T._TableName, T.EntryID, userphone, email);
            if (userphone != "")
            {
                string table_ref = @"<tr><td>JudicialCaseID</td><td>" + HttpUtility.HtmlEncode(T.EntryID) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Create) table_ref += @"<tr><td>Created By</td><td>" + HttpUtility.HtmlEncode(T.CreatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Edit) table_ref += @"<tr><td>Modified By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Delete) table_ref += @"<tr><td>Deleted By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                table_ref += @"<tr><td>CaseName</td><td>" + HttpUtility.HtmlEncode(T.CaseName) + "</td></tr>";
                table_ref += @"<tr><td>CaseReference</td><td>" + HttpUtility.HtmlEncode(T.CaseReference) + "</td></tr>";
                table_ref += @"<tr><td>CaseTypeFK</td><td>" + HttpUtility.HtmlEncode(T.CaseTypeFK) + "</td></tr>";
                // DateFiled is always present and is written day first, with a two-digit day and
                // month and a four-digit year; in .NET custom formats the "/" is the culture's
                // date separator.
                table_ref += @"<tr><td>DateFiled</td><td>" + T.DateFiled.ToString("dd/MM/yyyy") + "</td></tr>";
                // Each optional key is shown only when set and passes through "N2", so 7 appears
                // as "7.00".
                if (T.PoliceStation.HasValue) table_ref += @"<tr><td>PoliceStation</td><td>" + T.PoliceStation.Value.ToString("N2") + "</td></tr>";
                if (T.JudicialCourtFK.HasValue) table_ref += @"<tr><td>JudicialCourtFK</td><td>" + T.JudicialCourtFK.Value.ToString("N2") + "</td></tr>";
                // The three later dates are optional and share the DateFiled format, so only the
                // dates that are set appear in the mail.
                if (T.DateAssigned.HasValue) table_ref += @"<tr><td>DateAssigned</td><td>" + T.DateAssigned.Value.ToString("dd/MM/yyyy") + "</td></tr>";
                if (T.HearingStarted.HasValue) table_ref += @"<tr><td>HearingStarted</td><td>" + T.HearingStarted.Value.ToString("dd/MM/yyyy") + "</td></tr>";
                if (T.DateResolved.HasValue) table_ref += @"<tr><td>DateResolved</td><td>" + T.DateResolved.Value.ToString("dd/MM/yyyy") + "</td></tr>";
                if (T.ParentFK.HasValue) table_ref += @"<tr><td>ParentFK</td><td>" + T.ParentFK.Value.ToString("N2") + "</td></tr>";
                table_ref += @"<tr><td>IsAppeal</td><td>" + T.IsAppeal + "</td></tr>";
                if (T.SysRef != null) table_ref += @"<tr><td>Ref</td><td>" + HttpUtility.HtmlEncode(T.SysRef) + "</td></tr>";
                string to = userphone;

                string to_email = await CommonBusinessLogic.GetUserEmail();
                // The mail goes out only after every row has been appended, with JudicialCase as
                // the entity kind in the subject.
                await MyCode.Utils.SendMail(to, to_email, "", "", table_ref, @"Erp Message From " + name.ToUpper() + @": JudicialCase", true, "");

                to = null;
                to_email = null;
                table_ref = null;

            }
            if (email != "")
            {
                // Reached whether or not the mail was sent, as long as the second lookup value is
                // non-empty.
                await MyCode.Utils.SendSMS(email, @"Erp Message From " + name + @": New JudicialCase has been created", "", "[SMS_RESPONSE_CODE]", "", "");
            }
        }

        /// <summary>
        /// Same flow for a group record, whose mail lists the type, name, member list, optional
        /// location and parent, and the contribution total.
        /// </summary>
        public async Task MergeNoncorporateGroup(NoncorporateGroup T, ErpWeb.Services.MyCode.Utils.CrudAction e, string ClientName, bool IsChild)
        {
            var name = MyCode.Utils.GetClientName();

            string userphone = "";
            string email = "";
            (userphone, email) = await MyCode.Utils.GetEmailSmsAddress(T._TableName, T.EntryID, userphone, email);
            if (userphone != "")
            {
                string table_ref = @"<tr><td>NoncorporateGroupID</td><td>" + HttpUtility.HtmlEncode(T.EntryID) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Create) table_ref += @"<tr><td>Created By</td><td>" + HttpUtility.HtmlEncode(T.CreatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Edit) table_ref += @"<tr><td>Modified By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                if (e == MyCode.Utils.CrudAction.Delete) table_ref += @"<tr><td>Deleted By</td><td>" + HttpUtility.HtmlEncode(T.UpdatedBy) + "</td></tr>";
                table_ref += @"<tr><td>GroupTypeFK</td><td>" + HttpUtility.HtmlEncode(T.GroupTypeFK) + "</td></tr>";
                table_ref += @"<tr><td>GroupName</td><td>" + HttpUtility.HtmlEncode(T.GroupName) + "</td></tr>";
                // The comma list is encoded as a single string and shown in one cell, not split
                // into separate rows.
                table_ref += @"<tr><td>CommaListUserFKs</td><td>" + HttpUtility.HtmlEncode(T.CommaListUserFKs) + "</td></tr>";
                // Optional links show only when set, formatted with "N2" like the keys in the
                // other methods.
                if (T.LocationFK.HasValue) table_ref += @"<tr><td>LocationFK</td><td>" + T.LocationFK.Value.ToString("N2") + "</td></tr>";
                if (T.ParentGroupFK.HasValue) table_ref += @"<tr><td>ParentGroupFK</td><td>" + T.ParentGroupFK.Value.ToString("N2") + "</td></tr>";
                // Written on every mail using default string conversion, so it has no fixed
                // decimal count, unlike the "N2" fields.
                table_ref += @"<tr><td>TotalContributions</td><td>" + T.TotalContributions + "</td></tr>";
                if (T.SysRef != null) table_ref += @"<tr><td>Ref</td><td>" + HttpUtility.HtmlEncode(T.SysRef) + "</td></tr>";
                string to = userphone;

                string to_email = await CommonBusinessLogic.GetUserEmail();
                // Sent to the first lookup value and the current user's address, with
                // NoncorporateGroup in the subject.
                await MyCode.Utils.SendMail(to, to_email, "", "", table_ref, @"Erp Message From " + name.ToUpper() + @": NoncorporateGroup", true, "");

                to = null;
                to_email = null;
                table_ref = null;

            }
            if (email != "")
            {
                // Same SMS pattern as the other three methods, naming NoncorporateGroup.
                await MyCode.Utils.SendSMS(email, @"Erp Message From " + name + @": New NoncorporateGroup has been created", "", "[SMS_RESPONSE_CODE]", "", "");
            }
        }
    }
}
