/*
 * Reads and writes ownership-change records. EDIT and DELETE first run
 * BusinessLogic.ValidateBeforePost, then load the stored row through
 * PropertyOwnershipChangeContext. That method throws when the row is missing or duplicated, or
 * when its SysRowVersion differs from the caller's. When the editor is not the creator, it also
 * throws if a chain of lookups ends in a failed permission test. EDIT compares each field of the
 * incoming object with the stored one and sends only the differences. The PropertyOwnershipChange
 * overloads build read queries and pass the reader to DTO.PropertyOwnershipChange.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no field differs from the stored row, so callers
        /// must check for null before using the result. Each field is rendered to text for both the
        /// incoming and the stored object, and the two are compared as strings. A differing field
        /// adds ',Name=value' to w. Example: PropertyFK 5 stored and 9 sent, everything else equal,
        /// gives w = ',PropertyFK=' followed by valNull's text for 9.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> EDIT(PropertyOwnershipChange p)
        {
            await BusinessLogic.ValidateBeforePost(p, CrudAction.Edit);

            // w collects only the changed assignments. n holds the key, EntryID, which is added
            // unconditionally so the row can be identified whichever columns change.
            string w = "";
            string n = "";
            string v1 = "";
            string v2 = "";

            // Must run before the comparisons: it supplies the stored values and throws on a
            // row-version mismatch, so a stale edit never reaches the update call.
            var dbEntry = await PropertyOwnershipChangeContext(p);
            v1 = valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            n += ",EntryID=" + v1;

            // InvariantCulture formats numbers the same way on both sides whatever the thread
            // culture is, so equal values always produce equal strings.
            v1 = valNull(p.PropertyFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(dbEntry.PropertyFK.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) w += ",PropertyFK=" + v1;

            v1 = valNull(p.TransferDate.ToDateString());
            v2 = valNull(dbEntry.TransferDate.ToDateString());
            if (v1 != v2) w += ",TransferDate=" + v1;

            v1 = valNull(p.DateSubmitted.ToDateString());
            v2 = valNull(dbEntry.DateSubmitted.ToDateString());
            if (v1 != v2) w += ",DateSubmitted=" + v1;

            v1 = valNull(p.DateCompleted.ToDateString());
            v2 = valNull(dbEntry.DateCompleted.ToDateString());
            if (v1 != v2) w += ",DateCompleted=" + v1;

            v1 = valNull(p.Notes);
            v2 = valNull(dbEntry.Notes);
            if (v1 != v2) w += ",Notes=" + v1;

            v1 = valNull(p.BillDetailsFK.ToString(), true);
            v2 = valNull(dbEntry.BillDetailsFK.ToString(), true);
            if (v1 != v2) w += ",BillDetailsFK=" + v1;

            v1 = valNull(p.Applicant.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(dbEntry.Applicant.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) w += ",Applicant=" + v1;

            v1 = valNull(p.UpdatedBy.ToString(), true);
            v2 = valNull(dbEntry.UpdatedBy.ToString(), true);
            if (v1 != v2) w += ",UpdatedBy=" + v1;

            v1 = valNull(p.UpdatedOn.ToDateString());
            v2 = valNull(dbEntry.UpdatedOn.ToDateString());
            if (v1 != v2) w += ",UpdatedOn=" + v1;

            v1 = valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(dbEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v1 != v2) w += ",IsDeleted=" + v1;

            // A null amount becomes an empty string before valNull, so null on both sides compares
            // equal and counts as no change.
            v1 = valNull(p.ConsiderationAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v2 = valNull(dbEntry.ConsiderationAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v1 != v2) w += ",ConsiderationAmount=" + v1;

            v1 = valNull(p.CurrencyFK.ToString(), true);
            v2 = valNull(dbEntry.CurrencyFK.ToString(), true);
            if (v1 != v2) w += ",CurrencyFK=" + v1;

            // No field changed, so no query is issued.
            if (w == "") return null;
            // Substring(1) drops the leading comma that each builder starts with. Both strings are
            // non-empty here: w passed the check above and n always holds EntryID.
            var reader = await ErpWeb.Services.MyCode.Utils.K("core.PropertyOwnershipChange_EDIT", w.Substring(1), n.Substring(1).Replace(",", ", "));
            return DTO.PropertyOwnershipChange(reader);
        }

        /// <summary>
        /// Returns the integer that M produces. The context load runs first, so the row-version and
        /// creator checks apply to deletes as well as edits.
        /// </summary>
        public async static Task<int> DELETE(PropertyOwnershipChange p)
        {
            await BusinessLogic.ValidateBeforePost(p, CrudAction.Delete);

            string w = "";
            string n = "";

            var dbEntry = await PropertyOwnershipChangeContext(p);
            n = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(n)) n = "null";
            w += ",EntryID=" + n;

            var reader = await ErpWeb.Services.MyCode.Utils.M("core.PropertyOwnershipChange_EDIT", w.Substring(1).Replace(",", ", "));
            return reader;
        }

        /// <summary>
        /// Fetches the stored row by EntryID and enforces the preconditions for any write. Exactly
        /// one row must come back, and its SysRowVersion must equal the caller's, meaning the
        /// caller read the current version. Otherwise it throws with a message asking for a
        /// refresh.
        /// </summary>
        public async static Task<PropertyOwnershipChange> PropertyOwnershipChangeContext(PropertyOwnershipChange p)
        {
            var records = await PropertyOwnershipChange(p.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Unexpected Error: Records must be 1.");

            var dbEntry = records[0];
            if (dbEntry.SysRowVersion != p.SysRowVersion) throw new Exception("The row has changed since last access.  Please refresh the page.");

            // The creator check runs only when both UpdatedBy and CreatedBy are set and differ.
            // Edits by the creator, or rows with either value missing, skip it entirely.
            if (p.UpdatedBy.HasValue && dbEntry.CreatedBy.HasValue &&
                dbEntry.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // A non-empty DTO.Config result for the updater ends the check here without
                // further queries.
                var configs = await DTO.Config("IsOwner('" + p.UpdatedBy.Value.ToString() + "')");

                if (configs == null || configs.Count == 0)
                {
                    // Reached only when the Config lookup returned nothing. The session's user id
                    // and session id default to the text null when absent, and the creator's id is
                    // passed alongside them.
                    var users = await DTO.UserData("PWEXISTS(" + GetSessionValue(Sessions.UserEntryID, "null") + "," +
                        GetSessionValue(Sessions.SessionID, "null") + ",'AffectNonOwnedEntries'," + dbEntry.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // Reached only when the user lookup returned an active, non-deleted row.
                        // The query yields 1 when any permissions row belongs to a group of either
                        // the updater or the creator, and 0 otherwise. Any result other than 1,
                        // including no rows, throws.
                        var dt2 = await GetDTAsync("IF EXISTS(SELECT 1 FROM permissions WHERE GroupFK IN (SELECT GroupFK FROM mp_UserGrp WHERE UserFK IN (" + p.UpdatedBy.Value.ToString() + "," + dbEntry.CreatedBy.Value.ToString() + "))) SELECT 1 ELSE SELECT 0");
                        if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("Unanticipated error. Please refresh then try again.");
                        }
                    }
                }
            }

            return dbEntry;
        }

        /// <summary>
        /// Reads the first page with an empty filter, using the shared default page number and page
        /// size.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> PropertyOwnershipChange()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChange.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

            return DTO.PropertyOwnershipChange(reader);
        }

        /// <summary>
        /// entryID is formatted with InvariantCulture and appended to the EXEC text; with the
        /// default of 0 the procedure receives 0.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(int entryID=0)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V("EXEC core.PropertyOwnershipChange_GET " + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.PropertyOwnershipChange(reader);
        }

        /// <summary>
        /// Each filter must be a whole number (a date for TransferDate) or the literal text null in
        /// any casing. The empty defaults fail the parse and throw, so callers must always pass a
        /// value. Example: PropertyFK '12', TransferDate 'null' and Applicant '7' build 'EXEC
        /// core.PropertyOwnershipChange_ALL 12,' then SingleQuotesExceptNull('null') then ',7'.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(string PropertyFK = "", string TransferDate = "", string Applicant = "")
        {
            if (PropertyFK.ToLower() != "null" && !int.TryParse(PropertyFK, out int intTest))
                throw new Exception("PropertyFK required for filtering.");
            if (TransferDate.ToLower() != "null" && !DateTime.TryParse(TransferDate, out DateTime dtTest))
                throw new Exception("TransferDate required for filtering.");
            if (Applicant.ToLower() != "null" && !int.TryParse(Applicant, out  intTest))
                throw new Exception("Applicant required for filtering.");

            // The numeric filters go in unquoted because they have already been parsed; only the
            // date passes through SingleQuotesExceptNull.
            var reader = await ErpWeb.Services.MyCode.Utils.V("EXEC core.PropertyOwnershipChange_ALL " + PropertyFK + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(TransferDate) + "," +
                Applicant);

            return DTO.PropertyOwnershipChange(reader);
        }

        /// <summary>
        /// Offset and Take go straight to the model's ALL builder; Take defaults to 100.
        /// </summary>
        public async static Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(string PropertyFK = "", int Offset = 0, int Take = 100)
        {
            var query = ErpWeb.Services.Models.PropertyOwnershipChange.ALL(PropertyFK,Offset,Take);
            var reader = await ErpWeb.Services.MyCode.Utils.V(query);

            return DTO.PropertyOwnershipChange(reader);
        }

        public async static Task<List<PropertyOwnershipChange>> PropertyOwnershipChange(string PropertyFK, string lockObjects, int RowIdentifier, int Offset = 0, int Take = 100)
        {
            // Extends the ALL query with two more arguments: lockObjects as a quoted literal and
            // RowIdentifier as a named parameter. Doubling single quotes keeps an embedded quote
            // inside the literal, so a'b becomes 'a''b'; a null lockObjects becomes ''.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PropertyOwnershipChange.ALL(PropertyFK, Offset, Take) + ",'" + (lockObjects ?? "").Replace("'", "''") + "', @RowIdentifier=" + RowIdentifier.ToString(CultureInfo.InvariantCulture));

            return DTO.PropertyOwnershipChange(reader);
        }
    }
}
