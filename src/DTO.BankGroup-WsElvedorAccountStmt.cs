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
        /// <summary>
        /// Every method in this class keeps one shape: await Utils.V with A, then pass the reader B
        /// to the same-named overload that takes a SqlDataReader and builds the typed list.
        /// </summary>
        public static async Task<List<BankGroup>> BankGroup(string A)
        {

            // If Utils.V throws, the exception surfaces through this method's task before any list
            // is built.
            SqlDataReader B = await Utils.V(A);


            // B is typed SqlDataReader, so this call binds to the reader overload, not back to
            // this string method. It does not recurse, and the same holds in each sibling below.
            return BankGroup(B);

        }


        public static async Task<List<BankGroupMembers>> BankGroupMembers(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return BankGroupMembers(B);

        }


        public static async Task<List<StaffIssueAppraisal>> StaffIssueAppraisal(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return StaffIssueAppraisal(B);

        }



        public static async Task<List<DeploymentHours>> DeploymentHours(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return DeploymentHours(B);

        }


        public static async Task<List<EmployeePromotionsProcessing>> EmployeePromotionsProcessing(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return EmployeePromotionsProcessing(B);

        }


        public static async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return EmployeePromotionsProcessingAction(B);

        }


        public static async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingException(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return EmployeePromotionsProcessingException(B);

        }


        public static async Task<List<TitleDocValidationAppnProcessingAction>> TitleDocValidationAppnProcessingAction(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return TitleDocValidationAppnProcessingAction(B);

        }


        public static async Task<List<TitleDocValidationAppnProcessingException>> TitleDocValidationAppnProcessingException(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return TitleDocValidationAppnProcessingException(B);

        }


        #if REPEAT // built in DTO.CustomerPaymentGatewayCredentials-WsElvedorGetAccountInElvedor.cs
        public static async Task<List<PaymentGatewayApi>> PaymentGatewayApi(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return PaymentGatewayApi(B);

        }
        #endif


        /// <summary>
        /// Same two-step shape as the others. Any new query method should await the reader first
        /// and then hand it to its reader overload, in that order.
        /// </summary>
        public static async Task<List<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentials(string A)
        {

            SqlDataReader B = await Utils.V(A);

            return CustomerPaymentGatewayCredentials(B);

        }

        public static async Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return WsElvedorAccountBalance(B);

        }


        public static async Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return WsElvedorAccountBalanceAll(B);

        }


        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return WsElvedorAccountBalanceAllTrans(B);

        }


        public static async Task<List<WsElvedorAccountBalanceTrans>> WsElvedorAccountBalanceTrans(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return WsElvedorAccountBalanceTrans(B);

        }

        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string A)
        {

            SqlDataReader B = await Utils.V(A);


            return WsElvedorAccountStmt(B);

        }
    }
}
