/*
 * Reads TaxFilingDetails rows and creates, updates and deletes TaxFilingParties rows. The reads
 * join OTWB.B pieces with formatted arguments, pass the text to MyCode.Utils.V and map it through
 * DTO.TaxFilingDetails. Every write first calls BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and delete then call TaxFilingPartiesAsync, which throws on a missing row, a
 * stale SysRowVersion or an unapproved editor. Create sends column, value and assignment lists
 * plus key conditions to Utils.I. Update sends only the changed columns to Utils.K, and delete
 * sends the EntryID condition to Utils.M; all three use the table text from OTWB.B(2880152).
 */
using A;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is appended as invariant-culture digits after a fixed piece of query text.
        /// </summary>
        public async static Task<List<TaxFilingDetails>> GetTaxFilingDetails(int id)
        {
            SqlDataReader reader = await MyCode.Utils.V(OTWB.B(2879690) + id.ToString(CultureInfo.InvariantCulture));
            var result = DTO.TaxFilingDetails(reader);
            return result;
        }

        /// <summary>
        /// Each key must either equal, case-insensitively, the text from OTWB.B(1525) or parse as
        /// an int, and each position throws its own message. For example, firstKey "42" passes
        /// while "4x2" throws the first key's message. The checked keys are then spliced raw
        /// between fixed pieces.
        /// </summary>
        public async static Task<List<TaxFilingDetails>> GetTaxFilingDetails(
            string firstKey,
            string secondKey,
            string thirdKey,
            string fourthKey
        )
        {
            // parsed only serves as the out target for TryParse; the original strings are what
            // reach the query.
            int parsed;
            if (firstKey.ToLower() != OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
                throw new Exception(OTWB.B(1602909));

            if (secondKey.ToLower() != OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
                throw new Exception(OTWB.B(2493630));

            if (thirdKey.ToLower() != OTWB.B(1525) && !int.TryParse(thirdKey, out parsed))
                throw new Exception(OTWB.B(2493719));

            if (fourthKey.ToLower() != OTWB.B(1525) && !int.TryParse(fourthKey, out parsed))
                throw new Exception(OTWB.B(1853001));

            SqlDataReader reader = await MyCode.Utils.V(OTWB.B(2879809) + firstKey + OTWB.B(2493132) + secondKey + OTWB.B(2493249) + thirdKey + OTWB.B(1854488) + fourthKey + OTWB.B(1508159));
            var result = DTO.TaxFilingDetails(reader);
            return result;
        }

        /// <summary>
        /// Passes filter and paging straight to TaxFilingDetails.ALL, with nothing appended.
        /// </summary>
        public async static Task<List<TaxFilingDetails>> GetTaxFilingDetails(string filter, int start, int length)
        {
            SqlDataReader reader = await MyCode.Utils.V(Models.TaxFilingDetails.ALL(filter, start, length));
            var result = DTO.TaxFilingDetails(reader);
            return result;
        }

        public async static Task<List<TaxFilingDetails>> GetTaxFilingDetails(
            string filter,
            string column,
            int value,
            int start,
            int length
        )
        {
            // The column name must pass IsColumnName before it is spliced in. The
            // ArgumentException names the column parameter, and the value is appended as invariant
            // digits.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingDetails.ALL(filter, start, length) + OTWB.B(1493668) + column + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            var result = DTO.TaxFilingDetails(reader);
            return result;
        }

        public async static Task<List<TaxFilingDetails>> GetTaxFilingDetails(
            string filter,
            int start,
            int length,
            string clause
        )
        {
            // clause is appended verbatim after ALL's text only once IsFilterCondition accepts it.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.TaxFilingDetails.ALL(filter, start, length) + clause);
            var result = DTO.TaxFilingDetails(reader);
            return result;
        }

        /// <summary>
        /// Validates with Create, then appends one piece per field to values, columns and
        /// assignments in the same field order. Only the three foreign keys also go into keys, so
        /// they form the match conditions passed to Utils.I.
        /// </summary>
        public async static Task<List<TaxFilingParties>> CreateTaxFilingParties(TaxFilingParties item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string keys = "";
            string value = "";
            string values = "";
            string assignments = "";

            // The int keys are formatted with the invariant culture, so the SQL gets plain digits.
            value = MyCode.Utils.valNull(item.TaxFilingFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + OTWB.B(1602597) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1602636);
            assignments = assignments + OTWB.B(1602663) + value;

            value = MyCode.Utils.valNull(item.FilingPartyFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + OTWB.B(2879936) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2879979);
            assignments = assignments + OTWB.B(2880010) + value;

            value = MyCode.Utils.valNull(item.FilingRoleFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + OTWB.B(2880047) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2880088);
            assignments = assignments + OTWB.B(2880117) + value;

            // CreatedBy and CreatedOn are written on insert but not added to keys, so they play no
            // part in matching.
            value = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;

            // The last three columns take fixed texts from OTWB.B rather than item values.
            // PostTaxFilingPayments uses the same three pieces.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;

            // The first two characters of columns, values and assignments, and the first five of
            // keys, are cut. Each list therefore has to begin with a separator of that length, and
            // keys always has the three key pieces.
            SqlDataReader reader = await MyCode.Utils.I(
                OTWB.B(2880152),
                columns.Substring(2),
                values.Substring(2),
                assignments.Substring(2),
                keys
                    .Substring(
                        5
                    ).Replace(
                        OTWB.B(1492606),
                            OTWB.B(1492621)
                    )
            );
            var result = DTO.TaxFilingParties(reader);
            return result;
        }

        /// <summary>
        /// Validates with Edit, fetches the stored row through TaxFilingPartiesAsync, and puts
        /// EntryID only into keys. It compares TaxFilingFK, FilingPartyFK, FilingRoleFK, UpdatedBy,
        /// UpdatedOn and IsDeleted as formatted text. CreatedBy and CreatedOn are never sent.
        /// </summary>
        public async static Task<List<TaxFilingParties>> UpdateTaxFilingParties(TaxFilingParties item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            string changes = "";
            string keys = "";
            string newValue = "";
            string oldValue = "";

            // This call also does the concurrency and approval checks; a conflict throws before
            // any comparison.
            TaxFilingParties existing = await TaxFilingPartiesAsync(item);

            newValue =
                MyCode.Utils.valNull(
                    item.EntryID
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );
            keys = keys + OTWB.B(1492638) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    item.TaxFilingFK
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );
            oldValue =
                MyCode.Utils.valNull(
                    existing.TaxFilingFK
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );

            // Only a differing value adds a fragment: stored TaxFilingFK 3 with item 4 appends
            // one, while 3 against 3 appends nothing.
            if (newValue != oldValue) changes = changes + OTWB.B(1602663) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    item.FilingPartyFK.
                        ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );
            oldValue =
                MyCode.Utils.valNull(
                    existing.FilingPartyFK
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );

            if (newValue != oldValue) changes = changes + OTWB.B(2880010) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    item.FilingRoleFK
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );
            oldValue =
                MyCode.Utils.valNull(
                    existing.FilingRoleFK
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );

            if (newValue != oldValue) changes = changes + OTWB.B(2880117) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    item.UpdatedBy
                        .ToString(), true
                );
            oldValue =
                MyCode.Utils.valNull(
                    existing.UpdatedBy
                        .ToString(), true
                );
            // UpdatedBy uses plain ToString, so a matching editor ID leaves the column out of the
            // update.
            if (newValue != oldValue) changes = changes + OTWB.B(1492412) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    MyCode.Utils.ToDateString(
                        item.UpdatedOn
                    )
                );
            oldValue =
                MyCode.Utils.valNull(
                    MyCode.Utils.ToDateString(
                        existing.UpdatedOn
                    )
                );
            // Dates are compared after Utils.ToDateString, so a difference the date text does not
            // show is not detected.
            if (newValue != oldValue) changes = changes + OTWB.B(1492464) + newValue;

            newValue =
                MyCode.Utils.valNull(
                    item.IsDeleted
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );
            oldValue =
                MyCode.Utils.valNull(
                    existing.IsDeleted
                        .ToString(
                            CultureInfo.InvariantCulture
                        ), true
                );

            if (newValue != oldValue) changes = changes + OTWB.B(1492516) + newValue;

            // With no differences, Utils.K is not called and null is returned.
            if (changes == "")
                return null;

            // changes loses its leading two characters and keys its leading five before both go to
            // Utils.K.
            SqlDataReader reader = await MyCode.Utils.K(
                OTWB.B(2880152),
                changes.Substring(2),
                keys.Substring(5)
                    .Replace(
                        OTWB.B(1492606),
                        OTWB.B(1492621)
                    )
            );
            var result = DTO.TaxFilingParties(reader);
            return result;
        }

        /// <summary>
        /// Validates with Delete. TaxFilingPartiesAsync runs only to throw on a missing, stale or
        /// unapproved row, and its returned row is discarded. The int from Utils.M is returned as
        /// is.
        /// </summary>
        public async static Task<int> DeleteTaxFilingParties(TaxFilingParties item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);

            string keys = "";

            await TaxFilingPartiesAsync(item);

            string entryId =
                    item.EntryID
                        .ToString(
                            CultureInfo.InvariantCulture
                        );

            if (string.IsNullOrEmpty(entryId))
                entryId = OTWB.B(1525);

            // EntryID is the only delete condition.
            keys = keys + OTWB.B(1492638) + entryId;

            int result = await MyCode.Utils.M(
                OTWB.B(2880152),
                keys
                    .Substring(
                        5
                    ).Replace(
                        OTWB.B(1492606),
                        OTWB.B(1492621)
                    )
            );
            return result;
        }
    }
}
