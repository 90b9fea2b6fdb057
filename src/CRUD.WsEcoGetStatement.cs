/*
 * Reads WsEcoGetStatement records, either paged or by filter, and inserts WsEcoGetStatementTrans
 * rows. Every read builds one string, passes it to Utils.V, and maps the resulting reader through
 * DTO.WsEcoGetStatement. The paged reads start from WsEcoGetStatement.ALL and may append more text
 * after it. Create first calls BusinessLogic.ValidateBeforePost, then builds parallel field,
 * value, pair and filter strings for Utils.I, and DTO.WsEcoGetStatementTrans turns the returned
 * reader into the result list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Always the first page of 25; use WsEcoGetStatementByFilterPage for any other page or
        /// size.
        /// </summary>
        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatement1Async()
        {            
            var dr = await Utils.V(WsEcoGetStatement.ALL(pageNo: 1, pageSize: 25));
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatementByPage(int page)
        {
            // The invariantly formatted page number is the only input and follows a fixed prefix;
            // 0 and negative values are not rejected.
            var dr = await Utils.V(global::A.OTWB.B(2207463) + page.ToString(CultureInfo.InvariantCulture));
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatementByFilter(
            string bankAccountFK,
            string bankUniqueID,
            string dateFrom, string dateTo)
        {
            // The text null, in any letter case, means no filter and skips that argument's check,
            // while a C# null reference throws NullReferenceException at ToLower. bankAccountFK
            // must parse as an int, and int.TryParse accepts surrounding spaces and a sign, so " 7
            // " passes; bankUniqueID may hold at most 50 characters.
            if (bankAccountFK.ToLower() != "null")
                if (!int.TryParse(bankAccountFK, out int _))
                    throw new Exception("invalid bankAccountFK parameter.");
            if (bankUniqueID.ToLower() != "null")
                if (bankUniqueID.Length > 50)
                    throw new Exception("invalid bankUniqueID parameter: >50chars");

            // DateTime.TryParse uses the current thread culture, so the same text can pass under
            // one culture and fail under another; the parsed value is discarded and the caller's
            // original text is appended.
            if (dateFrom.ToLower() != "null")
                if (!DateTime.TryParse(dateFrom, out DateTime _))
                    throw new Exception("invalid dateFrom parameter: >50chars");

            if (dateTo.ToLower() != "null")
                if (!DateTime.TryParse(dateTo, out DateTime _))
                    throw new Exception("invalid dateTo parameter: >50chars");

            // Only bankUniqueID goes through SingleQuotesExceptNull; the id and both dates are
            // concatenated exactly as passed.
            var dr = await Utils.V(global::A.OTWB.B(2207538) + bankAccountFK
                + global::A.OTWB.B(1858465) + Utils.SingleQuotesExceptNull(bankUniqueID)
                + global::A.OTWB.B(1512789) + dateFrom
                + global::A.OTWB.B(1512876) + dateTo);
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatementByFilterPage(
            string bankAccountFK, 
            int row, 
            int maximumRows)
        {
            // row is passed as ALL's pageNo and maximumRows as its pageSize.
            var dr = await Utils.V(WsEcoGetStatement.ALL(bankAccountFK, pageNo: row, pageSize: maximumRows));
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatementByFilterPage(
            string bankAccountFK,
            int row,
            int maximumRows,
            string filter)
        {
            // filter is appended verbatim after the paged ALL text, with no checking here.
            var dr = await Utils.V(WsEcoGetStatement.ALL(bankAccountFK, pageNo: row, pageSize: maximumRows)
                + filter
                );
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatement>> WsEcoGetStatementByFilterPage2(
            string bankAccountFK,
            string transType,
            int bal,
            int row,
            int maximumRows)
        {
            // transType passes only if every character is a letter, digit, underscore, dot or
            // square bracket, so [dbo].[TransType] passes and Trans Type throws. A null or empty
            // transType skips the check and is appended as empty text.
            if (!string.IsNullOrEmpty(transType) && !System.Text.RegularExpressions.Regex.IsMatch(transType, @"^[A-Za-z0-9_\.\[\]]+$")) throw new Exception("Invalid column name");
            // bal is formatted invariantly. These two fragments are the same ones the
            // WsEcoGetStatementTrans(filter, code, id, ...) overload uses.
            var dr = await Utils.V(WsEcoGetStatement.ALL(bankAccountFK, pageNo: row, pageSize: maximumRows)
                + global::A.OTWB.B(1493668) + transType
                + global::A.OTWB.B(1493675) + bal.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.WsEcoGetStatement(dr);
        }

        public static async Task<List<WsEcoGetStatementTrans>> Create(WsEcoGetStatementTrans wsEcoGetStatementTrans)
        {
            // Validation comes first, so a failing check throws before anything reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(wsEcoGetStatementTrans, Utils.CrudAction.Create);

            // Every column appends to fieldsList, valuesList and sqlPair in the same order, so the
            // nth value belongs to the nth field. Only the FK, amount, type, transaction date,
            // balance, BankUniqueID and TransPartyBankAccountFK also append to filterList.
            var fieldsList = "";
            var filterList = "";
            var sqlValues = "";
            var valuesList = "";
            var sqlPair = "";

            // valNull gets true for values produced by ToString on numeric and id properties, and
            // no second argument for string and date properties.
            sqlValues = Utils.valNull(wsEcoGetStatementTrans.WsEcoGetStatementFK.ToString(CultureInfo.InvariantCulture), true);
            filterList += global::A.OTWB.B(2207665) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2207720);
            sqlPair += global::A.OTWB.B(2207763) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransAmount.ToString(CultureInfo.InvariantCulture), true);
            filterList += global::A.OTWB.B(2207812) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1499682);
            sqlPair += global::A.OTWB.B(1499709) + sqlValues;

            // Narration, ValueDate, TransactionReference and the TransParty contact fields feed
            // values and pairs but never filterList.
            sqlValues = Utils.valNull(wsEcoGetStatementTrans.Narration);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1545891);
            sqlPair += global::A.OTWB.B(1545914) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransType);
            filterList += global::A.OTWB.B(2207851) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2207886);
            sqlPair += global::A.OTWB.B(2207909) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransactionDate.ToDateString());
            filterList += global::A.OTWB.B(2104921) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1545707);
            sqlPair += global::A.OTWB.B(1545742) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.ValueDate.ToDateString());
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1545783);
            sqlPair += global::A.OTWB.B(1545806) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.Balance.ToString(CultureInfo.InvariantCulture), true);
            filterList += global::A.OTWB.B(2110423) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2110454);
            sqlPair += global::A.OTWB.B(2110473) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransactionReference);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2163506);
            sqlPair += global::A.OTWB.B(2163551) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransPartyBankSortcode);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2060118);
            sqlPair += global::A.OTWB.B(2060167) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransPartyBankAccountNumber);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2060222);
            sqlPair += global::A.OTWB.B(2060281) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransPartyEmailCsv);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2060346);
            sqlPair += global::A.OTWB.B(2060387) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransPartyPhoneCsv);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(2060434);
            sqlPair += global::A.OTWB.B(2060475) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.BankUniqueID);
            filterList += global::A.OTWB.B(1779523) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1779564);
            sqlPair += global::A.OTWB.B(1779593) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.TransPartyBankAccountFK.ToString(), true);
            filterList += global::A.OTWB.B(1779628) + sqlValues;
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1779691);
            sqlPair += global::A.OTWB.B(1779742) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.CreatedBy.ToString(), true);
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1492285);
            sqlPair += global::A.OTWB.B(1492308) + sqlValues;

            sqlValues = Utils.valNull(wsEcoGetStatementTrans.CreatedOn.ToDateString());
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1492337);
            sqlPair += global::A.OTWB.B(1492360) + sqlValues;

            // The last three columns take the constants NULL, NULL and 1 instead of properties.
            // Their pair fragments are the ones CadreUpdate uses for UpdatedBy, UpdatedOn and
            // IsDeleted.
            sqlValues = @"NULL";
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1492389);
            sqlPair += global::A.OTWB.B(1492412) + sqlValues;

            sqlValues = @"NULL";
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1492441);
            sqlPair += global::A.OTWB.B(1492464) + sqlValues;

            sqlValues = @"1";
            valuesList += global::A.OTWB.B(2226) + sqlValues;
            fieldsList += global::A.OTWB.B(1492493);
            sqlPair += global::A.OTWB.B(1492516) + sqlValues;

            // Substring(2) and Substring(5) cut leading characters from each list before Utils.I
            // receives them, and a shorter list would throw ArgumentOutOfRangeException. Every
            // column feeds the first three lists and seven feed filterList, so none is empty here.
            var dr = await Utils.I(global::A.OTWB.B(2207938), fieldsList.Substring(2), valuesList.Substring(2), sqlPair.Substring(2),
                filterList.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WsEcoGetStatementTrans(dr);
        }
    }
}
