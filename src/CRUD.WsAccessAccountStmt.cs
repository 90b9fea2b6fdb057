/*
 * Serves WsAccessAccountStmt reads and WsAccessAccountStmtTrans inserts as instance methods of
 * CRUD. Each read builds one string from A.OTWB.B pieces, caller values or
 * WsAccessAccountStmt.ALL, passes it to Utils.V and maps the result with DTO.WsAccessAccountStmt.
 * Caller text that enters the string unchanged is checked first: plain values by parse or length
 * rules, a field name by IsColumnName, and a filter by IsFilterCondition. The insert validates the
 * item, grows several parallel strings field by field, and hands them to Utils.I in one call.
 */
using System;

using System.Collections.Generic;


using System.Web;

using ErpWeb.Services.MyCode;

using System.Net.Http;

using System.Data.SqlClient;

using System.IO;




using System.Threading.Tasks;


using Newtonsoft.Json;

using ErpWeb.Services.Models;

using System.Web.Mvc;



using System.Linq.Expressions;

using System.ComponentModel.DataAnnotations;

using System.Globalization;



namespace ErpWeb.Services.Models

{
    public partial class CRUD 

    {

        /// <summary>
        /// UID is written with the invariant culture, so the key reaches the text as plain digits.
        /// </summary>
        public async Task<List<WsAccessAccountStmt>> WsAccessAccountStmtByID(int UID) 

        {

            var reader = await Utils.V(A.OTWB.B(2141192) + UID.ToString(CultureInfo.InvariantCulture));

            return DTO.WsAccessAccountStmt(reader);

        }



        /// <summary>
        /// Each argument must either equal A.OTWB.B(1525) after lowercasing or pass its own rule.
        /// Skip and TransactionDate must parse as int, and Fk_WsAccessAccount, AcctOpeningBalance
        /// and ClosingBalance as DateTime. Take and PK may have at most 50 characters. The first
        /// failure throws its own message, and nothing reaches Utils.V. A null argument throws at
        /// ToLower.
        /// </summary>
        public async Task<List<WsAccessAccountStmt>> WsAccessAccountStmtCustom(string Skip, string Take, string PK, string Fk_WsAccessAccount, string AcctOpeningBalance, string TransactionDate, string ClosingBalance)

        {

            if (Skip.ToLower() != A.OTWB.B(1525) && !int.TryParse(Skip, out int _))

            {

                throw new Exception(A.OTWB.B(2140668));

            }



            if (Take.ToLower() != A.OTWB.B(1525) && Take.Length > 50)

            {

                throw new Exception(A.OTWB.B(2136907));

            }



            if (PK.ToLower() != A.OTWB.B(1525) && PK.Length > 50)

            {

                throw new Exception(A.OTWB.B(1958440));

            }



            if (Fk_WsAccessAccount.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(Fk_WsAccessAccount, out DateTime _))

            {

                throw new Exception(A.OTWB.B(1513186));

            }



            if (AcctOpeningBalance.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(AcctOpeningBalance, out DateTime _))

            {

                throw new Exception(A.OTWB.B(2109937));

            }



            if (TransactionDate.ToLower() != A.OTWB.B(1525) && !int.TryParse(TransactionDate, out int _))

            {

                throw new Exception(A.OTWB.B(2140785));

            }



            if (ClosingBalance.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(ClosingBalance, out DateTime _))

            {

                throw new Exception(A.OTWB.B(2070402));

            }



            // Only Take and PK go through Utils.SingleQuotesExceptNull. Skip, Fk_WsAccessAccount,
            // AcctOpeningBalance, TransactionDate and ClosingBalance are inserted as given, so the
            // checks above are all that shape them.
            var reader = await Utils.V(A.OTWB.B(2141271) + Skip + A.OTWB.B(2137303) + Utils.SingleQuotesExceptNull(Take) + A.OTWB.B(2137795) + Utils.SingleQuotesExceptNull(PK) + A.OTWB.B(1512789) + Fk_WsAccessAccount + A.OTWB.B(1512876) + AcctOpeningBalance + A.OTWB.B(2141439) + TransactionDate + A.OTWB.B(2141506) + ClosingBalance);

            return DTO.WsAccessAccountStmt(reader);

        }



