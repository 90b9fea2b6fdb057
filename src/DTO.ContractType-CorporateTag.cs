using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region ContractType

        /// <summary>
        /// Every method below follows the same two steps: await a reader from Utils.V for the query
        /// text exactly as given, then map that reader into a typed list. Null or empty query text
        /// is not checked here and goes to Utils.V unchanged.
        /// </summary>
        public static async Task<List<ContractType>> ContractType(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            // The argument is a SqlDataReader, so this call binds to the same-named overload that
            // takes a reader, not to this string overload, and does not recurse. The mapping runs
            // synchronously once the awaited reader is in hand. The same binding holds for every
            // return below.
            return DTO.ContractType(dr);
        }

        #endregion ContractType

        #region Corporate

        /// <summary>
        /// Inside this class, Corporate also names this method, but the type argument in
        /// List&lt;Corporate&gt; is a type position, where C# looks up only types. It therefore
        /// means the Corporate record type. The same applies to each method whose name matches its
        /// element type.
        /// </summary>
        public static async Task<List<Corporate>> Corporate(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.Corporate(dr);
        }

        #endregion Corporate

        #region CorporateAttachment

        public static async Task<List<CorporateAttachment>> CorporateAttachment(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateAttachment(dr);
        }

        #endregion CorporateAttachment

        #region CorporateAttachmentType

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateAttachmentType>> CorporateAttachmentType(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateAttachmentType(dr);
        }
        #endif

        #endregion CorporateAttachmentType

        #region CorporateFinancial

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateFinancial>> CorporateFinancial(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateFinancial(dr);
        }
        #endif

        #endregion CorporateFinancial

        #region CorporateFinancialDetails

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateFinancialDetails>> CorporateFinancialDetails(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateFinancialDetails(dr);
        }
        #endif

        #endregion CorporateFinancialDetails

        #region CorporateIdentification

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateIdentification>> CorporateIdentification(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateIdentification(dr);
        }
        #endif

        #endregion CorporateIdentification

        #region CorporateIdentificationAttachment

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateIdentificationAttachment>> CorporateIdentificationAttachment(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateIdentificationAttachment(dr);
        }
        #endif

        #endregion CorporateIdentificationAttachment

        #region CorporateIdentificationAttachmentType

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateIdentificationAttachmentType>> CorporateIdentificationAttachmentType(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateIdentificationAttachmentType(dr);
        }
        #endif

        #endregion CorporateIdentificationAttachmentType

        #region CorporateIndustryClassification

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateIndustryClassification>> CorporateIndustryClassification(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateIndustryClassification(dr);
        }
        #endif

        #endregion CorporateIndustryClassification

        #region CorporateLink

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateLink>> CorporateLink(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateLink(dr);
        }
        #endif

        #endregion CorporateLink

        #region CorporateLocation

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateLocation>> CorporateLocation(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateLocation(dr);
        }
        #endif

        #endregion CorporateLocation

        #region CorporateOfficers

        #if REPEAT // built in DTO.CorporateAttachmentType-CorporateOfficers.cs
        public static async Task<List<CorporateOfficers>> CorporateOfficers(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateOfficers(dr);
        }
        #endif

        #endregion CorporateOfficers

        #region CorporateShareholders

        public static async Task<List<CorporateShareholders>> CorporateShareholders(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateShareholders(dr);
        }

        #endregion CorporateShareholders

        #region CorporateStaffing

        public static async Task<List<CorporateStaffing>> CorporateStaffing(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateStaffing(dr);
        }

        #endregion CorporateStaffing

        #region CorporateTag

        public static async Task<List<CorporateTag>> CorporateTag(string sqlQuery)
        {
            SqlDataReader dr = await Utils.V(sqlQuery);

            return DTO.CorporateTag(dr);
        }

        #endregion CorporateTag
    }
}
