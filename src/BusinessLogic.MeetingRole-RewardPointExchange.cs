/*
 * Asynchronous hooks for the partial BusinessLogic class, one ValidateBeforePost and one
 * NotifyAfterPost for each entity type. The compile-time type of the first argument decides which
 * overload runs. Every method shown only awaits Task.Delay(1). No argument is read, nothing is
 * thrown and no shared state is touched, so the hooks can be called in any order or repeatedly
 * with the same result. Each returned task finishes no sooner than one millisecond after the call,
 * and often later because of timer resolution.
 */
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The entity and action are never inspected, so a null entity or any CrudAction value
        /// completes normally once the delay ends.
        /// </summary>
        public static async Task ValidateBeforePost(MeetingRole cc, CrudAction action)
        {
            // The delay is positive, so the method returns a task that has not yet completed and
            // resumes on a timer; a caller awaiting it yields instead of continuing synchronously.
            await Task.Delay(1);
        }

        /// <summary>
        /// newUrlPath and isPopup are accepted but not read, so a null or empty path or either
        /// popup value gives the same outcome.
        /// </summary>
        public static async Task NotifyAfterPost(MeetingRole cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// MeetingRoles is a different parameter type from MeetingRole, so the argument's static
        /// type, not its runtime type, picks which of these two overloads runs.
        /// </summary>
        public static async Task ValidateBeforePost(MeetingRoles cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(MeetingRoles cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(DataPlan cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(DataPlan cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(MobileNetwork cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(MobileNetwork cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRegencyAPI cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// A caller that awaits validation and then notification for one save waits through two
        /// separate delays. That is at least about two milliseconds in total, with no other effect.
        /// </summary>
        public static async Task NotifyAfterPost(WsRegencyAPI cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRegencyRequest cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(WsRegencyRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRegencyRequestTrans cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(WsRegencyRequestTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRechargeAPI cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(WsRechargeAPI cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRechargeRequest cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(WsRechargeRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(WsRechargeTrans cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(WsRechargeTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// This validation cannot reject a post: whatever the rule or action, the task completes
        /// successfully after the delay.
        /// </summary>
        public static async Task ValidateBeforePost(BusinessRule cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BusinessRule cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BusinessRuleOverride cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BusinessRuleOverride cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(BuildingType cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(BuildingType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(PlotBuilding cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(PlotBuilding cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(PlotBuildingFinancing cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(PlotBuildingFinancing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// Like its neighbours, this pair takes its entity only to select the overload; the
        /// ownership record passed in is left as it was.
        /// </summary>
        public static async Task ValidateBeforePost(PlotOwnershipByRelatives cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(PlotOwnershipByRelatives cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(MobileAppRating cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(MobileAppRating cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(RequestProvider cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(RequestProvider cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(RequestTemplate cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(RequestTemplate cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(RequestTemplateProvider cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(RequestTemplateProvider cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// No points value or related record is checked or changed here; the delay is the only
        /// thing the method does.
        /// </summary>
        public static async Task ValidateBeforePost(RewardPoint cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(RewardPoint cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(RewardPointEarned cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        public static async Task NotifyAfterPost(RewardPointEarned cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }

        public static async Task ValidateBeforePost(RewardPointExchange cc, CrudAction action)
        {
            await Task.Delay(1);
        }

        /// <summary>
        /// The last NotifyAfterPost also ends after the delay without touching the exchange record,
        /// the URL path or the popup flag.
        /// </summary>
        public static async Task NotifyAfterPost(RewardPointExchange cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.Delay(1);
        }
    }
}
