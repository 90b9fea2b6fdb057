/*
 * Supplies, for each listed record type, a pair of static hooks on the partial BusinessLogic
 * class: ValidateBeforePost, taking the record and a CrudAction, and NotifyAfterPost, which also
 * takes a URL path string and a popup flag. The overload that runs is picked by the type of the
 * record passed as cc, so each type here reaches its own pair rather than a shared one. Every hook
 * in this part finishes at once without reading or changing its arguments, so the hooks share no
 * state and need no particular call order.
 */
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// The async body has no statements, so the task is already complete when the caller gets
        /// it. Neither cc nor action is read, so a null record or any CrudAction value passes
        /// through without an exception.
        /// </summary>
        public static async Task ValidateBeforePost(TaxTransBillsPayments cc, CrudAction action)
        {
        }
        /// <summary>
        /// Returns Task.CompletedTask directly instead of being marked async, so no async state
        /// machine is built. newUrlPath and isPopup are not read, so a null newUrlPath is accepted.
        /// </summary>
        public static Task NotifyAfterPost(TaxTransBillsPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// As with the TaxTransBillsPayments hooks, a TaxTransDeductions record is neither checked
        /// nor altered here, so any outcome of the save depends on the caller alone.
        /// </summary>
        public static async Task ValidateBeforePost(TaxTransDeductions cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransDeductions cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransDeposit cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransDeposit cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransPayee cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransPayee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransPayeeNuban cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransPayeeNuban cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransPayeeUrl cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransPayeeUrl cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransTaxDetails cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransTaxDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransTaxNuban cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransTaxNuban cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransTaxType cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransTaxType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransCode cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransCode cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxTransDetails cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxTransDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The MergeRequest overloads are four separate methods, one per record type, so adding a
        /// check for one of them leaves the other three unaffected.
        /// </summary>
        public static async Task ValidateBeforePost(MergeRequestOthers cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(MergeRequestOthers cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(MergeRequestCorporate cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(MergeRequestCorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(MergeRequestEmployee cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(MergeRequestEmployee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(MergeRequestNoncorporate cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(MergeRequestNoncorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The three News overloads behave alike: each completes at once and leaves the
        /// NewsCategory, NewsGroup or NewsMenu record unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(NewsCategory cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(NewsCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(NewsGroup cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(NewsGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(NewsMenu cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(NewsMenu cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Awaiting this overload for a PaymentLogging record has no side effect, because the hook
        /// itself logs and stores nothing.
        /// </summary>
        public static async Task ValidateBeforePost(PaymentLogging cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(PaymentLogging cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Both Csv overloads accept the record as it is, because the hook performs no field checks
        /// of its own on it.
        /// </summary>
        public static async Task ValidateBeforePost(CsvBankCustomer cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(CsvBankCustomer cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(CsvBankTrans cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(CsvBankTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        public static async Task ValidateBeforePost(TaxCodePayee cc, CrudAction action)
        {
        }
        public static Task NotifyAfterPost(TaxCodePayee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Last of the validate hooks; like the rest, it completes without touching the
        /// TaxCodePayer record.
        /// </summary>
        public static async Task ValidateBeforePost(TaxCodePayer cc, CrudAction action)
        {
        }
        /// <summary>
        /// Ignores all four arguments and returns the completed task, so awaiting it after a save
        /// for TaxCodePayer continues immediately.
        /// </summary>
        public static Task NotifyAfterPost(TaxCodePayer cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            return Task.CompletedTask;
        }
    }
}
