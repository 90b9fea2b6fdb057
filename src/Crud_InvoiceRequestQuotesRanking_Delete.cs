/*
 * Deletes one InvoiceRequestQuotesRanking in three steps. It first runs business validation for
 * the Delete action, then VerifyExisting, then calls stored procedure
 * sp_InvoiceRequestQuotesRankingDel with the key. The result is the number of affected rows
 * reported by Utils.ConnectExecuteNonQuery.
 */
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Delete
        /// <summary>
        /// Method <c>Delete</c> delete a InvoiceRequestQuotesRanking
        /// </summary>
        /// <param name="InvoiceRequestQuotesRanking">InvoiceRequestQuotesRanking</param>
        /// <returns>Rows Affected</returns>
        public static async Task<int> Delete(InvoiceRequestQuotesRanking invoicerequestquotesranking)
        {
            await BusinessLogic.ValidateBeforePost(invoicerequestquotesranking, Utils.CrudAction.Delete);

            string value = "";
            // VerifyExisting throws when the row is missing, its SysRowVersion differs, or the
            // user lacks edit rights, so the procedure is never reached in those cases.
            var existing = await CRUD.VerifyExisting(invoicerequestquotesranking);
            var svalue = invoicerequestquotesranking.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(svalue))
            {
                svalue = "NULL";
            }

            // With EntryID 42, value becomes ",EntryID:42". Substring(1) drops the leading comma,
            // and the argument sent is "EntryID:42".
            value = value + ",EntryID" + ":" + svalue;

            return await Utils.ConnectExecuteNonQuery("sp_InvoiceRequestQuotesRankingDel",
                value.Substring(1).Replace(",", "|"));
        }
        #endregion
    }
}
