/*
 * Maps SQL query rows onto VehicleRoadWorthinessAttachment objects, either by awaiting Utils.V or,
 * through VehicleRoadWorthinessAttachment_X, by passing the result of Utils.W to the reader
 * overload. The two initialisers hold the same fourteen-column mapping, so a change to one must be
 * copied to the other.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleRoadWorthinessAttachment>> VehicleRoadWorthinessAttachment(String sql) {
	using (var rdr = await Utils.V(sql)) {
		// A null reader returns null at once; a reader with no rows skips the loop and returns an
		// empty list.
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthinessAttachment>();
		while(rdr.Read()) {
			// VehicleRoadWorthinessFK is read with the plain integer helper, while FileSize and
			// AttachmentType use the Null-suffixed one.
			var item = new VehicleRoadWorthinessAttachment {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleRoadWorthinessFK = rdr["VehicleRoadWorthinessFK"].GetDBInt32(),
				Filename = rdr["Filename"].GetDBString(),
				FileSize = rdr["FileSize"].GetDBInt32Null(),
				MimeType = rdr["MimeType"].GetDBString(),
				Notes = rdr["Notes"].GetDBString(),
				AttachmentType = rdr["AttachmentType"].GetDBInt32Null(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
				SysRef = rdr["SysRef"].GetDBString() };
			items.Add(item);}
		return items;
	}
}

public static List<VehicleRoadWorthinessAttachment> VehicleRoadWorthinessAttachment_X(String sql) { return VehicleRoadWorthinessAttachment(Utils.W(sql)); }
public static List<VehicleRoadWorthinessAttachment> VehicleRoadWorthinessAttachment(SqlDataReader rdr) {
	// From here the method owns the reader it was given and disposes it on return or exception, so
	// the caller must not read from it again.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthinessAttachment>();
		while(rdr.Read()) {
			var item = new VehicleRoadWorthinessAttachment {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleRoadWorthinessFK = rdr["VehicleRoadWorthinessFK"].GetDBInt32(),
				Filename = rdr["Filename"].GetDBString(),
				FileSize = rdr["FileSize"].GetDBInt32Null(),
				MimeType = rdr["MimeType"].GetDBString(),
				Notes = rdr["Notes"].GetDBString(),
				AttachmentType = rdr["AttachmentType"].GetDBInt32Null(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
				SysRef = rdr["SysRef"].GetDBString() };
			items.Add(item);}
		return items;
	}
}
	}
}
