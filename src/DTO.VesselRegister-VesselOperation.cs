using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region VESSEL REGISTER

        /// <summary>
        /// Every query passed in must return all the columns read below, under these exact names; a
        /// missing column throws when the row is read.
        /// </summary>
        #if REPEAT // built in DTO.VesselRegister-WsRmtAddMerchantIn.cs
        public static async Task<List<VesselRegister>> VesselRegister(string sSql)
        {
            // Initialisations
            using (SqlDataReader R = await Utils.V(sSql))
            // Returns null, not an empty list, when the query yields no rows, so callers must
            // check for null. A DBNull in any Convert.ToInt32 or Convert.ToDecimal column throws,
            // so those columns must be non-null. DateRegistered is kept as text in the current
            // culture's format.
            return await Task.Run(() => { List<VesselRegister> L = null; if (R.HasRows) { L = new List<VesselRegister>(); while (R.Read()) { var m = new VesselRegister { OwnReRef = Convert.ToInt32(R["OwnReRef"]), Name = R["Name"].ToString(), Nationality = R["Nationality"].ToString(), EnrolNumber = R["EnrolNumber"].ToString(), WaterType = R["WaterType"].ToString(), Type = R["Type"].ToString(), Status = R["Status"].ToString(), LocationDescription = R["LocationDescription"].ToString(), Width = Convert.ToDecimal(R["Width"]), Length = Convert.ToDecimal(R["Length"]), totOLength = Convert.ToDecimal(R["totOLength"]), GrossTonnage = Convert.ToDecimal(R["GrossTonnage"]), StorageCapacity = Convert.ToDecimal(R["StorageCapacity"]), Built = Convert.ToInt32(R["Built"]), DateRegistered = Convert.ToString(R["DateRegistered"]), Remarks = R["Remarks"].ToString() }; L.Add(m); } } return L; });
        }
        #endif
        #endregion VESSEL REGISTER

        #region VESSEL OWNERSHIP REGISTER
        /// <summary>
        /// The reader comes from the awaited query; the overload of the same name taking that
        /// reader builds the list from it. The methods below follow this same pattern.
        /// </summary>
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselOwnership>> VesselOwnership(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOwnership(R);
        }
        #endif
        #endregion VESSEL OWNERSHIP REGISTER

        #region VESSEL APPLICATION

        // HANDLE VESSEL APPLICATION ATTACHMENTS
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselNameAppnAttachmentType>> VesselNameAppnAttachmentType(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselNameAppnAttachmentType(R);
        }
        #endif
        #if REPEAT // built in DTO.VesselCrewQualification-VesselNameAppnAttachment.cs
        public static async Task<List<VesselNameAppnAttachment>> VesselNameAppnAttachment(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselNameAppnAttachment(R);
        }
        #endif

        // HANDLE VESSEL APPLICATION PROCESSING
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselNameAppnProcessingException>> VesselNameAppnProcessingException(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselNameAppnProcessingException(R);
        }
        #endif
        /// <summary>
        /// Run against the same reader pattern; sSql decides which processing rows come back, since
        /// no filter is applied here.
        /// </summary>
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselNameAppnProcessing>> VesselNameAppnProcessing(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselNameAppnProcessing(R);
        }
        public static async Task<List<VesselNameAppnProcessingAction>> VesselNameAppnProcessingAction(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselNameAppnProcessingAction(R);
        }
        #endif
        #endregion VESSEL APPLICATION

        #region VESSEL OWNERSHIP APPLICATION
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselOwnershipAppn>> VesselOwnershipAppn(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOwnershipAppn(R);
        }
        #endif

        // HANDLE VESSEL OWNERSHIP APPLICATION ATTACHMENTS
        public static async Task<List<VesselOwnershipAppnAttachmentType>> VesselOwnershipAppnAttachmentType(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql);
            return VesselOwnershipAppnAttachmentType(R);
        }
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselOwnershipAppnAttachment>> VesselOwnershipAppnAttachment(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOwnershipAppnAttachment(R);
        }
        #endif

        // HANDLE VESSEL OWNERSHIP APPLICATION PROCESSING
        public static async Task<List<VesselOwnershipAppnProcessingException>> VesselOwnershipAppnProcessingException(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql);
            return VesselOwnershipAppnProcessingException(R);
        }
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselOwnershipAppnProcessing>> VesselOwnershipAppnProcessing(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOwnershipAppnProcessing(R);
        }
        #endif
        public static async Task<List<VesselOwnershipAppnProcessingAction>> VesselOwnershipAppnProcessingAction(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql);
            return VesselOwnershipAppnProcessingAction(R);
        }
        #endregion VESSEL OWNERSHIP APPLICATION

        #region VESSEL OWNERSHIP ATTACHMENT
        public static async Task<List<VesselOwnershipAttachmentType>> VesselOwnershipAttachmentType(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql);
            return VesselOwnershipAttachmentType(R);
        }
        public static async Task<List<VesselOwnershipAttachment>> VesselOwnershipAttachment(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOwnershipAttachment(R);
        }
        #endregion VESSEL OWNERSHIP ATTACHMENT

        #region VESSEL OPERATION
        /// <summary>
        /// As with the others, the list built here reflects only the columns and rows that sSql
        /// selects.
        /// </summary>
        #if REPEAT // built in DTOs.Items.cs
        public static async Task<List<VesselOperation>> VesselOperation(string sSql)
        {
            // Initialisations
            SqlDataReader R = await Utils.V(sSql); return VesselOperation(R);
        }
        #endif
        #endregion VESSEL OPERATION
    }
}
