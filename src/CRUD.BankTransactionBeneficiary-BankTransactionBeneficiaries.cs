/*
 * Reads BankTransactionBeneficiary rows by building SQL text, running it through V and turning the
 * returned reader into a list with DTO.BankTransactionBeneficiary. One overload filters by client
 * and adds two descriptions looked up from Config. The others pass a where clause, a client id and
 * a beneficiary id to the model's ALL query builder, then append ordering or row-limit text. The
 * calls share no state and can be made in any order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(int clientId)
        {

            // Two correlated subqueries fetch DescriptionE from Config for the row's PartOneField
            // and PartTwoField, each within its own GroupName; a code with no matching Config row
            // yields NULL. The client id is formatted with invariant culture, so the number text
            // does not depend on the server locale.
            string strTSQL =
    "				SELECT *, " +
    "				  (SELECT DescriptionE FROM Config WHERE GroupName='BeneficiaryType' AND ConfigID=P.PartOneField) AS PartOneDesc, " +
    "				  (SELECT DescriptionE FROM Config WHERE GroupName='EntityType' AND ConfigID=P.PartTwoField) AS PartTwoDesc " +
    "				FROM BankTransactionBeneficiary P " +
    "				  WHERE ClientFK=" + clientId.ToString(System.Globalization.CultureInfo.InvariantCulture);

            SqlDataReader drPosts = await V(strTSQL);
            return DTO.BankTransactionBeneficiary(drPosts);

        }
        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(string SortColumn, string SortOrder)
        {

            // Each sort argument passes only if its lowercase form equals globalv1 or it parses as
            // an integer; anything else throws before the query text is built.
            if (SortColumn.ToLower() != globalv1 && !int.TryParse(SortColumn, out var _)) throw new Exception("Only DESCRIPTION SortColumns are supported");
            if (SortOrder.ToLower() != globalv1 && !int.TryParse(SortOrder, out var _)) throw new Exception("Only DESCRIPTION SortOrders are supported");
            SqlDataReader drPosts = await V($@"				SELECT * FROM BankTransactionBeneficiary P ORDER BY {SortColumn} {SortOrder}");
            return DTO.BankTransactionBeneficiary(drPosts);

        }
        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(string whereClause, int clientId, int beneficiaryId)
        {
            SqlDataReader drPosts = await V(Models.BankTransactionBeneficiary.ALL(whereClause, clientId, beneficiaryId));
            return DTO.BankTransactionBeneficiary(drPosts);

        }
        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiaries(string whereClause, int clientId, int beneficiaryId, string orderClause)
        {
            // orderClause is appended directly after ALL's text, so it must pass IsFilterCondition
            // first; failing input throws "Invalid filter" and no query runs.
            if (!IsFilterCondition(orderClause)) throw new Exception("Invalid filter");
            SqlDataReader drPosts = await V(Models.BankTransactionBeneficiary.ALL(whereClause, clientId, beneficiaryId) + orderClause);
            return DTO.BankTransactionBeneficiary(drPosts);

        }
        public static async Task<List<BankTransactionBeneficiary>> BankTransactionBeneficiary(string whereClause, string orderClause, int pageSize, int clientId, int beneficiaryId)
        {
            // The order text follows a space and the row limit comes last; for example, pageSize
            // 25 adds " LIMIT 25", formatted with invariant culture.
            SqlDataReader drPosts = await V(Models.BankTransactionBeneficiary.ALL(whereClause, clientId, beneficiaryId) + " " + orderClause + $" LIMIT {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return DTO.BankTransactionBeneficiary(drPosts);

        }

    }
}
