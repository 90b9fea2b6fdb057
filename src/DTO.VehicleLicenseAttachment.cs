/*
 * Maps SQL query rows onto VehicleLicenseAttachment objects, either by awaiting Utils.V or, via
 * VehicleLicenseAttachment_X, by passing the result of Utils.W to the reader overload. Both copies
 * read the same fourteen columns. FileSize and AttachmentType go through the Null-suffixed integer
 * helper, and VehicleLicenseFK goes through the plain one.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(String sql) {
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<VehicleLicenseAttachment>();
		while(rdr.Read()) {
			var item = new VehicleLicenseAttachment {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleLicenseFK = rdr["VehicleLicenseFK"].GetDBInt32(),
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
			// The list keeps the reader's row order, so attachments come back sorted only if the
			// query orders them.
			items.Add(item);}
		return items;
	}
}

public static List<VehicleLicenseAttachment> VehicleLicenseAttachment_X(String sql) { return VehicleLicenseAttachment(Utils.W(sql)); }
public static List<VehicleLicenseAttachment> VehicleLicenseAttachment(SqlDataReader rdr) {
	// The reader passed in belongs to this method from here on: it is disposed on return or on any
	// exception thrown by the conversions below.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleLicenseAttachment>();
		while(rdr.Read()) {
			// The indexer throws on the first row if any of the fourteen named columns is absent.
			var item = new VehicleLicenseAttachment {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleLicenseFK = rdr["VehicleLicenseFK"].GetDBInt32(),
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