        /// <summary>
        /// Fk_WsAccessAccount, Skip and Take pass unchanged to WsAccessAccountStmt.ALL, the same
        /// builder that the keyed and filtered reads extend.
        /// </summary>
        public async Task<List<WsAccessAccountStmt>> WsAccessAccountStmtAll(string Fk_WsAccessAccount, int Skip, int Take)

        {

            var reader = await Utils.V(WsAccessAccountStmt.ALL(Fk_WsAccessAccount, Skip, Take));

            return DTO.WsAccessAccountStmt(reader);

        }



        public async Task<List<WsAccessAccountStmt>> WsAccessAccountStmtByPK(string Fk_WsAccessAccount, string PK, int Number, int Skip, int Take)

        {

            // PK is spliced in between two A.OTWB.B pieces, so IsColumnName must accept it first;
            // Number is written with the invariant culture.
            if (!IsColumnName(PK)) throw new ArgumentException("Invalid field name.", nameof(PK));
            var reader = await Utils.V(WsAccessAccountStmt.ALL(Fk_WsAccessAccount, Skip, Take) + A.OTWB.B(1493668) + PK + A.OTWB.B(1493675) + Number.ToString(CultureInfo.InvariantCulture));

            return DTO.WsAccessAccountStmt(reader);

        }



        public async Task<List<WsAccessAccountStmt>> WsAccessAccountStmtFiltered(string Fk_WsAccessAccount, int Skip, int Take, string FilterClause)

        {

            // FilterClause is appended directly after ALL's text with no separator, so it must
            // pass IsFilterCondition and carry its own leading text.
            if (!IsFilterCondition(FilterClause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(WsAccessAccountStmt.ALL(Fk_WsAccessAccount, Skip, Take) + FilterClause);

            return DTO.WsAccessAccountStmt(reader);

        }



        /// <summary>
        /// Returns what DTO.WsAccessAccountStmtTrans reads from Utils.I's result.
        /// BusinessLogic.ValidateBeforePost runs first, so an invalid item throws before any string
        /// is built.
        /// </summary>
        public async Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTransCreate(WsAccessAccountStmtTrans item)

        {

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);



            // Four accumulators grow together, one block per field. LogExtraColNamesForInsert gets
            // a name piece, and LogExtraColValuesForInsert gets a piece plus the value.
            // LogExtraColValuesForInsert2 gets A.OTWB.B(2226) plus the value.
            // LogExtraColValuesForInsert1 gets a piece plus the value for only nine fields. Keep
            // the block order the same in each so that names and values stay in step.
            string LogExtraColNamesForInsert = "";

            string LogExtraColValuesForInsert = "";

            string LogExtraColValuesForInsert1 = "";

            string LogExtraColValuesForInsert2 = "";

            // valFld holds the current field's rendered value, and each block overwrites it.
            string valFld = "";



            // Numeric fields pass true as Utils.valNull's second argument, while TrnRefNo,
            // TranNarration and the date fields omit it.
            valFld = Utils.valNull(item.WsAccessAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);

            LogExtraColValuesForInsert1 += A.OTWB.B(2141553) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2141612);

            LogExtraColValuesForInsert += A.OTWB.B(2141659) + valFld;



            valFld = Utils.valNull(item.TrnRefNo);

            LogExtraColValuesForInsert1 += A.OTWB.B(2141712) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2141745);

            LogExtraColValuesForInsert += A.OTWB.B(2141766) + valFld;



            valFld = Utils.valNull(item.TranAmount.ToString(CultureInfo.InvariantCulture), true);

            LogExtraColValuesForInsert1 += A.OTWB.B(2141793) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2141830);

            LogExtraColValuesForInsert += A.OTWB.B(2141855) + valFld;



            valFld = Utils.valNull(item.DrCrInd);

