/*
 * Reads recharge-API rows through query prefixes held in MyCode.Consts and inserts, updates and
 * deletes WsRechargeRequest rows. For the writes, column, value, set and condition fragments are
 * concatenated before being passed to MyCode.Utils I, K or M. INSERT_WsRechargeRequest validates
 * and then builds four parallel strings field by field. UPDATE_WsRechargeRequest and
 * DELETE_WsRechargeRequest validate and then call CRUD.PUT, which reloads the row and applies the
 * row-version and permission checks, throwing before any write when a check fails. The update
 * sends only fields whose text differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        public static async Task<List<WsRechargeAPI>> GET_ALL_WsRechargeAPI(int currencyId) {
            // The currency id is formatted with the invariant culture and appended directly to the
            // stpRecBalance prefix.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.V(MyCode.Consts.stpRecBalance + currencyId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRechargeAPI(sqlDataReader);
        }

        public static async Task<List<WsRechargeAPI>> GET_WsRechargeAPI_BySearch(string search) {
            // A search longer than 250 characters throws mLengthLimitExceeded unless its lowercase
            // form equals strNull. For example, a 251-character term is rejected and a
            // 250-character term passes. The accepted term is then wrapped by
            // SingleQuotesExceptNull.
            if (search.ToLower() != MyCode.Consts.strNull && search.Length > 250) throw new Exception(MyCode.Consts.mLengthLimitExceeded);

            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.V(MyCode.Consts.stpRecBalanceSearch + MyCode.Utils.SingleQuotesExceptNull(search));
            return DTO.WsRechargeAPI(sqlDataReader);
        }

        public static async Task<List<WsRechargeAPI>> GET_WsRechargeAPI_ByPageNumber(int pageNumber, int rowsOfPage, string sortDir = MyCode.Consts.strASC) {
            // sortDir, which defaults to strASC, is passed to Models.WsRechargeAPI.ALL as its
            // first argument, ahead of the page number and page size.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.WsRechargeAPI.ALL(sortDir, pageNumber, rowsOfPage));
            return DTO.WsRechargeAPI(sqlDataReader);
        }

        public static async Task<List<WsRechargeAPI>> GET_WsRechargeAPI_ByPageNumber(int pageNumber, int rowsOfPage, int entryId, string filterKey, string sortDir = MyCode.Consts.strASC) {
            // Appends filterKeyName, the key, filterKeyValue and the entry id to the paged query,
            // in that order.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.WsRechargeAPI.ALL(sortDir, pageNumber, rowsOfPage) + MyCode.Consts.filterKeyName + filterKey + MyCode.Consts.filterKeyValue + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRechargeAPI(sqlDataReader);
        }

        public static async Task<List<WsRechargeAPI>> GET_WsRechargeAPI_ByPageName(int pageNumber, int rowsOfPage, string sortDir = MyCode.Consts.strASC, string sortBy = MyCode.Consts.strEmpty) {
            // sortBy is appended only if IsFilterCondition accepts it; otherwise "Invalid filter"
            // is thrown.
            if (!IsFilterCondition(sortBy)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.V(Models.WsRechargeAPI.ALL(sortDir, pageNumber, rowsOfPage) + sortBy);
            return DTO.WsRechargeAPI(sqlDataReader);
        }

        /// <summary>
        /// Four accumulators grow together. ColStr holds the column names, Values the values,
        /// WhereStr the set-style pairs and Values1 the conditions. Only the API key and LoginUser
        /// are added to Values1.
        /// </summary>
        public static async Task<List<WsRechargeRequest>> INSERT_WsRechargeRequest(WsRechargeRequest pioWsRechargeRequest) {
            await BusinessLogic.ValidateBeforePost(pioWsRechargeRequest, MyCode.Utils.CrudAction.Create);


            string ColStr = new string(System.Array.Empty<char>());
            string Values1 = new string(System.Array.Empty<char>());
            string Values = new string(System.Array.Empty<char>());
            string WhereStr = new string(System.Array.Empty<char>());
            // Despite its name, WsRechargeAPI_FK holds the formatted value of whichever field is
            // being added, not only the foreign key.
            string WsRechargeAPI_FK = new string(System.Array.Empty<char>());



            WsRechargeAPI_FK = MyCode.Utils.valNull(pioWsRechargeRequest.WsRechargeAPIFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values1 += MyCode.Consts.condWsRechargeAPIFK + WsRechargeAPI_FK;
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colWsRechargeAPIFK;
            WhereStr += MyCode.Consts.setWsRechargeAPIFK + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Utils.valNull(pioWsRechargeRequest.LoginUser);
            Values1 += MyCode.Consts.condLoginUser + WsRechargeAPI_FK;
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colLoginUser;
            WhereStr += MyCode.Consts.setLoginUser + WsRechargeAPI_FK;

            // EncryptedPassword and ResponseCode go into the values and set text but not into the
            // Values1 conditions.
            WsRechargeAPI_FK = MyCode.Utils.valNull(pioWsRechargeRequest.EncryptedPassword);
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colEncryptedPassword;
            WhereStr += MyCode.Consts.setEncryptedPassword + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Utils.valNull(pioWsRechargeRequest.ResponseCode);
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colResponseCode;
            WhereStr += MyCode.Consts.setResponseCode + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Utils.valNull(pioWsRechargeRequest.CreatedBy.ToString(), true);
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colCreatedBy;
            WhereStr += MyCode.Consts.setCreatedBy + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pioWsRechargeRequest.CreatedOn));
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colCreatedOn;
            WhereStr += MyCode.Consts.setCreatedOn + WsRechargeAPI_FK;

            // On create, UpdatedBy and UpdatedOn are always strNull and IsDeleted is always
            // strZero, whatever the incoming object holds.
            WsRechargeAPI_FK = MyCode.Consts.strNull;
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colUpdatedBy;
            WhereStr += MyCode.Consts.setUpdatedBy + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Consts.strNull;
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colUpdatedOn;
            WhereStr += MyCode.Consts.setUpdatedOn + WsRechargeAPI_FK;

            WsRechargeAPI_FK = MyCode.Consts.strZero;
            Values += MyCode.Consts.sepComma + WsRechargeAPI_FK;
            ColStr += MyCode.Consts.colIsDeleted;
            WhereStr += MyCode.Consts.setIsDeleted + WsRechargeAPI_FK;


            // Substring(2, Length - 2) is the same as Substring(2): both drop the first two
            // characters of each accumulated list. Values1 loses its first five characters, and
            // any fldIsDeleted text in it is replaced by fldEntryID.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.I(MyCode.Consts.tblWsRechargeRequest
                                             , ColStr.Substring(2, (ColStr.Length - 2))
                                                                          , Values.Substring(2)
                                                                                    , WhereStr.Substring(2)
                                                                                              , Values1.Substring(5).Replace(MyCode.Consts.fldIsDeleted, MyCode.Consts.fldEntryID));

            return DTO.WsRechargeRequest(sqlDataReader);
        }

        /// <summary>
        /// Returns null when no field differs from the stored row; otherwise returns the list DTO
        /// builds from K's reader.
        /// </summary>
        public static async Task<List<WsRechargeRequest>> UPDATE_WsRechargeRequest(WsRechargeRequest pioWsRechargeRequest) {
            await BusinessLogic.ValidateBeforePost(pioWsRechargeRequest, MyCode.Utils.CrudAction.Edit);


            string set = new string(System.Array.Empty<char>());
            string where = new string(System.Array.Empty<char>());

            // PUT throws on a bad EntryID, a stale SysRowVersion or insufficient permission, so
            // the update stops before any SQL is built. vodWsRechargeRequest keeps the reloaded
            // row as the comparison baseline.
            WsRechargeRequest currentWsRechargeRequest = await CRUD.PUT(pioWsRechargeRequest);
            WsRechargeRequest vodWsRechargeRequest = currentWsRechargeRequest;
            currentWsRechargeRequest = null;


            // EntryID is placed only in the where text, so it cannot be changed by this update.
            string webData = MyCode.Utils.valNull(pioWsRechargeRequest.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where += MyCode.Consts.condEntryID + webData;

            // Each field is compared as valNull-formatted text. For example, an unchanged API key
            // of 3 yields equal strings and adds nothing to set.
            webData = MyCode.Utils.valNull(pioWsRechargeRequest.WsRechargeAPIFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            var dbData = MyCode.Utils.valNull(vodWsRechargeRequest.WsRechargeAPIFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (webData != dbData) set += MyCode.Consts.setWsRechargeAPIFK + webData;

            webData = MyCode.Utils.valNull(pioWsRechargeRequest.LoginUser);
            dbData = MyCode.Utils.valNull(vodWsRechargeRequest.LoginUser);
            if (webData != dbData) set += MyCode.Consts.setLoginUser + webData;

            webData = MyCode.Utils.valNull(pioWsRechargeRequest.EncryptedPassword);
            dbData = MyCode.Utils.valNull(vodWsRechargeRequest.EncryptedPassword);
            if (webData != dbData) set += MyCode.Consts.setEncryptedPassword + webData;

            webData = MyCode.Utils.valNull(pioWsRechargeRequest.ResponseCode);
            dbData = MyCode.Utils.valNull(vodWsRechargeRequest.ResponseCode);
            if (webData != dbData) set += MyCode.Consts.setResponseCode + webData;

            // UpdatedBy uses ToString() with no culture argument, unlike the numeric fields that
            // pass the invariant culture.
            webData = MyCode.Utils.valNull(pioWsRechargeRequest.UpdatedBy.ToString(), true);
            dbData = MyCode.Utils.valNull(vodWsRechargeRequest.UpdatedBy.ToString(), true);
            if (webData != dbData) set += MyCode.Consts.setUpdatedBy + webData;

            webData = MyCode.Utils.valNull(MyCode.Utils.ToDateString(pioWsRechargeRequest.UpdatedOn));
            dbData = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vodWsRechargeRequest.UpdatedOn));
            if (webData != dbData) set += MyCode.Consts.setUpdatedOn + webData;

            webData = MyCode.Utils.valNull(pioWsRechargeRequest.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            dbData = MyCode.Utils.valNull(vodWsRechargeRequest.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (webData != dbData) set += MyCode.Consts.setIsDeleted + webData;


            if (set == "") //means: the SET values are the same... (the client has not edited something!)
                return null;


            // set loses its first two characters, and where loses its first five with fldIsDeleted
            // replaced by fldEntryID.
            System.Data.SqlClient.SqlDataReader sqlDataReader = await MyCode.Utils.K(MyCode.Consts.tblWsRechargeRequest
                                             , set.Substring(2), where.Substring(5).Replace(MyCode.Consts.fldIsDeleted, MyCode.Consts.fldEntryID));

            return DTO.WsRechargeRequest(sqlDataReader);
        }

        public static async Task<int> DELETE_WsRechargeRequest(WsRechargeRequest pioWsRechargeRequest) {
            await BusinessLogic.ValidateBeforePost(pioWsRechargeRequest, MyCode.Utils.CrudAction.Delete);


            string set = new string(System.Array.Empty<char>());
            string entryId = new string(System.Array.Empty<char>());

            // The reloaded row is not used afterwards. PUT is called for its checks, which throw
            // and prevent the delete.
            WsRechargeRequest currentWsRechargeRequest = await CRUD.PUT(pioWsRechargeRequest);
            WsRechargeRequest vodWsRechargeRequest = currentWsRechargeRequest;
            currentWsRechargeRequest = null;

            entryId = pioWsRechargeRequest.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = MyCode.Consts.strNull;
            // Only the EntryID condition is built, so the delete targets a single id.
            set += MyCode.Consts.condEntryID + entryId;

            // Returns the integer from M unchanged to the caller.
            int rowAffected = await MyCode.Utils.M(MyCode.Consts.tblWsRechargeRequest, set.Substring(5).Replace(MyCode.Consts.fldIsDeleted, MyCode.Consts.fldEntryID));
            return rowAffected;
        }
    }
}
