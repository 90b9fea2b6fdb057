using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region CALLTYPE API
        /// <summary>The select of the CallType rows (CallType._SelectSQL).</summary>
        public const string sqlCallType = "SELECT * FROM tbCallType";
        /// <summary>
        /// Every async method here follows one pattern: it awaits Utils.V with the controller
        /// string passed on unchanged, then hands the result to the synchronous overload of the
        /// same name, which builds the list. A null controller is not checked here.
        /// </summary>
        public static async Task<List<CallType>> CallType(string controller)
        {
            // The await has no ConfigureAwait(false), so under ASP.NET on .NET Framework the
            // overload runs back on the request context. Exceptions from Utils.V or the overload
            // fault the returned Task instead of being thrown at the call, so callers see them
            // only when they await.
            return CallType(await Utils.V(controller));
        }
        #endregion
        #region BRABEREX API
        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        public static async Task<List<WsBraberexApi>> WsBraberexApi(string controller)
        {
            return WsBraberexApi(await Utils.V(controller));
        }
        public static async Task<List<WsBraberexPmtRequest>> WsBraberexPmtRequest(string controller)
        {
            return WsBraberexPmtRequest(await Utils.V(controller));
        }
        public static async Task<List<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTrans(string controller)
        {
            return WsBraberexPmtRequestTrans(await Utils.V(controller));
        }
        #endif

        #endregion
        #region MISCELLANEOUS API
        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        public static async Task<List<BilledPreviousYearsArrears>> BilledPreviousYearsArrears(string controller)
        {
            return BilledPreviousYearsArrears(await Utils.V(controller));
        }
        #endif
        #endregion
        #region SYNENEX CPP API
        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string controller)
        {
            return WsSynenexCppApi(await Utils.V(controller));
        }
        #endif
        #if REPEAT // built in DTO.WsSynenexCppMerchant-WsNqrAPI.cs
        public static async Task<List<WsSynenexCppMerchant>> WsSynenexCppMerchant(string controller)
        {
            return WsSynenexCppMerchant(await Utils.V(controller));
        }
        public static async Task<List<WsSynenexCppTrans>> WsSynenexCppTrans(string controller)
        {
            return WsSynenexCppTrans(await Utils.V(controller));
        }
        #endif
        #endregion
        #region NQR API
        #if REPEAT // built in DTO.WsSynenexCppMerchant-WsNqrAPI.cs
        public static async Task<List<NqrBankNo>> NqrBankNo(string controller)
        {
            return NqrBankNo(await Utils.V(controller));
        }
        #endif
        public static async Task<List<EtcCard>> EtcCard(string controller)
        {
            return EtcCard(await Utils.V(controller));
        }
        #if REPEAT // built in DTO.WsSynenexCppMerchant-WsNqrAPI.cs
        public static async Task<List<NqrApplication>> NqrApplication(string controller)
        {
            return NqrApplication(await Utils.V(controller));
        }
        public static async Task<List<NqrIssued>> NqrIssued(string controller)
        {
            return NqrIssued(await Utils.V(controller));
        }
        public static async Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string controller)
        {
            return NqrIssuedAttachment(await Utils.V(controller));
        }
        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string controller)
        {
            return NqrIssuedAttachmentType(await Utils.V(controller));
        }
        public static async Task<List<NqrType>> NqrType(string controller)
        {
            return NqrType(await Utils.V(controller));
        }
        public static async Task<List<WsNqrAPI>> WsNqrAPI(string controller)
        {
            return WsNqrAPI(await Utils.V(controller));
        }
        #endif
        #endregion
    }
}
