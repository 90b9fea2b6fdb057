/*
 * Holds pairs of static async methods, a ValidateBeforePost and a NotifyAfterPost for each record
 * type, overloaded on the type of the first parameter. The compiler picks the pair whose parameter
 * matches the static type of the record passed. Every body here is empty, so each call returns a
 * task that has already completed, reads none of its arguments and changes nothing. The methods
 * share no state, and nothing in this code requires them to be called in any order.
 */
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        
        /// <summary>
        /// Because the body is empty, awaiting this finishes at once. Whatever values newUrlPath
        /// and isPopup carry, they are ignored, so no navigation or popup handling follows from
        /// this method.
        /// </summary>
        public static async Task NotifyAfterPost(WsRmtUnLinkAccountIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {
        }	
        /// <summary>
        /// No check runs here, so any CrudAction passes for a WsRmtUnLinkAccountOut. A null cc
        /// passes too, because the body never touches it.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtUnLinkAccountOut cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(WsRmtUnLinkAccountOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// This overload is chosen by the compile-time type of cc. An argument that is not
        /// statically a WsRmtValidateLinkAccountReqHdr, or convertible to one, binds to another
        /// overload or fails to compile.
        /// </summary>
        public static async Task ValidateBeforePost(WsRmtValidateLinkAccountReqHdr cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(WsRmtValidateLinkAccountReqHdr cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(WsRmtValidateLinkAccountReqIn cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(WsRmtValidateLinkAccountReqIn cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(WsRmtValidateLinkAccountReqOut cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(WsRmtValidateLinkAccountReqOut cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// No field of CsvCacAffiliates is examined, so empty, duplicate or out-of-range values are
        /// not rejected at this step.
        /// </summary>
        public static async Task ValidateBeforePost(CsvCacAffiliates cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(CsvCacAffiliates cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(CsvCacCompany cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(CsvCacCompany cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// CsvTaxTrans has its own pair, separate from TaxTransBills further down. Logic added to
        /// one pair has no effect on the other.
        /// </summary>
        public static async Task ValidateBeforePost(CsvTaxTrans cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(CsvTaxTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// Each Allatia record type gets an independent empty pair, so the same rules hold for
        /// every one of them: no rejection, no side effects.
        /// </summary>
        public static async Task ValidateBeforePost(AllatiaAccountCorporate cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaAccountCorporate cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaAccountSignatory cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaAccountSignatory cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaBank cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBank cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaBankAccount cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBankAccount cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaBankReport cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBankReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// AllatiaBankTrans, AllatiaBankTransVat and AllatiaBankTransWht are distinct overloads. A
        /// check added for the parent transaction does not cover its VAT or withholding rows.
        /// </summary>
        public static async Task ValidateBeforePost(AllatiaBankTrans cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBankTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaBankTransVat cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBankTransVat cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaBankTransWht cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaBankTransWht cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaCorporateAddress cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaCorporateAddress cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaCorporateEmail cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaCorporateEmail cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaCorporatePhone cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaCorporatePhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaSignatoryAddress cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaSignatoryAddress cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaSignatoryEmail cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaSignatoryEmail cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        public static async Task ValidateBeforePost(AllatiaSignatoryPhone cc, CrudAction action)
        {
        }	
        public static async Task NotifyAfterPost(AllatiaSignatoryPhone cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }	
        /// <summary>
        /// If code placed in this body throws, the exception is stored in the returned task and
        /// reaches the caller when the caller awaits it.
        /// </summary>
        public static async Task ValidateBeforePost(TaxTransBills cc, CrudAction action)
        {
        }	
        /// <summary>
        /// Any await added in this body runs before the returned task completes, which delays
        /// whoever awaits this notification.
        /// </summary>
        public static async Task NotifyAfterPost(TaxTransBills cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
       
    }
}
