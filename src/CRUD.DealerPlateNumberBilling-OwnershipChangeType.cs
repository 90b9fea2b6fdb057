/*
 * Reads dealer plate number billing rows, checks an edit against the stored billing row, and
 * builds the insert and update calls for ownership change types. Each read passes the reader
 * returned by Utils.V to DTO.DealerPlateNumberBilling, which turns it into a list. The check
 * method loads the current row through DealerPlateNumberBilling(int) at the end of the class and
 * hands back that stored row, not the caller's model. Both write methods run
 * BusinessLogic.ValidateBeforePost first and then assemble their column, value and key lists
 * fragment by fragment.
 */
using System;
using A;
using System.Collections.Generic;
using System.Web;
using System.Data;
using ErpWeb.Services.MyCode;

/// <summary>
/// Summary description for CRUD
/// </summary>
namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
        #region DealerPlateNumberBilling

        /// <summary>
        /// Loads the stored row for model.EntryID and throws unless exactly one row comes back. It
        /// then throws if the stored SysRowVersion differs from the model's, so an edit made from
        /// stale data is refused. When the editor is not the creator, further lookups can still
        /// reject the edit. The stored row is returned.
        /// </summary>
        public static async System.Threading.Tasks.Task<DealerPlateNumberBilling> VerifyDealerPlateNumberBilling(DealerPlateNumberBilling model)
        {
            DealerPlateNumberBilling current = null;
            List<DealerPlateNumberBilling> rows = await DealerPlateNumberBilling(model.EntryID);
            // A null result, no rows, or more than one row all end here, so a duplicated EntryID
            // is refused as well.
            if (rows == null || rows.Count != 1) throw new Exception(OTWB.B(1492669));
            current = rows[0];
            // SysRowVersion is compared with != only, so any difference fails, whichever side is
            // newer.
            if (current.SysRowVersion != model.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The extra checks run only when UpdatedBy and CreatedBy are both set and differ. A
            // null UpdatedBy or CreatedBy, or an edit by the creator, skips them all.
            if (model.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + model.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // The user lookup runs only when the Config query for the editor's id returns no
                // rows. Any Config row lets the edit through.
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If the creator's user record is missing, inactive or deleted, no supervisor
                    // check is made and the edit passes.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await MyCode.Utils.GetDTAsync(OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // Throws when the query returns no table, no rows, or a first cell equal
                        // to the OTWB.B(1534) text. Otherwise control falls through to the return.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingDefault()
        {
            // Fetches one page using the Utils page defaults and no caller clause.
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumberBilling.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DealerPlateNumberBilling(reader);
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingByParam(int value)
        {
            // The id is formatted with the invariant culture, so its digits never pick up
            // culture-specific formatting.
            var reader = await MyCode.Utils.V(OTWB.B(2224547) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DealerPlateNumberBilling(reader);
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingByIdAndDate(string entryId, string date)
        {
            int parsedId;
            // Each argument must either equal the OTWB.B(1525) text, compared case-insensitively,
            // or parse as an int or a date. Anything else throws before any query runs. A null
            // entryId or date throws at ToLower.
            if (entryId.ToLower() != OTWB.B(1525) && !int.TryParse(entryId, out parsedId)) throw new Exception(OTWB.B(2224683));
            DateTime parsedDate;
            if (date.ToLower() != OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate)) throw new Exception(OTWB.B(2224796));
            // The validated raw strings are joined as given, not the parsed values.
            var reader = await MyCode.Utils.V(OTWB.B(2224881) + entryId + OTWB.B(2224449) + date);
            return DTO.DealerPlateNumberBilling(reader);
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingPage(string whereClause, int start, int count)
        {
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumberBilling.ALL(whereClause, start, count));
            return DTO.DealerPlateNumberBilling(reader);
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingSorted(string whereClause, string sortOrder, int offset, int start, int count)
        {
            // sortOrder must pass IsFilterCondition. offset is appended with invariant formatting
            // after it.
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumberBilling.ALL(whereClause, start, count) + OTWB.B(1493668) + sortOrder + OTWB.B(1493675) + offset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.DealerPlateNumberBilling(reader);
        }

        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> GetDealerPlateNumberBillingWithSuffix(string whereClause, int start, int count, string suffix)
        {
            // suffix is added after the paged query only once IsFilterCondition accepts it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var reader = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumberBilling.ALL(whereClause, start, count) + suffix);
            return DTO.DealerPlateNumberBilling(reader);
        }

        #endregion

        public static async System.Threading.Tasks.Task<List<OwnershipChangeType>> CreateOwnershipChangeType(OwnershipChangeType model)
        {
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Four lists grow together. columns names each field, values holds its value, updates
            // pairs the two, and keys holds the match condition. Only OwnershipChangeTypeName is
            // added to keys.
            string columns, keys, value, values, updates;
            columns = ""; keys = ""; value = ""; values = ""; updates = "";
            value = MyCode.Utils.valNull(model.OwnershipChangeTypeName);
            keys = keys + OTWB.B(2225055) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(2225118);
            updates = updates + OTWB.B(2225169) + value;
            // The true flag is passed for the numeric CreatedBy and not for text or date fields.
            value = MyCode.Utils.valNull(model.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            updates = updates + OTWB.B(1492308) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            updates = updates + OTWB.B(1492360) + value;
            // The last three columns get fixed values rather than model data.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492389);
            updates = updates + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492441);
            updates = updates + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492493);
            updates = updates + OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) drop the first two and five characters of each list.
            // Every list here has at least one fragment, so the cuts stay in range.
            var reader = await MyCode.Utils.I(OTWB.B(2225226), columns.Substring(2), values.Substring(2), updates.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.OwnershipChangeType(reader);
        }

        public static async System.Threading.Tasks.Task<List<OwnershipChangeType>> UpdateOwnershipChangeType(OwnershipChangeType model)
        {
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            // Reads the current row through VOCT and adds a fragment to updates only for fields
            // whose normalized value differs from it.
            OwnershipChangeType old; string updates, keys, key, value, oldValue = "";
            updates = ""; keys = ""; key = ""; value = "";
            old = await VOCT(model);
            // EntryID is the only key fragment, so the update targets a single id.
            key = MyCode.Utils.valNull(model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            keys = keys + OTWB.B(1492638) + key;
            value = MyCode.Utils.valNull(model.OwnershipChangeTypeName);
            oldValue = MyCode.Utils.valNull(old.OwnershipChangeTypeName);
            if (value != oldValue) updates = updates + OTWB.B(2225169) + value;
            value = MyCode.Utils.valNull(model.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true); if (value != oldValue) updates = updates + OTWB.B(1492412) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(model.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (value != oldValue) updates = updates + OTWB.B(1492464) + value;
            value = MyCode.Utils.valNull(model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue) updates = updates + OTWB.B(1492516) + value;
            // When nothing differs, the method returns null and sends no update.
            if (updates == "") return null;
            var reader = await MyCode.Utils.K(OTWB.B(2225226), updates.Substring(2), keys.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.OwnershipChangeType(reader);
        }


        public static async System.Threading.Tasks.Task<List<DealerPlateNumberBilling>> DealerPlateNumberBilling(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than joined into the text.
            return DTO.DealerPlateNumberBilling(await Utils.V("SELECT * FROM [dbo].[tbDealerPlateNumberBilling] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
