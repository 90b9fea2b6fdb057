/*
 * Reads EnumerationArea rows, inserts EnumerationCustomer rows, and checks an EnumerationArea
 * before it changes. Each read builds query text from OTWB.B fragments plus numbers or vetted
 * filters, passes it to Utils.V, and turns the reader into a list with DTO.EnumerationArea. The
 * insert first runs BusinessLogic.ValidateBeforePost, then builds its column and value strings one
 * field at a time for Utils.I. GetRecord reloads the stored row, rejects a stale SysRowVersion,
 * and may run permission lookups before returning that row.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models {
    public partial class CRUD {

        public static async Task<List<EnumerationArea>> EnumerationArea() {
            // Uses an empty filter and the default page number and size from Utils.
            var dataReader = await Utils.V(ErpWeb.Services.Models.EnumerationArea.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationArea>> EnumerationArea(int ID) {
            // Formatting the id with the invariant culture keeps the appended number independent
            // of the thread's culture.
            string SelectAllCommand = OTWB.B(1763677) + ID.ToString(CultureInfo.InvariantCulture);
            var dataReader = await Utils.V(SelectAllCommand);

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationArea>> EnumerationArea(string Filter1, string Filter2, string Filter3) {
            int TryParse;

            // Each filter must either equal the OTWB.B(1525) string, ignoring case, or parse as an
            // int, so "12" passes and "12a" throws with that filter's own message. The parsed
            // value is discarded and the raw string is spliced in. A null filter throws a
            // NullReferenceException at ToLower.
            if (Filter1.ToLower() != OTWB.B(1525) && !int.TryParse(Filter1, out TryParse)) { throw new Exception(OTWB.B(1763794)); };
            if (Filter2.ToLower() != OTWB.B(1525) && !int.TryParse(Filter2, out TryParse)) { throw new Exception(OTWB.B(1763879)); };
            if (Filter3.ToLower() != OTWB.B(1525) && !int.TryParse(Filter3, out TryParse)) { throw new Exception(OTWB.B(1763980)); };

            var dataReader = await Utils.V(OTWB.B(1764083) + Filter1 + OTWB.B(1764210) + Filter2 + OTWB.B(1764293) + Filter3 + OTWB.B(1508159));

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationArea>> EnumerationArea(string Where, int CurrentPage, int PageSize) {
            // Where, CurrentPage and PageSize go to EnumerationArea.ALL unchanged.
            var dataReader = await Utils.V(ErpWeb.Services.Models.EnumerationArea.ALL(Where, CurrentPage, PageSize));

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationArea>> EnumerationArea(string Where, string Filter, int CustomerID, int CurrentPage, int PageSize) {
            // Filter is appended only after IsFilterCondition accepts it, and CustomerID follows
            // as an invariant-culture number.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            var dataReader = await Utils.V(ErpWeb.Services.Models.EnumerationArea.ALL(Where, CurrentPage, PageSize) + OTWB.B(1493668) + Filter + OTWB.B(1493675) + CustomerID.ToString(CultureInfo.InvariantCulture));

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationArea>> EnumerationArea(string Where, int CurrentPage, int PageSize, string Extra) {
            // Extra is appended straight after the ALL text once IsFilterCondition accepts it.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            var dataReader = await Utils.V(ErpWeb.Services.Models.EnumerationArea.ALL(Where, CurrentPage, PageSize) + Extra);

            return DTO.EnumerationArea(dataReader);
        }

        public static async Task<List<EnumerationCustomer>> InsertEnumerationCustomerOnDB(EnumerationCustomer rec) {
            await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);

            // Fields collects column names, values collects their values, and Where collects
            // name-and-value pairs. The Substring(2) calls later drop the first two characters of
            // each string, where its leading separator sits.
            string Fields = "";
            string values = "";
            string Where = "";
            string SQL = "";
            string Str = "";
            // The true flag is passed to valNull for numeric fields, and the one-argument form is
            // used for text and date strings.
            Str = Utils.valNull(rec.EnumerationAreaFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1764386);
            Where = Where + (OTWB.B(1764425) + Str);

            Str = Utils.valNull(rec.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // Only CustomerFK goes into SQL, so the last argument to Utils.I carries just that one
            // pair. SQL always gets this fragment, which lets Substring(5) run without failing on
            // an empty string.
            SQL = SQL + OTWB.B(1540242) + Str;
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1498183);
            Where = Where + (OTWB.B(1498208) + Str);

            Str = Utils.valNull(Utils.ToDateString(rec.DateEnumerated));
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1764470);
            Where = Where + (OTWB.B(1764503) + Str);

            Str = Utils.valNull(rec.Notes);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1493949);
            Where = Where + (OTWB.B(1493964) + Str);

            Str = Utils.valNull(rec.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1492285);
            Where = Where + (OTWB.B(1492308) + Str);

            Str = Utils.valNull(Utils.ToDateString(rec.CreatedOn));
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1492337);
            Where = Where + (OTWB.B(1492360) + Str);

            // The last three columns take fixed OTWB.B strings rather than values from rec.
            Str = OTWB.B(1525);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1492389);
            Where = Where + (OTWB.B(1492412) + Str);

            Str = OTWB.B(1525);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1492441);
            Where = Where + (OTWB.B(1492464) + Str);

            Str = OTWB.B(1534);
            values = values + OTWB.B(2226) + Str;
            Fields += OTWB.B(1492493);
            Where = Where + (OTWB.B(1492516) + Str);

            var dataReader = await Utils.I(OTWB.B(1764542), Fields.Substring(2), values.Substring(2), Where.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.EnumerationCustomer(dataReader);
        }

        public async static Task<EnumerationArea> GetRecord(EnumerationArea rec) {
            var EnumerationAreaRecord = await EnumerationArea(rec.EntryID);
            // Exactly one stored row must match EntryID; zero or several rows throw.
            if (EnumerationAreaRecord == null || EnumerationAreaRecord.Count != 1) { throw new Exception(OTWB.B(1492669)); };
            var record = EnumerationAreaRecord[0];

            // A SysRowVersion that differs from the stored row means the caller's copy is stale,
            // so the change is refused.
            if (record.SysRowVersion != rec.SysRowVersion) { throw new Exception(OTWB.B(1492740)); };

            var c = record.CreatedBy;
            var u = rec.UpdatedBy;
            // The permission checks run only when both ids are present and the updater is not the
            // creator.
            if (u.HasValue && c.HasValue && c.Value != u.Value) {
                var rc = await DTO.Config(OTWB.B(14533) + u.Value.ToString() + OTWB.B(14705));
                // If any Config row exists for the updater, the remaining checks are skipped.
                if (rc == null || rc.Count == 0) {
                    var rec2 = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + record.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // If UserData gives no active, undeleted row, the scalar check is skipped and
                    // the record is returned.
                    if (rec2 != null && rec2.Count > 0 && rec2[0].IsActive && !rec2[0].IsDeleted) {
                        var dt = await Utils.GetDTAsync(OTWB.B(1492892) + u.Value.ToString() + OTWB.B(2226) + record.CreatedBy.Value.ToString() + OTWB.B(1492969));
                        // The change is refused when the scalar query returns nothing or its first
                        // cell equals the OTWB.B(1534) string.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            return record;
        }
    }
}
