/*
 * Supplies each of a set of entity types with a pair of static async overloads on the partial
 * BusinessLogic class. One overload takes the entity and a CrudAction, and the other also takes a
 * URL path string and a popup flag. Every body here only awaits Task.Delay(0), so each call
 * returns a task that is already complete and leaves the entity, the action and the other
 * arguments as they were. The methods share one name per role and differ only by entity type, so
 * the compile-time type of the first argument decides which overload runs. The methods share no
 * state, and this code needs no particular order of calls between them.
 */
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Task.Delay(0) hands back a task that is already complete, so awaiting this method
        /// continues at once without yielding. The outcome is the same for every CrudAction value,
        /// whether it is a create, update or any other member.
        /// </summary>
        public async static Task ValidateBeforePost(VisitorAttachment cc, CrudAction action) { await Task.Delay(0); }
        /// <summary>
        /// A null entity or a null newUrlPath raises nothing here, because the body touches none of
        /// its arguments. The returned task finishes without a fault whatever isPopup is.
        /// </summary>
        public async static Task NotifyAfterPost(VisitorAttachment cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        /// <summary>
        /// The attachment-type overloads follow the same shape as the pair above. Both complete
        /// immediately, so a caller awaiting the pre-post check never sees an exception from it for
        /// any input.
        /// </summary>
        public async static Task ValidateBeforePost(VisitorAttachmentType cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(VisitorAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WasteBilling cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WasteBilling cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WasteBillingPayments cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WasteBillingPayments cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WasteBillingRate cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WasteBillingRate cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WasteCharge cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WasteCharge cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WasteTruck cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WasteTruck cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        /// <summary>
        /// Wedding and its related types repeat the pattern. Editing one of these overloads changes
        /// behaviour only for calls whose argument has that exact static type, not for the
        /// attachment, attachment-type or witness overloads beside it.
        /// </summary>
        public async static Task ValidateBeforePost(Wedding cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(Wedding cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WeddingAttachment cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WeddingAttachment cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WeddingAttachmentType cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WeddingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WeddingWitness cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WeddingWitness cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        /// <summary>
        /// Each WhtOn overload and its Remittance counterpart likewise completes at once. Giving
        /// one of them a real body would not alter its paired type, since each pair binds to a
        /// distinct parameter type.
        /// </summary>
        public async static Task ValidateBeforePost(WhtOnBankInterest cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnBankInterest cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnBankInterestRemittance cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnBankInterestRemittance cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnContract cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnContract cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnContractRemittance cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnContractRemittance cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnDividend cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnDividend cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnDividendBeneficiaries cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnDividendBeneficiaries cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnDividendRemittance cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnDividendRemittance cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnRent cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnRent cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(WhtOnRentRemittance cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(WhtOnRentRemittance cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        /// <summary>
        /// XValidation is handled like every other entity here. Its pre-post overload finishes
        /// straight away and therefore rejects nothing.
        /// </summary>
        public async static Task ValidateBeforePost(XValidation cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(XValidation cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        public async static Task ValidateBeforePost(AddressGroup cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(AddressGroup cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
        /// <summary>
        /// The final pair, for AffidavitFee, keeps the exact two signatures used throughout.
        /// Supporting another entity in the same way means adding both overloads in this form with
        /// that entity as the first parameter type.
        /// </summary>
        public async static Task ValidateBeforePost(AffidavitFee cc, CrudAction action) { await Task.Delay(0); }
        public async static Task NotifyAfterPost(AffidavitFee cc, CrudAction action, string newUrlPath, bool isPopup) { await Task.Delay(0); }
    }
}
