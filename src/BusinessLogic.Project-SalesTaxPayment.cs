using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Project

        /// <summary>
        /// Runs before a Project is saved. The caller awaits the returned task before saving, so
        /// any exception thrown here stops the save. With no await inside, the method runs
        /// synchronously and returns a task that is already complete.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(Project cc, CrudAction action)
        {
            // The three action checks are separate ifs, not else-ifs. A single CrudAction value
            // matches at most one branch, and a value other than these three matches none, so the
            // method then returns without doing anything.
            if (action == CrudAction.CreateNew)
            {
            }
            // This branch runs for an update to an existing record. Any check placed here sees the
            // incoming values in cc.
            if (action == CrudAction.Edit)
            {
            }
            // This branch runs for a removal. Checks placed here decide whether the record may be
            // removed, so they run while the record still exists.
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Runs after a Project has been saved, so a failure here cannot undo that save. newUrlPath
        /// and isPopup come in with the call. Neither is read in this method, and every other
        /// NotifyAfterPost overload takes the same parameters.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(Project cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // The same branching rule as in ValidateBeforePost applies here: at most one of the
            // three branches runs for a given action.
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region ProjectReportCC

        /// <summary>
        /// Pre-save hook for ProjectReportCC. It branches the same way as the Project hook, and
        /// only the overload for the static type of cc is called.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProjectReportCC cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for ProjectReportCC. It runs once the save is done, so nothing in it can
        /// reject the change.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(ProjectReportCC cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region ProjectReporting

        /// <summary>
        /// Pre-save hook for ProjectReporting. An exception thrown from a branch here is the way to
        /// stop the save.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProjectReporting cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for ProjectReporting. It runs after the save and gets the same newUrlPath
        /// and isPopup arguments as every other notify overload.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ProjectReporting-ProjectStaffing.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(ProjectReporting cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region ProjectReportingAttachment

        /// <summary>
        /// Pre-save hook for ProjectReportingAttachment. It is a separate overload from the
        /// ProjectReporting hook, so a save of one type never runs the other's checks.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProjectReportingAttachment cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for ProjectReportingAttachment.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ProjectReporting-ProjectStaffing.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(ProjectReportingAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region ProjectReportingAttachmentType

        /// <summary>
        /// Pre-save hook for ProjectReportingAttachmentType. The Delete branch runs before the
        /// removal, while the type can still be looked up.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProjectReportingAttachmentType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for ProjectReportingAttachmentType.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ProjectReporting-ProjectStaffing.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(ProjectReportingAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region ProjectStaffing

        /// <summary>
        /// Pre-save hook for ProjectStaffing. Only the branch that matches the action runs.
        /// </summary>
        #if REPEAT // built in BusinessLogic.ProjectReporting-ProjectStaffing.cs
        public static async System.Threading.Tasks.Task ValidateBeforePost(ProjectStaffing cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        /// <summary>
        /// Post-save hook for ProjectStaffing.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(ProjectStaffing cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region PropertyInsurance

        /// <summary>
        /// Pre-save hook for PropertyInsurance. PropertyInsurancePayments and PropertyInsuranceType
        /// have their own overloads, and none of them calls another.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(PropertyInsurance cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for PropertyInsurance.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(PropertyInsurance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region PropertyInsurancePayments

        /// <summary>
        /// Pre-save hook for PropertyInsurancePayments.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(PropertyInsurancePayments cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for PropertyInsurancePayments.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(PropertyInsurancePayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region PropertyInsuranceType

        /// <summary>
        /// Pre-save hook for PropertyInsuranceType.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(PropertyInsuranceType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for PropertyInsuranceType.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(PropertyInsuranceType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region PropertyUsage

        /// <summary>
        /// Pre-save hook for PropertyUsage.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(PropertyUsage cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for PropertyUsage.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(PropertyUsage cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region Qualification

        /// <summary>
        /// Pre-save hook for Qualification. The attachment, type and verification records each have
        /// their own overload, and this one does not run for them.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(Qualification cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for Qualification.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(Qualification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region QualificationAttachment

        /// <summary>
        /// Pre-save hook for QualificationAttachment.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationAttachment cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationAttachment.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationAttachment-QualificationVerification.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region QualificationAttachmentType

        /// <summary>
        /// Pre-save hook for QualificationAttachmentType.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationAttachmentType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationAttachmentType.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationAttachment-QualificationVerification.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region QualificationType

        /// <summary>
        /// Pre-save hook for QualificationType.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationType.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationAttachment-QualificationVerification.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region QualificationVerification

        /// <summary>
        /// Pre-save hook for QualificationVerification. It runs before the save, so it is the place
        /// to reject a verification.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationVerification cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationVerification.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationAttachment-QualificationVerification.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationVerification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region QualificationVerificationAttachment

        /// <summary>
        /// Pre-save hook for QualificationVerificationAttachment.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationVerificationAttachment cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationVerificationAttachment.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationVerificationAttachment-Revenue.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationVerificationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region QualificationVerificationAttachmentType

        /// <summary>
        /// Pre-save hook for QualificationVerificationAttachmentType.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(QualificationVerificationAttachmentType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for QualificationVerificationAttachmentType.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationVerificationAttachment-Revenue.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(QualificationVerificationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region Rank

        /// <summary>
        /// Pre-save hook for Rank.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(Rank cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for Rank.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationVerificationAttachment-Revenue.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(Rank cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region RelationType

        /// <summary>
        /// Pre-save hook for RelationType.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(RelationType cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for RelationType.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationVerificationAttachment-Revenue.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(RelationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region Revenue

        /// <summary>
        /// Pre-save hook for Revenue. An exception thrown here stops the save.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(Revenue cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for Revenue. It runs after the save, so it cannot reject the change.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QualificationVerificationAttachment-Revenue.cs
        public static async System.Threading.Tasks.Task NotifyAfterPost(Revenue cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
        #endif

        #endregion

        #region Route

        /// <summary>
        /// Pre-save hook for Route. RouteFare has its own overload, and this one does not run when
        /// a fare is saved.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(Route cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for Route.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(Route cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region RouteFare

        /// <summary>
        /// Pre-save hook for RouteFare.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(RouteFare cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for RouteFare.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(RouteFare cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion

        #region SalesTaxPayment

        /// <summary>
        /// Pre-save hook for SalesTaxPayment. An exception thrown here stops the save.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateBeforePost(SalesTaxPayment cc, CrudAction action)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Post-save hook for SalesTaxPayment. It runs after the save and cannot undo it.
        /// </summary>
        public static async System.Threading.Tasks.Task NotifyAfterPost(SalesTaxPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            if (action == CrudAction.CreateNew)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        #endregion


    }
}
