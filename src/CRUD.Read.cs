/*
 * Loads VehicleInspectionAttachmentType records through four overloads: an unfiltered search using
 * the default page number and page size, a lookup by EntryID, a name match, and a paged search.
 * Each one builds SQL text and passes it to Utils.V to get a SqlDataReader.
 * DTO.VehicleInspectionAttachmentType then turns that reader into a list.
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
        public static async Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType()
        {
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.VehicleInspectionAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            var L = DTO.VehicleInspectionAttachmentType(R);
            return L;
        }

        /// <summary>
        /// Returns a list rather than a single item, so a caller gets zero or one entry;
        /// VerifyVehicleInspectionAttachmentType treats anything other than exactly one as not
        /// found.
        /// </summary>
        public static async Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType(int EntryID)
        {
            SqlDataReader R = await Utils.V("SELECT * FROM [VehicleInspectionAttachmentType]" +
                                            " WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));

            var L = DTO.VehicleInspectionAttachmentType(R);
            return L;
        }

        public static async Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType(string Search)
        {
            // Search must not be null, because ToLower is called on it. The text "null" in any
            // casing is exempt from the 150-character limit.
            if (Search.ToLower() != "null" && Search.Length > 150)
                throw new Exception("Search text can't exceed 150 characters.");

            // The pattern is used exactly as Utils.SingleQuotesExceptNull renders it. No wildcards
            // are added here, so plain text matches only names equal to it under the column's
            // collation.
            SqlDataReader R = await Utils.V("SELECT * FROM [VehicleInspectionAttachmentType]" +
                                            " WHERE [VehicleInspectionAttachmentTypeName] LIKE " + Utils.SingleQuotesExceptNull(Search));

            var L = DTO.VehicleInspectionAttachmentType(R);
            return L;
        }

        public static async Task<List<VehicleInspectionAttachmentType>> VehicleInspectionAttachmentType(string Search, int PageNumber, int PageSize)
        {
            if (Search.ToLower() != "null" && Search.Length > 150)
                throw new Exception("Search text can't exceed 150 characters.");

            // Filtering and paging are left entirely to the SQL text that ALL returns.
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.VehicleInspectionAttachmentType.ALL(Search, PageNumber, PageSize));

            var L = DTO.VehicleInspectionAttachmentType(R);
            return L;
        }
    }
}
