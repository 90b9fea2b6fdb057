using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region UtilityPayment

        /// <summary>
        /// Every helper in this file has the same shape: pass q unchanged to V, await the reader,
        /// then hand it to the same-named overload that takes a SqlDataReader. Whatever the caller
        /// puts in q goes through as is.
        /// </summary>
        public static async Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(String q)
        {
            // Only the reader is awaited; the call below then runs synchronously on the returned
            // reader.
            SqlDataReader dr = await MyCode.Utils.V(q);
            // A SqlDataReader cannot convert to String, so this binds to the reader overload and
            // does not recurse. Without `new`, the name refers to the method, not to the type of
            // the same name.
            return EmployeeQueryResponse(dr);
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return EmployeeQuerySanction(dr);
        }

        #endregion


        #region Wallet

        /// <summary>
        /// Same pattern as above. Only the list element type and the reader overload differ.
        /// </summary>
        #if REPEAT // built in DTO.WsSynenexBvn-SmsPayment.cs
        public static async Task<List<SmsPayment>> SmsPayment(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return SmsPayment(dr);
        }
        #endif

        public static async Task<List<CourseTeacher>> CourseTeacher(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return CourseTeacher(dr);
        }

        public static async Task<List<ClassTimetable>> ClassTimetable(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return ClassTimetable(dr);
        }

        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<HotelManager>> HotelManager(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return HotelManager(dr);
        }
        #endif

        #endregion

        #region Payment


        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<BankTransactionObject>> BankTransactionObject(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return BankTransactionObject(dr);
        }
        #endif

        public static async Task<List<ParkingLocationSplit>> ParkingLocationSplit(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return ParkingLocationSplit(dr);
        }

        public static async Task<List<WsSterlingRequery>> WsSterlingRequery(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsSterlingRequery(dr);
        }

        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsSterlingCustomerDetail(dr);
        }
        #endif

        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<WsJalraviaAccountBalance>> WsJalraviaAccountBalance(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsJalraviaAccountBalance(dr);
        }
        #endif


        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTrans(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsJalraviaAccountStmtTrans(dr);
        }
        #endif

        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<WsJalraviaAccountStmt>> WsJalraviaAccountStmt(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsJalraviaAccountStmt(dr);
        }
        #endif

        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<CustomerServiceFee>> CustomerServiceFee(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return CustomerServiceFee(dr);
        }
        #endif

        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<NfcPaymentQr>> NfcPaymentQr(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return NfcPaymentQr(dr);
        }
        #endif

        #endregion


        #region MARKETPLACE
        #if REPEAT // built in DTO.SmsPayment.cs
        public static async Task<List<WsJalraviaApi>> WsJalraviaApi(String q)
        {
            SqlDataReader dr = await MyCode.Utils.V(q);
            return WsJalraviaApi(dr);
        }
        #endif

        #endregion





    }
}
