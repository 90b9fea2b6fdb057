/*
 * Reads waste-charge records and creates, updates and deletes waste-truck records by building
 * query text and passing it to the Utils helpers V, I, K and M. DTO then turns each result into a
 * typed list. Every read builds a query string, awaits Utils.V and maps the returned reader
 * through DTO.WasteCharge. The truck writers first await BusinessLogic.ValidateBeforePost for the
 * matching CrudAction. Update and delete then load the stored row through FetchWasteTruck, whose
 * row-version and ownership checks run before any write is sent, and fragments of query text come
 * from global::A.OTWB.B called with numeric keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// WasteCharge.ALL gets an empty filter and the default page number and size from Utils, so
        /// the result is whatever ALL returns for that default page.
        /// </summary>
        public static async Task<List<WasteCharge>> WasteChargeAll()
        {
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(WasteCharge.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return Z;
        }

        public static async Task<List<WasteCharge>> WasteChargeById(int id)
        {
            // The id is formatted with the invariant culture, so the number appended to the query
            // prefix has no culture-specific separators; for example, 1234 is appended as "1234".
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2940292) + id.ToString(CultureInfo.InvariantCulture)));
            return Z;
        }

        public static async Task<List<WasteCharge>> WasteChargeByIdAndDate(string id, string date)
        {
            // Both arguments are text. Each must either equal the string from OTWB.B(1525),
            // ignoring case, or parse as an int (id) or a DateTime (date); otherwise an exception
            // is thrown before any query is sent. The parsed values are not used afterwards, and
            // the raw strings are appended as given.
            if (id.ToLower() != global::A.OTWB.B(1525) && !(int.TryParse(id, out int val3))) throw new Exception(global::A.OTWB.B(1562614));
            if (date.ToLower() != global::A.OTWB.B(1525) && !(DateTime.TryParse(date, out DateTime val4))) throw new Exception(global::A.OTWB.B(1513186));
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2940401) + id + global::A.OTWB.B(1512789) + date));
            return Z;
        }

        public static async Task<List<WasteCharge>> WasteChargePaged(string where, int pageNumber, int pageSize)
        {
            // The where text, page number and page size go straight to WasteCharge.ALL;
            // WasteChargeFiltered and WasteChargeWithCodes extend this same paged query.
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(WasteCharge.ALL(where, pageNumber, pageSize)));
            return Z;
        }

        public static async Task<List<WasteCharge>> WasteChargeFiltered(string where, string keyField, int keyValue, int pageNumber, int pageSize)
        {
            // keyField is appended to the query as text, so it is first checked with IsColumnName
            // and rejected with ArgumentException. keyValue is an int formatted invariantly, so a
            // keyValue of 42 appends "42" after the OTWB.B(1493675) fragment.
            if (!IsColumnName(keyField)) throw new ArgumentException("Invalid column name.", nameof(keyField));
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(WasteCharge.ALL(where, pageNumber, pageSize) + global::A.OTWB.B(1493668) + keyField + global::A.OTWB.B(1493675) + keyValue.ToString(CultureInfo.InvariantCulture)));
            return Z;
        }

        public static async Task<List<WasteCharge>> WasteChargeWithCodes(string where, int pageNumber, int pageSize, string codes)
        {
            // codes is appended verbatim after the paged query, so it must pass IsFilterCondition;
            // a string that fails raises a plain Exception and no query runs.
            if (!IsFilterCondition(codes)) throw new Exception("Invalid filter");
            List<WasteCharge> Z = DTO.WasteCharge(await ErpWeb.Services.MyCode.Utils.V(WasteCharge.ALL(where, pageNumber, pageSize) + codes));
            return Z;
        }

        public static async Task<List<WasteTruck>> WasteTruckCreate(WasteTruck module)
        {
            // Validation runs before any text is built, so a rejection leaves nothing sent.
            await BusinessLogic.ValidateBeforePost(module, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // text collects column fragments, text4 the value list, text5 the assignment list and
            // text2 the key condition, while text3 holds the value currently being formatted. Each
            // fragment starts with a separator that the Substring calls below strip from the front
            // of each list.
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            // VehicleFK is the only value added to text2, so it alone forms the condition passed
            // as the last argument to Utils.I.
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + global::A.OTWB.B(1577094) + text3;
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1529957);
            text5 = text5 + global::A.OTWB.B(1529980) + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.Capacity.ToString(), true);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1712847);
            text5 = text5 + global::A.OTWB.B(1712868) + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.OwnerFK.ToString(), true);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(2010653);
            text5 = text5 + global::A.OTWB.B(2010672) + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.CreatedBy.ToString(), true);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1492285);
            text5 = text5 + global::A.OTWB.B(1492308) + text3;
            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(module.CreatedOn));
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1492337);
            text5 = text5 + global::A.OTWB.B(1492360) + text3;
            // The last three columns get fixed values from OTWB.B(1525) and OTWB.B(1534) rather
            // than values taken from module.
            text3 = global::A.OTWB.B(1525);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1492389);
            text5 = text5 + global::A.OTWB.B(1492412) + text3;
            text3 = global::A.OTWB.B(1525);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1492441);
            text5 = text5 + global::A.OTWB.B(1492464) + text3;
            text3 = global::A.OTWB.B(1534);
            text4 = text4 + global::A.OTWB.B(2226) + text3;
            text += global::A.OTWB.B(1492493);
            text5 = text5 + global::A.OTWB.B(1492516) + text3;
            // Substring(2) drops the leading two-character separator from each list and
            // Substring(5) the leading five-character prefix of the condition. The condition then
            // has one OTWB.B substring replaced before the table name, columns, values,
            // assignments and condition go to Utils.I.
            List<WasteTruck> Z = DTO.WasteTruck(await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2940531), text.Substring(2), text4.Substring(2), text5.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return Z;
        }

        public static async Task<List<WasteTruck>> WasteTruckUpdate(WasteTruck module)
        {
            await BusinessLogic.ValidateBeforePost(module, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            // FetchWasteTruck throws when the row is missing, its SysRowVersion differs from
            // module's, or the ownership check fails, so in any of those cases Utils.K is never
            // reached.
            WasteTruck existing = await CRUD.FetchWasteTruck(module);
            // The assignment inside the expression sets text3 to the formatted EntryID, but the
            // next line overwrites text3; only text2, the key condition, keeps that value.
            text2 = text2 + global::A.OTWB.B(1492638) + (text3 = ErpWeb.Services.MyCode.Utils.valNull(module.EntryID.ToString(CultureInfo.InvariantCulture), true));
            // Each column is formatted the same way for the incoming and the stored row, and only
            // pairs that differ are appended to text, so unchanged columns are left out of the
            // update; a VehicleFK of 7 against a stored 7 adds nothing.
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(1529980) + text3;
            }

            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.Capacity.ToString(), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.Capacity.ToString(), true);
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(1712868) + text3;
            }

            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.OwnerFK.ToString(), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.OwnerFK.ToString(), true);
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(2010672) + text3;
            }

            // UpdatedBy, UpdatedOn and IsDeleted use the same assignment prefixes (B(1492412),
            // B(1492464), B(1492516)) that create uses for its three fixed-value columns.
            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.UpdatedBy.ToString(), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(1492412) + text3;
            }

            text3 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(module.UpdatedOn));
            text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(1492464) + text3;
            }

            text3 = ErpWeb.Services.MyCode.Utils.valNull(module.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (text3 != text4)
            {
                text = text + global::A.OTWB.B(1492516) + text3;
            }

            // When no column differs, the method returns null rather than an empty list, and
            // Utils.K is never called.
            if (text == "")
            {
                return null;
            }

            List<WasteTruck> Z = DTO.WasteTruck(await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2940531), text.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return Z;
        }

        public static async Task<int> WasteTruckDelete(WasteTruck module)
        {
            await BusinessLogic.ValidateBeforePost(module, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string text = "";
            // The fetched row is discarded; the call matters only for its checks, which throw on a
            // missing row, a row-version mismatch or a failed ownership check.
            await CRUD.FetchWasteTruck(module);
            string text2 = module.EntryID.ToString(CultureInfo.InvariantCulture);
            // If the formatted key is null or empty, the OTWB.B(1525) string is used in its place.
            if (string.IsNullOrEmpty(text2))
            {
                text2 = global::A.OTWB.B(1525);
            }

            text = text + global::A.OTWB.B(1492638) + text2;
            // The condition loses its five-character prefix and gets the same substring
            // replacement as create and update; the int awaited from Utils.M is returned
            // unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2940531), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
