/*
 * Reads OverTime rows and creates, updates and deletes OverTimeProcessing rows, passing SQL text
 * to Utils.V, Utils.I, Utils.K or Utils.M and mapping the readers through DTO. Every write first
 * awaits BusinessLogic.ValidateBeforePost. Update and delete then call UpdateOverTimeProcessing,
 * which loads the stored row and throws on a missing row, a row-version mismatch or a denied
 * permission. Create and update build their column lists by appending separator-prefixed pieces to
 * parallel strings and trimming the leading separator with Substring before the call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments are concatenated into the query, so each is checked first. A value passes
        /// if its lowercase form equals the OTWB.B(1525) text or if it parses (barcode as int,
        /// expDate as DateTime); otherwise it throws. For example, barcode "12a" throws before any
        /// query runs.
        /// </summary>
        public static async Task<List<OverTime>> ByBarcode(string barcode, string expDate)
        {
            if (barcode.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(barcode, out int _))
                throw new Exception(global::A.OTWB.B(1521893));
            if (expDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(expDate, out DateTime _))
                throw new Exception(global::A.OTWB.B(2778230));

            // Only the validated text is inserted between the query fragments, and DTO.OverTime
            // turns the reader into the returned list.
            var reader = await Utils.V(global::A.OTWB.B(2778317) + barcode + global::A.OTWB.B(2777851) + expDate);
            return DTO.OverTime(reader);
        }


        /// <summary>
        /// The whole query comes from OverTime.ALL, and every row it yields is mapped.
        /// </summary>
        public static async Task<List<OverTime>> BySearch(string query, int IsDeleted, int Top)
        {
            var reader = await Utils.V(OverTime.ALL(query, IsDeleted, Top));
            return DTO.OverTime(reader);
        }

        /// <summary>
        /// Top goes to OverTime.ALL, while the lowercase top is appended after sortby. Using the
        /// invariant culture keeps the number as plain digits.
        /// </summary>
        public static async Task<List<OverTime>> BySearch(string query, string sortby, int top, int IsDeleted, int Top)
        {
            // A null or empty sortby passes the check and is appended as empty text. Any rejected
            // value throws an ArgumentException whose message is just the text "sortby".
            if (!IsSafeSortExpression(sortby))
                throw new ArgumentException(nameof(sortby));

            var reader = await Utils.V(OverTime.ALL(query, IsDeleted, Top) + global::A.OTWB.B(1493668) + sortby + global::A.OTWB.B(1493675) + top.ToString(CultureInfo.InvariantCulture));
            return DTO.OverTime(reader);
        }



        public static async Task<List<OverTime>> ByPaging(string query, int IsDeleted, int Top, string paging)
        {
            // paging is appended directly after the base query, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(paging)) throw new Exception("Invalid filter");
            var reader = await Utils.V(OverTime.ALL(query, IsDeleted, Top) + paging);
            return DTO.OverTime(reader);
        }


        /// <summary>
        /// Four strings grow side by side, one piece per column: FND holds column names, NB holds
        /// values, ZL holds name=value pairs, and Q holds the lookup condition handed to Utils.I.
        /// Each piece starts with a separator, which the Substring calls strip from the first
        /// piece.
        /// </summary>
        public static async Task<List<OverTimeProcessing>> CreateAsync(OverTimeProcessing model)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            string FND = "", Q = "", NB = "", ZL = "";
            // FK is reused for each column's formatted value. Numeric and id columns call valNull
            // with true, while text and date columns call it without.
            string FK = Utils.valNull(model.OverTimeFK.ToString(CultureInfo.InvariantCulture), true); Q += global::A.OTWB.B(1599193) + FK; NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1599230); ZL += global::A.OTWB.B(1599255) + FK;
            FK = Utils.valNull(model.OverTimeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); Q += global::A.OTWB.B(2778426) + FK; NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(2778495); ZL += global::A.OTWB.B(2778552) + FK;
            FK = Utils.valNull(model.ActionBy.ToString(CultureInfo.InvariantCulture), true); Q += global::A.OTWB.B(1588574) + FK; NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1529909); ZL += global::A.OTWB.B(1529930) + FK;
            // DateStarted is the last column added to Q. From DateCompleted on, columns go only
            // into the insert lists, so Q matches on OverTimeFK, the action FK, ActionBy and
            // DateStarted.
            FK = Utils.valNull(Utils.ToDateString(model.DateStarted)); Q += global::A.OTWB.B(1494544) + FK; NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1494583); ZL += global::A.OTWB.B(1494610) + FK;
            FK = Utils.valNull(Utils.ToDateString(model.DateCompleted)); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1508966); ZL += global::A.OTWB.B(1508997) + FK;
            FK = Utils.valNull(model.Notes); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1493949); ZL += global::A.OTWB.B(1493964) + FK;
            FK = Utils.valNull(model.CreatedBy.ToString(), true); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1492285); ZL += global::A.OTWB.B(1492308) + FK;
            FK = Utils.valNull(Utils.ToDateString(model.CreatedOn)); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1492337); ZL += global::A.OTWB.B(1492360) + FK;
            // The last three columns get fixed values from OTWB.B instead of model data.
            FK = global::A.OTWB.B(1525); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1492389); ZL += global::A.OTWB.B(1492412) + FK;
            FK = global::A.OTWB.B(1525); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1492441); ZL += global::A.OTWB.B(1492464) + FK;
            FK = global::A.OTWB.B(1534); NB += global::A.OTWB.B(2226) + FK; FND += global::A.OTWB.B(1492493); ZL += global::A.OTWB.B(1492516) + FK;

            // Before Q is passed to Utils.I, the OTWB.B(1492606) text in it is replaced with the
            // OTWB.B(1492621) text.
            var reader = await Utils.I(global::A.OTWB.B(2778615), FND.Substring(2), NB.Substring(2), ZL.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.OverTimeProcessing(reader);
        }


        /// <summary>
        /// Returns null when nothing differs from the stored row, and then no update is sent, so
        /// callers must handle null.
        /// </summary>
        public static async Task<List<OverTimeProcessing>> UpdateAsync(OverTimeProcessing model)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string FND = "", Q = "", vl = "", NB = "";

            // This call throws if the row is missing, stale or locked by permission, so nothing
            // below runs in those cases.
            var CurrentValue = await UpdateOverTimeProcessing(model);

            // EntryID only forms the key condition Q and is never compared. From here on, NB holds
            // the stored value formatted the same way as vl.
            var val1 = model.EntryID.ToString(CultureInfo.InvariantCulture); vl = Utils.valNull(val1, true); Q += global::A.OTWB.B(1492638) + vl;
            // A column is written only when its formatted new value differs from the stored one.
            // Each FND piece is a separator-prefixed name=value pair.
            var val2 = model.OverTimeFK.ToString(CultureInfo.InvariantCulture); vl = Utils.valNull(val2, true); NB = Utils.valNull(CurrentValue.OverTimeFK.ToString(CultureInfo.InvariantCulture), true); if (vl != NB) FND += global::A.OTWB.B(1599255) + vl;
            var val3 = model.OverTimeProcessingActionFK.ToString(CultureInfo.InvariantCulture); vl = Utils.valNull(val3, true); NB = Utils.valNull(CurrentValue.OverTimeProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); if (vl != NB) FND += global::A.OTWB.B(2778552) + vl;
            var val4 = model.ActionBy.ToString(CultureInfo.InvariantCulture); vl = Utils.valNull(val4, true); NB = Utils.valNull(CurrentValue.ActionBy.ToString(CultureInfo.InvariantCulture), true); if (vl != NB) FND += global::A.OTWB.B(1529930) + vl;
            vl = Utils.valNull(Utils.ToDateString(model.DateStarted)); NB = Utils.valNull(Utils.ToDateString(CurrentValue.DateStarted)); if (vl != NB) FND += global::A.OTWB.B(1494610) + vl;
            vl = Utils.valNull(Utils.ToDateString(model.DateCompleted)); NB = Utils.valNull(Utils.ToDateString(CurrentValue.DateCompleted)); if (vl != NB) FND += global::A.OTWB.B(1508997) + vl;
            vl = Utils.valNull(model.Notes); NB = Utils.valNull(CurrentValue.Notes); if (vl != NB) FND += global::A.OTWB.B(1493964) + vl;
            // UpdatedBy and UpdatedOn are compared like any other column, so they are not written
            // when they match the stored values.
            vl = Utils.valNull(model.UpdatedBy.ToString(), true); NB = Utils.valNull(CurrentValue.UpdatedBy.ToString(), true); if (vl != NB) FND += global::A.OTWB.B(1492412) + vl;
            vl = Utils.valNull(Utils.ToDateString(model.UpdatedOn)); NB = Utils.valNull(Utils.ToDateString(CurrentValue.UpdatedOn)); if (vl != NB) FND += global::A.OTWB.B(1492464) + vl;
            var val13 = model.IsDeleted.ToString(); vl = Utils.valNull(val13, true); NB = Utils.valNull(CurrentValue.IsDeleted.ToString(), true); if (vl != NB) FND += global::A.OTWB.B(1492516) + vl;

            // For example, if only Notes changed, FND holds a single pair and Utils.K updates just
            // that column.
            if (FND == "")
            {
                return null;
            }

            var reader = await Utils.K(global::A.OTWB.B(2778615), FND.Substring(2), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.OverTimeProcessing(reader);
        }


        public static async Task<int> DeleteAsync(OverTimeProcessing model)
        {
            //Validate
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string FND = "", Q = "";
            // The fetched row is not read again. The call matters because it throws before the
            // delete on a missing row, a version mismatch or a denied permission.
            var CurrentValue = await UpdateOverTimeProcessing(model);
            Q = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Q))
            {
                Q = global::A.OTWB.B(1525);
            }

            FND += global::A.OTWB.B(1492638) + Q;
            // The int that Utils.M returns is passed straight back to the caller.
            return await Utils.M(global::A.OTWB.B(2778615), FND.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }


        /// <summary>
        /// Accepts null or empty input. Otherwise every character must be a letter, a digit, '_',
        /// space, ',', '.', '[' or ']'. For example, "Name DESC, [Date]" passes, but "Name--" fails
        /// at the first '-'.
        /// </summary>
        private static bool IsSafeSortExpression(string sortby)
        {
            if (string.IsNullOrEmpty(sortby))
                return true;

            foreach (char c in sortby)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != ' ' && c != ',' && c != '.' && c != '[' && c != ']')
                    return false;
            }
            return true;
        }
    }
}
