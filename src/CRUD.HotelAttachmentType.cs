/*
 * Reads HotelAttachmentType rows in several ways and maps each result set with
 * DTO.HotelAttachmentType. Most overloads build query text from Models.HotelAttachmentType.ALL
 * with a keyword and paging values. The TSP overloads taking an id or a single keyword call the
 * HotelAttachmentTypeTableGAL procedure with @Id or @Keyword instead. Each method sends its text
 * to Utils.V and returns the mapped list.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<HotelAttachmentType>> GSP()
        {
            // Fetches the first page with the default page number and size from Utils and an empty
            // keyword.
            SqlDataReader sqlDataReader = await Utils.V(Models.HotelAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelAttachmentType>> TSP(int id)
        {
            // The id is written in invariant culture, so it never carries group separators.
            SqlDataReader sqlDataReader = await Utils.V("HotelAttachmentTypeTableGAL 5008, @Id=" + id.ToString(CultureInfo.InvariantCulture));
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelAttachmentType>> TSP(string keyword)
        {
            #region exceptions
            // A keyword of 151 characters throws. The literal "null", in any letter case, skips
            // the length test.
            if (keyword.ToLower() != "null" && keyword.Length > 150)
            {
                throw new Exception("the length of the keyword is exceeding 150 characters!");
            }
            #endregion
            // SingleQuotesExceptNull prepares the keyword before it is joined as @Keyword.
            SqlDataReader sqlDataReader = await Utils.V("HotelAttachmentTypeTableGAL 5008, @Keyword=" + Utils.SingleQuotesExceptNull(keyword));
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelAttachmentType>> TSP(string keyword,int startRowIndex, int maximumRows)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.HotelAttachmentType.ALL(keyword,startRowIndex, maximumRows));
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelAttachmentType>> TSP(string keyword, int startRowIndex, int maximumRows, string parameters)
        {
            // parameters is appended straight after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(parameters)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.HotelAttachmentType.ALL(keyword, startRowIndex, maximumRows) + parameters);
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }

        public static async Task<List<HotelAttachmentType>> HotelAttachmentTypes(string sortExpression = "NA", string keyword = "null", int deletionStatus = (int)ErpWeb.Services.MyCode.Utils.DeletionStatus.Default, int startRowIndex = 1, int maximumRows = 10)
        {
            // With the defaults this asks for page 1 of 10 rows, keyword "null" and the default
            // deletion status. sortExpression fills ALL's first argument, and @Keyword and
            // @IsDeleted follow the ALL text.
            SqlDataReader sqlDataReader = await Utils.V(Models.HotelAttachmentType.ALL(sortExpression, startRowIndex, maximumRows) + " @Keyword=" + Utils.SingleQuotesExceptNull(keyword) + ", @IsDeleted=" + deletionStatus.ToString(CultureInfo.InvariantCulture));
            #region data-rows
            var dbObjects = DTO.HotelAttachmentType(sqlDataReader);
            #endregion
            return dbObjects;
        }
    }
}
