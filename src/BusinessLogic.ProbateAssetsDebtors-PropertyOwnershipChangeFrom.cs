/*
 * Gives each probate record type and PropertyOwnershipChangeFrom a pre-save validation hook. Every
 * type except PropertyOwnershipChangeFrom also gets a post-save notification hook. All are static
 * async overloads with empty bodies. Callers await ValidateBeforePost before a write and
 * NotifyAfterPost after it, and the overload is chosen by the argument's static type. Since no
 * body runs any code, each call completes at once, with no check, no mail and no shared state
 * touched.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Each record type has its own overload, and the compiler picks one from the static type
        /// of the argument, so a caller holding the record as object or a base type will not reach
        /// these. With an empty body, every record passes for every CrudAction, and a null cc does
        /// not throw here.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsDebtors cc, CrudAction action)
        {
        }
        /// <summary>
        /// Nothing is read from cc, action, newUrlPath or isPopup, so this returns a completed task
        /// with no side effect.
        /// </summary>
        public async static Task NotifyAfterPost(ProbateAssetsDebtors cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsDebtorsDistribution
        public async static Task ValidateBeforePost(ProbateAssetsDebtorsDistribution cc, CrudAction action)
        {
        }
        /// <summary>
        /// Runs after a debtor distribution row is saved. It ends without reading any argument, so
        /// no notice goes out for that row.
        /// </summary>
        public async static Task NotifyAfterPost(ProbateAssetsDebtorsDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Equipment records pass for every CrudAction, Delete included, because the body returns
        /// before any check.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsEquipment cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsEquipment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsEquipmentDistribution
        public async static Task ValidateBeforePost(ProbateAssetsEquipmentDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsEquipmentDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Land records get the same pass-through. A null cc is accepted because cc is never
        /// dereferenced.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsLand cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsLand cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsLandDistribution
        public async static Task ValidateBeforePost(ProbateAssetsLandDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsLandDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Life insurance policy records are accepted unconditionally, and so are their
        /// distribution rows below.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsLifeInsurancePolicy cc, CrudAction action)
        {
        }
        /// <summary>
        /// A policy save triggers no notice from this hook, so isPopup and newUrlPath change
        /// nothing about what follows.
        /// </summary>
        public async static Task NotifyAfterPost(ProbateAssetsLifeInsurancePolicy cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsLifeInsurancePolicyDistribution
        public async static Task ValidateBeforePost(ProbateAssetsLifeInsurancePolicyDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsLifeInsurancePolicyDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Movable items pass validation with no field checked, and the returned task is already
        /// complete.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsMovableItems cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsMovableItems cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsMovableItemsDistribution
        public async static Task ValidateBeforePost(ProbateAssetsMovableItemsDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsMovableItemsDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Share records pass for every CrudAction.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsShares cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsShares cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsSharesDistribution
        public async static Task ValidateBeforePost(ProbateAssetsSharesDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsSharesDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Vehicle records pass for every CrudAction.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateAssetsVehicles cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsVehicles cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateAssetsVehiclesDistribution
        public async static Task ValidateBeforePost(ProbateAssetsVehiclesDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateAssetsVehiclesDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Expense records, and their distribution rows below, pass without any check.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateExpenses cc, CrudAction action)
        {
        }
        /// <summary>
        /// Nothing is sent or recorded from here after an expense is saved.
        /// </summary>
        public async static Task NotifyAfterPost(ProbateExpenses cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateExpensesDistribution
        public async static Task ValidateBeforePost(ProbateExpensesDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateExpensesDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Liability records pass, and no state is read or changed.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateLiabilities cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateLiabilities cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        //============ ProbateLiabilitiesDistribution
        public async static Task ValidateBeforePost(ProbateLiabilitiesDistribution cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateLiabilitiesDistribution cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Notice records have no distribution counterpart in this set, only this pair of empty
        /// hooks.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateNotice cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateNotice cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Relatives pass for every action.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateRelatives cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateRelatives cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Role records pass for every action.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateRole cc, CrudAction action)
        {
        }
        public async static Task NotifyAfterPost(ProbateRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// Party records pass for every action.
        /// </summary>
        public async static Task ValidateBeforePost(ProbateParty cc, CrudAction action)
        {
        }
        /// <summary>
        /// The last post-save hook in this set. Like the others, it returns a completed task at
        /// once.
        /// </summary>
        public async static Task NotifyAfterPost(ProbateParty cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        /// <summary>
        /// No field of cc is checked for any CrudAction, so every PropertyOwnershipChangeFrom
        /// record passes, as the other validators in this part of the class do.
        /// </summary>
        public async static Task ValidateBeforePost(PropertyOwnershipChangeFrom cc, CrudAction action)
        {
        }
    }
}
