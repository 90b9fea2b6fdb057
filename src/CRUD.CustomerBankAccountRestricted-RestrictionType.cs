/*
 * Reads customer bank-account rows and creates, updates and deletes RestrictionType rows by
 * building SQL text and passing it to Utils helpers. Each read builds a query and passes it to
 * Utils.V, then maps the returned reader through DTO.CustomerBankAccountRestricted. Most reads
 * start from the paged base query from CustomerBankAccountRestricted.ALL and append conditions to
 * it. The writes run BusinessLogic.ValidateBeforePost first, build comma-led column, value and
 * assignment lists, strip the leading separator and call Utils.I, Utils.K or Utils.M. Update and
 * delete first load the stored record through Delete(restrictionType), and update sends only the
 * columns whose rendered value differs from that record.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the first page at the default page number and page size, with empty search text.
        /// </summary>
        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedAsync()
        {
            var reader = await Utils.V(Models.CustomerBankAccountRestricted.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerBankAccountRestricted(reader);
        }

        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedByCustomerAsync(int customerId)
        {
            // The id is formatted with the invariant culture, so the SQL gets plain digits
            // whatever the server culture is. For example, 42 gives "CustomerID = 42".
            var reader = await Utils.V("select * from CustomerBankAccount where CustomerID = " + customerId.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerBankAccountRestricted(reader);
        }

        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedAsync(string search, int pageNo, int pageSize, string condition)
        {
            // The condition is appended word for word after the base query, so it must pass
            // IsFilterCondition first. A rejected string throws before any query runs.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.CustomerBankAccountRestricted.ALL(search, pageNo, pageSize) + condition);
            return DTO.CustomerBankAccountRestricted(reader);
        }

        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedAsync(string search, string isApproved, int customerId, int pageNo, int pageSize)
        {
            int approved;
            // Text that does not parse as an integer becomes the literal null. This covers a null
            // argument, an empty string or "yes". For example, "1" stays "1".
            string approvedValue = int.TryParse(isApproved, out approved) ? approved.ToString(CultureInfo.InvariantCulture) : "null";
            // Example: isApproved "1" and customerId 7 give the base query followed by " and
            // IsApproved = 1 and CustomerID = 7".
            var reader = await Utils.V(Models.CustomerBankAccountRestricted.ALL(search, pageNo, pageSize) + " and IsApproved = " + approvedValue + " and CustomerID = " + customerId.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerBankAccountRestricted(reader);
        }

        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedAsync(string search, int pageNo, int pageSize)
        {
            // Works like the parameterless read, but the caller chooses the search text and the
            // paging.
            var reader = await Utils.V(Models.CustomerBankAccountRestricted.ALL(search, pageNo, pageSize));
            return DTO.CustomerBankAccountRestricted(reader);
        }

        public static async Task<List<CustomerBankAccountRestricted>> GetCustomerBankAccountRestrictedPagedAsync(string customerId, string isApproved, string approvedFrom, string approvedTo)
        {
            int number;
            // Each argument must be the word null in any letter case, or else parse as an integer
            // or a date. The first argument that fails throws, so no query runs. The variables
            // number and temp only receive the parse results.
            if (customerId.ToLower() != "null" && !int.TryParse(customerId, out number))
            {
                throw new Exception("Invalid Customer ID Param while trying to return Customer BANK ACCOUNT paginated resultset");
            }
            if (isApproved.ToLower() != "null" && !int.TryParse(isApproved, out number))
            {
                throw new Exception("Invalid IsApproved Param while trying to return Customer BANK ACCOUNT paginated resultset");
            }
            if (approvedFrom.ToLower() != "null" && !DateTime.TryParse(approvedFrom, out DateTime temp))
            {
                throw new Exception("Invalid Approved From Date entered while trying to return Customer BANK ACCOUNT paginated resultset");
            }
            if (approvedTo.ToLower() != "null" && !DateTime.TryParse(approvedTo, out temp))
            {
                throw new Exception("Invalid Approved To Date entered while trying to return Customer BANK ACCOUNT paginated resultset");
            }
            // For example, customerId "12" and isApproved "NULL" give "CustomerID = 12 and
            // IsApproved IS NULL". Both date strings go between quotes exactly as passed in,
            // without reformatting.
            var reader = await Utils.V("select * from CustomerBankAccount where 1 = 1 and CustomerID" + (customerId.ToLower() == "null" ? " IS NULL" : " = " + customerId) + " and IsApproved" + (isApproved.ToLower() == "null" ? " IS NULL" : " = " + isApproved) + " and (ApprovedOn between '" + approvedFrom + "' and '" + approvedTo + "')");
            return DTO.CustomerBankAccountRestricted(reader);


        }

        public static async Task<List<RestrictionType>> CreateRestrictionType(RestrictionType restrictionType)
        {
            // Validation runs before any SQL is built, so a rejected model never reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(restrictionType, Utils.CrudAction.Create);

            // These four strings grow in step. fieldInsert is the column list and pvalues holds
            // the matching values in the same order. subvalueInsert holds column=value pairs.
            // fields holds the lookup condition, and only RestrictionTypeName is added to it.
            string fieldInsert = "";
            string subvalueInsert = "";
            string pvalues = "";
            string fields = "";
            string val = "";

            val = Utils.valNull(restrictionType.RestrictionTypeName);
            fields = fields + " and RestrictionTypeName=" + val;
            pvalues = pvalues + "," + val;
            fieldInsert += ",RestrictionTypeName";
            subvalueInsert = subvalueInsert + ",RestrictionTypeName=" + val;
            val = Utils.valNull(restrictionType.CreatedBy.ToString(), true);
            pvalues = pvalues + "," + val;
            fieldInsert += ",CreatedBy";
            subvalueInsert = subvalueInsert + ",CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(restrictionType.CreatedOn));
            pvalues = pvalues + "," + val;
            fieldInsert += ",CreatedOn";
            subvalueInsert = subvalueInsert + ",CreatedOn=" + val;
            // UpdatedBy and UpdatedOn are always inserted as null, and IsDeleted as 0, whatever
            // the caller set on the model.
            val = "null";
            pvalues = pvalues + "," + val;
            fieldInsert += ",UpdatedBy";
            subvalueInsert = subvalueInsert + ",UpdatedBy=" + val;
            val = "null";
            pvalues = pvalues + "," + val;
            fieldInsert += ",UpdatedOn";
            subvalueInsert = subvalueInsert + ",UpdatedOn=" + val;
            val = "0";
            pvalues = pvalues + "," + val;
            fieldInsert += ",IsDeleted";
            subvalueInsert = subvalueInsert + ",IsDeleted=" + val;

            // Substring(1) removes the leading comma from the three lists, and Substring(5)
            // removes the leading " and " from the condition. This depends on RestrictionTypeName
            // always being added to fields, so Substring has something to remove.
            var reader = await Utils.I("RestrictionType", fieldInsert.Substring(1), pvalues.Substring(1), subvalueInsert.Substring(1), fields.Substring(5));
            return DTO.RestrictionType(reader);
        }
        public static async Task<List<RestrictionType>> UpdateRestrictionType(RestrictionType restrictionType)
        {
            // Edit validation runs before the stored record is loaded or any SQL is built.
            await BusinessLogic.ValidateBeforePost(restrictionType, Utils.CrudAction.Edit);

            string fields = "";
            string fieldnames = "";
            string val = "";
            string val1 = "";
            // The record returned by Delete(restrictionType) is the baseline that each incoming
            // field is compared with below.
            RestrictionType r = await Delete(restrictionType);
            RestrictionType original = r;
            r = null;

            // EntryID becomes the row condition only and is never written to the SET list.
            val = Utils.valNull(restrictionType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields = fields + ",EntryID=" + val;

            val = Utils.valNull(restrictionType.RestrictionTypeName);
            val1 = Utils.valNull(original.RestrictionTypeName);
            // A column is added to the SET list only when its rendered value differs from the
            // stored one. CreatedBy and CreatedOn are never compared, so this method never changes
            // them.
            if (val != val1) fieldnames = fieldnames + ",RestrictionTypeName=" + val;

            val = Utils.valNull(restrictionType.UpdatedBy.ToString(), true);
            val1 = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (val != val1) fieldnames = fieldnames + ",UpdatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(restrictionType.UpdatedOn));
            val1 = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (val != val1) fieldnames = fieldnames + ",UpdatedOn=" + val;

            val = Utils.valNull(restrictionType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val1) fieldnames = fieldnames + ",IsDeleted=" + val;

            // When nothing changed, no UPDATE is sent and null comes back instead of a list, so
            // callers must check for null.
            if (fieldnames == "")
            {
                return null;
            }
            else
            {
                // Single quotes are removed from the EntryID condition before it is passed to
                // Utils.K with the SET list.
                var reader = await Utils.K("RestrictionType", fieldnames.Substring(1), fields.Substring(1).Replace("'", ""));
                return DTO.RestrictionType(reader);
            }
        }
        public static async Task<int> DeleteRestrictionType(RestrictionType restrictionType)
        {
            await BusinessLogic.ValidateBeforePost(restrictionType, Utils.CrudAction.Delete);


            string fields = "";
            string val = "";
            RestrictionType r = await Delete(restrictionType);
            RestrictionType original = r;
            r = null;

            val = restrictionType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            fields = fields + ",EntryID=" + val;
            // Utils.M receives only "EntryID=<id>", and its integer result is returned unchanged.
            var result = await Utils.M("RestrictionType", fields.Substring(1).Replace("'", ""));
            return result;
        }

    }
}
