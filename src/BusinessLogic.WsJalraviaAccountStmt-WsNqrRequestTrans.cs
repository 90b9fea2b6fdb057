/*
 * Supplies a per-record-type pair of BusinessLogic hooks, ValidateBeforePost and NotifyAfterPost,
 * selected by overload resolution on the static type of the first argument. Every body only awaits
 * Task.CompletedTask, so each hook returns an already finished task and leaves the record, action,
 * URL path and popup flag untouched. The hooks share no state and impose no call order among
 * themselves. WsJalraviaAccountStmt has only its NotifyAfterPost overload in this file, and
 * WsNqrRequestTrans only its ValidateBeforePost overload.
 */
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region WsJalraviaAccountStmt Tasks

        /// <summary>
        /// Runs after a WsJalraviaAccountStmt save; newUrlPath and isPopup are accepted but unused, so
        /// any redirect or popup handling happens in the caller.
        /// </summary>
        public static async Task NotifyAfterPost(WsJalraviaAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            // Awaiting a completed task continues synchronously, so an awaiting caller resumes at
            // once with no thread switch; any post-save work for this type goes before this line.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Called before a WsJalraviaAccountStmtTrans is saved; it never throws, so every record and
        /// every CrudAction passes, including a null cc, which is never dereferenced.
        /// </summary>
        public static async Task ValidateBeforePost(WsJalraviaAccountStmtTrans cc, CrudAction action)
        {
            // Because the method is async, an exception raised by a check added here is stored in
            // the returned Task rather than thrown at the call site, so the caller sees it only
            // when it awaits.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Overload taken when the saved record's static type is WsJalraviaAccountStmtTrans; it
        /// reads none of its four arguments and finishes immediately.
        /// </summary>
        public static async Task NotifyAfterPost(WsJalraviaAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endregion

        #region WsJalraviaApi Tasks
        /// <summary>
        /// Called before WsJalraviaApi settings are saved; any check added here runs for every
        /// CrudAction value, so branch on action if a rule applies only to some of them.
        /// </summary>
        public static async Task ValidateBeforePost(WsJalraviaApi cc, CrudAction action)
        {
            // With nothing else in the body the returned Task is already complete, and a null cc
            // has no effect because it is never read.
            await Task.CompletedTask;
        }

        /// <summary>
        /// The compiler binds this overload only when cc is statically typed as WsJalraviaApi, so a
        /// reference held as a base type or object does not reach it unless the call is dynamic.
        /// </summary>
        public static async Task NotifyAfterPost(WsJalraviaApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NfcPaymentQr Tasks

        /// <summary>
        /// NfcPaymentQr validation has no check and no throw, so every record passes for every
        /// action.
        /// </summary>
        public static async Task ValidateBeforePost(NfcPaymentQr cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(NfcPaymentQr cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region CustomerServiceFee Tasks

        public static async Task ValidateBeforePost(CustomerServiceFee cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(CustomerServiceFee cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region BankTransactionObject Tasks

        public static async Task ValidateBeforePost(BankTransactionObject cc, CrudAction action)
        {
            await Task.CompletedTask;
        }

        public static async Task NotifyAfterPost(BankTransactionObject cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region SmsPayment Tasks

        /// <summary>
        /// The SmsPayment validation and notification hooks share no fields, so changing one cannot
        /// alter the behaviour of the other.
        /// </summary>
        public static async Task ValidateBeforePost(SmsPayment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(SmsPayment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }

       
        #endregion
        #region BiometricFaceVerification Tasks

        public static async Task ValidateBeforePost(BiometricFaceVerification cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(BiometricFaceVerification cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion

        #region WsSterlingAccountBalance Tasks

        public static async Task ValidateBeforePost(WsSterlingAccountBalance cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingAccountBalance cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }
        #endregion


        #region WsSterlingAccountStmt Tasks

        /// <summary>
        /// The Sterling hooks from here on follow the same pattern and are separate overloads from
        /// the Jalravia ones above, so filling one in does not affect records of another type.
        /// </summary>
        public static async Task ValidateBeforePost(WsSterlingAccountStmt cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingAccountStmt cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsSterlingAccountStmtTrans Tasks

        public static async Task ValidateBeforePost(WsSterlingAccountStmtTrans cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingAccountStmtTrans cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsSterlingApi Tasks

        public static async Task ValidateBeforePost(WsSterlingApi cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingApi cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsSterlingCustomerDetail Tasks

        public static async Task ValidateBeforePost(WsSterlingCustomerDetail cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingCustomerDetail cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsSterlingRequery Tasks

        public static async Task ValidateBeforePost(WsSterlingRequery cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsSterlingRequery cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region EtcCard Tasks

        public static async Task ValidateBeforePost(EtcCard cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(EtcCard cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NqrApplication Tasks

        /// <summary>
        /// Each Nqr-prefixed type below has its own overloads; adding a rule for NqrApplication
        /// does not validate related records such as NqrIssued or its attachments.
        /// </summary>
        public static async Task ValidateBeforePost(NqrApplication cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrApplication cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NqrIssued Tasks

        public static async Task ValidateBeforePost(NqrIssued cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrIssued cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NqrIssuedAttachment Tasks

        /// <summary>
        /// Attachment validation receives only the record and action, so any check involving the
        /// parent NqrIssued has to load it from the record itself.
        /// </summary>
        public static async Task ValidateBeforePost(NqrIssuedAttachment cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrIssuedAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NqrIssuedAttachmentType Tasks

        public static async Task ValidateBeforePost(NqrIssuedAttachmentType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrIssuedAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region NqrType Tasks

        public static async Task ValidateBeforePost(NqrType cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrType cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion  
        #region NqrBankNo Tasks

        public static async Task ValidateBeforePost(NqrBankNo cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(NqrBankNo cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsNqrAPI Tasks

        public static async Task ValidateBeforePost(WsNqrAPI cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        public static async Task NotifyAfterPost(WsNqrAPI cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsNqrRequest Tasks

        public static async Task ValidateBeforePost(WsNqrRequest cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        /// <summary>
        /// newUrlPath and isPopup are not read here, so a WsNqrRequest save produces no redirect or
        /// popup change from this hook.
        /// </summary>
        public static async Task NotifyAfterPost(WsNqrRequest cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            await Task.CompletedTask;
        }


        #endregion
        #region WsNqrRequestTrans Tasks

        /// <summary>
        /// The file's last hook completes at once, so every WsNqrRequestTrans record passes
        /// validation regardless of action.
        /// </summary>
        public static async Task ValidateBeforePost(WsNqrRequestTrans cc, CrudAction action)
        {
            await Task.CompletedTask;
        }
        #endregion

    }
}
