/*
 * Reads VehicleLicenseAttachmentType rows from an SQL query into a list, either awaited through
 * Utils.V or synchronously through VehicleLicenseAttachmentType_X, which passes the result of
 * Utils.W to the reader overload. Nine columns are mapped and no SysRef; IsRequired and IsDeleted
 * are both read by GetDBBool.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleLicenseAttachmentType>> VehicleLicenseAttachmentType(String sql) {
	using (var rdr = await Utils.V(sql)) {
		// Returning null here, before the list exists, lets callers tell a missing reader from an
		// empty result.
		if (rdr == null) return null;
		var items = new List<VehicleLicenseAttachmentType>();
		while(rdr.Read()) {
			var item = new VehicleLicenseAttachmentType {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleLicenseAttachmentTypeName = rdr["VehicleLicenseAttachmentTypeName"].GetDBString(),
				IsRequired = rdr["IsRequired"].GetDBBool(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64() };
			items.Add(item);}
		return items;
	}
}

/// <summary>
/// Mirrors the awaited method but blocks, handing all mapping to the overload below.
/// </summary>
public static List<VehicleLicenseAttachmentType> VehicleLicenseAttachmentType_X(String sql) { return VehicleLicenseAttachmentType(Utils.W(sql)); }
public static List<VehicleLicenseAttachmentType> VehicleLicenseAttachmentType(SqlDataReader rdr) {
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleLicenseAttachmentType>();
		while(rdr.Read()) {
			// A result set lacking IsRequired, or any other of the nine names, throws here on the
			// first row.
			var item = new VehicleLicenseAttachmentType {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleLicenseAttachmentTypeName = rdr["VehicleLicenseAttachmentTypeName"].GetDBString(),
				IsRequired = rdr["IsRequired"].GetDBBool(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64() };
			items.Add(item);}
		return items;
	}
}
	}
}
