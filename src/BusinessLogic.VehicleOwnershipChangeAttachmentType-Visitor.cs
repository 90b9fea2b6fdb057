using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
     public partial class BusinessLogic
     {

// ********** VehicleOwnershipChangeAttachmentType Event Handlers ********** 
public static async Task NotifyAfterPost(VehicleOwnershipChangeAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleOwnershipChangeFee Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleOwnershipChangeFee cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// With no await in the body, this async method finishes synchronously and returns an already
/// completed task. Awaiting it costs no thread switch. The fee's Validate hook above never throws,
/// so a Fee of any content reaches this point once the save goes through.
/// </summary>
public static async Task NotifyAfterPost(VehicleOwnershipChangeFee cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleOwnershipChangeFeePayments Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleOwnershipChangeFeePayments cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// The payment record, the action, newUrlPath and isPopup are all ignored here. A null cc or empty
/// newUrlPath therefore causes no exception. Any code added later that reads them must handle those
/// cases itself.
/// </summary>
public static async Task NotifyAfterPost(VehicleOwnershipChangeFeePayments cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleOwnershipChangeProcessing Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleOwnershipChangeProcessing cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// The Processing hooks accept every CrudAction value alike. No branch distinguishes one action
/// from another.
/// </summary>
public static async Task NotifyAfterPost(VehicleOwnershipChangeProcessing cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleOwnershipChangeProcessingAction Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleOwnershipChangeProcessingAction cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Nothing here depends on the Validate hook having run first. Both bodies are empty and share no
/// state.
/// </summary>
public static async Task NotifyAfterPost(VehicleOwnershipChangeProcessingAction cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleParking Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleParking cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// The VehicleParking Validate hook has an empty body, so a parking record is never rejected there.
/// This Notify sends nothing, so newUrlPath and isPopup have no effect.
/// </summary>
public static async Task NotifyAfterPost(VehicleParking cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleParkingAttachment Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleParkingAttachment cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Attachment records pass through with no size, type or null checks in either hook.
/// </summary>
public static async Task NotifyAfterPost(VehicleParkingAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleParkingAttachmentType Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleParkingAttachmentType cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
public static async Task NotifyAfterPost(VehicleParkingAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleParkingFee Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleParkingFee cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Fee amounts are not range-checked in the Validate hook above. Zero, negative and duplicate fees
/// are all accepted unchanged.
/// </summary>
public static async Task NotifyAfterPost(VehicleParkingFee cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleParkingPayments Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleParkingPayments cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Payments are not compared against any fee in either hook.
/// </summary>
public static async Task NotifyAfterPost(VehicleParkingPayments cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleTestAttachmentType Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleTestAttachmentType cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
public static async Task NotifyAfterPost(VehicleTestAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleTest Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleTest cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// A VehicleTest and its attachments and fees each have separate hooks. None of them reads another
/// record, so the order in which they are saved makes no difference here.
/// </summary>
public static async Task NotifyAfterPost(VehicleTest cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** VehicleTestAttachment Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleTestAttachment cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehicleTestAttachment-VehiclesInvolved.cs
public static async Task NotifyAfterPost(VehicleTestAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehicleTestFee Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleTestFee cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehicleTestAttachment-VehiclesInvolved.cs
public static async Task NotifyAfterPost(VehicleTestFee cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehicleTag Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleTag cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Tags are not checked for duplicates before saving.
/// </summary>
#if REPEAT // built in BusinessLogic.VehicleTestAttachment-VehiclesInvolved.cs
public static async Task NotifyAfterPost(VehicleTag cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehicleType Event Handlers ********** 
public static async Task ValidateBeforePost(VehicleType cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehicleTestAttachment-VehiclesInvolved.cs
public static async Task NotifyAfterPost(VehicleType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehiclesInvolved Event Handlers ********** 
public static async Task ValidateBeforePost(VehiclesInvolved cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehiclesInvolved-VendorCard.cs
public static async Task NotifyAfterPost(VehiclesInvolved cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehiclesInvolvedAttachment Event Handlers ********** 
public static async Task ValidateBeforePost(VehiclesInvolvedAttachment cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehiclesInvolved-VendorCard.cs
public static async Task NotifyAfterPost(VehiclesInvolvedAttachment cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VehiclesInvolvedAttachmentType Event Handlers ********** 
public static async Task ValidateBeforePost(VehiclesInvolvedAttachmentType cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
#if REPEAT // built in BusinessLogic.VehiclesInvolved-VendorCard.cs
public static async Task NotifyAfterPost(VehiclesInvolvedAttachmentType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** Vendor Event Handlers ********** 
public static async Task ValidateBeforePost(Vendor cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// Vendor data is neither validated nor announced after posting. A missing or blank field does not
/// stop the save here.
/// </summary>
#if REPEAT // built in BusinessLogic.VehiclesInvolved-VendorCard.cs
public static async Task NotifyAfterPost(Vendor cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
#endif

// ********** VendorCard Event Handlers ********** 
public static async Task ValidateBeforePost(VendorCard cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// VendorCard values are not examined in either hook.
/// </summary>
public static async Task NotifyAfterPost(VendorCard cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** ViolationType Event Handlers ********** 
public static async Task ValidateBeforePost(ViolationType cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// ViolationType records are accepted without checks, and nothing is sent after they are saved.
/// </summary>
public static async Task NotifyAfterPost(ViolationType cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 

// ********** Visitor Event Handlers ********** 
public static async Task ValidateBeforePost(Visitor cc, MyCode.Utils.CrudAction action)
{ 


} //End Validate   
/// <summary>
/// A Visitor is saved with no checks and no notification. If either hook later gains code that can
/// throw, a failure in the Validate hook would surface before the save and a failure here would
/// surface after it.
/// </summary>
public static async Task NotifyAfterPost(Visitor cc, MyCode.Utils.CrudAction action, string newUrlPath, bool isPopup)
{ 


} //End Notify 
    }
}
