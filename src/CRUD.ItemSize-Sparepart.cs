/*
 * Reads item size records by passing query text to Utils.V and mapping the reader with
 * DTO.ItemSize, checks an item size before it is posted, and inserts a spare part. ItemSizePost
 * loads the stored row by EntryID and rejects a missing row or a SysRowVersion mismatch. When the
 * updater is not the creator, it also runs config, user and rights lookups. The read overloads
 * differ only in the query text they build: default paging, one id, one name, or search text with
 * paging plus an appended fragment that CheckSqlFragment screens. Sparepart validates the entity
 * and builds parallel column, value and key strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy, not the one passed in, so the caller gets the row as the
        /// database holds it. Throws when the row is missing or stale, or when the rights query
        /// rejects the updater.
        /// </summary>
        public async static Task<ItemSize> ItemSizePost(ItemSize itmsize)
        {
            ItemSize oldSize;

            // Uses the ItemSize(int) overload below, which returns a list rather than a single
            // row.
            var oldItemSize = await CRUD.ItemSize(itmsize.EntryID);


            // Zero rows and more than one row both throw, so every later step works on exactly one
            // stored row.
            if (oldItemSize == null || oldItemSize.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            oldSize = oldItemSize[0];

            // A stale copy is rejected here, before any rights lookup runs.
            if (oldSize.SysRowVersion != itmsize.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The rights checks run only when UpdatedBy and CreatedBy are both set and differ. If
            // the creator is updating, or either value is null, control goes straight to the
            // return.
            if (itmsize.UpdatedBy != null && oldSize.CreatedBy != null && oldSize.CreatedBy.Value != itmsize.UpdatedBy.Value)
            {
                var UsrSetting = await DTO.Config(global::A.OTWB.B(14533) + itmsize.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // Any config row found for the updating user ends the checks, and the stored row
                // is returned without the user or rights lookups.
                if (UsrSetting != null && UsrSetting.Count > 0) return oldSize;

                // The user query takes the session's user entry id and session id, each defaulting
                // to the OTWB.B(1525) string when the session has no value. It also takes the
                // creator id and two literal 1 values.
                var Usrdt = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldSize.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an active, non-deleted first user row leads to the rights query. Otherwise
                // the stored row is returned unchecked.
                if (Usrdt != null && Usrdt.Count > 0 && Usrdt[0].IsActive && !Usrdt[0].IsDeleted)
                {
                    var adminModeltmsize = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + itmsize.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oldSize.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the rights query returns no table, no rows, or a first cell
                    // equal to the OTWB.B(1534) string.
                    if (adminModeltmsize == null || adminModeltmsize.Rows.Count == 0 || adminModeltmsize.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    adminModeltmsize = null;
                }
            }

            return oldSize;
        }


        /// <summary>
        /// Reads the first default-sized page with an empty search string.
        /// </summary>
        public async static Task<List<ItemSize>> ItemSizeRead()
        {
            var R = await MyCode.Utils.V(ErpWeb.Services.Models.ItemSize.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var _ = DTO.ItemSize(R);
            return _;
        }


        /// <summary>
        /// Usually yields zero or one row; ItemSizePost throws unless the count is exactly one.
        /// </summary>
        public async static Task<List<ItemSize>> ItemSize(int EntryID)
        {
            var R = await MyCode.Utils.V(global::A.OTWB.B(2262663) + EntryID.ToString(CultureInfo.InvariantCulture));
            var _ = DTO.ItemSize(R);
            return _;
        }


        public async static Task<List<ItemSize>> ItemSize(string ItemsizeName)
        {
            // A name longer than 50 characters throws, unless its lowercase form equals the
            // OTWB.B(1525) string, which passes at any length. A null name throws at ToLower.
            if (ItemsizeName.ToLower() != global::A.OTWB.B(1525) && ItemsizeName.Length > 50)
            {
                throw new Exception(global::A.OTWB.B(2262766));
            }

            // The name goes through SingleQuotesExceptNull before it is appended to the query
            // text.
            var R = await MyCode.Utils.V(global::A.OTWB.B(2262881) + MyCode.Utils.SingleQuotesExceptNull(ItemsizeName));
            var _ = DTO.ItemSize(R);
            return _;
        }


        public async static Task<List<ItemSize>> ItemSizeRead(string SearchString, int PageNo, int Count)
        {
            var R = await MyCode.Utils.V(ErpWeb.Services.Models.ItemSize.ALL(SearchString, PageNo, Count));
            var _ = DTO.ItemSize(R);
            return _;
        }


        /// <summary>
        /// Col1 and Col2 reach ALL as page number and count. SearchType passes through
        /// CheckSqlFragment, and ORDERBYCOL is appended as an invariant-culture integer, both after
        /// ALL's text.
        /// </summary>
        public async static Task<List<ItemSize>> ItemSizeRead(string SearchString, string SearchType, int ORDERBYCOL, int Col1, int Col2)
        {
            var R = await MyCode.Utils.V(ErpWeb.Services.Models.ItemSize.ALL(SearchString, Col1, Col2) + global::A.OTWB.B(1493668) + CheckSqlFragment(SearchType) + global::A.OTWB.B(1493675) + ORDERBYCOL.ToString(CultureInfo.InvariantCulture));
            var _ = DTO.ItemSize(R);
            return _;
        }


        /// <summary>
        /// OrderBy is appended directly after ALL's text with no separator added here, so the
        /// fragment has to carry its own leading text.
        /// </summary>
        public async static Task<List<ItemSize>> ItemSizeRead(string SearchString, int PageNo, int Count, string OrderBy)
        {
            var R = await MyCode.Utils.V(ErpWeb.Services.Models.ItemSize.ALL(SearchString, PageNo, Count) + CheckSqlFragment(OrderBy));
            var _ = DTO.ItemSize(R);
            return _;
        }


        /// <summary>
        /// Null or empty input is returned unchanged. Any other input may contain only word
        /// characters, whitespace, commas, dots and square brackets: "[Name] DESC, EntryID" passes,
        /// while "Name;" or "Name'" throws ArgumentException.
        /// </summary>
        private static string CheckSqlFragment(string fragment)
        {
            if (!string.IsNullOrEmpty(fragment) && !System.Text.RegularExpressions.Regex.IsMatch(fragment, @"^[\w\s,.\[\]]*$"))
                throw new ArgumentException("Invalid sort expression.");
            return fragment;
        }


        /// <summary>
        /// Runs create validation first, then returns the rows DTO.Sparepart maps from the reader
        /// that the insert returns.
        /// </summary>
        public async static Task<List<Sparepart>> Sparepart(Sparepart sparepart)
        {
            await BusinessLogic.ValidateBeforePost(sparepart, MyCode.Utils.CrudAction.Create);

            // columns, Values and DataValues grow one entry per field, in the same order, each
            // entry with a leading separator that Substring(2) strips at the end. KeyValue takes
            // only the name, and its five-character lead is stripped with Substring(5).
            var columns = "";
            var KeyValue = "";
            var Value = "";
            var Values = "";
            var DataValues = "";

            // SparepartName is the only field added to KeyValue, so it alone forms the key text
            // given to Utils.I.
            Value = MyCode.Utils.valNull(sparepart.SparepartName);
            KeyValue = KeyValue + global::A.OTWB.B(2262994) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(2263037);
            DataValues = DataValues + global::A.OTWB.B(2263068) + Value;

            // Numeric and foreign-key fields call valNull with true; the text fields use the
            // one-argument form.
            Value = MyCode.Utils.valNull(sparepart.ColorFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(2263105);
            DataValues = DataValues + global::A.OTWB.B(2263124) + Value;

            Value = MyCode.Utils.valNull(sparepart.ItemSizeFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(2263149);
            DataValues = DataValues + global::A.OTWB.B(2263174) + Value;

            Value = MyCode.Utils.valNull(sparepart.Weight.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(2263205);
            DataValues = DataValues + global::A.OTWB.B(2263222) + Value;

            Value = MyCode.Utils.valNull(sparepart.YearOfManufacture.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(2263245);
            DataValues = DataValues + global::A.OTWB.B(2263284) + Value;

            Value = MyCode.Utils.valNull(sparepart.Reference);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1962711);
            DataValues = DataValues + global::A.OTWB.B(1962734) + Value;

            Value = MyCode.Utils.valNull(sparepart.Notes);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1493949);
            DataValues = DataValues + global::A.OTWB.B(1493964) + Value;

            Value = MyCode.Utils.valNull(sparepart.ParentFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1515435);
            DataValues = DataValues + global::A.OTWB.B(1515456) + Value;

            Value = MyCode.Utils.valNull(sparepart.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1492285);
            DataValues = DataValues + global::A.OTWB.B(1492308) + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sparepart.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1492337);
            DataValues = DataValues + global::A.OTWB.B(1492360) + Value;

            // The next three fields take fixed OTWB.B values, not entity values. Their data-value
            // keys match the ones Job's U uses for UpdatedBy, UpdatedOn and IsDeleted, so whatever
            // the caller sets in those fields is ignored on insert.
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1492389);
            DataValues = DataValues + global::A.OTWB.B(1492412) + Value;

            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1492441);
            DataValues = DataValues + global::A.OTWB.B(1492464) + Value;

            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1492493);
            DataValues = DataValues + global::A.OTWB.B(1492516) + Value;

            Value = MyCode.Utils.valNull(sparepart.VehicleModelFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            columns += global::A.OTWB.B(1500813);
            DataValues = DataValues + global::A.OTWB.B(1500846) + Value;

            // Utils.I receives the table string, the column list, the value list, the column-value
            // pairs and the key text. Before the call, Replace swaps one OTWB.B string in the key
            // text for another.
            var _ = DTO.Sparepart(await MyCode.Utils.I(global::A.OTWB.B(2263329), columns.Substring(2), Values.Substring(2), DataValues.Substring(2), KeyValue.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));


            return _;
        }
    }
}
