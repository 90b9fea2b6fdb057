/*
 * Deletes, reads, lists and inserts membership category types and corporate memberships by
 * building SQL text as strings and handing it to the Utils helpers, whose reader results are
 * mapped by the matching DTO method. Delete runs business validation, then Get, which reloads the
 * stored row and applies the row-version and cross-user checks, so a stale or disallowed delete
 * throws before any delete text is sent. The list methods all start from the model's ALL query and
 * differ only in the text they append. Post assembles column, value, assignment and match lists in
 * step and sends them in one call to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before Get, so a business-rule failure stops the delete before the
        /// stored row is even loaded; Get's return value is discarded and only its exceptions
        /// matter here.
        /// </summary>
        public static async Task<int> Delete(MembershipCategoryType q)
        {
            await BusinessLogic.ValidateBeforePost(q, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var queryCondition = "";
            var identifiers = "";
            await Get(q);

            identifiers = q.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(identifiers))
            {
                identifiers = "null";
            }
            // The condition carries a leading " AND ", and Substring(5) below strips those five
            // characters, turning " AND EntryID = 42" into "EntryID = 42".
            queryCondition = queryCondition + " AND EntryID = " + identifiers;
            return await ErpWeb.Services.MyCode.Utils.M("MembershipCategoryType", queryCondition.Substring(5));
        }

        /// <summary>
        /// Reloads the row by EntryID and throws unless exactly one comes back, so a missing key
        /// and a duplicated key both fail; a SysRowVersion that differs from the caller's means the
        /// caller holds an older copy and also throws.
        /// </summary>
        private static async Task<MembershipCategoryType> Get(MembershipCategoryType q)
        {
            var row = await MembershipCategoryType(q.EntryID);
            if (row == null || row.Count != 1) throw new Exception("Error in getting Zone");

            var existing = row[0];
            if (existing.SysRowVersion != q.SysRowVersion) throw new Exception("This record has been updated by some other user, please retreive it again");

            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ;
            // an edit by the creator, or a record with no creator, goes straight to the return. An
            // active ASP.user config row for the updater lets the change through without further
            // checks.
            if (q.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != q.UpdatedBy.Value)
            {
                var config = await DTO.Config("Where ConfigNamespace = 'ASP.user' and UserID = '" + q.UpdatedBy.Value + "' and IsActive = 1");
                if (config != null && config.Count > 0) return existing;

                var UserDataRecords = await DTO.UserData("select UserEntryID, UserName  from users " + "where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and UserEntryID = " + existing.CreatedBy.Value + " and IsActive = " + 1 + " and IsDeleted = " + 0);

                // The users query must match both the session user and the creator; if it finds
                // nothing, or the first row is inactive or deleted, no role check is made and the
                // stored row is returned.
                if (UserDataRecords != null && UserDataRecords.Count > 0 &&
                    UserDataRecords[0].IsActive == true &&
                    UserDataRecords[0].IsDeleted == false)
                {
                    var userRecord = await Utils.GetDTAsync("Select UserRoleID from UserRoleUsers as u join users as c on u.useruserid = c.useruserid where c.useruserid = " + q.UpdatedBy.Value + "" + existing.CreatedBy.Value + ";", false, "", "");
                    // A null table, zero rows or an empty first cell all count as a role mismatch
                    // and throw.
                    if (userRecord == null || userRecord.Rows.Count == 0 || userRecord.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("User's UserRoles don't match");
                    }
                }
            }

            return existing;
        }

        public static async Task<List<MembershipCategoryType>> ListDocument()
        {
            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategoryType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<MembershipCategoryType>> MembershipCategoryType(int EntryID)
        {
            // The id is formatted with the invariant culture, so the digits and sign in the SQL
            // text do not depend on the server's culture.
            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM MembershipCategoryType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MembershipCategoryType>> ListLine1DocumentFilter(string documentValue = "")
        {
            // Non-empty values longer than 150 characters are refused; ToLower does not change the
            // emptiness test, so a 151-character value throws and a 150-character one passes.
            if (documentValue.ToLower() != "" && documentValue.Length > 150) throw new Exception("Query is too big for this page");

            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V("" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(documentValue)));
        }

        public static async Task<List<MembershipCategoryType>> ListLine1RecordsStandard(string queryCondition = "", int page = 1, int records = 25)
        {
            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategoryType.ALL(queryCondition, page, records)));
        }

        public static async Task<List<MembershipCategoryType>> ListLine1RecordsSearch(string queryCondition, string fieldName, int fieldValue, int page, int records)
        {
            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategoryType.ALL(queryCondition, page, records) + "" + fieldName + "" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MembershipCategoryType>> ListLine1RecordsStandard(string queryCondition, int page, int records, string LIMIT)
        {
            // LIMIT is appended verbatim after the ALL text, so it must pass IsFilterCondition
            // first; a rejected value throws before any query is sent.
            if (!IsFilterCondition(LIMIT)) throw new Exception("Invalid filter");
            return DTO.MembershipCategoryType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.MembershipCategoryType.ALL(queryCondition, page, records) + LIMIT));
        }

        /// <summary>
        /// Builds four strings side by side, each entry carrying a leading separator that is
        /// stripped at the end: columns and values for the insert, updates as column = value pairs,
        /// and queryCondition from MemberCorporateFK, AssociationFK, DateJoined and
        /// MembershipCategoryFK only. With keys 5 and 7, queryCondition starts as " AND
        /// MemberCorporateFK = 5 AND AssociationFK = 7", and Substring(5) yields "MemberCorporateFK
        /// = 5 AND AssociationFK = 7".
        /// </summary>
        public static async Task<List<MembershipCorporate>> Post(MembershipCorporate q)
        {
            await BusinessLogic.ValidateBeforePost(q, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            var columns = "";
            var queryCondition = "";
            var value = "";
            var values = "";
            var updates = "";

            value = Utils.valNull(q.MemberCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            queryCondition = queryCondition + " AND MemberCorporateFK = " + value;
            values = values + ", " + value;
            columns += ", MemberCorporateFK";
            updates = updates + ", MemberCorporateFK = " + value;

            value = Utils.valNull(q.AssociationFK.ToString(CultureInfo.InvariantCulture), true);
            queryCondition = queryCondition + " AND AssociationFK = " + value;
            values = values + ", " + value;
            columns += ", AssociationFK";
            updates = updates + ", AssociationFK = " + value;

            value = Utils.valNull(Utils.ToDateString(q.DateJoined));
            queryCondition = queryCondition + " AND DateJoined = " + value;
            values = values + ", " + value;
            columns += ", DateJoined";
            updates = updates + ", DateJoined = " + value;

            value = Utils.valNull(q.MembershipCategoryFK.ToString(), true);
            queryCondition = queryCondition + " AND MembershipCategoryFK = " + value;
            values = values + ", " + value;
            columns += ", MembershipCategoryFK";
            updates = updates + ", MembershipCategoryFK = " + value;

            value = Utils.valNull(Utils.ToDateString(q.DateLeft));
            values = values + ", " + value;
            columns += ", DateLeft";
            updates = updates + ", DateLeft = " + value;

            value = Utils.valNull(q.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(q.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn = " + value;

            // A new row always gets UpdatedBy and UpdatedOn as SQL null and IsDeleted as 0,
            // whatever the caller passed.
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy = " + value;

            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            updates = updates + ", IsDeleted = " + value;

            // Substring(2) removes the leading ", " from the three lists and Substring(5) the
            // leading " AND " from the condition; every list has at least one entry, so no string
            // is shorter than its prefix.
            return DTO.MembershipCorporate(await Utils.I("tbMembershipCorporate", columns.Substring(2), values.Substring(2), updates.Substring(2), queryCondition.Substring(5)));
        }
    }
}
