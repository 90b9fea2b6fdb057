/*
 * Builds a flat JSON-style change set for a wedding registration fee by joining strings, then
 * mails it as an audit record with the current user's email. The CRUD action decides which user
 * field is written. The client name and email are fetched only after the text is built, and the
 * mail is awaited, so the task completes only once sending finishes.
 */
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
        public async Task LogWeddingRegistrationFeeAudit(WeddingRegistrationFee WeddingRegistrationFee,
            MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create) { }
            if (action == MyCode.Utils.CrudAction.Edit) { }
            if (action == MyCode.Utils.CrudAction.Delete) { }

            // Every value is written as a quoted string, even keys and numbers, and each entry
            // after EntryID starts with a comma, so skipped optional fields still leave a
            // well-formed object.
            var _changeSet = "{";
            _changeSet += @"""EntryID"":""" + WeddingRegistrationFee.EntryID.ToString() + "\"";
            // Create writes CreatedBy; Edit and Delete both write UpdatedBy; any other action
            // writes neither.
            if (action == MyCode.Utils.CrudAction.Create) _changeSet += @",""CreatedBy"":""" + WeddingRegistrationFee.CreatedBy.ToString() + "\"";
            if (action == MyCode.Utils.CrudAction.Edit) _changeSet += @",""UpdatedBy"":""" + WeddingRegistrationFee.UpdatedBy.ToString() + "\"";
            if (action == MyCode.Utils.CrudAction.Delete) _changeSet += @",""UpdatedBy"":""" + WeddingRegistrationFee.UpdatedBy.ToString() + "\"";
            _changeSet += @",""WeddingFK"":""" + WeddingRegistrationFee.WeddingFK.ToString() + "\"";
            // Always two decimals in the current culture, e.g. 1500 gives "1500.00".
            _changeSet += @",""Amount"":""" + WeddingRegistrationFee.Amount.ToString("0.00") + "\"";
            // Optional fields are dropped entirely when absent rather than written empty.
            if (WeddingRegistrationFee.DueDate.HasValue)
                _changeSet += @",""DueDate"":""" + WeddingRegistrationFee.DueDate.Value.ToString("yyyy-MM-dd") + "\"";
            if (WeddingRegistrationFee.WebGUID != null)
                _changeSet += @",""WebGUID"":""" + WeddingRegistrationFee.WebGUID + "\"";
            // Notes is always written; a null value concatenates as an empty string.
            _changeSet += @",""Notes"":""" + WeddingRegistrationFee.Notes + "\"";
            if (WeddingRegistrationFee.SysRef != null)
                _changeSet += @",""SysRef"":""" + WeddingRegistrationFee.SysRef + "\"";
            _changeSet += "}";

            var clientName = MyCode.Utils.GetClientName();
            string cEmail = await CommonBusinessLogic.GetUserEmail();

            await MyCode.Utils.SendMail("[ERPWEB BL Logger]", cEmail, "", "", _changeSet,
                $"{clientName.ToUpper()}-[ERPWEBAuditDB] WeddingRegistrationFee            - Record", true, "", Array.Empty<string>());
        }
    }
}
