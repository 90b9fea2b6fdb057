/*
 * Declares a pair of static async methods, ValidateBeforePost and NotifyAfterPost, for each of a
 * set of billing, property, births and budget record types, as members of the BusinessLogic class.
 * The pairs are overloads that differ only in the type of their first parameter, so the C#
 * compiler picks the matching pair from the declared type of the record passed in. Every body here
 * is empty. Each call therefore finishes synchronously and returns an already-completed Task, with
 * no checks made, no state read or shared, and no required order between the two methods.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using static System.Net.Mime.MediaTypeNames;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Drawing.Text;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Bill Group Object  
        /// <summary>
        /// The body is empty, so neither cc nor action is read. Awaiting this returns at once for
        /// any CrudAction value, and a null cc does not throw here because nothing dereferences it.
        /// </summary>
        public static async Task ValidateBeforePost(BillGroup cc, CrudAction action)
        {

        }

        /// <summary>
        /// newUrlPath and isPopup are accepted but never read. A null or empty path and either
        /// popup flag give the same result: an already-completed Task with no effect on cc.
        /// </summary>
        public static async Task NotifyAfterPost(BillGroup cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Bill Group Object  

        #region Header Object  

        /// <summary>
        /// A BillHeader argument binds to this overload rather than the BillGroup one because the
        /// parameter types differ. The empty body leaves the header unchanged whatever the action.
        /// </summary>
        public static async Task ValidateBeforePost(BillHeader cc, CrudAction action)
        {


        }

        public static async Task NotifyAfterPost(BillHeader cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }
        #endregion Header Object  

        #region BillItem Object  

        public static async Task ValidateBeforePost(BillItem cc, CrudAction action)
        {


        }

        public static async Task NotifyAfterPost(BillItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Bill Item Object  

        #region Meter Reading Object  

        /// <summary>
        /// For BillMeter, as for the other types, validation raises no error. Awaiting this never
        /// stops the caller's flow at this step.
        /// </summary>
        public static async Task ValidateBeforePost(BillMeter cc, CrudAction action)
        {


        }

        public static async Task NotifyAfterPost(BillMeter cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }
        #endregion Meter Reading Object 

        #region Bill Meter Readings Object  

        public static async Task ValidateBeforePost(BillMeterReadings cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BillMeterReadings cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Bill Meter Readings Object  

        #region Billing Process Object  

        /// <summary>
        /// The BillProcess overload reads nothing from the process record or the action. The
        /// returned Task is complete before the caller awaits it.
        /// </summary>
        public static async Task ValidateBeforePost(BillProcess cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BillProcess cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billing Process Object  

        #region Billing Process Details Object  

        public static async Task ValidateBeforePost(BillProcessDetails cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BillProcessDetails cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billing Process Details Object 

        #region Bill Type Object  

        public static async Task ValidateBeforePost(BillType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BillType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Bill Type Object 

        #region Billed Customer Object  

        /// <summary>
        /// BilledCustomer and BilledCustomerClass have separate overloads. Each is chosen only when
        /// the argument's declared type matches exactly, and both do nothing.
        /// </summary>
        public static async Task ValidateBeforePost(BilledCustomer cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledCustomer cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Customer Object  

        #region Billed Customer Class Object  

        public static async Task ValidateBeforePost(BilledCustomerClass cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledCustomerClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {
            
        }
        #endregion Billed Customer Class Object  


        #region Billed Customer Item Object  

        public static async Task ValidateBeforePost(BilledCustomerItem cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledCustomerItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Customer Item Object 

        #region Billed Customer Item Schedule Object  

        /// <summary>
        /// Schedule records get the same empty validation as their parent item types. The schedule
        /// passes through with no range or date checks in this method.
        /// </summary>
        public static async Task ValidateBeforePost(BilledCustomerItemSchedule cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledCustomerItemSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Customer Item Schedule Object  

        #region Billed Property Object  

        public static async Task ValidateBeforePost(BilledProperty cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledProperty cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Property Object 

        #region Billed Property Class Object  

        public static async Task ValidateBeforePost(BilledPropertyClass cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledPropertyClass cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Property Class Object 

        #region Property Customer Object  

        /// <summary>
        /// The overload for BilledPropertyCustomer sits under the Property Customer region. Its
        /// empty body performs no check on the property or customer it holds.
        /// </summary>
        public static async Task ValidateBeforePost(BilledPropertyCustomer cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledPropertyCustomer cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Property Customer Object  

        #region Billed Property Item Object  

        public static async Task ValidateBeforePost(BilledPropertyItem cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledPropertyItem cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Property Item Object

        #region Billed Property Item Schedule Object  

        public static async Task ValidateBeforePost(BilledPropertyItemSchedule cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledPropertyItemSchedule cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Property Item Schedule Object  

        #region Billed Property Valuation Object  

        public static async Task ValidateBeforePost(BilledPropertyValuation cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BilledPropertyValuation cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Billed Property Valuation Object  

        #region  Births Object  

        /// <summary>
        /// The Births overloads, including those for attachments and attachment types, follow the
        /// same pattern. Validation and notification both complete immediately without reading the
        /// record.
        /// </summary>
        public static async Task ValidateBeforePost(Births cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(Births cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion  Births Object  

        #region Births Attachment Object  

        public static async Task ValidateBeforePost(BirthsAttachment cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BirthsAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Births Attachment Object 

        #region Birth Attachment Type Object  

        public static async Task ValidateBeforePost(BirthsAttachmentType cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(BirthsAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Birth Attachment Type Object 

        #region Budget Object  

        /// <summary>
        /// Budget validation applies no limits or totals in this body. A budget of any value passes
        /// through this call unchanged.
        /// </summary>
        public static async Task ValidateBeforePost(Budget cc, CrudAction action)
        {

        }

        public static async Task NotifyAfterPost(Budget cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Budget Object 

        #region Budget Analysis Object  

        public static async Task ValidateBeforePost(BudgetAnalysis cc, CrudAction action)
        {

        }

        /// <summary>
        /// The last overload in the class, for BudgetAnalysis, also ignores all four arguments. It
        /// returns a completed Task, so a post of this record proceeds with no follow-up work here.
        /// </summary>
        public static async Task NotifyAfterPost(BudgetAnalysis cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endregion Budget Analysis Object 

    }

}
