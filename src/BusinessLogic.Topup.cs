/*
 * Declares, for each of a series of entity types, a pair of static asynchronous methods on the
 * partial BusinessLogic class. ValidateBeforePost takes the entity and a CrudAction, and
 * NotifyAfterPost also takes a URL path string and a popup flag. Every body here returns without
 * reading its arguments or changing any state, so each call yields an already completed Task. The
 * pair for an entity is chosen by C# overload resolution on the compile-time type of the first
 * argument, so a caller holding the entity as object or as a base type does not reach these
 * overloads. No fields are shared between the methods, and this code enforces no order between the
 * two calls.
 */
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region TopupGloProduct
        /// <summary>
        /// With no await in the body, the async method runs synchronously to its end and hands back
        /// a completed Task. Any exception thrown inside would be stored in that Task and surface
        /// when it is awaited, not at the call itself.
        /// </summary>
        public async static Task ValidateBeforePost(TopupGloProduct cc, CrudAction action)
        {
            // Returning without throwing lets every CrudAction pass for a TopupGloProduct,
            // including a null cc, since the argument is never dereferenced.
            return;
        }
        /// <summary>
        /// The action is examined, but newUrlPath and isPopup are not read on any path, so null or
        /// empty strings and either flag value give the same completed result.
        /// </summary>
        public async static Task NotifyAfterPost(TopupGloProduct cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // There is no default branch, so a CrudAction value other than Insert, Update or
            // Delete, including an integer cast to the enum that names no member, matches no case
            // and falls to the return below.
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                // Each of the three cases ends in break and does nothing, so the outcome is
                // identical whichever action is passed.
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TopupGloPrincipal
        /// <summary>
        /// For TopupGloPrincipal, the check is a pass-through: it completes immediately and never
        /// inspects the principal or the action.
        /// </summary>
        public async static Task ValidateBeforePost(TopupGloPrincipal cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Mirrors the TopupGloProduct overload, with a switch over Insert, Update and Delete whose
        /// branches all leave without effect.
        /// </summary>
        public async static Task NotifyAfterPost(TopupGloPrincipal cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TopupGloRequest
        /// <summary>
        /// Because overloads are bound at compile time, a TopupGloRequest held in a variable of
        /// another type would not select this method.
        /// </summary>
        public async static Task ValidateBeforePost(TopupGloRequest cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Completes synchronously for a TopupGloRequest, whatever the action, target path or popup
        /// flag.
        /// </summary>
        public async static Task NotifyAfterPost(TopupGloRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TopupGloSettings
        /// <summary>
        /// TopupGloSettings gets the same immediate, argument-free completion as the other
        /// entities.
        /// </summary>
        public async static Task ValidateBeforePost(TopupGloSettings cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Each of the three switch branches below breaks at once, so settings changes trigger
        /// nothing further here.
        /// </summary>
        public async static Task NotifyAfterPost(TopupGloSettings cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region NewsLetterUnsubscribe
        /// <summary>
        /// NewsLetterUnsubscribe shares the same signature shape as the top-up types, so it is
        /// handled by overloads in this same class.
        /// </summary>
        public async static Task ValidateBeforePost(NewsLetterUnsubscribe cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Runs the same empty three-way switch; an unsubscribe record produces no follow-up action
        /// in this method.
        /// </summary>
        public async static Task NotifyAfterPost(NewsLetterUnsubscribe cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TopUpTransDetails
        /// <summary>
        /// The region label reads TopUpTransDetails, but the parameter type is
        /// TopUpGloTransDetails, and overload selection depends only on that parameter type.
        /// </summary>
        public async static Task ValidateBeforePost(TopUpGloTransDetails cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Completes without effect for TopUpGloTransDetails on insert, update or delete alike.
        /// </summary>
        public async static Task NotifyAfterPost(TopUpGloTransDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TopupGloTrans
        /// <summary>
        /// TopupGloTrans validation accepts every input, since the body returns before anything is
        /// checked.
        /// </summary>
        public async static Task ValidateBeforePost(TopupGloTrans cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// No branch of this switch changes state, so the transaction record passes through without
        /// further work here.
        /// </summary>
        public async static Task NotifyAfterPost(TopupGloTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region Testimonial
        /// <summary>
        /// Testimonial is handled by its own overload of the same name; the body returns without
        /// checking anything.
        /// </summary>
        public async static Task ValidateBeforePost(Testimonial cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Insert, Update and Delete branches for a Testimonial all break straight away.
        /// </summary>
        public async static Task NotifyAfterPost(Testimonial cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region Teller
        /// <summary>
        /// Teller and TellerValidation are separate parameter types, so each has its own distinct
        /// overload pair.
        /// </summary>
        public async static Task ValidateBeforePost(Teller cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// For a Teller, the returned Task is already complete when the method hands it back.
        /// </summary>
        public async static Task NotifyAfterPost(Teller cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region TellerValidation
        /// <summary>
        /// Accepts any TellerValidation and CrudAction, because the method returns as its first
        /// step.
        /// </summary>
        public async static Task ValidateBeforePost(TellerValidation cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Same three-case switch with no default; none of the branches changes anything.
        /// </summary>
        public async static Task NotifyAfterPost(TellerValidation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region BankPaymentAuthorisation
        /// <summary>
        /// BankPaymentAuthorisation validation returns at once, so no check here can stop an action
        /// on this type.
        /// </summary>
        public async static Task ValidateBeforePost(BankPaymentAuthorisation cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Every action on a BankPaymentAuthorisation leaves this method without side effects.
        /// </summary>
        public async static Task NotifyAfterPost(BankPaymentAuthorisation cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region BankPaymentBatch
        /// <summary>
        /// BankPaymentBatch follows the same pattern: a synchronous, immediate completion with the
        /// argument untouched.
        /// </summary>
        public async static Task ValidateBeforePost(BankPaymentBatch cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// All three branches break at once, so the Task completes straight after the switch.
        /// </summary>
        public async static Task NotifyAfterPost(BankPaymentBatch cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region BillItemBudget
        /// <summary>
        /// BillItemBudget and BillItemDiscount each have their own overload, chosen by the static
        /// type of cc.
        /// </summary>
        public async static Task ValidateBeforePost(BillItemBudget cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Completes without effect for a BillItemBudget whatever values are given.
        /// </summary>
        public async static Task NotifyAfterPost(BillItemBudget cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region BillItemDiscount
        /// <summary>
        /// Returns at once for a BillItemDiscount, so a null entity does not raise an error here.
        /// </summary>
        public async static Task ValidateBeforePost(BillItemDiscount cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Insert, Update and Delete all lead to the same return with nothing done.
        /// </summary>
        public async static Task NotifyAfterPost(BillItemDiscount cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region InvoiceRequestLpo
        /// <summary>
        /// InvoiceRequestLpo gets the same argument-free completion as the other types.
        /// </summary>
        public async static Task ValidateBeforePost(InvoiceRequestLpo cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Leaves every InvoiceRequestLpo action without follow-up in this method.
        /// </summary>
        public async static Task NotifyAfterPost(InvoiceRequestLpo cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region InvoiceRequestLpoAttachment
        /// <summary>
        /// The attachment entity InvoiceRequestLpoAttachment has its own overload, separate from
        /// InvoiceRequestLpo.
        /// </summary>
        public async static Task ValidateBeforePost(InvoiceRequestLpoAttachment cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// No action on an InvoiceRequestLpoAttachment leads to further work here.
        /// </summary>
        public async static Task NotifyAfterPost(InvoiceRequestLpoAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region InvoiceRequestLpoAttachmentType
        /// <summary>
        /// Returns at once for an InvoiceRequestLpoAttachmentType, with no checks run.
        /// </summary>
        public async static Task ValidateBeforePost(InvoiceRequestLpoAttachmentType cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Each branch breaks at once, as in every other NotifyAfterPost overload in this class.
        /// </summary>
        public async static Task NotifyAfterPost(InvoiceRequestLpoAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region InvoiceRequestQuotesRanking
        /// <summary>
        /// Returns at once for an InvoiceRequestQuotesRanking without inspecting the ranking.
        /// </summary>
        public async static Task ValidateBeforePost(InvoiceRequestQuotesRanking cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// The Task completes synchronously regardless of action, path or flag.
        /// </summary>
        public async static Task NotifyAfterPost(InvoiceRequestQuotesRanking cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region EmployeePaypoint
        /// <summary>
        /// Accepts any EmployeePaypoint value, since nothing is checked before the return.
        /// </summary>
        public async static Task ValidateBeforePost(EmployeePaypoint cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Insert, Update and Delete on an EmployeePaypoint all complete without effect.
        /// </summary>
        public async static Task NotifyAfterPost(EmployeePaypoint cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region CashFlowMandate
        /// <summary>
        /// CashFlowMandate, CashFlowNotice, CashFlowBalance and CashFlow are distinct parameter
        /// types, each with its own overload pair.
        /// </summary>
        public async static Task ValidateBeforePost(CashFlowMandate cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// No action on a CashFlowMandate leads to further work here.
        /// </summary>
        public async static Task NotifyAfterPost(CashFlowMandate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region CashFlowNotice
        /// <summary>
        /// Returns without checks for a CashFlowNotice.
        /// </summary>
        public async static Task ValidateBeforePost(CashFlowNotice cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// The switch over the action has no branch that acts, so every outcome matches.
        /// </summary>
        public async static Task NotifyAfterPost(CashFlowNotice cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region CashFlowBalance
        /// <summary>
        /// A CashFlowBalance passes through with no checks.
        /// </summary>
        public async static Task ValidateBeforePost(CashFlowBalance cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Each case for a CashFlowBalance ends in break, so the method completes unchanged.
        /// </summary>
        public async static Task NotifyAfterPost(CashFlowBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
        #region CashFlow
        /// <summary>
        /// The CashFlow overload accepts every input, including null, because cc is never read.
        /// </summary>
        public async static Task ValidateBeforePost(CashFlow cc, CrudAction action)
        {
            return;
        }
        /// <summary>
        /// Completes at once for any CashFlow action, like every other NotifyAfterPost overload in
        /// the class.
        /// </summary>
        public async static Task NotifyAfterPost(CashFlow cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            switch (action)
            {
                case CrudAction.Insert:
                    break;
                case CrudAction.Update:
                    break;
                case CrudAction.Delete:

                    break;
            }
            return;
        }
        #endregion
    }
}
