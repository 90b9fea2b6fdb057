/*
 * Partial CRUD overloads that each build a command string for BiometricFaceAttachmentType (by id,
 * by search text, or with paging, sorting or a filter), await MyCode.Utils.V with it to get a
 * SqlDataReader, and pass that reader to DTO.BiometricFaceAttachmentType for the returned list.
 * The overloads differ only in the string they build, and the paged ones start from
 * BiometricFaceAttachmentType.ALL(search, skip, take).
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(int id)
        {
            // The id is formatted with the invariant culture and appended with no separator, so id
            // 42 gives "CALL.BiometricFaceAttachmentType42" in any locale.
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V("CALL.BiometricFaceAttachmentType" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType()
        {
            // Lists with an empty search and the Utils default page number and page size.
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V(Services.Models.BiometricFaceAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string search)
        {
            // The length limit is skipped when search is "null" in any casing, so "NULL" passes;
            // any other text over 150 characters, such as 151, throws before a string is built.
            if (search.ToLower() != "null" && search.Length > 150) { throw new Exception("ERR:Invalid text length."); }
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V("VALUE.BiometricFaceAttachmentType" + MyCode.Utils.SingleQuotesExceptNull(search));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(int skip, int take)
        {
            // skip and take are passed to ALL unchanged, with no range check here.
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V(Services.Models.BiometricFaceAttachmentType.ALL("", skip, take));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string search, int skip, int take)
        {
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V(Services.Models.BiometricFaceAttachmentType.ALL(search, skip, take));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string search, string sortBy, int sortOrder, int skip, int take)
        {
            // Appends a sort suffix to the ALL string; sortBy "Name" with sortOrder 1 adds
            // ",S,S,S:Name,I,I:1".
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V(Services.Models.BiometricFaceAttachmentType.ALL(search, skip, take) + ",S,S,S:" + sortBy + ",I,I:" + sortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BiometricFaceAttachmentType(item);
        }
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string search, int skip, int take, string sortBy)
        {
            // sortBy is appended as it stands, so it must first pass IsFilterCondition, or
            // "Invalid filter" is thrown.
            if (!IsFilterCondition(sortBy)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader item = await MyCode.Utils.V(Services.Models.BiometricFaceAttachmentType.ALL(search, skip, take) + sortBy);
            return DTO.BiometricFaceAttachmentType(item);
        }
    }
}
