/*
 * Covers PhoneLogSms reads, the row-version and permission check for PhoneLogSms, a removal routed
 * through Utils.M, and creation of WsSynenexAccountBalance rows. SQL text is built for the Utils
 * helpers and the readers are mapped through DTO methods. PhoneLogSms(int) is the single-row
 * lookup that both PhoneLogSmsDetails and PhoneLogSmsUpdateExisting rely on. Several methods check
 * caller text with IsColumnName, IsFilterCondition or a date parse, or double its single quotes
 * with QuoteSqlText, before placing it into SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {/// <summary>
        // The record as stored now, read by its details procedure
        private async static Task<PhoneLogSms> PhoneLogSmsDetails(PhoneLogSms item)
        {
            // Returns the first row of the lookup, or null when none came back.
            List<PhoneLogSms> rows = await PhoneLogSms(item.EntryID);
            return rows.Count > 0 ? rows[0] : null;
        }

     /// Delete log message (Business Logic)
     /// </summary>
     /// <param name="value"></param>
     /// <returns></returns>
        public async static Task<int> PhoneLogSmsCreateNew(PhoneLogSms value)
        {
            // Validated as a Delete action. The SQL below addresses the row only by EntryID and
            // hands that condition to Utils.M, the helper the class's Delete methods also call.
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);
            string myFields = "";
            string cValue = "";
            PhoneLogSms rec = await PhoneLogSmsDetails(value);
            cValue = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(cValue)) { cValue = "0"; }
            // For example, EntryID 42 gives " AND EntryID=42", and Substring(5) cuts the leading "
            // AND " to leave "EntryID=42" before "++" is replaced with "~~".
            myFields = myFields + " AND EntryID=" + cValue;


            // Returns Utils.M's integer unchanged.
            return await Utils.M("tbPhoneLogSms", myFields.Substring(5).Replace("++", "~~"));


        }
        /// <summary>
        /// Returns the first page at the default size with an empty search text.
        /// </summary>
        public async static Task<List<PhoneLogSms>> PhoneLogSms(string name)
        {
            return DTO.PhoneLogSms(await Utils.V(ErpWeb.Services.Models.PhoneLogSms.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Get PhoneLogSmsID (get row/object from view)
        /// </summary>
        /// <param name="EntryID"></param>
        /// <returns>PhoneLogSms object</returns>
        public async static Task<List<PhoneLogSms>> PhoneLogSms(int EntryID)
        {
            // Builds the procedure call as text, so 42 gives "PhoneLogSmsDetails 42". Invariant
            // formatting keeps the digits independent of culture.
            return DTO.PhoneLogSms(await Utils.V("PhoneLogSmsDetails " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Validate PhoneLogSms before update
        /// Validate SysRowVersion changes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public async static Task<PhoneLogSms> PhoneLogSmsUpdateExisting(PhoneLogSms value)
        {
            List<PhoneLogSms> rows = await PhoneLogSms(value.EntryID);
            // Zero rows and several rows both throw.
            if (rows == null || rows.Count != 1)
                throw new Exception("Application Error: Current has been modified by another user");
            PhoneLogSms current = rows[0];
            //Validate SysRowVersion
            if (current.SysRowVersion != value.SysRowVersion)
                throw new Exception("Application Error: Manual data changes is not allowed.");
            //Detect Manual Update of Created column
            if (value.UpdatedBy.HasValue && current.CreatedBy.HasValue)
                if (current.CreatedBy.Value != value.UpdatedBy.Value)
                {
                    // The updater's id goes into the procedure text, and a non-empty Config result
                    // accepts the change at once.
                    List<Config> lst_0 = await DTO.Config("EXEC ConfigByEntryID " + value.UpdatedBy.Value.ToString() + "");
                    if (lst_0 != null && lst_0.Count > 0) {
                        return current;
                    }

                    // The arguments are the session user id and the quoted session id, each "0"
                    // when the session lacks it, then the creator's id and two constant 1s.
                    List<UserData> lst_1 = await DTO.UserData("EXEC UserDataByEntryID " +
                                  Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                  ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") +
                                  "'," + current.CreatedBy.Value.ToString() + "," +
                                  1.ToString() + "," +                               
                                  1.ToString());
                    // Only an active, undeleted creator leads to the allow check; otherwise the
                    // stored row is returned.
                    if (lst_1 != null && lst_1.Count > 0 && lst_1[0].IsActive && (!lst_1[0].IsDeleted))
                    {

                        // For example, UpdatedBy 7 and CreatedBy 3 give "select
                        // dbo.fxCheckIfAllow(7,3)".
                        String Qry = "select dbo.fxCheckIfAllow(" + value.UpdatedBy.Value.ToString() +
                                                       "," + current.CreatedBy.Value.ToString() + ")";
                        DataTable dataRow_3 = await Utils.GetDTAsync(Qry, false, "", "");
                        // A null table, no rows or a first cell of "0" all count as a refusal.
                        Boolean bl3 = dataRow_3 == null || dataRow_3.Rows.Count == 0 || dataRow_3.Rows[0][0].ToString() == "0";
                        if (bl3)
                        {
                            throw new Exception("Application Error: Manual data changes is not allowed.");
                        }

                        dataRow_3 = null;
                    }

                }

            return current;
        }//PhoneLogSmsUpdateExisting--

        public async static Task<List<PhoneLogSms>> PhoneLogSmsByDate(string cField, string cValue, string cDate)
        {
            DateTime dDate;
            // cDate must be "0" in any letter case or a string DateTime.TryParse accepts under the
            // current culture. The parsed value is discarded and cDate itself is placed into the
            // call without quotes.
            if (cDate.ToLower() != "0" && !DateTime.TryParse(cDate, out dDate))
                throw new Exception("Application Error: Invalid date.");
            // cField and cValue go inside single quotes after QuoteSqlText has doubled any quote
            // they contain.
            return DTO.PhoneLogSms(await Utils.V("EXEC PhoneLogSmsByDate '" + QuoteSqlText(cField) + "','" + QuoteSqlText(cValue) + "'," + cDate));
        }
        private static string QuoteSqlText(string text)
        {
            // Doubling a quote keeps it inside a SQL string literal, so O'Brien becomes O''Brien;
            // null becomes an empty string.
            return text == null ? "" : text.Replace("'", "''");
        }
        public async static Task<List<PhoneLogSms>> PhoneLogSms(string cQueryStr,
            int page, int pageSize)
        {
            // page and pageSize are passed straight to the ALL builder.
            return DTO.PhoneLogSms(await Utils.V(ErpWeb.Services.Models.PhoneLogSms.ALL(cQueryStr, page, pageSize)));
        }
        public async static Task<List<PhoneLogSms>> PhoneLogSmsByParent(string cQueryStr, string cField,
            int nValue, int page, int pageSize)
        {
            // cField is placed into the SQL verbatim, so IsColumnName must accept it. The added
            // text has the form " where <column> = <number>", so EntryID and 9 give " where
            // EntryID = 9".
            if (!IsColumnName(cField)) throw new ArgumentException("Invalid column name.", nameof(cField));
            return DTO.PhoneLogSms(await Utils.V(ErpWeb.Services.Models.PhoneLogSms.ALL(cQueryStr, page, pageSize) +
                " where " + cField + " = " + nValue.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<PhoneLogSms>> PhoneLogSms(string cQueryStr,
            int page, int pageSize, string sortOrder)
        {
            // sortOrder is appended as is after the paged query, so it must pass IsFilterCondition
            // and bring its own leading text.
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            return DTO.PhoneLogSms(await Utils.V(ErpWeb.Services.Models.PhoneLogSms.ALL(cQueryStr, page, pageSize) + sortOrder));
        }
        /// <summary>
        /// Create New WsSynenexAccountBalance (Business Logic)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public async static Task<List<WsSynenexAccountBalance>> WsSynenexAccountBalanceCreateNew(WsSynenexAccountBalance value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Create);
            string myFields = "";
            string myWhere = "";
            string cValue = "";
            string myValues = "";
            string myUpdate = "";
            // Four builders grow together: names go in myFields, values in myValues, pairs in
            // myUpdate and the match condition in myWhere. myWhere takes only WsNibssppApiFK,
            // Username and RequestDate.
            cValue = Utils.valNull(value.WsNibssppApiFK.ToString(CultureInfo.InvariantCulture), true);
            myWhere = myWhere + " AND WsNibssppApiFK=" + cValue;
            myValues = myValues + ", " + cValue;
            myFields += ", WsNibssppApiFK";
            myUpdate = myUpdate + ", WsNibssppApiFK=" + cValue;
            // RequestID, like every later column apart from Username and RequestDate, is written
            // but takes no part in the match condition.
            cValue = Utils.valNull(value.RequestID);
            myValues = myValues + ", " + cValue;
            myFields += ", RequestID";
            myUpdate = myUpdate + ", RequestID=" + cValue;
            cValue = Utils.valNull(value.Username);
            myWhere = myWhere + " AND Username=" + cValue;
            myValues = myValues + ", " + cValue;
            myFields += ", Username";
            myUpdate = myUpdate + ", Username=" + cValue;
            // RequestDate is formatted by ToDateString before valNull, and the same text is used
            // in the value list, the update pairs and the match condition.
            cValue = Utils.valNull(Utils.ToDateString(value.RequestDate));
            myWhere = myWhere + " AND RequestDate=" + cValue;
            myValues = myValues + ", " + cValue;
            myFields += ", RequestDate";
            myUpdate = myUpdate + ", RequestDate=" + cValue;
            cValue = Utils.valNull(value.HashedPassword);
            myValues = myValues + ", " + cValue;
            myFields += ", HashedPassword";
            myUpdate = myUpdate + ", HashedPassword=" + cValue;
            cValue = Utils.valNull(value.WsSynenexChannelCodeFK.ToString(), true);
            myValues = myValues + ", " + cValue;
            myFields += ", WsSynenexChannelCodeFK";
            myUpdate = myUpdate + ", WsSynenexChannelCodeFK=" + cValue;
            cValue = Utils.valNull(value.ResponseCode);
            myValues = myValues + ", " + cValue;
            myFields += ", ResponseCode";
            myUpdate = myUpdate + ", ResponseCode=" + cValue;
            cValue = Utils.valNull(Utils.ToDateString(value.ResponseDate));
            myValues = myValues + ", " + cValue;
            myFields += ", ResponseDate";
            myUpdate = myUpdate + ", ResponseDate=" + cValue;
            cValue = Utils.valNull(value.NumberOfRecords.ToString(), true);
            myValues = myValues + ", " + cValue;
            myFields += ", NumberOfRecords";
            myUpdate = myUpdate + ", NumberOfRecords=" + cValue;
            cValue = Utils.valNull(value.CreatedBy.ToString(), true);
            myValues = myValues + ", " + cValue;
            myFields += ", CreatedBy";
            myUpdate = myUpdate + ", CreatedBy=" + cValue;
            cValue = Utils.valNull(Utils.ToDateString(value.CreatedOn));
            myValues = myValues + ", " + cValue;
            myFields += ", CreatedOn";
            myUpdate = myUpdate + ", CreatedOn=" + cValue;
            // IsDeleted, SysRowVersion and IsLocked always start at 0, whatever the object holds.
            cValue = "0";
            myValues = myValues + ", " + cValue;
            myFields += ", IsDeleted";
            myUpdate = myUpdate + ", IsDeleted=" + cValue;
            cValue = "0";
            myValues = myValues + ", " + cValue;
            myFields += ", SysRowVersion";
            myUpdate = myUpdate + ", SysRowVersion=" + cValue;
            cValue = "0";
            myValues = myValues + ", " + cValue;
            myFields += ", IsLocked";
            myUpdate = myUpdate + ", IsLocked=" + cValue;

            // Substring(2) cuts the leading ", " from the lists and Substring(5) the leading " AND
            // " from the condition. For example, " AND WsNibssppApiFK=5 AND Username=..." becomes
            // "WsNibssppApiFK=5 AND Username=...", after which "++" is replaced with "~~" in the
            // condition only.
            return DTO.WsSynenexAccountBalance(await Utils.I("WsSynenexAccountBalance", myFields.Substring(2), myValues.Substring(2),
                myUpdate.Substring(2), myWhere.Substring(5).Replace("++", "~~")));
        }

    }//

}
