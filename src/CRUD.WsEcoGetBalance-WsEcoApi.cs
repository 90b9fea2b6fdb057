/*
 * Inserts WsEcoGetBalance rows and reads WsEcoApi rows in the partial CRUD class. The insert
 * builds four parallel texts from the entity, validated first by BusinessLogic.ValidateBeforePost,
 * and hands them to Utils.I. The readers assemble query text for Utils.V by id, by key, or by
 * paged ALL text with an optional checked column or order. VerifyT reloads a WsEcoApi by EntryID
 * and applies the same existence, row-version and cross-user checks used elsewhere in CRUD,
 * returning the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds I (column names), C (values), U ("name = value" pairs) and V (a match condition).
        /// Every entry in I, C and U starts with ", ", which Substring(2) removes; for example, I
        /// ", WsEcoApiFK, AppId" becomes "WsEcoApiFK, AppId". V collects only WsEcoApiFK,
        /// AccountNumber and BalanceDate, and its first five characters are dropped.
        /// </summary>
        public static async Task<List<WsEcoGetBalance>> WsEcoGetBalance(WsEcoGetBalance T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

            string C, I, P, U, V;
            C = "";
            I = "";
            P = "";
            U = "";
            V = "";

            P = Utils.valNull(T.WsEcoApiFK.ToString(CultureInfo.InvariantCulture), true);
            I += (", WsEcoApiFK");C += (", " + P);U += ("" + ", WsEcoApiFK = " + P);V += ("" + OTWB.B(2207005) + P);
            P = Utils.valNull(T.AppId);
            I += (", AppId");C += (", " + P);U += ("" + ", AppId = " + P);
            P = Utils.valNull(T.AppKey);
            I += (", AppKey");C += (", " + P);U += ("" + ", AppKey = " + P);
            P = Utils.valNull(T.AccountNumber);
            I += (", AccountNumber");C += (", " + P);U += ("" + ", AccountNumber = " + P);V += ("" + OTWB.B(1858465) + P);
            P = Utils.valNull(Utils.ToDateString(T.BalanceDate));
            I += (", BalanceDate");C += (", " + P);U += ("" + ", BalanceDate = " + P);V += ("" + OTWB.B(2109097) + P);
            P = Utils.valNull(T.StatusCode);
            I += (", StatusCode");C += (", " + P);U += ("" + ", StatusCode = " + P);
            P = Utils.valNull(T.StatusMessage);
            I += (", StatusMessage");C += (", " + P);U += ("" + ", StatusMessage = " + P);
            // For nullable amounts, ?. and ?? turn a missing value into "" before Utils.valNull,
            // so 12.5 becomes "12.5" and null becomes "".
            P = Utils.valNull(T.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += (", DrAvailableBalance");C += (", " + P);U += ("" + ", DrAvailableBalance = " + P);
            P = Utils.valNull(T.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += (", CrAvailableBalance");C += (", " + P);U += ("" + ", CrAvailableBalance = " + P);
            P = Utils.valNull(T.AccountName);
            I += (", AccountName");C += (", " + P);U += ("" + ", AccountName = " + P);
            P = Utils.valNull(T.Nuban);
            I += (", Nuban");C += (", " + P);U += ("" + ", Nuban = " + P);
            P = Utils.valNull(T.BankSortCode);
            I += (", BankSortCode");C += (", " + P);U += ("" + ", BankSortCode = " + P);
            P = Utils.valNull(T.AccountCurrency);
            I += (", AccountCurrency");C += (", " + P);U += ("" + ", AccountCurrency = " + P);
            P = Utils.valNull(Utils.ToDateString(T.DateOfBalance));
            I += (", DateOfBalance");C += (", " + P);U += ("" + ", DateOfBalance = " + P);
            P = Utils.valNull(T.DrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += (", DrBookBalance");C += (", " + P);U += ("" + ", DrBookBalance = " + P);
            P = Utils.valNull(T.CrBookBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            I += (", CrBookBalance");C += (", " + P);U += ("" + ", CrBookBalance = " + P);
            P = Utils.valNull(T.CustomerBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            I += (", CustomerBankAccountFK");C += (", " + P);U += ("" + ", CustomerBankAccountFK = " + P);
            P = Utils.valNull(T.CreatedBy.ToString(), true);
            I += (", CreatedBy");C += (", " + P);U += ("" + ", CreatedBy = " + P);
            P = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            I += (", CreatedOn");C += (", " + P);U += ("" + ", CreatedOn = " + P);
            // The last three columns take fixed fragments instead of entity values, so whatever
            // the caller set for them is ignored.
            P = OTWB.B(1525);
            I += (OTWB.B(1492389));C += (", " + P);U += ("" + OTWB.B(1492412) + P);
            P = OTWB.B(1525);
            I += (OTWB.B(1492441));C += (", " + P);U += ("" + OTWB.B(1492464) + P);
            P = OTWB.B(1534);
            I += (OTWB.B(1492493));C += (", " + P);U += ("" + OTWB.B(1492516) + P);

            var dr = await Utils.I(
                    OTWB.B(2207098),
                    I.Substring(2),
                    C.Substring(2),
                    U.Substring(2),
                    V.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.WsEcoGetBalance(dr);
        }

        /// <summary>
        /// Throws unless exactly one row exists for T.EntryID with a matching SysRowVersion, then
        /// returns the stored row. Its cross-user check differs from the Check methods in two ways:
        /// it passes BusinessLogic.Actions.RMA and BusinessLogic.Types.Role as integers, and it
        /// calls GetSessionValue without fallbacks.
        /// </summary>
        public static async Task<WsEcoApi> VerifyT(WsEcoApi T)
        {

            var vs = await WsEcoApi(T.EntryID);
            if (vs == null || vs.Count != 1)
                throw new Exception(OTWB.B(1492669));
            var v = vs[0];
            if (v.SysRowVersion != T.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            if (T.UpdatedBy.HasValue && v.CreatedBy.HasValue && v.CreatedBy.Value != T.UpdatedBy.Value)
            {
                var u = await DTO.Config(OTWB.B(14533) + T.UpdatedBy.Value.ToString() + @"'");
                // The permission queries run only when the Config lookup for the editor returns
                // nothing; any Config row skips them.
                if (u == null || u.Count == 0)
                {
                    var us = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + OTWB.B(393186) + v.CreatedBy.Value
                         + OTWB.B(16452) + (((int)BusinessLogic.Actions.RMA)).ToString() +
                         OTWB.B(16477) + (((int)BusinessLogic.Types.Role)).ToString());

                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(
                           OTWB.B(1492892) + T.UpdatedBy.Value.ToString() + OTWB.B(2226) + v.CreatedBy.Value.ToString() + OTWB.B(1492969));
                        // An empty result, or a first cell equal to the OTWB.B(1534) fragment,
                        // refuses the edit; an inactive or missing user match refuses nothing.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return v;

        }

        public static async Task<List<WsEcoApi>> WsEcoApi()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WsEcoApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsEcoApi(dr);
        }

        public static async Task<List<WsEcoApi>> WsEcoApi(int EntryID)
        {
            var dr = await Utils.V(OTWB.B(2206835) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsEcoApi(dr);
        }

        public static async Task<List<WsEcoApi>> WsEcoApi(string Key)
        {
            // Keys longer than 250 characters throw unless their lower-cased form equals the
            // OTWB.B(1525) fragment; the key is then quoted by Utils.SingleQuotesExceptNull.
            if (Key.ToLower() != OTWB.B(1525) && Key.Length > 250)
                throw new Exception(OTWB.B(1932544));
            var dr = await Utils.V(OTWB.B(2206892) + Utils.SingleQuotesExceptNull(Key));
            return DTO.WsEcoApi(dr);
        }

        public static async Task<List<WsEcoApi>> WsEcoApi(string Where, int PageNo, int PageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.WsEcoApi.ALL(Where, PageNo, PageSize));
            return DTO.WsEcoApi(dr);
        }

        public static async Task<List<WsEcoApi>> WsEcoApi(string Where, string Field, int Value, int PageNo, int PageSize)
        {
            // Field must pass IsColumnName, otherwise an ArgumentException naming Field is thrown;
            // Value is appended as invariant digits.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            var dr = await Utils.V(ErpWeb.Services.Models.WsEcoApi.ALL(Where, PageNo, PageSize) + OTWB.B(1493668) + Field + OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsEcoApi(dr);
        }

        public static async Task<List<WsEcoApi>> WsEcoApi(string Where, int PageNo, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy is appended straight after the ALL text with no separator, so it must carry
            // its own leading clause text.
            var dr = await Utils.V(ErpWeb.Services.Models.WsEcoApi.ALL(Where, PageNo, PageSize) + OrderBy);
            return DTO.WsEcoApi(dr);
        }
    }
}
