/*
 * Builds SQL text for the VehicleParking table and hands it to shared helpers, covering several
 * read overloads, a guarded delete, and an insert into VehicleParkingAttachment. Reads build a
 * query, either from VehicleParking.ALL or inline, pass it to Utils.V, and map the awaited result
 * through DTO.VehicleParking. Delete runs in a fixed order: BusinessLogic.ValidateBeforePost, then
 * the row-version and ownership check, then a key condition passed to Utils.M. The attachment
 * insert builds column, value, update and filter lists side by side and passes all four to
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models { 
public partial class CRUD
{
	public static async Task<List<VehicleParking>> VehicleParking()
	{
			// Uses an empty criterion with the default page number and page size from Utils.
			return DTO.VehicleParking(await Utils.V(ErpWeb.Services.Models.VehicleParking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
	}
	public static async Task<List<VehicleParking>> VehicleParking(int entryID)
	{
			// The invariant culture keeps the integer free of locale formatting, and top 1 limits
			// the list to at most one element.
			return DTO.VehicleParking(await Utils.V("select top 1 * from VehicleParking where EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)));
	}
	public static async Task<List<VehicleParking>> VehicleParkingTable(string criterion, string fieldName, int fieldValue, int skip, int take)
	{
			// fieldName goes into the SQL text as is, so only letters, digits, underscore, dot and
			// square brackets are accepted. For example, "[dbo].[Col_1]" passes, while "Col;" or
			// an empty name throws.
			if (string.IsNullOrEmpty(fieldName) || !fieldName.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '[' || c == ']')) throw new Exception("precondition failed: fieldName must be a column name");
			// The appended clause starts with "and", so it extends the condition that ALL's text
			// ends with.
			return DTO.VehicleParking(await Utils.V(ErpWeb.Services.Models.VehicleParking.ALL(criterion, skip, take) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
	}
	public static async Task<List<VehicleParking>> VehicleParkingTable(string stid, int skip, int take, string loadOptions)
	{
			// loadOptions is appended unchanged after ALL's text, and only once IsFilterCondition
			// accepts it.
			if (!IsFilterCondition(loadOptions)) throw new Exception("Invalid filter");
			return DTO.VehicleParking(await Utils.V(ErpWeb.Services.Models.VehicleParking.ALL(stid, skip, take) + loadOptions));
	}
	public static async Task<List<VehicleParking>> VehicleParking(string search, int skip, int take)
	{
			return DTO.VehicleParking(await Utils.V(ErpWeb.Services.Models.VehicleParking.ALL(search, skip, take)));
	}
	/// <summary> Vehicle Parking</summary>
	/// <param name="id"> EntryID </param>
	/// <param name="createdOn"> CreatedOn </param>
	public static async Task<List<VehicleParking>> VehicleParking(string id, string createdOn)
	{
			// "null" in any letter case becomes an IS NULL test, and any other value must parse as
			// an integer. The original string, not the parsed value, is concatenated: "42" gives
			// "EntryID = 42".
			if (id.ToLower() != "null" && !int.TryParse(id, out var idInt)) throw new Exception("precondition failed: id must be null or an integer");
			// Same rule as id, except a non-null date is passed through Utils.valNull before it is
			// concatenated.
			if (createdOn.ToLower() != "null" && !DateTime.TryParse(createdOn, out var createdOnDate)) throw new Exception("precondition failed: createdOn must be null or a date string");
			return DTO.VehicleParking(await Utils.V("select top 1 * from VehicleParking where EntryID" + (id.ToLower() == "null" ? " IS NULL" : " = " + id) + " and CreatedOn" + (createdOn.ToLower() == "null" ? " IS NULL" : " = " + Utils.valNull(createdOn))));
	}
	private static async Task<VehicleParking> VehicleParkingCheckOwnership(VehicleParking vehicleParking)
	{
			var existing = await VehicleParking(vehicleParking.EntryID);
			// Exactly one stored row must exist for the EntryID.
			if (existing == null || existing.Count != 1) throw new Exception("Record not found");
			var existingClient = existing[0];
			// A differing SysRowVersion means the stored row changed after the caller read it, so
			// the operation is refused.
			if (existingClient.SysRowVersion != vehicleParking.SysRowVersion) throw new Exception("Already saved");
			// The further checks run only when UpdatedBy and CreatedBy are both set and differ.
			// The same user, or a missing value, goes straight to the return.
			if (vehicleParking.UpdatedBy.HasValue && existingClient.CreatedBy.HasValue && existingClient.CreatedBy.Value != vehicleParking.UpdatedBy.Value)
			{
				var config = await DTO.Config("select c.EntryID from config c join UserData ud on ud.Designation = c.EntryID where ud.EntryID = " + vehicleParking.UpdatedBy.Value.ToString() + " and IsControlledPerUser = 1");
				// An updater whose designation has IsControlledPerUser = 1 in config passes at
				// once.
				if (config != null && config.Count > 0) return existingClient;
				// Session values fall back to the text "null" when absent.
				var userData = await DTO.UserData("select top 1 * from UserData where CCDepartment_FK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + Utils.valNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and EntryID = " + existingClient.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
				// If no active, undeleted creator row is found, the method falls through and
				// returns the stored record.
				if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
				{
					var dtUpdatedBy = await Utils.GetDTAsync("select dbo.GetAdminControlStatus( " + vehicleParking.UpdatedBy.Value.ToString() + " , " + existingClient.CreatedBy.Value.ToString() + " ) ", false, "", "");
					// A missing result, or a first cell of "0", rejects the change.
					if (dtUpdatedBy == null || dtUpdatedBy.Rows.Count == 0 || dtUpdatedBy.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You did not create this record, and it does not belong to an admin of any group that you administrate");
					}
				}
			}
			// Returns the stored row, not the incoming object.
			return existingClient;
	}
	public static async Task<int> VehicleParkingDELETE(VehicleParking vehicleParking)
	{
			await BusinessLogic.ValidateBeforePost(vehicleParking, Utils.CrudAction.Delete);
			var PKs = "";
			// Called for its checks; any failure throws before the delete runs.
			var existingClient = await VehicleParkingCheckOwnership(vehicleParking);
			var EntryID = vehicleParking.EntryID.ToString(CultureInfo.InvariantCulture);
			if (EntryID == null || EntryID == "") EntryID = "null";
			PKs += " and EntryID = " + EntryID;
			// PKs " and EntryID = 7" becomes "EntryID = 7" once Substring(5) removes the leading "
			// and ".
			return await Utils.M("VehicleParking", PKs.Substring(5).Replace("]],[[", "],["));
	}
	public static async Task<List<VehicleParkingAttachment>> VehicleParkingAttachmentPOST(VehicleParkingAttachment vehicleParkingAttachment)
	{
			await BusinessLogic.ValidateBeforePost(vehicleParkingAttachment, Utils.CrudAction.Create);
			var columns = "";
			var filterStmt = "";
			var val = "";
			var values = "";
			var updateStmt = "";
			// Only VehicleParkingFK and Filename are added to filterStmt, so they alone form the
			// filter passed to Utils.I.
			val = Utils.valNull(vehicleParkingAttachment.VehicleParkingFK.ToString(CultureInfo.InvariantCulture), true);
			filterStmt += " and [VehicleParkingFK] = " + val;
			values += " , " + val;
			columns += " , [VehicleParkingFK] ";
			updateStmt += " , [VehicleParkingFK] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.Filename);
			filterStmt += " and [Filename] = " + val;
			values += " , " + val;
			columns += " , [Filename] ";
			updateStmt += " , [Filename] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.FileSize.ToString(), true);
			values += " , " + val;
			columns += " , [FileSize] ";
			updateStmt += " , [FileSize] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.MimeType);
			values += " , " + val;
			columns += " , [MimeType] ";
			updateStmt += " , [MimeType] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.Notes);
			values += " , " + val;
			columns += " , [Notes] ";
			updateStmt += " , [Notes] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.AttachmentType.ToString(), true);
			values += " , " + val;
			columns += " , [AttachmentType] ";
			updateStmt += " , [AttachmentType] = " + val;
			val = Utils.valNull(vehicleParkingAttachment.CreatedBy.ToString(), true);
			values += " , " + val;
			columns += " , [CreatedBy] ";
			updateStmt += " , [CreatedBy] = " + val;
			val = Utils.valNull(Utils.ToDateString(vehicleParkingAttachment.CreatedOn));
			values += " , " + val;
			columns += " , [CreatedOn] ";
			updateStmt += " , [CreatedOn] = " + val;
			// UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0, whatever the
			// incoming object holds.
			val = "null";
			values += " , " + val;
			columns += " , [UpdatedBy] ";
			updateStmt += " , [UpdatedBy] = " + val;
			val = "null";
			values += " , " + val;
			columns += " , [UpdatedOn] ";
			updateStmt += " , [UpdatedOn] = " + val;
			val = "0";
			values += " , " + val;
			columns += " , [IsDeleted] ";
			updateStmt += " , [IsDeleted] = " + val;
			// Substring(2) removes the leading " ," from each list. Substring(5) turns " and
			// [VehicleParkingFK] = v and [Filename] = f" into "[VehicleParkingFK] = v and
			// [Filename] = f".
			return DTO.VehicleParkingAttachment(await Utils.I("VehicleParkingAttachment", columns.Substring(2), values.Substring(2), updateStmt.Substring(2), filterStmt.Substring(5).Replace("]],[[", "],[")));
	}
}
}
