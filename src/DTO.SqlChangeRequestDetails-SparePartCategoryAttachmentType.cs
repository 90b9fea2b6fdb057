/*
 * Runs a caller-supplied SQL string through Utils.V and turns the awaited result into a typed
 * list. Every method takes the same path: await Utils.V(sql), then pass that value to the static
 * method named after the result's element type, which builds the list. No method keeps state or
 * depends on another, so they can be called in any order. Where the rows come from and how they
 * are mapped are decided by those two calls, not here.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Returns a typed SqlChangeRequestDetails list rather than a reader. The sql text goes to
        /// Utils.V unchanged, and the awaited value goes to the SqlChangeRequestDetails method.
        /// </summary>
        public static async Task<List<SqlChangeRequestDetails>> ExecSqlDataReader(string sql)
        {
            return SqlChangeRequestDetails(await Utils.V(sql));
        }

        public static async Task<List<VehiclePlateLicenseRate>> GetVehiclePlateLicenseRates(string sql)
        {
            return VehiclePlateLicenseRate(await Utils.V(sql));
        }

        public static async Task<List<ItemSize>> GetItemSizes(string sql)
        {
            return ItemSize(await Utils.V(sql));
        }

        public static async Task<List<Sparepart>> GetSpareParts(string sql)
        {
            return Sparepart(await Utils.V(sql));
        }

        public static async Task<List<SparePartCategory>> GetSparepartCategories(string sql)
        {
            return SparePartCategory(await Utils.V(sql));
        }

        /// <summary>
        /// SparePartCategoryList is a separate element type from SparePartCategory, and each has
        /// its own mapping method.
        /// </summary>
        public static async Task<List<SparePartCategoryList>> GetSparepartCategoryLists(string sql)
        {
            return SparePartCategoryList(await Utils.V(sql));
        }

        public static async Task<List<SparepartModel>> GetSparepartModels(string sql)
        {
            return SparepartModel(await Utils.V(sql));
        }

        public static async Task<List<SparepartPrice>> GetSparepartPrices(string sql)
        {
            return SparepartPrice(await Utils.V(sql));
        }

        public static async Task<List<SparepartTrans>> GetSparepartTranss(string sql)
        {
            return SparepartTrans(await Utils.V(sql));
        }

        public static async Task<List<SparepartTransRating>> GetSparepartTransRatings(string sql)
        {
            return SparepartTransRating(await Utils.V(sql));
        }

        public static async Task<List<SparepartTransRatingItem>> GetSparepartTransRatingItems(string sql)
        {
            return SparepartTransRatingItem(await Utils.V(sql));
        }

        public static async Task<List<SparepartAttachment>> GetSparepartAttachments(string sql)
        {
            return SparepartAttachment(await Utils.V(sql));
        }

        public static async Task<List<SparepartAttachmentType>> GetSparepartAttachmentTypes(string sql)
        {
            return SparepartAttachmentType(await Utils.V(sql));
        }

        public static async Task<List<SparepartCombo>> GetSparepartCombos(string sql)
        {
            return SparepartCombo(await Utils.V(sql));
        }

        /// <summary>
        /// The SparePart spelling names a category-level attachment type, distinct from
        /// SparepartAttachment above.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachment>> GetSparePartCategoryAttachments(string sql)
        {
            return SparePartCategoryAttachment(await Utils.V(sql));
        }

        /// <summary>
        /// Same pattern as the others: nothing is caught here, so any exception from Utils.V or the
        /// mapping method reaches the awaiting caller.
        /// </summary>
        public static async Task<List<SparePartCategoryAttachmentType>> GetSparePartCategoryAttachmentTypes(string sql)
        {
            return SparePartCategoryAttachmentType(await Utils.V(sql));
        }
    }
}
