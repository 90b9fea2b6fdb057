#pragma warning disable CS8073, IDE0060
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region DTO.BiometricFingerProcessing
        /// <summary>
        /// Every method in this file follows one pattern: get a reader for ValidationField from
        /// Utils.V, then pass it to the same-named overload that takes a SqlDataReader.
        /// ValidationField goes through unchecked here, so a null or empty value reaches Utils.V as
        /// is.
        /// </summary>
        public async static Task<List<BiometricFingerProcessing>> BiometricFingerProcessing(string ValidationField)
        {
            // The await has to finish before mapping starts. If Utils.V throws, the returned task
            // faults and no list is built.
            SqlDataReader r = await Utils.V(ValidationField);
            // r is a SqlDataReader, not a string, so overload resolution picks the reader overload
            // and this method does not call itself. If that overload were renamed or removed, this
            // line would fail to compile rather than recurse. Nothing here closes r; it is handed
            // on as soon as it arrives.
            return BiometricFingerProcessing(r);
        }
        #endregion
        #region DTO.BiometricFingerProcessingAction
        /// <summary>
        /// Each method below repeats this shape, so a change to how the reader is fetched or passed
        /// on must be made in every one of them.
        /// </summary>
        public async static Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingAction(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricFingerProcessingAction(r);
        }
        #endregion
        #region DTO.BiometricFingerProcessingException
        public async static Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricFingerProcessingException(r);
        }
        #endregion
        #region DTO.BiometricIris
        public async static Task<List<BiometricIris>> BiometricIris(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIris(r);
        }
        #endregion
        #region DTO.BiometricIrisAttachment
        public async static Task<List<BiometricIrisAttachment>> BiometricIrisAttachment(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIrisAttachment(r);
        }
        #endregion
        #region DTO.BiometricIrisAttachmentType
        public async static Task<List<BiometricIrisAttachmentType>> BiometricIrisAttachmentType(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIrisAttachmentType(r);
        }
        #endregion
        #region DTO.BiometricIrisProcessing
        #if REPEAT // built in DTO.BiometricIrisProcessing-NoncorporateLocationAttachmentType.cs
        public async static Task<List<BiometricIrisProcessing>> BiometricIrisProcessing(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIrisProcessing(r);
        }
        #endif
        #endregion
        #region DTO.BiometricIrisProcessingAction
        public async static Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIrisProcessingAction(r);
        }
        #endregion
        #region DTO.BiometricIrisProcessingException
        public async static Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return BiometricIrisProcessingException(r);
        }
        #endregion
        #region DTO.CorporateLocationAttachment
        public async static Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return CorporateLocationAttachment(r);
        }
        #endregion
        #region DTO.CorporateLocationAttachmentType
        public async static Task<List<CorporateLocationAttachmentType>> CorporateLocationAttachmentType(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return CorporateLocationAttachmentType(r);
        }
        #endregion
        #region DTO.CustomerEmail
        public async static Task<List<CustomerEmail>> CustomerEmail(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return CustomerEmail(r);
        }
        #endregion
        #region DTO.CustomerPhone
        public async static Task<List<CustomerPhone>> CustomerPhone(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return CustomerPhone(r);
        }
        #endregion
        #region DTO.LocationServiceProvider
        public async static Task<List<LocationServiceProvider>> LocationServiceProvider(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return LocationServiceProvider(r);
        }
        #endregion
        #region DTO.NoncorporateLocationAttachment
        public async static Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return NoncorporateLocationAttachment(r);
        }
        #endregion
        #region DTO.NoncorporateLocationAttachmentType
        public async static Task<List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(string ValidationField)
        {
            SqlDataReader r = await Utils.V(ValidationField);
            return NoncorporateLocationAttachmentType(r);
        }
        #endregion
    }
}
