/*
 * Creates, reads, pages, updates and deletes vendor card records, turning each query result into a
 * list of VendorCard objects through DTO.VendorCard. Writes call BusinessLogic.ValidateBeforePost
 * first. PostData then builds matching column, value and assignment lists plus a key filter from
 * the card's fields. PutData and DeleteData load the stored row through GetData, which stops the
 * call unless exactly one row matches and its SysRowVersion equals the caller's. PutData sends
 * only the fields whose formatted value differs from the stored one, and returns null when nothing
 * differs.
 */
using ErpWeb.Services.MyCode;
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
        /// The id is formatted with the invariant culture so the query text does not depend on the
        /// server's regional settings.
        /// </summary>
        public static async Task<List<VendorCard>> VendorCard(int entryId)
        {
            return DTO.VendorCard((await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2936759) + entryId.ToString(CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Each argument must equal the B(1525) string after ToLower or parse as an int, otherwise
        /// an exception is thrown before any query runs. For example "3" passes and "abc" throws. A
        /// null argument fails at ToLower with a NullReferenceException. Accepted text is appended
        /// to the query exactly as given.
        /// </summary>
        public static async Task<List<VendorCard>> VendorCardPaged(string pageNumber, string pageSize)
        {
            if (pageNumber.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(pageNumber, out var _)) throw new Exception(global::A.OTWB.B(1992255));
            if (pageSize.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(pageSize, out var _)) throw new Exception(global::A.OTWB.B(2936866));
            return DTO.VendorCard((await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2936943) + pageNumber + global::A.OTWB.B(2936389) + pageSize)));
        }

        public static async Task<List<VendorCard>> AllVendorCards()
        {            
            // Page arguments 1 and 25 are fixed here, so the size of the result depends on what
            // VendorCard.ALL does with them.
            return DTO.VendorCard((await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VendorCard.ALL($"{A.OTWB.B(1525)}", 1, 25))));
        }

        /// <summary>
        /// Validation runs before any list is built, so a rejected card causes no write. Each field
        /// appends to the same lists in the same order, keeping columns and values aligned by
        /// position.
        /// </summary>
        public static async Task<List<VendorCard>> PostData(VendorCard vendorCard)
        {
            string where = global::A.OTWB.B(1525);
            string values = global::A.OTWB.B(1525); string value = global::A.OTWB.B(1525); string columns = global::A.OTWB.B(1525); string assignments = global::A.OTWB.B(1525);
            await BusinessLogic.ValidateBeforePost(vendorCard, CrudAction.Create);

            columns = global::A.OTWB.B(1525);
            where = global::A.OTWB.B(1525);
            values = global::A.OTWB.B(1525);
            value = global::A.OTWB.B(1525);
            assignments = global::A.OTWB.B(1525);
            //add

            value = Utils.valNull(vendorCard.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1991749) + value;
            // NfcCardFK and VendorFK are the only fields added to the filter as well as to the
            // insert lists.
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1991784);
            assignments = assignments + global::A.OTWB.B(1991807) + value;

            value = Utils.valNull(vendorCard.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(2936389) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1954547);
            assignments = assignments + global::A.OTWB.B(1954568) + value;

            // A null limit becomes an empty string before valNull, so missing limits are still
            // written as a positional value and the value list does not shift.
            value = Utils.valNull(vendorCard.TransactionLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2936422);
            assignments = assignments + global::A.OTWB.B(2936463) + value;

            value = Utils.valNull(vendorCard.TransactionLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2936510);
            assignments = assignments + global::A.OTWB.B(2936551) + value;

            value = Utils.valNull(vendorCard.DailyLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2936598);
            assignments = assignments + global::A.OTWB.B(2936627) + value;

            value = Utils.valNull(vendorCard.DailyLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2936662);
            assignments = assignments + global::A.OTWB.B(2936691) + value;

            value = Utils.valNull(vendorCard.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            // CreatedOn is passed to valNull without the second argument, unlike the other fields,
            // so dates are formatted by ToDateString and handled differently.
            value = Utils.valNull(Utils.ToDateString(vendorCard.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns receive fixed values from the B strings rather than from the
            // card.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;


            // Substring(2) and Substring(5) drop a fixed number of leading characters, so they
            // depend on the prefixes added by the first append to each list. Reordering the field
            // blocks or changing those prefix strings would change what is trimmed.
            var result = await Utils.I(global::A.OTWB.B(2936726), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VendorCard(result);
        }

        /// <summary>
        /// Old values come from GetData, which throws when the row is missing or its SysRowVersion
        /// differs from the caller's. A stale edit therefore stops before any change list is sent.
        /// </summary>
        public static async Task<List<VendorCard>> PutData(VendorCard vendorCard)
        {
            string where = global::A.OTWB.B(1525);
            string changes = global::A.OTWB.B(1525); string value = global::A.OTWB.B(1525); string oldValue = global::A.OTWB.B(1525);
            VendorCard existing;
            await BusinessLogic.ValidateBeforePost(vendorCard, CrudAction.Edit);

            changes = global::A.OTWB.B(1525);
            where = global::A.OTWB.B(1525);
            value = global::A.OTWB.B(1525);
            oldValue = global::A.OTWB.B(1525);
            // This must run before the comparisons, because existing supplies every old value
            // below.
            existing = await ErpWeb.Services.Models.CRUD.GetData(vendorCard);

            //compare
            value = Utils.valNull(vendorCard.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + value;

            // New and old values pass through the same formatting, so the comparison is between
            // formatted strings. If both limits are null they format identically and the field is
            // left out.
            value = Utils.valNull(vendorCard.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.NfcCardFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1991807) + value;

            value = Utils.valNull(vendorCard.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.VendorFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1954568) + value;

            value = Utils.valNull(vendorCard.TransactionLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(existing.TransactionLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(2936463) + value;

            value = Utils.valNull(vendorCard.TransactionLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(existing.TransactionLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(2936551) + value;

            value = Utils.valNull(vendorCard.DailyLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(existing.DailyLimitDr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(2936627) + value;

            value = Utils.valNull(vendorCard.DailyLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(existing.DailyLimitCr?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(2936691) + value;

            // UpdatedBy is nullable, and a null gives an empty string from Nullable ToString, so
            // clearing it counts as a change when a value was stored.
            value = Utils.valNull(vendorCard.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(vendorCard.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492464) + value;

            value = Utils.valNull(vendorCard.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes = changes + global::A.OTWB.B(1492516) + value;

            // If no field differs, no write is issued and the caller receives null rather than an
            // empty list.
            if (changes != global::A.OTWB.B(1525))
            {
                var result = await Utils.K(global::A.OTWB.B(2936726), changes.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.VendorCard(result);
            }
            else return null;
        }

        /// <summary>
        /// The stored record is read through GetData and the returned object is not used further.
        /// The call still matters because GetData throws on a missing row or a row-version
        /// mismatch, which blocks the delete.
        /// </summary>
        public static async Task<int> DeleteData(VendorCard vendorCard)
        {
            string where = global::A.OTWB.B(1525); 
            string id = null;
            await BusinessLogic.ValidateBeforePost(vendorCard, CrudAction.Delete);

            where = global::A.OTWB.B(1525);
            id = null;
            var existing = await CRUD.GetData(vendorCard);
            //compare

            id = vendorCard.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) { id = global::A.OTWB.B(1525); }
            where = where + global::A.OTWB.B(1492638) + id;

            return await Utils.M(global::A.OTWB.B(2936726), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the record by EntryID and acts as the shared precondition check for updates and
        /// deletes. A result that is null or has any count other than one throws, and so does a
        /// SysRowVersion that differs from the caller's.
        /// </summary>
        public async static Task<VendorCard> GetData(VendorCard vendorCard)
        {
            List<VendorCard> cards = await VendorCard(vendorCard.EntryID);
            if (!(cards != null && cards.Count == 1)) throw new Exception(global::A.OTWB.B(1492669));
            VendorCard current = cards[0];
            if (!(current.SysRowVersion == vendorCard.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The extra check applies only when both UpdatedBy and CreatedBy have values and they
            // differ. For example, UpdatedBy 7 against CreatedBy 7 skips it, and UpdatedBy 7
            // against CreatedBy 3 enters it.
            if (vendorCard.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != vendorCard.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + vendorCard.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // The user lookup runs only when the config query for the updating user returns no
                // rows.
                if (configs == null || configs.Count == 0)
                {
                    // The creator is looked up using the session's user entry id and session id.
                    // If the session has no value, the B(1525) string is used in its place.
                    List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);

                    // The final query runs only when the first user row is active and not deleted.
                    // If no user row is found, the update is allowed.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + vendorCard.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                        // A null table, an empty table, or a first cell equal to the B(1534)
                        // string all reject the operation.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

    }


}
