/*
 * Sixteen async wrappers share one shape: each passes its proc string to Utils.V, awaits the value
 * it returns, and hands that value to the DTO overload of the same name, which builds the typed
 * list. The methods keep no state between calls, so they can be called in any order, and each call
 * runs V again rather than reusing an earlier result.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The Async suffix sets these wrappers apart from the synchronous overloads they call. The
        /// proc string is passed through unchanged, so what happens with a null or empty value
        /// depends on V.
        /// </summary>
        public static async Task<List<BillingServicePaymentInstruction>> BillingServicePaymentInstructionAsync(string proc)
        {
            // Because of this await, the mapping step below starts only after V's task completes.
            // If that task faults, the exception reaches the caller from this await and no list is
            // built.
            var reader = await Utils.V(proc);
            // The list is returned exactly as the overload builds it: nothing here filters it,
            // sorts it or checks it for null.
            return BillingServicePaymentInstruction(reader);

        }

        public static async Task<List<BillingServiceRecurring>> BillingServiceRecurringAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return BillingServiceRecurring(reader);

        }

        public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembersAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return BillingServiceRecurringMembers(reader);

        }

        public static async Task<List<BillingServiceTax>> BillingServiceTaxAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return BillingServiceTax(reader);

        }

        public static async Task<List<PayrollService>> PayrollServiceAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollService(reader);

        }

        public static async Task<List<PayrollServiceItem>> PayrollServiceItemAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServiceItem(reader);

        }

        public static async Task<List<PayrollServicePayment>> PayrollServicePaymentAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServicePayment(reader);

        }

        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstructionAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServicePaymentInstruction(reader);

        }

        public static async Task<List<PayrollServiceRecurring>> PayrollServiceRecurringAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServiceRecurring(reader);

        }

        public static async Task<List<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembersAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServiceRecurringMembers(reader);

        }

        public static async Task<List<PayrollServiceTax>> PayrollServiceTaxAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PayrollServiceTax(reader);

        }

        public static async Task<List<PaymentMethod>> PaymentMethodAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return PaymentMethod(reader);

        }

        public static async Task<List<WsGlobalPayApi>> WsGlobalPayApiAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return WsGlobalPayApi(reader);

        }

        public static async Task<List<WsGlobalPayMerchant>> WsGlobalPayMerchantAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return WsGlobalPayMerchant(reader);

        }

        public static async Task<List<WsGlobalPayTrans>> WsGlobalPayTransAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return WsGlobalPayTrans(reader);

        }

        /// <summary>
        /// Another entity can follow the same pattern by copying this await-and-map pair and
        /// changing the return type and the overload it calls.
        /// </summary>
        public static async Task<List<EmployeeVerification>> EmployeeVerificationAsync(string proc)
        {
            var reader = await Utils.V(proc);
            return EmployeeVerification(reader);

        }

    }
}
