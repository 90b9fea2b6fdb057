using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region "VehicleColor"

        #if REPEAT // built in DTO.VehicleColor.cs
        public static async Task<List<VehicleColor>> VehicleColor(string strSql)
        {
            var reader = await Utils.V(strSql);
            return VehicleColor(reader);
        }
        #endif

        #endregion
        #region "VehicleCondition"

        #if REPEAT // built in DTO.VehicleCondition.cs
        public static async Task<List<VehicleCondition>> VehicleCondition(string strSql)
        {
            var reader = await Utils.V(strSql);
            return VehicleCondition(reader);
        }
        #endif

        #endregion
        #region "VehicleLicenseAttachment"

        #if REPEAT // built in DTO.VehicleLicenseAttachment.cs
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string strWhere)
        {
            String sqlSelect = "Select id,license_id,attachment_type_id,iResult,sMessage,dCreateDate,sCreateBy,sName,sPath From VehicleLicenseAttachment " + strWhere;

            var reader = await Utils.V(sqlSelect);
            return VehicleLicenseAttachment(reader);
        }
        #endif



        #endregion
        #region "EnumerationArea"

        #if REPEAT // built in DTO.EnumerationArea.cs
        public static async Task<List<EnumerationArea>> EnumerationArea(string strSql)
        {
            var reader = await Utils.V(strSql);
            return EnumerationArea(reader);
        }
        #endif


        #endregion
        #region "EnumerationCustomer"

        #if REPEAT // built in DTO.EnumerationCustomer.cs
        public static async Task<List<EnumerationCustomer>> EnumerationCustomer(string strSql)
        {
            var reader = await Utils.V(strSql);
            return EnumerationCustomer(reader);

        }
        #endif

        #endregion
        #region "SearchWarrant"

        public static async Task<List<SearchWarrant>> SearchWarrant(string strSql)
        {
            var reader = await Utils.V(strSql);
            return SearchWarrant(reader);
        }


        #endregion
        #region "SearchWarrantAttachment"

        public static async Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string strSql)
        {
            var reader = await Utils.V(strSql);
            return SearchWarrantAttachment(reader);
        }


        #endregion
        #region "SearchWarrantAttachmentType"

        public static async Task<List<SearchWarrantAttachmentType>> SearchWarrantAttachmentType(string strSql)
        {
            var reader = await Utils.V(strSql);
            return  SearchWarrantAttachmentType(reader);

        }

       #endregion
        #region "SearchWarrantProcessing"

        public static async Task<List<SearchWarrantProcessing>> SearchWarrantProcessing(string strSql)
        {
            var reader = await Utils.V(strSql);
            return SearchWarrantProcessing(reader);
        }


        #endregion
        #region "SearchWarrantProcessingAction"

        public static async Task<List<SearchWarrantProcessingAction>> SearchWarrantProcessingAction(string strSql)
        {
            var reader = await Utils.V(strSql);
            return SearchWarrantProcessingAction(reader);
        }


        #endregion
        #region "SearchWarrantProcessingException"

        #if REPEAT // built in DTO.SearchWarrantProcessingException.cs
        public static async Task<List<SearchWarrantProcessingException>> SearchWarrantProcessingException(string strSql)
        {
            var reader = await Utils.V(strSql);
            return SearchWarrantProcessingException(reader);
        }
        #endif


        #endregion
        #region "NoncorporateQualification"

        public static async Task<List<NoncorporateQualification>> NoncorporateQualification(string strSql)
        {
            var reader = await Utils.V(strSql);
            return NoncorporateQualification(reader);

        }
        #endregion
        #region "NoncorporateQualificationAttachment"

        public static async Task<List<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachment(string strSql)
        {
            var reader = await Utils.V(strSql);
            return NoncorporateQualificationAttachment(reader);
        }


        #endregion
        #region "NoncorporateWorkHistory"

        public static async Task<List<NoncorporateWorkHistory>> NoncorporateWorkHistory(string strSql)
        {
            var reader = await Utils.V(strSql);
            return NoncorporateWorkHistory(reader);

        }


        #endregion
        #region "NoncorporateWorkHistoryAttachment"

        public static async Task<List<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachment(string strSql)
        {
            var reader = await Utils.V(strSql);
            return NoncorporateWorkHistoryAttachment(reader);


        }


        #endregion
        #region "NoncorporateWorkHistoryAttachmentType"

        public static async Task<List<NoncorporateWorkHistoryAttachmentType>> NoncorporateWorkHistoryAttachmentType(string strSql)
        {
            var reader = await Utils.V(strSql);
            return NoncorporateWorkHistoryAttachmentType(reader);

        }


        #endregion
    }
}
