using ErpWeb.Services.Models;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// These hooks are overloads chosen at compile time by the declared type of the record
        /// argument. A caller that holds the record as a base type or as object will not reach the
        /// kind-specific overload. Because each body has no await, the returned Task is already
        /// completed when the method returns, so awaiting it adds no delay. Any exception added to
        /// a body later will be stored in that Task and surface only where the caller awaits it,
        /// not at the call itself.
        /// </summary>
        public async static Task NotifyAfterPost(TerminationType cc, CrudAction action, string newUrlPath, bool isPopup)
        {


        }
        /// <summary>
        /// The body is empty, so every ticket tenor passes validation for any CrudAction, whether
        /// create, change or delete. Checks added here run before the save. They should signal
        /// rejection by throwing, because the method returns no result the caller could inspect.
        /// </summary>
        public async static Task ValidateBeforePost(TicketTenor cc, CrudAction action)
        {

        }

        /// <summary>
        /// This runs after the save has completed, so code added here cannot stop or undo that
        /// write. The newUrlPath and isPopup values are handed in by the caller and are not read
        /// here.
        /// </summary>
        public async static Task NotifyAfterPost(TicketTenor cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TicketType cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TicketType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(Title cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(Title cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TrafficViolationCharge cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TrafficViolationCharge cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TrafficViolation cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TrafficViolation cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TrafficViolationAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.TrafficViolation.cs
        public async static Task NotifyAfterPost(TrafficViolationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(TrafficViolationAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.TrafficViolation.cs
        public async static Task NotifyAfterPost(TrafficViolationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(TrafficViolationPayments cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.TrafficViolation.cs
        public async static Task NotifyAfterPost(TrafficViolationPayments cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(TransType cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TransType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TransTypeCredit cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TransTypeCredit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TransTypeDebit cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TransTypeDebit cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// Trip, TripPassengers and TripTicket are validated by separate hooks. A rule that spans a
        /// trip and its passengers or tickets has to hold in each hook where it matters, because
        /// none of these hooks calls another.
        /// </summary>
        public async static Task ValidateBeforePost(Trip cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(Trip cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TripPassengers cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TripPassengers cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TripTicket cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TripTicket cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TruckRouting cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TruckRouting cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TypeOfConfidentialReport cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TypeOfConfidentialReport cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(TypeOfCrime cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(TypeOfCrime cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        public async static Task ValidateBeforePost(UnitsOfMeasure cc, CrudAction action)
        {

        }

        public async static Task NotifyAfterPost(UnitsOfMeasure cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        /// <summary>
        /// The body is empty, so any UserData record is accepted for create, change or delete. Its
        /// attachments and attachment types pass through their own hooks, which are empty as well.
        /// </summary>
        public async static Task ValidateBeforePost(UserData cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.UserDataAttachment-UserDevice.cs
        public async static Task NotifyAfterPost(UserData cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(UserDataAttachment cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.UserDataAttachment-UserDevice.cs
        public async static Task NotifyAfterPost(UserDataAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(UserDataAttachmentType cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.UserDataAttachment-UserDevice.cs
        public async static Task NotifyAfterPost(UserDataAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(UserDevice cc, CrudAction action)
        {

        }

        #if REPEAT // built in BusinessLogic.UserDataAttachment-UserDevice.cs
        public async static Task NotifyAfterPost(UserDevice cc, CrudAction action, string newUrlPath, bool isPopup)
        {

        }
        #endif
        public async static Task ValidateBeforePost(UserGroup cc, CrudAction action)
        {

        }
    }
}
