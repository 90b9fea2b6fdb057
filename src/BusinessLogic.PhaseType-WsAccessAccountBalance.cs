/*
 * Declares per-entity hook methods on the shared partial BusinessLogic class. Each entity type
 * gets a ValidateBeforePost overload that takes the record and a CrudAction, and usually a
 * NotifyAfterPost overload that also takes a URL path string and a popup flag. Every body shown is
 * empty, so each call returns an already completed Task and changes nothing. The overloads share
 * names and differ only in the type of their first parameter, so the compile-time type of the
 * record passed in decides which one runs. Here PhaseType has only the notify hook and
 * WsAccessAccountBalance only the validate hook.
 */
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PhaseType

        /// <summary>
        /// The body is empty and has no await, so the method runs to its end synchronously and
        /// returns a completed Task. Awaiting it never yields and never throws. It reads none of
        /// its arguments, so a null cc or a null newUrlPath passes through without error.
        /// </summary>
        public static async Task NotifyAfterPost(PhaseType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region ProjectTeam

        /// <summary>
        /// Returns a non-generic Task, so it gives the caller no value back. With an empty body it
        /// throws nothing and returns normally for every ProjectTeam record and every CrudAction,
        /// including a null record.
        /// </summary>
        public static async Task ValidateBeforePost(ProjectTeam cc, CrudAction action)
        {
        }

        /// <summary>
        /// Its parameter list matches the other NotifyAfterPost overloads exactly. The compiler
        /// picks this one only when the first argument's static type is ProjectTeam or converts to
        /// it.
        /// </summary>
        public static async Task NotifyAfterPost(ProjectTeam cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region ProjectPhase

        /// <summary>
        /// A check added here applies to every CrudAction value unless it branches on action.
        /// Keeping the validate and notify hooks for the same type in one region keeps the pair
        /// easy to find.
        /// </summary>
        public static async Task ValidateBeforePost(ProjectPhase cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(ProjectPhase cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region AdvertCategory

        public static async Task ValidateBeforePost(AdvertCategory cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(AdvertCategory cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region AdvertMedium

        public static async Task ValidateBeforePost(AdvertMedium cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(AdvertMedium cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region FinancialAudit

        public static async Task ValidateBeforePost(FinancialAudit cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(FinancialAudit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobAccountingTaxFees

        /// <summary>
        /// The overloads from here through JobVehicleLicense repeat the same two-hook pattern.
        /// Keeping their parameter lists identical across entity types gives every entity the same
        /// calling shape.
        /// </summary>
        public static async Task ValidateBeforePost(JobAccountingTaxFees cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobAccountingTaxFees cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobAdvert

        public static async Task ValidateBeforePost(JobAdvert cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobAdvert cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobAirfare

        public static async Task ValidateBeforePost(JobAirfare cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobAirfare cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobAllowance

        public static async Task ValidateBeforePost(JobAllowance cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobAllowance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobAuditFees

        public static async Task ValidateBeforePost(JobAuditFees cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobAuditFees cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobBuildingInsurance

        public static async Task ValidateBeforePost(JobBuildingInsurance cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobBuildingInsurance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobCustomsClearance

        public static async Task ValidateBeforePost(JobCustomsClearance cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobCustomsClearance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobDrivingLicense

        public static async Task ValidateBeforePost(JobDrivingLicense cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobDrivingLicense cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobEntertainement

        /// <summary>
        /// The type name JobEntertainement is used as spelled. An overload written for any other
        /// spelling would not bind to records of this type.
        /// </summary>
        public static async Task ValidateBeforePost(JobEntertainement cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobEntertainement cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobLegalFees

        public static async Task ValidateBeforePost(JobLegalFees cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobLegalFees cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobSoftwareDevelopmentFees

        public static async Task ValidateBeforePost(JobSoftwareDevelopmentFees cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobSoftwareDevelopmentFees cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobSoftwareLicenseFees

        public static async Task ValidateBeforePost(JobSoftwareLicenseFees cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobSoftwareLicenseFees cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobTradingLicensePermits

        public static async Task ValidateBeforePost(JobTradingLicensePermits cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobTradingLicensePermits cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobTraining

        public static async Task ValidateBeforePost(JobTraining cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobTraining cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobVehicleInsurance

        public static async Task ValidateBeforePost(JobVehicleInsurance cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobVehicleInsurance cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region JobVehicleLicense

        public static async Task ValidateBeforePost(JobVehicleLicense cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(JobVehicleLicense cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region LicenseType

        public static async Task ValidateBeforePost(LicenseType cc, CrudAction action)
        {
        }

        public static async Task NotifyAfterPost(LicenseType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }

        #endregion

        #region WsAccessAccountBalance

        /// <summary>
        /// WsAccessAccountBalance has only the validate hook in this class body. Like the others,
        /// it returns a completed Task for any CrudAction and has no effect.
        /// </summary>
        public static async Task ValidateBeforePost(WsAccessAccountBalance cc, CrudAction action)
        {
        }

        #endregion
    }
}
