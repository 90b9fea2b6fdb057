/*
 * Handles WsZbGetStatementTrans records (an audit-logging create, key lookup, listing and search
 * overloads) and inserts RestrictedIp rows. The statement create validates the entity and reloads
 * the stored row through UpdateAsync before writing an audit entry keyed by EntryID. UpdateAsync
 * throws on a missing row, a stale SysRowVersion or a refused cross-user edit. Query overloads
 * hand SQL text to Utils.V and map the reader with DTO.WsZbGetStatementTrans. The RestrictedIp
 * insert builds column, value and update lists side by side and passes them to Utils.I.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the value of Utils.LogAuditTrail for a Create change whose text is built from
        /// the entity's EntryID.
        /// </summary>
        private static async Task<int> CreateAsync(WsZbGetStatementTrans ent)
        {
            await BusinessLogic.ValidateBeforePost(ent, Utils.CrudAction.Delete);
            string ALL_FIELD_NAMES = "", AuditTrailLog = "";
            // UpdateAsync is called for its checks: it throws when the row is missing, stale or
            // not editable by this user, so no audit entry is written in those cases.
            var entStored = await UpdateAsync(ent);
            AuditTrailLog = ent.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(AuditTrailLog))
                AuditTrailLog = "null";
            ALL_FIELD_NAMES = ALL_FIELD_NAMES + "<AuditTrail>" + AuditTrailLog;
            int rslt = await Utils.LogAuditTrail(Bi.AuditTrail.ChangeType.Create.ToString(), ALL_FIELD_NAMES.Substring(5).Replace("</AuditTrail>", ""));
            return rslt;
        }
        /// <summary>
        /// Writes nothing. Returns the stored row when exactly one row has ent's EntryID and its
        /// SysRowVersion equals ent's, and throws otherwise.
        /// </summary>
        private static async Task<WsZbGetStatementTrans> UpdateAsync(WsZbGetStatementTrans ent)
        {
            List<WsZbGetStatementTrans> entStored = await CRUD.WsZbGetStatementTrans(ent.EntryID);
            if (entStored != null && entStored.Count == 1)
            {
                WsZbGetStatementTrans tmp = entStored[0];
                if (tmp.SysRowVersion != ent.SysRowVersion) throw new Exception("Integrity error");
                // Applies only when UpdatedBy and CreatedBy are both set and differ. A Config
                // entry named UserUpdateCrossCheck followed by the editor's id allows the change
                // outright. Otherwise, when the session user is found active in UserData, the role
                // query must return a non-zero first cell or the update is refused.
                if (ent.UpdatedBy.HasValue && tmp.CreatedBy.HasValue && tmp.CreatedBy.Value != ent.UpdatedBy.Value)
                {
                    var config = await DTO.Config(" and ConfigName = 'UserUpdateCrossCheck" + ent.UpdatedBy.Value.ToString() + "'");
                    if (config != null && config.Count > 0) return tmp; 
                    var users = await DTO.UserData(" and UserDataID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserDataID != " + tmp.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                    // If the session user row is missing, inactive or deleted, the role check is
                    // skipped and the row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(" and UserDataID = " + ent.UpdatedBy.Value.ToString() + " and RoleDataID in (Select RoleDataID from UserData where UserDataID = " + tmp.CreatedBy.Value.ToString() + " )", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Unauthorized update");
                        dt = null;
                    }
                    config = null;
                    users = null;
                }
                return tmp;
            }
            // Reached for zero rows and for more than one row alike.
            throw new Exception("Record not found");
        }
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans()
        {
            // Returns the first page with no filter, using the default page number and size from
            // Utils.
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WsZbGetStatementTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(int EntryID)
        {
            // Key lookup that UpdateAsync relies on; only a one-row result counts as found.
            var sqlDataReader = await Utils.V("select * from WsZbGetStatementTrans where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(string FilterWhereClause, int pageNo, int pageSize)
        {
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WsZbGetStatementTrans.ALL(FilterWhereClause, pageNo, pageSize));
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        /// <summary>
        /// fieldType must be an integer or the text null and is placed as the column expression.
        /// searchCondition is capped at 50 characters and quoted. searchText2 must be a date, or
        /// null, which becomes IS NULL. orderByClause must be an integer or null. rslt, dateFrom,
        /// dateTo, whereClause and orderByClause are inserted as given.
        /// </summary>
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(string fieldType, string searchCondition, string searchText2, string rslt, string dateFrom, string dateTo, string whereClause, string orderByClause)
        {
            int intTest; DateTime dateTest;
            if (fieldType.ToLower() != "null" && !int.TryParse(fieldType, out intTest)) throw new Exception("Invalid input");
            if (searchCondition.ToLower() != "null" && searchCondition.Length > 50) throw new Exception("Invalid input");
            if (searchText2.ToLower() != "null" && !DateTime.TryParse(searchText2, out dateTest)) throw new Exception("Invalid input");
            if (orderByClause.ToLower() != "null" && !int.TryParse(orderByClause, out intTest)) throw new Exception("Invalid input");
            var sqlDataReader = await Utils.V("select * from WsZbGetStatementTrans where " + fieldType + " = " + Utils.SingleQuotesExceptNull(searchCondition) + " and " + "searchText2" + (searchText2.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(searchText2)) + " and " + "rslt" + " = " + rslt + " and " + "dateFrom" + " = " + dateFrom + " and " + "dateTo" + " = " + dateTo + " " + whereClause + " " + orderByClause + "");
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTrans(string searchKeywords, int pageSize, int pageNo, string sortOrder)
        {
            // sortOrder must pass IsOrderByClause before it is appended after the generated query;
            // a failure throws ArgumentException naming sortOrder.
            if (!IsOrderByClause(sortOrder)) throw new ArgumentException("Invalid order clause.", nameof(sortOrder));
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WsZbGetStatementTrans.ALL(searchKeywords, pageNo, pageSize) + sortOrder);
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        public static async Task<List<WsZbGetStatementTrans>> WsZbGetStatementTransByPage(string whereClause, string sortOrder, int startRowIndex, int pageNo, int pageSize)
        {
            // The check runs on "Order By " plus sortOrder, the same text that is appended;
            // startRowIndex follows it as a bare invariant-culture number.
            if (!IsOrderByClause("Order By " + sortOrder)) throw new ArgumentException("Invalid order clause.", nameof(sortOrder));
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WsZbGetStatementTrans.ALL(whereClause, pageNo, pageSize) + " Order By " + sortOrder + " " + startRowIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbGetStatementTrans(sqlDataReader);
        }
        /// <summary>
        /// Inserts a RestrictedIp row through Utils.I and returns the rows DTO.RestrictedIp reads
        /// back. ALL_FIELD_NAMES lists the columns, TMPFLD the values and ALL_FIELD_UPDATES "column
        /// = value" pairs. ALL_FIELD_VALUES collects "name,value" text only for UserDataFK,
        /// CustomerFK, EntryCount and NoncorporateFK.
        /// </summary>
        private static async Task<List<RestrictedIp>> CreateAsync(RestrictedIp RestrictedIp)
        {
            await BusinessLogic.ValidateBeforePost(RestrictedIp, Utils.CrudAction.Create);
            string ALL_FIELD_NAMES = "", ALL_FIELD_VALUES = "", TMPV = "", TMPFLD = "", ALL_FIELD_UPDATES = "";
            TMPV = Utils.valNull(RestrictedIp.UserDataFK.ToString(), true);
            ALL_FIELD_VALUES += "UserDataFK," + TMPV;
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "UserDataFK,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", UserDataFK = " + TMPV;
            TMPV = Utils.valNull(RestrictedIp.CustomerFK.ToString(), true);
            ALL_FIELD_VALUES += "CustomerFK," + TMPV;
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "CustomerFK,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", CustomerFK = " + TMPV;
            // IpAddress goes through valNull without the second argument, the form used for text
            // values; the ids and counts pass true.
            TMPV = Utils.valNull(RestrictedIp.IpAddress);
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "IpAddress,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", IpAddress = " + TMPV;
            TMPV = Utils.valNull(RestrictedIp.Cidr.ToString(CultureInfo.InvariantCulture), true);
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "Cidr,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", Cidr = " + TMPV;
            TMPV = Utils.valNull(RestrictedIp.CreatedBy.ToString(), true);
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "CreatedBy,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", CreatedBy = " + TMPV;
            TMPV = Utils.valNull(Utils.ToDateString(RestrictedIp.CreatedOn));
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "CreatedOn,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", CreatedOn = " + TMPV;
            // UpdatedBy and UpdatedOn are set to null and IsDeleted to 0 whatever the input holds,
            // so a new row never starts out updated or deleted.
            TMPV = "null";
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "UpdatedBy,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", UpdatedBy = " + TMPV;
            TMPV = "null";
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "UpdatedOn,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", UpdatedOn = " + TMPV;
            TMPV = "0";
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "IsDeleted,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", IsDeleted = " + TMPV;
            TMPV = Utils.valNull(RestrictedIp.EntryCount.ToString(), true);
            ALL_FIELD_VALUES += "EntryCount," + TMPV;
            TMPFLD = TMPFLD + ", " + TMPV;
            ALL_FIELD_NAMES += "EntryCount,";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", EntryCount = " + TMPV;
            TMPV = Utils.valNull(RestrictedIp.NoncorporateFK.ToString(), true);
            ALL_FIELD_VALUES += "NoncorporateFK," + TMPV;
            TMPFLD = TMPFLD + ", " + TMPV;
            // The last column name has no trailing comma, so ALL_FIELD_NAMES is passed untrimmed,
            // unlike the value and update lists.
            ALL_FIELD_NAMES += "NoncorporateFK";
            ALL_FIELD_UPDATES = ALL_FIELD_UPDATES + ", NoncorporateFK = " + TMPV;
            // TMPFLD and ALL_FIELD_UPDATES each start with ", ", which Substring(2) removes before
            // the call.
            SqlDataReader rdr = await Utils.I("RestrictedIp", ALL_FIELD_NAMES, TMPFLD.Substring(2), ALL_FIELD_UPDATES.Substring(2), ALL_FIELD_VALUES.Substring(5).Replace("</AuditTrail>", ""));
            return DTO.RestrictedIp(rdr);
        }
    }
}
