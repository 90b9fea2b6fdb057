/*
 * Turns SQL text into typed lists of fixed-asset, bank, billing, goods, verification, software and
 * menu-category records. Each async method awaits Utils.V with a query string, then hands the
 * SqlDataReader it returns to the synchronous DTO overload of the same name, whose list is
 * returned as is. Callers pass complete SQL to every method except the menu-category one, which
 * builds its own stored-procedure call from an id. No state is shared between the methods, so they
 * can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region FIXED ASSETS

        #region List Desktop Idle

        /// <summary>
        /// The query text reaches Utils.V unchanged, so quoting any values inside it is up to the
        /// caller.
        /// </summary>
        public static async Task<List<DesktopIdle>> DesktopIdleAsync(string qry)
        {
            // The reader is not closed or disposed in this method; it is handed on still open to
            // the DesktopIdle overload.
            SqlDataReader dr = await Utils.V(qry);
            return DesktopIdle(dr);
        }

        #endregion

        #region List User Data Desktop

        public static async Task<List<UserDataDesktop>> UserDataDesktopAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return UserDataDesktop(dr);
        }

        #endregion

        #endregion

        #region Bank Transaction Download

        /// <summary>
        /// Same two steps as the fixed-asset methods: await the reader, then convert it with the
        /// overload that shares this method's name.
        /// </summary>
        public static async Task<List<BankTransactionDownload>> BankTransactionDownloadAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return BankTransactionDownload(dr);
        }

        #endregion

        #region Bill Item Tax

        public static async Task<List<BillItemTax>> BillItemTaxAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return BillItemTax(dr);
        }

        #endregion

        #region Goods Issuance

        /// <summary>
        /// Only the element type and the conversion overload differ from the other wrappers; the
        /// flow is unchanged.
        /// </summary>
        public static async Task<List<GoodsIssuance>> GoodsIssuanceAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return GoodsIssuance(dr);
        }

        #endregion

        #region Goods Issuance Authorisation

        public static async Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisationAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return GoodsIssuanceAuthorisation(dr);
        }

        #endregion
        #region Goods Received Notes Attachment

        public static async Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachmentAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return GoodsReceivedNotesAttachment(dr);
        }

        #endregion

        #region Goods Received Notes Attachment Type

        public static async Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentTypeAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return GoodsReceivedNotesAttachmentType(dr);
        }

        #endregion

        #region Mru

        /// <summary>
        /// Follows the same flow, with the reader passed to the Mru overload.
        /// </summary>
        public static async Task<List<Mru>> MruAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return Mru(dr);
        }

        #endregion

        #region Physical Verification

        public static async Task<List<PhysicalVerification>> PhysicalVerificationAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return PhysicalVerification(dr);
        }

        #endregion

        #region Physical Verification Attachment

        public static async Task<List<PhysicalVerificationAttachment>> PhysicalVerificationAttachmentAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return PhysicalVerificationAttachment(dr);
        }

        #endregion
        #region Physical Verification Attachment Type

        public static async Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentTypeAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return PhysicalVerificationAttachmentType(dr);
        }

        #endregion

        #region Software

        /// <summary>
        /// The software methods follow the same pattern, each with its own conversion overload.
        /// </summary>
        public static async Task<List<Software>> SoftwareAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return Software(dr);
        }

        #endregion

        #region Software License Deployed

        public static async Task<List<SoftwareLicenseDeployed>> SoftwareLicenseDeployedAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return SoftwareLicenseDeployed(dr);
        }

        #endregion

        #region Software License Purchased

        public static async Task<List<SoftwareLicensePurchased>> SoftwareLicensePurchasedAsync(string qry)
        {
            SqlDataReader dr = await Utils.V(qry);
            return SoftwareLicensePurchased(dr);
        }

        #endregion

        #region List XSysMenuCategory

        /// <summary>
        /// Unlike the other methods, this one takes a record id instead of SQL and composes the
        /// EXEC statement itself.
        /// </summary>
        public static async Task<List<XSysMenuCategory>> ListXSysMenuCategoryAsync(string RecID)
        {
            try
            {

                // A null id becomes an empty string, and each single quote is doubled so the id
                // stays inside one string literal; for example, a'b produces EXEC
                // bsp_XSysMenuCategorySelect 'a''b'.
                string qry = "EXEC bsp_XSysMenuCategorySelect '" + (RecID ?? "").Replace("'", "''") + "'";
                SqlDataReader dr = await Utils.V(qry);
                return XSysMenuCategory(dr);
            }
            catch (Exception e)
            {
                // Any exception from building the query, from Utils.V or from the conversion is
                // passed on to the caller from here.
                throw e;
            }
        }

        #endregion

    }
}
