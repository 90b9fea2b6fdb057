/*
 * Reads CacCapitalAllotment rows through several lookups and inserts or updates CacCapitalChange
 * rows. Query and column texts come from OTWB.B calls; the code joins them with argument values,
 * passes the result to Utils helpers and maps the reader through DTO. Caller text is gated before
 * use: the two supporting arguments must match the OTWB.B(1525) string or parse as int, a column
 * name must pass IsColumnName, and a condition must pass IsFilterCondition. Insert hands name,
 * value, SET and match fragments to Utils.I. Update hands its fragments and RevisionId to
 * Utils.rss, whose text is then run through Utils.V.
 */
using Newtonsoft.Json;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CAC CAPITAL
        public static async Task<List<CacCapitalAllotment>> GetCacCapitalAllotment_ByID(int ID)
        {
            // ID is appended, in invariant culture, to the query text from OTWB.B(2081067).
            return DTO.CacCapitalAllotment(await MyCode.Utils.V(OTWB.B(2081067) + ID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CacCapitalAllotment>> GetCacCapitalAllotment_Supporting(string isIncre, string residualAllotmentFk)
        {
            int bool_;
            // Each argument must either equal, after lowercasing, the string from OTWB.B(1525) or
            // parse as an int. Anything else throws before the raw text is joined into the query.
            // Example: "12" passes by parsing, while "12a" throws. bool_ only receives the
            // discarded parse result.
            if ((isIncre.ToLower() != OTWB.B(1525)) && (!int.TryParse(isIncre, out bool_)))
            {
                throw new Exception(OTWB.B(2081146));
            }
            // residualAllotmentFk gets the same check, with its own error text.
            if ((residualAllotmentFk.ToLower() != OTWB.B(1525)) && (!int.TryParse(residualAllotmentFk, out bool_)))
            {
                throw new Exception(OTWB.B(2081243));
            }
            return DTO.CacCapitalAllotment(await MyCode.Utils.V(OTWB.B(2081330) + isIncre + OTWB.B(2080769) + residualAllotmentFk));
        }

        public static async Task<List<CacCapitalAllotment>> GetCacCapitalAllotment_ByStatus(string isShareholder, int cacCompanyFk, int status)
        {
            // ALL receives isShareholder, cacCompanyFk and status, and its text runs without any
            // addition.
            return DTO.CacCapitalAllotment(await MyCode.Utils.V(Models.CacCapitalAllotment.ALL(isShareholder, cacCompanyFk, status)));
        }

        public static async Task<List<CacCapitalAllotment>> GetCacCapitalAllotment_ByField(string isShareholder, string field, int value, int cacCompanyFk, int status)
        {
            // field is joined into the query as a column name, so it must pass IsColumnName or an
            // ArgumentException naming the parameter is thrown. value is written in invariant
            // culture between two OTWB.B strings.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.CacCapitalAllotment(await MyCode.Utils.V(Models.CacCapitalAllotment.ALL(isShareholder, cacCompanyFk, status) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CacCapitalAllotment>> GetCacCapitalAllotment_ByCondition(string isShareholder, int cacCompanyFk, int status, string condition)
        {
            // The condition is appended verbatim to the ALL text, and only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.CacCapitalAllotment(await MyCode.Utils.V(Models.CacCapitalAllotment.ALL(isShareholder, cacCompanyFk, status) + condition));
        }
        #endregion
        #region Capital change
        public static async Task<List<CacCapitalChange>> CacCapitalChange_Insert(CacCapitalChange data)
        {
            // After Create validation, each field adds a fragment to FieldNames, FieldValues and
            // UpdateVal. Only the first three fields also add to Parameters, the match text passed
            // to Utils.I. Ids and numbers go through valNull with true; dates go through
            // ToDateString without it.
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Create);
            var FieldNames = ""; var Parameters = ""; var Val = ""; var FieldValues = ""; var UpdateVal = "";
            string s = data.CacCompanyFK.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); Parameters = Parameters + OTWB.B(2075848) + Val; FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2075889); UpdateVal = UpdateVal + OTWB.B(2075918) + Val;
            s = data.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); Parameters = Parameters + OTWB.B(2081478) + Val; FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2081543); UpdateVal = UpdateVal + OTWB.B(2081596) + Val;
            Val = MyCode.Utils.valNull(data.CacBodMeetingFK.ToString(), true); Parameters = Parameters + OTWB.B(2078772) + Val; FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2078819); UpdateVal = UpdateVal + OTWB.B(2078854) + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.EffectiveDate)); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1577930); UpdateVal = UpdateVal + OTWB.B(1577961) + Val;
            s = data.Quantity.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1681921); UpdateVal = UpdateVal + OTWB.B(1681942) + Val;
            Val = MyCode.Utils.valNull(data.IsReduction.ToString(CultureInfo.InvariantCulture), true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2081655); UpdateVal = UpdateVal + OTWB.B(2081682) + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.FilingDate)); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2076102); UpdateVal = UpdateVal + OTWB.B(2076127) + Val;
            s = data.FiledBy.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2076158); UpdateVal = UpdateVal + OTWB.B(2076177) + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.DateConfirmed)); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1507285); UpdateVal = UpdateVal + OTWB.B(1507316) + Val;
            Val = MyCode.Utils.valNull(data.ConfirmedBy.ToString(), true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1786110); UpdateVal = UpdateVal + OTWB.B(1786137) + Val;
            Val = MyCode.Utils.valNull(data.BillDetailsFK.ToString(), true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1547161); UpdateVal = UpdateVal + OTWB.B(1547192) + Val;
            s = data.ShareTypeFK.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2081715); UpdateVal = UpdateVal + OTWB.B(2081742) + Val;
            s = data.NominalValuePerShare.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s, true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2081775); UpdateVal = UpdateVal + OTWB.B(2081820) + Val;
            Val = MyCode.Utils.valNull(data.CreatedBy.ToString(), true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1492285); UpdateVal = UpdateVal + OTWB.B(1492308) + Val;
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.CreatedOn)); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1492337); UpdateVal = UpdateVal + OTWB.B(1492360) + Val;
            // These three columns receive fixed values from OTWB.B, not anything on data.
            Val = OTWB.B(1525);
            FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1492389); UpdateVal = UpdateVal + OTWB.B(1492412) + Val;
            Val = OTWB.B(1525);
            FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1492441); UpdateVal = UpdateVal + OTWB.B(1492464) + Val;
            Val = OTWB.B(1534);
            FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(1492493); UpdateVal = UpdateVal + OTWB.B(1492516) + Val;
            // A null TotalIssuingExpensesAndCommission becomes an empty string through ?. and ??,
            // so valNull never receives null here.
            Val = MyCode.Utils.valNull(data.TotalIssuingExpensesAndCommission?.ToString(CultureInfo.InvariantCulture) ?? "", true); FieldValues = FieldValues + OTWB.B(2226) + Val; FieldNames += OTWB.B(2081871); UpdateVal = UpdateVal + OTWB.B(2081942) + Val;
            // The first two characters of each list and the first five of Parameters are stripped,
            // matching the prefix every fragment starts with. Parameters then has one OTWB.B
            // string replaced by another.
            return DTO.CacCapitalChange(await MyCode.Utils.I(OTWB.B(2082019), FieldNames.Substring(2), FieldValues.Substring(2), UpdateVal.Substring(2), Parameters.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// The stored row is not reloaded or compared here. Every field goes into UpdateVal on each
        /// call, so unchanged columns are written as well.
        /// </summary>
        public static async Task<List<CacCapitalChange>> CacCapitalChange_Update(CacCapitalChange data)
        {
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Update);
            // All three builders and Table start from OTWB.B strings, and valNull is called
            // without its second argument throughout this method.
            var Parameters = OTWB.B(1491739); var UpdateVal = OTWB.B(1491739); var vainc = OTWB.B(1491739); var Table = OTWB.B(2076402);
            string s = data.CacCompanyFK.ToString(CultureInfo.InvariantCulture);
            var Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(2075854) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2076431);
            s = data.CacShareholdersMeetingFK.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(2081493) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2081582);
            Val = MyCode.Utils.valNull(data.CacBodMeetingFK.ToString()); UpdateVal += OTWB.B(2078829) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2078848);
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.EffectiveDate)); UpdateVal += OTWB.B(1577978) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1578001);
            s = data.Quantity.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(1681966) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1681995);
            Val = MyCode.Utils.valNull(data.IsReduction.ToString(CultureInfo.InvariantCulture)); UpdateVal += OTWB.B(2081676) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2081723);
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.FilingDate)); UpdateVal += OTWB.B(2076129) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2076156);
            s = data.FiledBy.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(2081482) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2076211);
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.DateConfirmed)); UpdateVal += OTWB.B(1507296) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1507325);
            Val = MyCode.Utils.valNull(data.ConfirmedBy.ToString()); UpdateVal += OTWB.B(1785962) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1785991);
            Val = MyCode.Utils.valNull(data.BillDetailsFK.ToString()); UpdateVal += OTWB.B(1547176) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1547207);
            s = data.ShareTypeFK.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(2081765) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2081796);
            s = data.NominalValuePerShare.ToString(CultureInfo.InvariantCulture);
            Val = MyCode.Utils.valNull(s); UpdateVal += OTWB.B(2081830) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2081869);
            Val = MyCode.Utils.valNull(data.CreatedBy.ToString()); UpdateVal += OTWB.B(2081894) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1492303);
            Val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(data.CreatedOn)); UpdateVal += OTWB.B(1492349) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1492370);
            // As in the insert, three columns take fixed OTWB.B values rather than data fields.
            Val = OTWB.B(1525);
            UpdateVal += OTWB.B(2081919) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1492422);
            Val = OTWB.B(1525);
            UpdateVal += OTWB.B(1492472) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2081993);
            Val = OTWB.B(1534);
            UpdateVal += OTWB.B(1492526) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(1492545);
            Val = MyCode.Utils.valNull(data.TotalIssuingExpensesAndCommission.ToString()); UpdateVal += OTWB.B(2082007) + Val; vainc = vainc + OTWB.B(2226) + Val; Parameters += OTWB.B(2082005);
            // Utils.rss receives an OTWB.B string, the trimmed SET text, the table name, the
            // trimmed value list, and RevisionId in invariant culture. It also receives the
            // trimmed Parameters with one OTWB.B string replaced by another. The text it returns
            // is run through Utils.V and mapped by DTO.
            var P = MyCode.Utils.rss(OTWB.B(2082035), UpdateVal.Substring(2), Table, vainc.Substring(2), data.RevisionId.ToString(CultureInfo.InvariantCulture), Parameters.Substring(5).Replace(OTWB.B(1492579), OTWB.B(1492616)));
            return DTO.CacCapitalChange(await MyCode.Utils.V(P));
        }
        #endregion
    }
}
