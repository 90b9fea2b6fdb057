/*
 * Reads ACLRole lists in several query shapes and builds the column and value text for AccountName
 * create, edit and delete requests. Every read assembles a command string, awaits Utils.V on it
 * and maps the reader through DTO.ACLRole or DTO.AccountName. Create, Edit and Delete each await
 * BusinessLogic.ValidateBeforePost first, so a validation failure stops the call before any text
 * is built. Edit and Delete then load the stored row through GetAccountNameDetail, and Edit sends
 * only the fields whose formatted value differs from the stored one.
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
        /// Passes an empty string and the Utils default page number and page size to
        /// Models.ACLRole.ALL.
        /// </summary>
        public static async Task<List<ACLRole>> ACL1()
        {
            SqlDataReader dr = await Utils.V(Models.ACLRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ACLRole(dr);
        }

        public static async Task<List<ACLRole>> ACL2(int GroupFK)
        {
            // GroupFK is formatted with the invariant culture, so the number appended after the
            // B(2504375) text does not vary with the thread culture.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2504375) + GroupFK.ToString(CultureInfo.InvariantCulture));
            return DTO.ACLRole(dr);
        }

        public static async Task<List<ACLRole>> ACL3(string search)
        {
            // Throws only when search is longer than 100 characters and its lower-cased form
            // differs from the B(1525) value, so a 100-character search passes. A null search
            // throws NullReferenceException from ToLower before any check.
            if (search.ToLower() != global::A.OTWB.B(1525) && search.Length > 100)
            {
                throw new Exception(global::A.OTWB.B(2504430));
            }
            // search goes through Utils.SingleQuotesExceptNull before being appended.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2504541) + Utils.SingleQuotesExceptNull(search));
            return DTO.ACLRole(dr);
        }

        public static async Task<List<ACLRole>> ACL4(string uid, string userId, int groupFk, int page, int pageOffset)
        {
            // A null userId becomes empty text and each single quote is doubled, so ab'c is
            // appended as ab''c. groupFk follows the B(1675) text in invariant form.
            SqlDataReader dr = await Utils.V(Models.ACLRole.ALL(uid, page, pageOffset) + global::A.OTWB.B(1493668) + (userId ?? "").Replace("'", "''") + global::A.OTWB.B(1493675) + groupFk.ToString(CultureInfo.InvariantCulture));
            return DTO.ACLRole(dr);
        }

        public static async Task<List<ACLRole>> ACL5(string uid, int page, int pageOffset)
        {
            SqlDataReader dr = await Utils.V(Models.ACLRole.ALL(uid, page, pageOffset));
            return DTO.ACLRole(dr);
        }

        public static async Task<List<ACLRole>> ACL6(string uid, int page, int pageOffset, string searchKeyword)
        {
            // searchKeyword is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first. Otherwise an Exception with the message Invalid filter is
            // thrown and Utils.V is never reached.
            if (!IsFilterCondition(searchKeyword)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.ACLRole.ALL(uid, page, pageOffset) + searchKeyword);
            return DTO.ACLRole(dr);
        }

        public static async Task<List<AccountName>> Create(AccountName M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);

            // values, valuesString, columns and columnsValues grow side by side. Each field
            // appends its prefix and formatted value, and the leading characters of each string
            // are cut off by Substring when they are passed to Utils.I.
            string columns = "";
            string values = "";
            string val = "";
            string valuesString = "";
            string columnsValues = "";

            // BankAccountName goes through Utils.valNull without the second argument, while the
            // numeric and id fields below pass true.
            val = Utils.valNull(M.BankAccountName);
            values += global::A.OTWB.B(2504644) + val;
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(2504691);
            columnsValues += global::A.OTWB.B(2504726) + val;

            // Only BankAccountName and RevenueFK are added to values; the later fields extend the
            // other three strings only.
            val = Utils.valNull(M.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(1686809) + val;
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1572290);
            columnsValues += global::A.OTWB.B(1572313) + val;

            val = Utils.valNull(M.AccountFK.ToString(CultureInfo.InvariantCulture), true);
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(2504767);
            columnsValues += global::A.OTWB.B(2504790) + val;

            val = Utils.valNull(M.CreatedBy.ToString(), true);
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1492285);
            columnsValues += global::A.OTWB.B(1492308) + val;

            // CreatedOn is turned into text by Utils.ToDateString before valNull is applied.
            val = Utils.valNull(Utils.ToDateString(M.CreatedOn));
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1492337);
            columnsValues += global::A.OTWB.B(1492360) + val;

            // The last three columns take the fixed B(1525) and B(1534) values rather than fields
            // of M.
            val = global::A.OTWB.B(1525);
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1492389);
            columnsValues += global::A.OTWB.B(1492412) + val;

            val = global::A.OTWB.B(1525);
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1492441);
            columnsValues += global::A.OTWB.B(1492464) + val;

            val = global::A.OTWB.B(1534);
            valuesString += global::A.OTWB.B(2226) + val;
            columns += global::A.OTWB.B(1492493);
            columnsValues += global::A.OTWB.B(1492516) + val;

            // Substring(2) drops the first two characters of columns, valuesString and
            // columnsValues, and Substring(5) drops five from values, whose B(1492606) text is
            // then replaced with B(1492621). Each call throws if its string is shorter than the
            // cut.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2504819), columns.Substring(2), valuesString.Substring(2), columnsValues.Substring(2), values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AccountName(dr);
        }

        public static async Task<List<AccountName>> Edit(AccountName M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);

            string columns = "";
            string valuesString = "";
            string val = "";
            string origval = "";

            // GetAccountNameDetail indexes the first result, so a missing stored row throws here
            // before any comparison.
            AccountName O2 = await GetAccountNameDetail(M);

            // EntryID goes only into valuesString, which becomes the last Utils.K argument after
            // its first five characters are cut.
            val = Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            valuesString += global::A.OTWB.B(1492638) + val;

            // For each field, the new and stored values are formatted the same way, and the
            // field's prefix plus the new value is appended to columns only when the texts differ.
            // For example, stored RevenueFK 7 and sent RevenueFK 9 add one entry carrying 9.
            val = Utils.valNull(M.BankAccountName);

            origval = Utils.valNull(O2.BankAccountName);
            if (val != origval) columns += global::A.OTWB.B(2504726) + val;

            val = Utils.valNull(M.RevenueFK.ToString(CultureInfo.InvariantCulture), true);

            string origval2 = Utils.valNull(O2.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != origval2) columns += global::A.OTWB.B(1572313) + val;

            val = Utils.valNull(M.AccountFK.ToString(CultureInfo.InvariantCulture), true);

            origval2 = Utils.valNull(O2.AccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != origval2) columns += global::A.OTWB.B(2504790) + val;

            val = Utils.valNull(M.UpdatedBy.ToString(), true);

            origval = Utils.valNull(O2.UpdatedBy.ToString(), true);
            if (val != origval) columns += global::A.OTWB.B(1492412) + val;

            val = Utils.valNull(Utils.ToDateString(M.UpdatedOn));

            origval = Utils.valNull(Utils.ToDateString(O2.UpdatedOn));
            if (val != origval) columns += global::A.OTWB.B(1492464) + val;

            val = Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            origval = Utils.valNull(O2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != origval) columns += global::A.OTWB.B(1492516) + val;

            // When no field differs, columns stays empty and null is returned without calling
            // Utils.K, so callers must handle a null list.
            if (columns == "") return null;
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2504819), columns.Substring(2), valuesString.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.AccountName(dr);
        }

        public static async Task<int> Delete(AccountName M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Delete);

            string columnsValues = "";
            string entryid = "";

            // Loading the stored row means an empty result throws from VM[0] before Utils.M is
            // reached.
            AccountName O2 = await GetAccountNameDetail(M);

            entryid = M.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryid)) entryid = global::A.OTWB.B(1525);
            columnsValues += global::A.OTWB.B(1492638) + entryid;

            // The integer from Utils.M is returned as is.
            int rowEffected = await Utils.M(global::A.OTWB.B(2504819), columnsValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rowEffected;
        }

        #region "helpers"
        /// <summary>
        /// Returns the first mapped element. An empty list makes VM[0] throw
        /// ArgumentOutOfRangeException, and any extra rows are ignored.
        /// </summary>
        public static async Task<AccountName> GetAccountNameDetail(AccountName M)
        {
            SqlDataReader dr = await Utils.V(Models.AccountName.Detail(M));
            List<AccountName> VM = DTO.AccountName(dr);
            return VM[0];
        }
        #endregion
    }
}
