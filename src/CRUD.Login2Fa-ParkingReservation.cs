/*
 * Reads Login2Fa rows and inserts, updates and deletes ParkingReservation rows. Each method
 * assembles SQL text from OTWB.B fragments and formatted record values, hands it to a Utils
 * method, and maps the returned SqlDataReader into typed lists through DTO. Every write first
 * awaits BusinessLogic.ValidateBeforePost with the matching Utils.CrudAction, so validation runs
 * before any SQL is built. Insert fills four parallel strings for one call to Utils.I. Update and
 * delete first load a baseline row through ParkingReservationPOST, and update sends only the
 * columns whose formatted value differs from that baseline.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Xml.XPath;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Login2Fa>> Login2FaSelect(int value)
        {
            // The int is formatted with the invariant culture, so the digits appended to the
            // OTWB.B(1826445) fragment do not depend on the server culture. The reader from
            // Utils.V goes straight to DTO.Login2Fa for mapping.
            SqlDataReader reader = await Utils.V(OTWB.B(1826445) + value.ToString(CultureInfo.InvariantCulture));

            return DTO.Login2Fa(reader);
        }

        public static async Task<List<Login2Fa>> Login2FaSelect(string value)
        {
            // Only two forms pass: text that equals OTWB.B(1525) after lowercasing, or text that
            // parses as an int. For example "42" passes, while "42 OR 1" throws before any SQL is
            // assembled. A null value throws at ToLower. The parsed number is not reused; value
            // itself is appended unchanged after OTWB.B(1826548).
            if (value.ToLower() != OTWB.B(1525) && !int.TryParse(value, out int number))
            {
                throw new Exception(OTWB.B(1560327));
            }

            SqlDataReader reader = await Utils.V(OTWB.B(1826548) + value);

            return DTO.Login2Fa(reader);
        }

        public static async Task<List<Login2Fa>> Login2FaList(string mode, int start, int count)
        {
            // Login2Fa.ALL builds the base statement from mode, start and count, and this overload
            // adds nothing to it.
            SqlDataReader reader = await Utils.V(Login2Fa.ALL(mode, start, count));

            return DTO.Login2Fa(reader);
        }

        public static async Task<List<Login2Fa>> Login2FaList(string mode, string fieldName, int fieldValue, int start, int count)
        {
            // The column name is spliced into the statement as raw text, so it must pass
            // IsColumnName first. A failure throws ArgumentException naming fieldName, and nothing
            // is sent. fieldValue is an int formatted with the invariant culture, so it adds only
            // digits and an optional minus sign.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader reader = await Utils.V(Login2Fa.ALL(mode, start, count) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));

            return DTO.Login2Fa(reader);
        }

        public static async Task<List<Login2Fa>> Login2FaList(string mode, int start, int count, string condition)
        {
            // condition is appended directly after the base statement, so it must carry its own
            // leading keyword or operator. IsFilterCondition must accept it, or a plain Exception
            // is thrown before anything runs.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Login2Fa.ALL(mode, start, count) + condition);

            return DTO.Login2Fa(reader);
        }

        public static async Task<List<ParkingReservation>> ParkingReservationInsert(ParkingReservation ParkingReservationRow)
        {
            // Validation runs with CrudAction.Create before any string is built; if it throws, no
            // SQL is sent.
            await BusinessLogic.ValidateBeforePost(ParkingReservationRow, Utils.CrudAction.Create);

            // Four accumulators grow field by field. keyFilter collects only ParkingLocationFK,
            // VehicleFK and DateGranted, while columns, values and setClause get an entry for
            // every field. Each append starts with its own separator fragment, which the Substring
            // calls before Utils.I remove once.
            string columns = "";
            string keyFilter = "";
            string values = "";
            string setClause = "";

            // Numeric keys pass true as valNull's second argument, while date fields coming from
            // Utils.ToDateString use the one-argument form; keep this pairing when adding a
            // column.
            string value = Utils.valNull(ParkingReservationRow.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            keyFilter += OTWB.B(1577752) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1577803);
            setClause += OTWB.B(1577842) + value;
            value = Utils.valNull(ParkingReservationRow.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            keyFilter += OTWB.B(1577094) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1529957);
            setClause += OTWB.B(1529980) + value;
            value = Utils.valNull(Utils.ToDateString(ParkingReservationRow.DateGranted));
            keyFilter += OTWB.B(1805981) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1742278);
            setClause += OTWB.B(1742305) + value;
            // From DateRevoked onward, fields go into columns, values and setClause but not into
            // keyFilter.
            value = Utils.valNull(Utils.ToDateString(ParkingReservationRow.DateRevoked));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1806020);
            setClause += OTWB.B(1806047) + value;
            value = Utils.valNull(ParkingReservationRow.BillDetailsFK.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1547161);
            setClause += OTWB.B(1547192) + value;
            value = Utils.valNull(ParkingReservationRow.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            setClause += OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(ParkingReservationRow.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            setClause += OTWB.B(1492360) + value;
            // The last three columns take fixed OTWB.B values rather than fields of
            // ParkingReservationRow, so the record's own values for them are not written on
            // insert.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            setClause += OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            setClause += OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            setClause += OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) cut a fixed-length lead from each accumulated string,
            // matching the separator added by the first append; if a separator fragment changes
            // length, these offsets must change with it. The Replace applies to keyFilter only.
            // None of the strings can be empty here, because every field appends unconditionally.
            SqlDataReader reader = await Utils.I(OTWB.B(1826657), columns.Substring(2), values.Substring(2), setClause.Substring(2), keyFilter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            List<ParkingReservation> result = DTO.ParkingReservation(reader);
            return result;
        }

        public static async Task<List<ParkingReservation>> ParkingReservationUpdate(ParkingReservation ParkingReservationRow)
        {
            await BusinessLogic.ValidateBeforePost(ParkingReservationRow, Utils.CrudAction.Edit);

            string setClause = "";
            string whereClause = "";
            // The row from ParkingReservationPOST is the baseline. Each field of
            // ParkingReservationRow is formatted the same way as its baseline counterpart and
            // compared as text, so only changed columns reach setClause.
            ParkingReservation ParkingReservationRowPrevious = await ParkingReservationPOST(ParkingReservationRow);

            // EntryID forms the whole where clause and is never compared, so it selects the row
            // rather than changing it.
            string currentValue = Utils.valNull(ParkingReservationRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause += OTWB.B(1492638) + currentValue;

            currentValue = Utils.valNull(ParkingReservationRow.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            string previousValue = Utils.valNull(ParkingReservationRowPrevious.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue) setClause += OTWB.B(1577842) + currentValue;

            // Example: if only VehicleFK differs from the baseline, setClause ends up holding just
            // the VehicleFK fragment, and every other column is left out of the statement.
            currentValue = Utils.valNull(ParkingReservationRow.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            previousValue = Utils.valNull(ParkingReservationRowPrevious.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue) setClause += OTWB.B(1529980) + currentValue;

            currentValue = Utils.valNull(Utils.ToDateString(ParkingReservationRow.DateGranted));
            previousValue = Utils.valNull(Utils.ToDateString(ParkingReservationRowPrevious.DateGranted));
            if (currentValue != previousValue)
            {
                setClause += OTWB.B(1742305) + currentValue;
            }

            currentValue = Utils.valNull(Utils.ToDateString(ParkingReservationRow.DateRevoked));
            previousValue = Utils.valNull(Utils.ToDateString(ParkingReservationRowPrevious.DateRevoked));
            if (currentValue != previousValue) setClause += OTWB.B(1806047) + currentValue;

            currentValue = Utils.valNull(ParkingReservationRow.BillDetailsFK.ToString(), true);
            previousValue = Utils.valNull(ParkingReservationRowPrevious.BillDetailsFK.ToString(), true);
            if (currentValue != previousValue) setClause += OTWB.B(1547192) + currentValue;

            // This method writes UpdatedBy, UpdatedOn and IsDeleted but not CreatedBy or
            // CreatedOn, so the creation fields are not touched here.
            currentValue = Utils.valNull(ParkingReservationRow.UpdatedBy.ToString(), true);
            previousValue = Utils.valNull(ParkingReservationRowPrevious.UpdatedBy.ToString(), true);
            if (currentValue != previousValue) setClause += OTWB.B(1492412) + currentValue;

            currentValue = Utils.valNull(Utils.ToDateString(ParkingReservationRow.UpdatedOn));
            previousValue = Utils.valNull(Utils.ToDateString(ParkingReservationRowPrevious.UpdatedOn));
            if (currentValue != previousValue) setClause += OTWB.B(1492464) + currentValue;

            currentValue = Utils.valNull(ParkingReservationRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previousValue = Utils.valNull(ParkingReservationRowPrevious.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (currentValue != previousValue) setClause += OTWB.B(1492516) + currentValue;

            // When nothing differs, the method returns null rather than an empty list and sends no
            // statement, so callers must check for null. The check also keeps Substring(2) from
            // running on an empty string, which would throw.
            if (setClause == "") return null;

            // Utils.K receives the table fragment, the set list without its leading separator, and
            // the where clause with its lead cut and OTWB.B(1492606) replaced by OTWB.B(1492621).
            SqlDataReader reader = await Utils.K(OTWB.B(1826657), setClause.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.ParkingReservation(reader);
        }

        public static async Task<int> ParkingReservationDelete(ParkingReservation ParkingReservationRow)
        {
            await BusinessLogic.ValidateBeforePost(ParkingReservationRow, Utils.CrudAction.Delete);

            string whereClause = "";
            ParkingReservation ParkingReservationRowPrevious = await ParkingReservationPOST(ParkingReservationRow);
            string entryId = ParkingReservationRow.EntryID.ToString(CultureInfo.InvariantCulture);

            // If the formatted EntryID text is empty, the OTWB.B(1525) fragment is used in its
            // place, so the where clause is never left without a value.
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = OTWB.B(1525);
            }

            whereClause += OTWB.B(1492638) + entryId;

            // The int from Utils.M is returned to the caller unchanged.
            int deleted = await Utils.M(OTWB.B(1826657), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return deleted;
        }
    }
}
