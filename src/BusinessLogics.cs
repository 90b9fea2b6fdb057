/*
 * Declares a pair of static asynchronous methods on the partial BusinessLogic class for each of 23
 * record types. ValidateBeforePost takes the record and a CrudAction value. NotifyAfterPost also
 * takes a URL path string and a popup flag. Every body is empty, so each call runs to its end at
 * once and returns a task that has already completed. Which overload runs is fixed at compile time
 * by the declared type of the record argument.
 */
using Newtonsoft.Json;
using System;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using  MyCode=ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Because this method is async and awaits nothing, it finishes synchronously. Any
        /// exception thrown in its body is stored in the returned task and surfaces only when the
        /// caller awaits it, not at the call itself.
        /// </summary>
        public static async Task ValidateBeforePost(OverTime cc, MyCode.Utils.CrudAction action)
        {

        }

        /// <summary>
        /// BusinessLogic is partial, so declaring another NotifyAfterPost with this same parameter
        /// list in any other part of the class fails to compile as a duplicate member. OverTime
        /// handling for this name has to live in this one body.
        /// </summary>
        public static async Task NotifyAfterPost(OverTime cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        /// <summary>
        /// A call binds here only when the argument's compile-time type is OverTimeProcessing or
        /// derives from it. The runtime type of the object plays no part in choosing between this
        /// overload and the OverTimeProcessingAction one below.
        /// </summary>
        public static async Task ValidateBeforePost(OverTimeProcessing cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(OverTimeProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(OverTimeProcessingAction cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(OverTimeProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(ParkingLocation cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(ParkingLocation cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(ParkingLocationOwner cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(ParkingLocationOwner cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        /// <summary>
        /// The action parameter uses the CrudAction type from Utils, qualified through the MyCode
        /// alias. The static import of Utils would let it be written unqualified as well.
        /// </summary>
        public static async Task ValidateBeforePost(PayEntitlement cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayEntitlement cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayGrade cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGrade cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayGradeAmount cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGradeAmount cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayGradeEmployee cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGradeEmployee cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        /// <summary>
        /// PayGradeEntitlement and PayGradeEntitlementUtilised are separate parameter types, so
        /// each has its own pair of hooks. A record of one type never reaches the other type's
        /// methods.
        /// </summary>
        public static async Task ValidateBeforePost(PayGradeEntitlement cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGradeEntitlement cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayGradeEntitlementUtilised cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGradeEntitlementUtilised cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayGroup cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayGroup cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        /// <summary>
        /// Awaiting this already-completed task lets the caller continue straight on without
        /// yielding, for EmployeeStaging as for every other type here.
        /// </summary>
        public static async Task ValidateBeforePost(EmployeeStaging cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(EmployeeStaging cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayHistoryStaging cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistoryStaging cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayHistoryPreviousYearsArrears cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistoryPreviousYearsArrears cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayHistoryRemittance cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistoryRemittance cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayHistoryRemitted cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistoryRemitted cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayHistoryUnremitted cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistoryUnremitted cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        /// <summary>
        /// Giving a new record type hooks means adding both methods with these exact parameter
        /// lists. A call through either name fails to compile for a type that lacks a matching
        /// overload.
        /// </summary>
        public static async Task ValidateBeforePost(PayHistory cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayHistory cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayItem cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayItem cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayItemSchedule cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayItemSchedule cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayRollProcess cc, MyCode.Utils.CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(PayRollProcess cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }

        public static async Task ValidateBeforePost(PayRollProcessDetails cc, MyCode.Utils.CrudAction action)
        {

        }

        /// <summary>
        /// For PayRollProcessDetails, the last type in the class, isPopup is a non-nullable
        /// Boolean. A caller holding a nullable flag must turn it into a definite true or false
        /// before calling.
        /// </summary>
        public static async Task NotifyAfterPost(PayRollProcessDetails cc, MyCode.Utils.CrudAction action, string newUrlPath, Boolean isPopup)
        {

        }
    }
}
