/*
 * Reads bill details and inserts bill groups. ValidateUpdateAsync reloads a detail row and
 * enforces the SysRowVersion check. When the updater differs from the creator, it also runs the
 * Config, user and GetDTAsync ownership chain seen in the other CRUD methods. The read methods
 * build statements from BillDetails.ALL or from global::A.OTWB.B results, check filters or numeric
 * arguments first, and map readers through DTO.BillDetails. InsertAsync builds column, value, SET
 * and condition strings field by field and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored BillDetails row for item.EntryID. It throws when there is not exactly
        /// one row, when SysRowVersion differs, or when the ownership check fails.
        /// </summary>
        public async static Task<BillDetails> ValidateUpdateAsync(BillDetails item)
        {
            try
            {
                List<BillDetails> found;
                BillDetails existing;
                found = await (BillDetails(item.EntryID));
                if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
                existing = found[0];
                if (existing.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
                // The ownership chain runs only when UpdatedBy and the stored CreatedBy both have
                // values and differ.
                if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
                {
                    List<Config> configs = await (DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)));
                    // Any matching Config row returns the stored row at once, skipping the user
                    // and table checks.
                    if (configs != null && configs.Count > 0)
                        return existing;
                    else
                    {
                        // The lookup combines the session's UserEntryID and SessionID, the stored
                        // creator's id and two literal 1 values into one statement.
                        List<UserData> users = await (DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString()));
                        // Only an active, non-deleted user row leads to the GetDTAsync check;
                        // otherwise control falls through and the stored row is returned.
                        if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                        {
                            DataTable table = await (Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", ""));
                            // Refuses the update when the table is missing, has no rows, or its
                            // first cell equals the B(1534) result.
                            if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            {
                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                        }
                    }
                }
                return existing;
            }
            catch (Exception e8)
            {
                // throw; rethrows the caught exception with its original stack trace, so callers
                // see the same exception as if there were no try block; the other catch blocks
                // below behave the same way.
                throw;
            }
        }
        /// <summary>
        /// Reads the first page with Utils' default page number and size and an empty filter.
        /// </summary>
        public async static Task<List<BillDetails>> BillDetails()
        {
            try
            {
                SqlDataReader reader;
                reader = await (Utils.V(ErpWeb.Services.Models.BillDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        public async static Task<List<BillDetails>> BillDetails(int id)
        {
            try
            {
                SqlDataReader reader;
                // The id is appended using the invariant culture, so it always arrives as plain
                // digits with an optional minus sign.
                reader = await (Utils.V(global::A.OTWB.B(2560812) + id.ToString(CultureInfo.InvariantCulture)));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        /// <summary>
        /// Each of the eight arguments must either equal the B(1525) result after ToLower or parse
        /// as an Int32. The first failing argument throws its own message. A null argument throws
        /// NullReferenceException from ToLower.
        /// </summary>
        public async static Task<List<BillDetails>> Search(string value1, string value2, string value3, string value4, string value5, string value6, string value7, string value8)
        {
            try
            {
                int parsed = 0;
                SqlDataReader reader;
                if (value1.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value1, out parsed)) throw new Exception(global::A.OTWB.B(2113473));
                if (value2.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value2, out parsed)) throw new Exception(global::A.OTWB.B(1521111));
                if (value3.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value3, out parsed)) throw new Exception(global::A.OTWB.B(2560921));
                if (value4.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value4, out parsed)) throw new Exception(global::A.OTWB.B(2561032));
                if (value5.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value5, out parsed)) throw new Exception(global::A.OTWB.B(2561141));
                if (value6.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value6, out parsed)) throw new Exception(global::A.OTWB.B(2561252));
                if (value7.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value7, out parsed)) throw new Exception(global::A.OTWB.B(2561357));
                if (value8.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(value8, out parsed)) throw new Exception(global::A.OTWB.B(2561462));
                // The eight checked strings go into the statement in order, each between fixed B
                // pieces, as the original text rather than the parsed ints. For example, "007"
                // passes TryParse and is inserted as "007".
                reader = await (Utils.V(global::A.OTWB.B(2561551) + value1 + global::A.OTWB.B(1520474) + value2 + global::A.OTWB.B(2561670) + value3 + global::A.OTWB.B(2561763) + value4 + global::A.OTWB.B(2561862) + value5 + global::A.OTWB.B(2561963) + value6 + global::A.OTWB.B(2562058) + value7 + global::A.OTWB.B(2562153) + value8 + global::A.OTWB.B(1508159)));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        public async static Task<List<BillDetails>> WF(string filter, int @case, int id)
        {
            try
            {
                SqlDataReader reader;
                reader = await (Utils.V(ErpWeb.Services.Models.BillDetails.ALL(filter, @case, id)));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        public async static Task<List<BillDetails>> Paged(string filter, string clause, int count, int @case, int id)
        {
            // The clause is checked before the try block, so an invalid clause throws the plain
            // "Invalid filter" exception.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader reader;
                // After the ALL statement it appends a B piece, the checked clause, another B
                // piece, and count formatted with the invariant culture.
                reader = await (Utils.V(ErpWeb.Services.Models.BillDetails.ALL(filter, @case, id) + global::A.OTWB.B(1493668) + clause + global::A.OTWB.B(1493675) + count.ToString(CultureInfo.InvariantCulture)));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        public async static Task<List<BillDetails>> Filtered(string filter, int @case, int id, string clause)
        {
            // The checked clause is appended directly after the ALL statement.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader reader;
                reader = await (Utils.V(ErpWeb.Services.Models.BillDetails.ALL(filter, @case, id) + clause));
                return DTO.BillDetails(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
        /// <summary>
        /// Inserts a BillGroup. After validation, each field's valNull result is appended to values
        /// with matching column and SET pieces. BillGroupName and BelongsTo also go into the
        /// condition passed to Utils.I.
        /// </summary>
        public async static Task<List<BillGroup>> InsertAsync(BillGroup item)
        {
            try
            {
                string columns;
                string condition;
                string value;
                string values;
                string pairs;
                await (BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create));
                columns = "";
                condition = "";
                value = "";
                values = "";
                pairs = "";
                value = Utils.valNull(item.BillGroupName);
                condition = condition + global::A.OTWB.B(2562232) + value;
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562275);
                pairs = pairs + global::A.OTWB.B(2562306) + value;
                value = Utils.valNull(item.DueDays.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2169205);
                pairs = pairs + global::A.OTWB.B(2169224) + value;
                // Nullable rates are formatted with the invariant culture, so 2.5 becomes "2.5" on
                // any server culture. A null rate becomes an empty string before valNull.
                value = Utils.valNull(item.EarlyPaymentDiscountRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1554846);
                pairs = pairs + global::A.OTWB.B(1554899) + value;
                value = Utils.valNull(item.LatePaymentInterestRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1555180);
                pairs = pairs + global::A.OTWB.B(1555231) + value;
                value = Utils.valNull(item.EarlyPaymentDaysForDiscount.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562343);
                pairs = pairs + global::A.OTWB.B(2562402) + value;
                value = Utils.valNull(item.LatePaymentDaysForInterest.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562467);
                pairs = pairs + global::A.OTWB.B(2562524) + value;
                value = Utils.valNull(item.Notes1);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562587);
                pairs = pairs + global::A.OTWB.B(2562604) + value;
                value = Utils.valNull(item.Notes2);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562627);
                pairs = pairs + global::A.OTWB.B(2562644) + value;
                value = Utils.valNull(item.Notes3);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562667);
                pairs = pairs + global::A.OTWB.B(2562684) + value;
                value = Utils.valNull(item.Notes4);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(2562707);
                pairs = pairs + global::A.OTWB.B(2562724) + value;
                value = Utils.valNull(item.CreatedBy.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1492285);
                pairs = pairs + global::A.OTWB.B(1492308) + value;
                value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1492337);
                pairs = pairs + global::A.OTWB.B(1492360) + value;
                // These three columns take fixed B results rather than values from the entity.
                value = global::A.OTWB.B(1525);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1492389);
                pairs = pairs + global::A.OTWB.B(1492412) + value;
                value = global::A.OTWB.B(1525);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1492441);
                pairs = pairs + global::A.OTWB.B(1492464) + value;
                value = global::A.OTWB.B(1534);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1492493);
                pairs = pairs + global::A.OTWB.B(1492516) + value;
                value = Utils.valNull(item.Email);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1677253);
                pairs = pairs + global::A.OTWB.B(1677268) + value;
                value = Utils.valNull(item.DepartmentFK.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1596464);
                pairs = pairs + global::A.OTWB.B(1596493) + value;
                value = Utils.valNull(item.BelongsTo.ToString(), true);
                // BelongsTo is the second field added to the condition, so the condition combines
                // BillGroupName and BelongsTo.
                condition = condition + global::A.OTWB.B(1524608) + value;
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1524643);
                pairs = pairs + global::A.OTWB.B(1524666) + value;
                value = Utils.valNull(item.ParentFK.ToString(), true);
                values = values + global::A.OTWB.B(2226) + value;
                columns += global::A.OTWB.B(1515435);
                pairs = pairs + global::A.OTWB.B(1515456) + value;
                SqlDataReader reader;
                // Substring(2) drops the first two characters of columns, values and pairs, and
                // Substring(5) drops the first five of condition. A Replace between two B results
                // is then applied to the condition before Utils.I, and the reader is mapped by
                // DTO.BillGroup.
                reader = await (Utils.I(global::A.OTWB.B(2562747), columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
                return DTO.BillGroup(reader);
            }
            catch (Exception e8)
            {
                throw;
            }
        }
    }
}
