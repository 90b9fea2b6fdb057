/*
 * Defines per-entity hooks around a write of a record: ValidateBeforePost takes the entity and the
 * CRUD action, and NotifyAfterPost also takes a URL path and a popup flag. Every hook shown has an
 * empty body, so each returns an already completed task, throws nothing and leaves the entity and
 * all other arguments untouched. The overloads share names and differ only in entity type, so the
 * compile-time type of the first argument decides which one runs.
 */
namespace ErpWeb.Services.Models
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using ErpWeb.Services.MyCode;
	using static ErpWeb.Services.MyCode.Utils;
	using System.Data.SqlClient;
	using System.Net.Http;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.Mvc;
	using System.Web.Security;

	public partial class BusinessLogic
	{
	/// <summary>
	/// The InvoiceDiscount notification also receives the new URL path and the popup flag, but
	/// neither changes anything here, and awaiting it resumes at once.
	/// </summary>
	public static async Task NotifyAfterPost(InvoiceDiscount cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// This hook raises no exception and sets nothing, so any Meeting passes this step whatever the
	/// value of action.
	/// </summary>
	public static async Task ValidateBeforePost(Meeting cc, CrudAction action)
    {
    }
	/// <summary>
	/// The return type is Task rather than void, so callers can await the hook, and code placed in
	/// the body can use await without changing the signature.
	/// </summary>
	public static async Task NotifyAfterPost(Meeting cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(MeetingMinutes cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(MeetingMinutes cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// An async method whose body contains no await runs synchronously and has finished before it
	/// returns, so calling it adds no thread switch or continuation.
	/// </summary>
	public static async Task ValidateBeforePost(MeetingParticipants cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(MeetingParticipants cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(MeetingToDos cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(MeetingToDos cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// cc may be null without error, because the body never dereferences it; a null check matters
	/// only once the body reads the entity's fields.
	/// </summary>
	public static async Task ValidateBeforePost(VehicleDriver cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(VehicleDriver cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(VehicleParkingRate cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(VehicleParkingRate cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(WasteWater cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(WasteWater cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(WasteWaterCriteria cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(WasteWaterCriteria cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(WasteWaterDetails cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(WasteWaterDetails cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// Changing a hook's parameter list takes it out of this overload set, so a caller passing the
	/// old arguments would bind to another overload or fail to compile.
	/// </summary>
	public static async Task ValidateBeforePost(ACLRole cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(ACLRole cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AccountName cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AccountName cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AccountTax cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AccountTax cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressBookCustomer cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressBookCustomer cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressBookEmployee cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressBookEmployee cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressBookUser cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressBookUser cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressBuilding cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressBuilding cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressCountry cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressCountry cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressLocation cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressLocation cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// These static hooks read and write no shared state, so nothing carries over between calls or
	/// between entity types.
	/// </summary>
	public static async Task ValidateBeforePost(AddressLocationAttachment cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressLocationAttachment cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressLocationAttachmentType cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressLocationAttachmentType cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressLocationOccupant cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressLocationOccupant cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	public static async Task ValidateBeforePost(AddressLocationOwner cc, CrudAction action)
    {
    }
	public static async Task NotifyAfterPost(AddressLocationOwner cc, CrudAction action, string newUrlPath, bool isPopup)
    {
    }
	
	
	/// <summary>
	/// BusinessLogic is partial, so its members can be spread over several files, and a method with
	/// this same name and parameter types in another part would be a duplicate definition.
	/// </summary>
	public static async Task ValidateBeforePost(AddressLocationValuation cc, CrudAction action)
    {
    }
	}
}
