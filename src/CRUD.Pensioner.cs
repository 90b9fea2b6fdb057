/*
 * Reads pensioner records and guards pensioner updates, and builds the insert for a new pensioner
 * attachment. Each read sends its query text to Utils.V and maps the returned SqlDataReader with
 * DTO.Pensioner. UpdatePensioner writes nothing. It loads the stored row by EntryID through
 * Pensioner(int), checks the row version and the updater's rights, and returns the stored row.
 * CreatePensionerAttachment validates with BusinessLogic, then renders each field once and appends
 * it to parallel field, value, update and condition strings, which are trimmed and handed to
 * Utils.I. UpdatePensionerAttachment validates and then defers to Update in the attachment code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Resources;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Pension

        /// <summary>
        /// Check the Pensioner before update: version control + user permission
        /// </summary>
        public static async Task<Pensioner> UpdatePensioner(Pensioner P)
        {
            List<Pensioner> OriginalData;
            Pensioner Current;
            
            // Reuses the single-entry lookup below, so every check compares against the row as
            // stored, not as posted.
            OriginalData = await Pensioner(P.EntryID);

            // Anything but exactly one row, a null list included, stops the update before any
            // version or rights check.
            if (OriginalData == null || OriginalData.Count != 1) throw new Exception("No valid data to update!");

            Current = OriginalData[0];
            // This is an optimistic concurrency check: the posted SysRowVersion must equal the
            // stored one, so a save made since the client read the row makes them differ and the
            // update is refused.
            if (Current.SysRowVersion != P.SysRowVersion) throw new Exception("Someone just updated this record. Please refresh your page and apply your changes again!");

            // The rights check runs only when the updater and the creator are both set and differ.
            // A creator editing their own record, or a record without CreatedBy, goes straight to
            // the return.
            if (P.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != P.UpdatedBy.Value)
            {
                // A config row in section 'User' whose category is the updater's id exempts that
                // user from the hierarchy check. For updater 17 the filter reads category = '17'.
                List<Config> cfg = await DTO.Config("select value from config with(nolock) where section = 'User' and category = '" + P.UpdatedBy.Value.ToString() + "'");
                if (cfg != null && cfg.Count > 0)
                {
                    return Current;
                }

                // Looks up the record's creator through st_GetEntries, passing the session's user
                // and session ids and a filter on the creator's EntryID being active.
                List<UserData> ud = await DTO.UserData("exec st_GetEntries " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", 2, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", 'UserData', '*', '#IsActive = 1 and EntryID = ''" + Current.CreatedBy.Value.ToString() + "''', '@UserDataTypeData = ''ZHR''', 1, 1");
                // The hierarchy check applies only to a creator who is found, active and not
                // deleted. An inactive, deleted or missing creator lets the update through.
                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    // Looks for a Staff/Pensioner config row whose value is the updater's id and
                    // whose key1 equals level1 of the Pensioner row with the creator's id as
                    // entryid.
                    DataTable DT = await Utils.GetDTAsync("select EntryID from config c where section = 'Staff' and category = 'Pensioner' and value = '" + P.UpdatedBy.Value.ToString() + "' and exists (select 1 from Pensioner where entryid = " + Current.CreatedBy.Value.ToString() + " and level1 = c.key1)");
                    // A null table, no row, or a first cell of "0" means the updater is outside
                    // that hierarchy.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You may only update Pensioners you created (except you are exempted by Confg Option) or Pensioner in your level hierarchy!");
                    DT = null;
                }
                cfg = null;
                ud = null;
            }

            // Every passing path returns the stored row, never the posted object P.
            return Current;
        }

        public static async Task<List<Pensioner>> Pensioner_All()
        {
            SqlDataReader DR = await Utils.V(Models.Pensioner.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Pensioner(DR);
        }

        public static async Task<List<Pensioner>> Pensioner(int EntryID)
        {
            // The id is rendered with the invariant culture, so the exec text holds plain digits
            // under any thread culture.
            SqlDataReader DR = await Utils.V("exec st_GetEntry " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Pensioner(DR);
        }

        public static async Task<List<Pensioner>> Pensioner_All(string whereClause, int pageNo, int pageSize)
        {
            SqlDataReader DR = await Utils.V(Models.Pensioner.ALL(whereClause, pageNo, pageSize));
            return DTO.Pensioner(DR);
        }

        public static async Task<List<Pensioner>> Pensioner_All(string whereClause, string extraParameter, int extraValue, int pageNo, int pageSize)
        {
            // The extra parameter is wrapped in single quotes with each inner quote doubled, and
            // null becomes an empty string. For "O'Neil" and 3 the text ends with , 'O''Neil', 3.
            SqlDataReader DR = await Utils.V(Models.Pensioner.ALL(whereClause, pageNo, pageSize) + ", '" + (extraParameter ?? "").Replace("'", "''") + "', " + extraValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Pensioner(DR);
        }

        public static async Task<List<Pensioner>> Pensioner_All(string whereClause, int pageNo, int pageSize, string suffix)
        {
            // The suffix is appended as given, so it is rejected unless IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.Pensioner.ALL(whereClause, pageNo, pageSize) + suffix);
            return DTO.Pensioner(DR);
        }

        public static async Task<List<Pensioner>> Pensioner_ByEntryID(string EntryID)
        {
            int ID;
            // Any casing of "null" skips the integer check and goes into the exec text as written.
            // Any other text must parse as an Int32. A null EntryID throws at ToLower.
            if (EntryID.ToLower() != "null")
            if (!Int32.TryParse(EntryID, out ID)) throw new Exception("Invalid Entry ID!");

            SqlDataReader DR = await Utils.V("exec st_GetEntry " + EntryID);
            return DTO.Pensioner(DR);
        }
        #endregion

        #region PensionerAttachment


        public static async Task<List<PensionerAttachment>> CreatePensionerAttachment(PensionerAttachment ATT)
        {
            // Validation runs before any SQL text is built, so a rejected attachment makes no
            // database call.
            await BusinessLogic.ValidateBeforePost(ATT, Utils.CrudAction.Create);

            string Fields = "";
            string Conditions = "";
            string Values = "";
            string Updates="";
            string Value = "";

            Value = Utils.valNull(ATT.PensionerFK.ToString(), true);
            // Only PensionerFK and Filename go into Conditions, so those two values alone form the
            // match condition passed to Utils.I.
            Conditions += " and PensionerFK=" + Value;
            Values += ", " + Value;
            Updates += ", PensionerFK=" + Value;
            Fields += ", PensionerFK";

            Value = Utils.valNull(ATT.Filename);
            Conditions += " and Filename=" + Value;
            Values += ", " + Value;
            Updates += ", Filename=" + Value;
            Fields += ", Filename";

            Value = Utils.valNull(ATT.FileSize.ToString(),true);
            Updates += ", FileSize=" + Value;
            Values += ", " + Value;
            Fields += ", FileSize";

            Value = Utils.valNull(ATT.MimeType);
            Updates += ", MimeType=" + Value;
            Values += ", " + Value;
            Fields += ", MimeType";

            Value = Utils.valNull(ATT.Notes);
            Updates += ", Notes=" + Value;
            Values += ", " + Value;
            Fields += ", Notes";

            Value = Utils.valNull(ATT.AttachmentType.ToString(),true);
            Updates += ", AttachmentType=" + Value;
            Values += ", " + Value;
            Fields += ", AttachmentType";

            Value = Utils.valNull(ATT.CreatedBy.ToString(), true);
            Updates += ", CreatedBy=" + Value;
            Values += ", " + Value;
            Fields += ", CreatedBy";

            Value = Utils.valNull(ATT.CreatedOn.ToDateString());
            Updates += ", CreatedOn=" + Value;
            Values += ", " + Value;
            Fields += ", CreatedOn";

            // A new attachment always starts with UpdatedBy and UpdatedOn as SQL null and
            // IsDeleted as 0, whatever the posted object holds.
            Value = "null";
            Updates += ", UpdatedBy=" + Value;
            Values += ", " + Value;
            Fields += ", UpdatedBy";

            Value = "null";
            Updates += ", UpdatedOn=" + Value;
            Values += ", " + Value;
            Fields += ", UpdatedOn";

            Value = "0";
            Updates += ", IsDeleted=" + Value;
            Values += ", " + Value;
            Fields += ", IsDeleted";

            // Substring(2) drops the leading ", " from three of the lists, and Substring(5) drops
            // the leading " and " from Conditions. With PensionerFK rendered as 5 and Filename as
            // X, Conditions becomes "PensionerFK=5 and Filename=X". Any ".Data." in it is then
            // replaced by ".NX2.".
            SqlDataReader DR = await Utils.I("PensionerAttachment", Fields.Substring(2), Values.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace(".Data.", ".NX2."));
            return DTO.PensionerAttachment(DR);
        }

        public static async Task<List<PensionerAttachment>> UpdatePensionerAttachment(PensionerAttachment ATT)
        {
            await BusinessLogic.ValidateBeforePost(ATT, Utils.CrudAction.Edit);
            // The field-by-field comparison and the write happen in Update(PensionerAttachment),
            // which runs its own validation and stored-row checks as well.
            return await Update(ATT);
        }
        #endregion
    }
}
