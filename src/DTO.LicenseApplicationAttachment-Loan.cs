/*
 * Runs caller-supplied SQL and turns the resulting rows into typed lists for the licensing, link
 * and loan record types. Every method takes the same two steps. It awaits MyCode.Utils.V with the
 * SQL text to get a SqlDataReader, then passes that reader to a same-named overload that builds
 * the list, which it returns unchanged. The methods share no state and can be called in any order,
 * since each call depends only on its own SQL string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The SQL text is passed to MyCode.Utils.V exactly as given, so the caller must supply a
        /// complete query whose columns suit the reader-based mapping.
        /// </summary>
        public async static Task<List<LicenseApplicationAttachment>> LicenseApplicationAttachment(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            // Because rs is a SqlDataReader, the compiler picks the reader overload here instead
            // of recursing into this string method; the mapping itself runs synchronously after
            // the await.
            List<LicenseApplicationAttachment> items = LicenseApplicationAttachment(rs);

            return items;
        }


        public async static Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseApplicationAttachmentType> items = LicenseApplicationAttachmentType(rs);

            return items;
        }


        /// <summary>
        /// As in its neighbours, nothing is caught here, so an exception from V or from the mapping
        /// surfaces through the returned task.
        /// </summary>
        public async static Task<List<LicenseApplicationOfficers>> LicenseApplicationOfficers(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseApplicationOfficers> items = LicenseApplicationOfficers(rs);

            return items;
        }

        public async static Task<List<LicenseApplicationProcessing>> LicenseApplicationProcessing(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseApplicationProcessing> items = LicenseApplicationProcessing(rs);

            return items;
        }

        public async static Task<List<LicenseApplicationProcessingAction>> LicenseApplicationProcessingAction(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseApplicationProcessingAction> items = LicenseApplicationProcessingAction(rs);

            return items;
        }

        public async static Task<List<LicenseFee>> LicenseFee(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            // The list comes back exactly as the overload produced it, with no filtering, sorting
            // or null check added in this method.
            List<LicenseFee> items = LicenseFee(rs);

            return items;
        }

        public async static Task<List<LicenseFeePayments>> LicenseFeePayments(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseFeePayments> items = LicenseFeePayments(rs);

            return items;
        }

        public async static Task<List<LicenseRevocation>> LicenseRevocation(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicenseRevocation> items = LicenseRevocation(rs);

            return items;
        }

        public async static Task<List<LicensedActivity>> LicensedActivity(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicensedActivity> items = LicensedActivity(rs);

            return items;
        }

        /// <summary>
        /// The row type is chosen only by which method the caller invokes, so SQL for another table
        /// reaches this mapping unchanged.
        /// </summary>
        public async static Task<List<LicensedActivityType>> LicensedActivityType(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicensedActivityType> items = LicensedActivityType(rs);

            return items;
        }

        public async static Task<List<LicensedCustomer>> LicensedCustomer(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicensedCustomer> items = LicensedCustomer(rs);

            return items;
        }

        public async static Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicensedCustomerAttachment> items = LicensedCustomerAttachment(rs);

            return items;
        }

        public async static Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LicensedCustomerAttachmentType> items = LicensedCustomerAttachmentType(rs);

            return items;
        }

        public async static Task<List<LinkBook>> LinkBook(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LinkBook> items = LinkBook(rs);

            return items;
        }

        public async static Task<List<LinkType>> LinkType(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            List<LinkType> items = LinkType(rs);

            return items;
        }

        public async static Task<List<Loan>> Loan(string sql)
        {
            SqlDataReader rs = await MyCode.Utils.V(sql);

            // Overload choice again rests on the argument's type: rs is a SqlDataReader, so this
            // calls the mapping overload rather than Loan(string) itself.
            List<Loan> items = Loan(rs);

            return items;
        }
    }
}
