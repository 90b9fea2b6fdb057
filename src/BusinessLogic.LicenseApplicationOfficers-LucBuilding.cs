using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #region LicenseApplicationOfficer
    public partial class BusinessLogic
    {
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseApplicationOfficer added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicenseApplicationOfficers cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
    }
    #endregion

    #region LicenseApplicationProcessing
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicenseApplicationProcessing cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseApplicationProcessing added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicenseApplicationProcessing cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
    }
    #endregion
    #region LicenseApplicationProcessingAction
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicenseApplicationProcessingAction cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseApplicationProcessingAction added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicenseApplicationProcessingAction cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
    }
    #endregion

    #region LicenseFee
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicenseFee cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseFee added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicenseFee cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

    }
    #endregion

    #region LicenseFeePayments
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicenseFeePayments cc, CrudAction action)
        {
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseFeePayments added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LicenseFeePayments.cs
        public static async Task NotifyAfterPost(LicenseFeePayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
        #endif
    }
    #endregion

    #region LicenseRevocation
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicenseRevocation cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicenseRevocation added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LicenseRevocation.cs
        public static async Task NotifyAfterPost(LicenseRevocation cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedActivityAttachment
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedActivityAttachment cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedActivityAttachment added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LicensedActivityAttachment.cs
        public static async Task NotifyAfterPost(LicensedActivityAttachment cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedActivityAttachmentType
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedActivityAttachmentType cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedActivityAttachmentType added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LicensedActivityAttachmentType.cs
        public static async Task NotifyAfterPost(LicensedActivityAttachmentType cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedActivity
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedActivity cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedActivity added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LicensedActivity.cs
        public static async Task NotifyAfterPost(LicensedActivity cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedActivityType
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedActivityType cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedActivityType added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicensedActivityType cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LicensedCustomerActivity
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedCustomerActivity cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedCustomerActivity added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicensedCustomerActivity cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LicensedCustomerRating
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LicensedCustomerRating cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedCustomerRating added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LicensedCustomerRating cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LicensedCustomer
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task ValidateBeforePost(LicensedCustomer cc, CrudAction action)
        {          
        }
        #endif
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedCustomer added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task NotifyAfterPost(LicensedCustomer cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedCustomerAttachment
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task ValidateBeforePost(LicensedCustomerAttachment cc, CrudAction action)
        {          
        }
        #endif
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedCustomerAttachment added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task NotifyAfterPost(LicensedCustomerAttachment cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LicensedCustomerAttachmentType
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task ValidateBeforePost(LicensedCustomerAttachmentType cc, CrudAction action)
        {          
        }
        #endif
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LicensedCustomerAttachmentType added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task NotifyAfterPost(LicensedCustomerAttachmentType cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

    }
    #endregion

    #region LinkBook
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        #if REPEAT // built in BusinessLogic.LinkBook-LicensedCustomerRating.cs
        public static async Task ValidateBeforePost(LinkBook cc, CrudAction action)
        {
        }
        #endif
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LinkBook added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LinkBook cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }
    }
    #endregion

    #region LinkType
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LinkType cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LinkType added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LinkType cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LoanProvider
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LoanProvider cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LoanProvider added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LoanProvider cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region Loan
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(Loan cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a Loan added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(Loan cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LoanPurpose
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LoanPurpose cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LoanPurpose added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LoanPurpose cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LoanRepaymentSchedule
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LoanRepaymentSchedule cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LoanRepaymentSchedule added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        public static async Task NotifyAfterPost(LoanRepaymentSchedule cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }

        }
    #endregion

    #region LocationType
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LocationType cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LocationType added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LocationType-LucBuildingAttachmentType.cs
        public static async Task NotifyAfterPost(LocationType cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LucBilling
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        public static async Task ValidateBeforePost(LucBilling cc, CrudAction action)
        {          
        }
        //--------NotifyAfterPost-----------
        /// <summary>
        /// Notify after a LucBilling added,Edited Or Delete
        /// </summary>
        /// <param name="newUrlPath">the url path for each item must be return to redirect but it's so important in pop up case</param>
        /// <param name="isPopup">this parameter is very important</param>
        #if REPEAT // built in BusinessLogic.LocationType-LucBuildingAttachmentType.cs
        public static async Task NotifyAfterPost(LucBilling cc, CrudAction action,string newUrlPath,bool isPopup)
        {           
        }
        #endif

        }
    #endregion

    #region LucBuilding
    public partial class BusinessLogic
    {
        //--------ValidateBeforePost-----------
        /// <summary>
        /// Validations before add,Edit Or Delete
        /// </summary>
        #if REPEAT // built in BusinessLogic.LocationType-LucBuildingAttachmentType.cs
        public static async Task ValidateBeforePost(LucBuilding cc, CrudAction action)
        {          
        }
        #endif
    }
    #endregion
}
