using System;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models // Services.Models
{
    public partial class BusinessLogic
    {
        #region GoodsIssuance
        /// <summary>
        /// Each record type gets its own ValidateBeforePost overload. The overload is picked at
        /// compile time from the static type of cc, so a caller holding the record as a base type
        /// or object will not reach these. The body is empty, so the returned task completes at
        /// once and every action is accepted, including a null cc, because nothing reads it yet.
        /// Code added here runs synchronously until its first await, so anything thrown before that
        /// point still comes back through the task.
        /// </summary>
        public static async Task ValidateBeforePost(GoodsIssuance cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        /// <summary>
        /// Anything thrown inside the try block is caught and dropped, so a failing notification
        /// never reaches the caller and cannot undo a save that already happened. Code placed
        /// before the try would not get that protection. newUrlPath defaults to null and isPopup to
        /// false when the caller leaves them out. Nothing reads them yet.
        /// </summary>
        public static async Task NotifyAfterPost(GoodsIssuance cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            // Put notification work inside this block. An exception from an awaited call is caught
            // here too, because it resurfaces at the await inside the try.
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region GoodsIssuanceAuthorisation
        /// <summary>
        /// Same contract as the GoodsIssuance overload. Adding a check here affects only
        /// authorisation records, not the goods issue they belong to.
        /// </summary>
        public static async Task ValidateBeforePost(GoodsIssuanceAuthorisation cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        /// <summary>
        /// Same as the other NotifyAfterPost overloads: errors are swallowed, and the optional
        /// arguments are unused.
        /// </summary>
        public static async Task NotifyAfterPost(GoodsIssuanceAuthorisation cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region GoodsReceivedNotesAttachment
        /// <summary>
        /// Attachment records get their own overload. A rule added for
        /// GoodsReceivedNotesAttachmentType does not cover them, and the reverse is also true.
        /// </summary>
        public static async Task ValidateBeforePost(GoodsReceivedNotesAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.GoodsIssuanceAuthorisation-PhysicalVerification.cs
        public static async Task NotifyAfterPost(GoodsReceivedNotesAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endif
        #endregion

        #region GoodsReceivedNotesAttachmentType
        public static async Task ValidateBeforePost(GoodsReceivedNotesAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.GoodsIssuanceAuthorisation-PhysicalVerification.cs
        public static async Task NotifyAfterPost(GoodsReceivedNotesAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endif
        #endregion

        #region Mru
        /// <summary>
        /// Mru has the same empty contract as the others. Any save of this type passes unchecked.
        /// </summary>
        public static async Task ValidateBeforePost(Mru cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.GoodsIssuanceAuthorisation-PhysicalVerification.cs
        public static async Task NotifyAfterPost(Mru cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endif
        #endregion

        #region PhysicalVerification
        /// <summary>
        /// Validation for a PhysicalVerification does not run for its attachments, which have their
        /// own overloads below.
        /// </summary>
        public static async Task ValidateBeforePost(PhysicalVerification cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(PhysicalVerification cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region PhysicalVerificationAttachment
        public static async Task ValidateBeforePost(PhysicalVerificationAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(PhysicalVerificationAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region PhysicalVerificationAttachmentType
        public static async Task ValidateBeforePost(PhysicalVerificationAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(PhysicalVerificationAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Software
        /// <summary>
        /// Software, SoftwareLicenseDeployed and SoftwareLicensePurchased are three separate
        /// overloads. A shared rule has to be added to each one.
        /// </summary>
        public static async Task ValidateBeforePost(Software cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(Software cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region SoftwareLicenseDeployed
        public static async Task ValidateBeforePost(SoftwareLicenseDeployed cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(SoftwareLicenseDeployed cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region SoftwareLicensePurchased
        public static async Task ValidateBeforePost(SoftwareLicensePurchased cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(SoftwareLicensePurchased cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region XSysMenuCategory
        /// <summary>
        /// This overload accepts every XSysMenuCategory save, because its body is empty.
        /// </summary>
        public static async Task ValidateBeforePost(XSysMenuCategory cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(XSysMenuCategory cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BillItemTax
        /// <summary>
        /// This overload accepts every BillItemTax save, because its body is empty.
        /// </summary>
        public static async Task ValidateBeforePost(BillItemTax cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BillItemTax cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BankTransactionBeneficiaries
        /// <summary>
        /// This overload accepts every BankTransactionBeneficiaries save, because its body is
        /// empty.
        /// </summary>
        public static async Task ValidateBeforePost(BankTransactionBeneficiaries cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BankTransactionBeneficiaries cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledMeter
        /// <summary>
        /// BilledMeter and BilledMeterCustomer validate independently. Neither overload calls the
        /// other.
        /// </summary>
        public static async Task ValidateBeforePost(BilledMeter cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledMeter cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledMeterCustomer
        public static async Task ValidateBeforePost(BilledMeterCustomer cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.BilledMeterCustomer-BilledVehicleAttachmentType.cs
        public static async Task NotifyAfterPost(BilledMeterCustomer cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endif
        #endregion

        #region BilledVehicle
        /// <summary>
        /// Each BilledVehicle-related type below has its own pair of hooks. Nothing cascades from
        /// the vehicle to its attachments, classes, customers, items or schedules.
        /// </summary>
        public static async Task ValidateBeforePost(BilledVehicle cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        #if REPEAT // built in BusinessLogic.BilledMeterCustomer-BilledVehicleAttachmentType.cs
        public static async Task NotifyAfterPost(BilledVehicle cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endif
        #endregion

        #region BilledVehicleAttachment
        public static async Task ValidateBeforePost(BilledVehicleAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleAttachment cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledVehicleAttachmentType
        public static async Task ValidateBeforePost(BilledVehicleAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleAttachmentType cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledVehicleClass
        public static async Task ValidateBeforePost(BilledVehicleClass cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleClass cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledVehicleCustomer
        public static async Task ValidateBeforePost(BilledVehicleCustomer cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleCustomer cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledVehicleItem
        public static async Task ValidateBeforePost(BilledVehicleItem cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleItem cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region BilledVehicleItemSchedule
        /// <summary>
        /// This is the last overload in the class. It follows the same contract: it completes at
        /// once and accepts every action.
        /// </summary>
        public static async Task ValidateBeforePost(BilledVehicleItemSchedule cc, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            
        }

        public static async Task NotifyAfterPost(BilledVehicleItemSchedule cc, ErpWeb.Services.MyCode.Utils.CrudAction action, string newUrlPath = null, bool isPopup = false)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
