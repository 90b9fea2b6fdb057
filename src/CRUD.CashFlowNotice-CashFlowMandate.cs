/*
 * Reads CashFlowNotice lists and creates, edits and deletes CashFlowMandate records by joining
 * fragments from OTWB.B with values from the arguments. Each read overload builds a string, passes
 * it to Utils.V and maps the result through DTO.CashFlowNotice. The overloads that take a mandate
 * key and page bounds first run CheckMandateFK, and those that take a sorting string also run
 * CheckSorting. Each write method calls BusinessLogic.ValidateBeforePost with its CrudAction
 * before it builds any text. Edit and Delete also fetch StoredMandate through D first.
 */
using System;
using A;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Hosting;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CashFlowNotice>> CashFlowNotice(int CashFlowFK)
        {
            // The integer key is formatted with the invariant culture, so its digits are the same
            // on every server locale.
            string SQL = OTWB.B(1544993) + CashFlowFK.ToString(CultureInfo.InvariantCulture);
            var DataReader = await Utils.V(SQL);
            return DTO.CashFlowNotice(DataReader);
        }

        public async static Task<List<CashFlowNotice>> CashFlowNotice(string MandateFK)
        {
            // MandateFK must not be null here, because ToLower is called on it directly. It passes
            // when it equals the OTWB.B(1525) value case-insensitively or parses as an int. For
            // example, "42" passes and "abc" throws.
            if ((MandateFK.ToLower() != OTWB.B(1525)) && (!int.TryParse(MandateFK, out int EntryID))) throw new Exception(OTWB.B(1545108));
            string SQL = OTWB.B(1545189) + MandateFK;
            var DataReader = await Utils.V(SQL);
            return DTO.CashFlowNotice(DataReader);
        }

        public async static Task<List<CashFlowNotice>> CashFlowNotice(string MandateFK, int StartRow, int EndRow)
        {
            CheckMandateFK(MandateFK);
            // CashFlowNotice.ALL builds the paged base text from the key and the StartRow and
            // EndRow bounds. The overloads below append to that text.
            string SQL = ErpWeb.Services.Models.CashFlowNotice.ALL(MandateFK, StartRow, EndRow);
            var DataReader = await Utils.V(SQL);
            return DTO.CashFlowNotice(DataReader);
        }

        public async static Task<List<CashFlowNotice>> CashFlowNotice(string MandateFK, string Sorting, int RowCount, int StartRow, int EndRow)
        {
            CheckMandateFK(MandateFK);
            CheckSorting(Sorting);
            // Sorting and RowCount are inserted between two OTWB.B fragments after the paged base
            // text, and RowCount is formatted with the invariant culture.
            string SQL = ErpWeb.Services.Models.CashFlowNotice.ALL(MandateFK, StartRow, EndRow) + OTWB.B(1493668) + Sorting + OTWB.B(1493675) + RowCount.ToString(CultureInfo.InvariantCulture);
            var DataReader = await Utils.V(SQL);
            return DTO.CashFlowNotice(DataReader);
        }

        public async static Task<List<CashFlowNotice>> CashFlowNotice(string MandateFK, int StartRow, int EndRow, string Sorting)
        {
            CheckMandateFK(MandateFK);
            CheckSorting(Sorting);
            // Unlike the overload above, Sorting is appended directly with no joining fragment, so
            // it must carry its own leading text.
            string SQL = ErpWeb.Services.Models.CashFlowNotice.ALL(MandateFK, StartRow, EndRow) + Sorting;
            var DataReader = await Utils.V(SQL);
            return DTO.CashFlowNotice(DataReader);
        }

        public async static Task<List<CashFlowMandate>> CreateCashFlowMandate(CashFlowMandate CashFlowMandate)
        {
            // Validation runs before any text is built, so an invalid mandate stops here without
            // Utils.I being called.
            await BusinessLogic.ValidateBeforePost(CashFlowMandate, Utils.CrudAction.Create);
            string Columns = "", Values = "", Value = "", Pair = "", Pairs = "";
            // Each field is added in the same order to Columns, Values and Pairs, so their
            // positions stay aligned. Pair receives only CashFlowFK and becomes the last argument
            // of Utils.I.
            Value = Utils.valNull(CashFlowMandate.CashFlowFK.ToString(CultureInfo.InvariantCulture), true); Pair += OTWB.B(1543935) + Value; Values += OTWB.B(2226) + Value; Columns += OTWB.B(1543972); Pairs += OTWB.B(1543997) + Value;
            Value = Utils.valNull(CashFlowMandate.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1545310); Pairs += OTWB.B(1545349) + Value;
            Value = Utils.valNull(Utils.ToDateString(CashFlowMandate.DateConfirmed)); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1507285); Pairs += OTWB.B(1507316) + Value;
            Value = Utils.valNull(CashFlowMandate.RequestedAmount.ToString(CultureInfo.InvariantCulture), true); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1545394); Pairs += OTWB.B(1545429) + Value;
            Value = Utils.valNull(CashFlowMandate.CreatedBy.ToString(), true); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1492285); Pairs += OTWB.B(1492308) + Value;
            Value = Utils.valNull(Utils.ToDateString(CashFlowMandate.CreatedOn)); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1492337); Pairs += OTWB.B(1492360) + Value;
            // The last three columns get fixed OTWB.B values and ignore the object's own fields.
            // The value used here is the same OTWB.B(1525) value that the mandate-key checks
            // accept.
            Value = OTWB.B(1525); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1492389); Pairs += OTWB.B(1492412) + Value;
            Value = OTWB.B(1525); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1492441); Pairs += OTWB.B(1492464) + Value;
            Value = OTWB.B(1534); Values += OTWB.B(2226) + Value; Columns += OTWB.B(1492493); Pairs += OTWB.B(1492516) + Value;
            // Each list has its leading characters cut off before it is passed on: two for
            // Columns, Values and Pairs, and five for Pair. Pair also has one OTWB.B fragment
            // replaced by another.
            var DataReader = await Utils.I(OTWB.B(1545470), Columns.Substring(2), Values.Substring(2), Pairs.Substring(2), Pair.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CashFlowMandate(DataReader);
        }

        public async static Task<List<CashFlowMandate>> EditCashFlowMandate(CashFlowMandate CashFlowMandate)
        {
            await BusinessLogic.ValidateBeforePost(CashFlowMandate, Utils.CrudAction.Edit);
            string Columns = "", Pair = "", Value = "", StoredValue = "";
            // StoredMandate is the baseline for every comparison below. Only fields whose
            // formatted value differs from it are added to Columns.
            CashFlowMandate StoredMandate = await D(CashFlowMandate);
            Value = Utils.valNull(CashFlowMandate.EntryID.ToString(CultureInfo.InvariantCulture), true); Pair += OTWB.B(1492638) + Value;
            Value = Utils.valNull(CashFlowMandate.CashFlowFK.ToString(CultureInfo.InvariantCulture), true); StoredValue = Utils.valNull(StoredMandate.CashFlowFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, if only RequestedAmount changes from 100 to 150, Columns ends up
            // holding only the RequestedAmount piece.
            if (Value != StoredValue) Columns += OTWB.B(1543997) + Value;
            Value = Utils.valNull(CashFlowMandate.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true); StoredValue = Utils.valNull(StoredMandate.CustomerMandateFK.ToString(CultureInfo.InvariantCulture), true);
            if (Value != StoredValue) Columns += OTWB.B(1545349) + Value;
            Value = Utils.valNull(Utils.ToDateString(CashFlowMandate.DateConfirmed)); StoredValue = Utils.valNull(Utils.ToDateString(StoredMandate.DateConfirmed));
            if (Value != StoredValue) Columns += OTWB.B(1507316) + Value;
            Value = Utils.valNull(CashFlowMandate.RequestedAmount.ToString(CultureInfo.InvariantCulture), true); StoredValue = Utils.valNull(StoredMandate.RequestedAmount.ToString(CultureInfo.InvariantCulture), true);
            if (Value != StoredValue) Columns += OTWB.B(1545429) + Value;
            Value = Utils.valNull(CashFlowMandate.UpdatedBy.ToString(), true); StoredValue = Utils.valNull(StoredMandate.UpdatedBy.ToString(), true);
            if (Value != StoredValue) Columns += OTWB.B(1492412) + Value;
            Value = Utils.valNull(Utils.ToDateString(CashFlowMandate.UpdatedOn)); StoredValue = Utils.valNull(Utils.ToDateString(StoredMandate.UpdatedOn));
            if (Value != StoredValue) Columns += OTWB.B(1492464) + Value;
            Value = Utils.valNull(CashFlowMandate.IsDeleted.ToString(CultureInfo.InvariantCulture), true); StoredValue = Utils.valNull(StoredMandate.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != StoredValue) Columns += OTWB.B(1492516) + Value;
            // When no field differs, the method returns null and Utils.K is not called, so callers
            // must handle a null list.
            if (Columns == "") return null;
            var DataReader = await Utils.K(OTWB.B(1545470), Columns.Substring(2), Pair.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CashFlowMandate(DataReader);
        }

        public async static Task<int> DeleteCashFlowMandate(CashFlowMandate CashFlowMandate)
        {
            string Columns = ""; string Value = "";
            await BusinessLogic.ValidateBeforePost(CashFlowMandate, Utils.CrudAction.Delete);
            CashFlowMandate StoredMandate = await D(CashFlowMandate);
            // The key comes from the argument, not from StoredMandate, and is formatted with the
            // invariant culture.
            Value = CashFlowMandate.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value)) Value = OTWB.B(1525);
            Columns += OTWB.B(1492638) + Value;
            // The method returns the integer from Utils.M as it is.
            return await Utils.M(OTWB.B(1545470), Columns.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        private static void CheckMandateFK(string MandateFK)
        {
            // A null key passes this check, unlike the inline check in the single-argument
            // overload.
            if (MandateFK != null && (MandateFK.ToLower() != OTWB.B(1525)) && (!int.TryParse(MandateFK, out int EntryID))) throw new Exception(OTWB.B(1545108));
        }

        private static void CheckSorting(string Sorting)
        {
            // Null or empty sorting passes. Otherwise only letters, digits, whitespace and the
            // characters _ , . [ ] are allowed. For example, "Name DESC, [Date]" passes, while
            // "Name;" throws "Invalid sorting.".
            if (!string.IsNullOrEmpty(Sorting) && Sorting.Any(Ch => !char.IsLetterOrDigit(Ch) && !char.IsWhiteSpace(Ch) && "_,.[]".IndexOf(Ch) < 0)) throw new Exception("Invalid sorting.");
        }
    }
}
