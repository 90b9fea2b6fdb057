/*
 * Loads PrepaidDuration rows by id, phone text, page, sort column or filter suffix, and inserts
 * PrepaidParking rows. The PrepaidDuration(PrepaidDuration) overload runs the load-and-check
 * sequence used before a change. It requires exactly one stored row and a matching SysRowVersion.
 * When a different user edits, it also requires either a Config row for the editor or a permission
 * query that does not refuse. The query overloads pass text to Utils.V and map the result with
 * DTO.PrepaidDuration. PrepaidParking builds four strings field by field and hands them to
 * Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models { public partial class CRUD {

///prepaid duration
public static async Task<PrepaidDuration> PrepaidDuration(PrepaidDuration PrepaidDuration) {
            // Only the caller's EntryID is used for the lookup; the other fields matter only for
            // the version and user checks.
            var prepaidDurations = await CRUD.PrepaidDuration(PrepaidDuration.EntryID);
            if (prepaidDurations == null || prepaidDurations.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            // Zero or several rows both throw, so the single remaining row is the one compared
            // below.
            var exisitngPrepaidDuration = prepaidDurations[0];
            // A SysRowVersion different from the stored one means the row changed after the caller
            // read it, so the method throws.
            if (exisitngPrepaidDuration.SysRowVersion != PrepaidDuration.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The check runs only when the editor and the creator are both known and differ; a
            // user editing their own row gets the stored row back directly.
            if (PrepaidDuration.UpdatedBy.HasValue && exisitngPrepaidDuration.CreatedBy.HasValue &&
                exisitngPrepaidDuration.CreatedBy.Value != PrepaidDuration.UpdatedBy.Value) {
                var config = await DTO.Config(global::A.OTWB.B(14533) + PrepaidDuration.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // The creator and permission checks sit inside this test, so any Config row for
                // the editor skips them and the stored row is returned.
                if (config == null || config.Count == 0) {
                    var dt = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                        + global::A.OTWB.B(393186) + exisitngPrepaidDuration.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The permission query runs only for a creator found active and not deleted.
                    // An unknown, inactive or deleted creator lets the row through unchecked.
                    if (dt != null && dt.Count > 0 && dt[0].IsActive && !dt[0].IsDeleted) {
                        var externalMiddlewareData = await Utils.GetDTAsync(
global::A.OTWB.B(1492892) + PrepaidDuration.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + exisitngPrepaidDuration.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // A missing table, no rows, or a first cell equal to the B(1534) value all
                        // throw.
                        if (externalMiddlewareData == null || externalMiddlewareData.Rows.Count == 0 || externalMiddlewareData.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { 
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return exisitngPrepaidDuration;
        }

public static async Task<List<PrepaidDuration>> PrepaidDuration(DataTable prepaidduration) {
            // The conversion runs synchronously; Task.FromResult only wraps the finished list so
            // this overload matches the async ones.
            return await Task.FromResult(Utils.ConvertClassFromDataTable<PrepaidDuration>(prepaidduration));
        }

        public static async Task<List<PrepaidDuration>> PrepaidDuration(int entryID) {
            return DTO.PrepaidDuration(await Utils.V(global::A.OTWB.B(1795932) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PrepaidDuration>> PrepaidParkingByPhone(string q) {
            // A null q throws at ToLower. Text longer than 150 characters throws unless it equals
            // the B(1525) value, ignoring case.
            if (q.ToLower() != global::A.OTWB.B(1525) && q.Length > 150)
                throw new Exception(global::A.OTWB.B(1796049));
            // Despite its name, the phone search maps its rows through DTO.PrepaidDuration and
            // returns PrepaidDuration objects.
            return DTO.PrepaidDuration(await Utils.V(global::A.OTWB.B(1796183) + Utils.SingleQuotesExceptNull(q)));
        }

        public async static Task<List<PrepaidDuration>> PrepaidDuration(string filter, int pageNumber, int pageSize) {
            return DTO.PrepaidDuration(await Utils.V(ErpWeb.Services.Models.PrepaidDuration.ALL(filter, pageNumber, pageSize)));
        }

        public async static Task<List<PrepaidDuration>> PrepaidDuration(string filter, string field, int value, int pageNumber, int pageSize) {
            // Only field is tested with IsColumnName. value is an int formatted with
            // InvariantCulture, so it adds only digits and possibly a minus sign.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.PrepaidDuration(await Utils.V(ErpWeb.Services.Models.PrepaidDuration.ALL(filter, pageNumber, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<PrepaidDuration>> PrepaidDuration(string filter, int pageNumber, int pageSize, string suffix) {
            // suffix is appended verbatim after the paged query, so IsFilterCondition is its only
            // check.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.PrepaidDuration(await Utils.V(ErpWeb.Services.Models.PrepaidDuration.ALL(filter, pageNumber, pageSize) + suffix));
        }
//prepaid duration

///prepaid parking
public static async Task<List<PrepaidParking>> PrepaidParking(PrepaidParking prepaidparking) {
            // Create validation runs before any string is built, so a rejected record never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(prepaidparking, Utils.CrudAction.Create);

            // queryn collects column pieces, queryv the matching values, and queryu
            // piece-plus-value pairs, while queryf holds the ParkingID key. Every field step
            // appends to the first three in the same order, which keeps columns and values
            // aligned.
            string queryf = "", queryn = "", queryv = "", queryu = "", v = "";

            // ParkingID feeds queryf as the key and is also the first column inserted. valNull
            // gets true for every non-date value, including AuthorisedPhone, and no flag for
            // EndDate and CreatedOn.
            v = Utils.valNull(prepaidparking.ParkingID.ToString(CultureInfo.InvariantCulture), true);
            queryf = queryf + global::A.OTWB.B(1796325) + v; queryv = queryv + global::A.OTWB.B(2226) + v; queryn = queryn + global::A.OTWB.B(1796360); queryu = queryu + global::A.OTWB.B(1796383) + v;
            v = Utils.valNull(prepaidparking.PrepaidParkingZoneFK.ToString(), true); 
            queryu = queryu + global::A.OTWB.B(1794228) + v; queryn = queryn + global::A.OTWB.B(1794183); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.PrepaidDurationFK.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1795079) + v; queryn = queryn + global::A.OTWB.B(1795040); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(Utils.ToDateString(prepaidparking.EndDate));
            queryu = queryu + global::A.OTWB.B(1512926) + v; queryn = queryn + global::A.OTWB.B(1512907); queryv = queryv + global::A.OTWB.B(2226) + v;

            v = Utils.valNull(prepaidparking.AuthorisedPhone.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1796447) + v; queryn = queryn + global::A.OTWB.B(1796412); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.FaceValue.ToString(CultureInfo.InvariantCulture), true);
            queryu = queryu + global::A.OTWB.B(1796511) + v; queryn = queryn + global::A.OTWB.B(1796488); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.DiscountedValue.ToString(CultureInfo.InvariantCulture), true);
            queryu = queryu + global::A.OTWB.B(1796575) + v; queryn = queryn + global::A.OTWB.B(1796540); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.CurrencyFK.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1506558) + v; queryn = queryn + global::A.OTWB.B(1506533); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.BillDetailsFK.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1547192) + v; queryn = queryn + global::A.OTWB.B(1547161); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.PostingChartFaceValueFK.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1796667) + v; queryn = queryn + global::A.OTWB.B(1796616); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.PostingChartDiscountedValueFK.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1796787) + v; queryn = queryn + global::A.OTWB.B(1796724); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(prepaidparking.CreatedBy.ToString(), true);
            queryu = queryu + global::A.OTWB.B(1492308) + v; queryn = queryn + global::A.OTWB.B(1492285); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = Utils.valNull(Utils.ToDateString(prepaidparking.CreatedOn));
            queryu = queryu + global::A.OTWB.B(1492360) + v; queryn = queryn + global::A.OTWB.B(1492337); queryv = queryv + global::A.OTWB.B(2226) + v;
            // The last three entries use fixed values instead of record fields, so whatever the
            // caller sets there is not inserted. Their pieces are the ones UpdateAsync pairs with
            // UpdatedBy, UpdatedOn and IsDeleted.
            v = global::A.OTWB.B(1525);
            queryu = queryu + global::A.OTWB.B(1492412) + v; queryn = queryn + global::A.OTWB.B(1492389); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = global::A.OTWB.B(1525);
            queryu = queryu + global::A.OTWB.B(1492464) + v; queryn = queryn + global::A.OTWB.B(1492441); queryv = queryv + global::A.OTWB.B(2226) + v;
            v = global::A.OTWB.B(1534);
            queryu = queryu + global::A.OTWB.B(1492516) + v; queryn = queryn + global::A.OTWB.B(1492493); queryv = queryv + global::A.OTWB.B(2226) + v;

            // Substring(2) trims the lead-in of the first appended piece in queryn, queryv and
            // queryu, and Substring(5) trims the lead-in of queryf before its Replace runs.
            return DTO.PrepaidParking(await Utils.I(global::A.OTWB.B(1796856), queryn.Substring(2), queryv.Substring(2), queryu.Substring(2),
                queryf.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
    }}