            LogExtraColValuesForInsert1 += A.OTWB.B(2141886) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2141917);

            LogExtraColValuesForInsert += A.OTWB.B(2141936) + valFld;



            // TranNarration, like ValueDate, the balances without Closing in their name and the
            // party fields, adds nothing to LogExtraColValuesForInsert1.
            valFld = Utils.valNull(item.TranNarration);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2141961);

            LogExtraColValuesForInsert += A.OTWB.B(2141992) + valFld;



            valFld = Utils.valNull(Utils.ToDateString(item.PostedDate));

            LogExtraColValuesForInsert1 += A.OTWB.B(2142029) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2142066);

            LogExtraColValuesForInsert += A.OTWB.B(2142091) + valFld;



            valFld = Utils.valNull(Utils.ToDateString(item.ValueDate));

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1545783);

            LogExtraColValuesForInsert += A.OTWB.B(1545806) + valFld;



            // A null DrAvailableBalance becomes an empty string through ?. and ??, so
            // Utils.valNull receives "" instead of null; the other nullable balances follow the
            // same pattern.
            valFld = Utils.valNull(item.DrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2099258);

            LogExtraColValuesForInsert += A.OTWB.B(2099299) + valFld;



            valFld = Utils.valNull(item.TransPartyBankSortcode);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2060118);

            LogExtraColValuesForInsert += A.OTWB.B(2060167) + valFld;



            valFld = Utils.valNull(item.TransPartyBankAccountNumber);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2060222);

            LogExtraColValuesForInsert += A.OTWB.B(2060281) + valFld;



            valFld = Utils.valNull(item.TransPartyEmailCsv);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2060346);

            LogExtraColValuesForInsert += A.OTWB.B(2060387) + valFld;



            valFld = Utils.valNull(item.TransPartyPhoneCsv);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2060434);

            LogExtraColValuesForInsert += A.OTWB.B(2060475) + valFld;



            valFld = Utils.valNull(item.CreatedBy.ToString(), true);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1492285);

            LogExtraColValuesForInsert += A.OTWB.B(1492308) + valFld;



            valFld = Utils.valNull(Utils.ToDateString(item.CreatedOn));

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1492337);

            LogExtraColValuesForInsert += A.OTWB.B(1492360) + valFld;



            // This field and the next two take fixed A.OTWB.B values, not values from item.
            valFld = A.OTWB.B(1525);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1492389);

            LogExtraColValuesForInsert += A.OTWB.B(1492412) + valFld;



            valFld = A.OTWB.B(1525);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1492441);

            LogExtraColValuesForInsert += A.OTWB.B(1492464) + valFld;



            valFld = A.OTWB.B(1534);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1492493);

            LogExtraColValuesForInsert += A.OTWB.B(1492516) + valFld;



            // BankUniqueID and TransPartyBankAccountFK are two of the nine fields that also feed
            // LogExtraColValuesForInsert1.
            valFld = Utils.valNull(item.BankUniqueID);

            LogExtraColValuesForInsert1 += A.OTWB.B(1779523) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1779564);

            LogExtraColValuesForInsert += A.OTWB.B(1779593) + valFld;



            valFld = Utils.valNull(item.TransPartyBankAccountFK.ToString(), true);

            LogExtraColValuesForInsert1 += A.OTWB.B(1779628) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(1779691);

            LogExtraColValuesForInsert += A.OTWB.B(1779742) + valFld;



            valFld = Utils.valNull(item.DrAcctOpeningBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2142122);

            LogExtraColValuesForInsert += A.OTWB.B(2142167) + valFld;



            valFld = Utils.valNull(item.CrAcctOpeningBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2142218);

            LogExtraColValuesForInsert += A.OTWB.B(2142263) + valFld;



            valFld = Utils.valNull(item.CrAvailableBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2099478);

            LogExtraColValuesForInsert += A.OTWB.B(2099519) + valFld;



            valFld = Utils.valNull(item.DrClosingBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert1 += A.OTWB.B(2142314) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2102049);

            LogExtraColValuesForInsert += A.OTWB.B(2102086) + valFld;



            valFld = Utils.valNull(item.CrClosingBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            LogExtraColValuesForInsert1 += A.OTWB.B(2142363) + valFld;

            LogExtraColValuesForInsert2 += A.OTWB.B(2226) + valFld;

            LogExtraColNamesForInsert += A.OTWB.B(2102129);

            LogExtraColValuesForInsert += A.OTWB.B(2102166) + valFld;



            // Substring(2) on three accumulators and Substring(5) on LogExtraColValuesForInsert1
            // drop a fixed count of leading characters. The first piece appended to each
            // accumulator must therefore keep exactly that length, and an accumulator left shorter
            // would make Substring throw. The last argument also passes through one Replace
            // between two A.OTWB.B pieces.
            var reader = await Utils.I(A.OTWB.B(2142412), LogExtraColNamesForInsert.Substring(2), LogExtraColValuesForInsert2.Substring(2), LogExtraColValuesForInsert.Substring(2), LogExtraColValuesForInsert1.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));



            return DTO.WsAccessAccountStmtTrans(reader);



        }

    }





}
