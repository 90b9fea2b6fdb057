/*
 * Reads VehicleRoadWorthinessAttachmentType rows from an SQL query into a list, either awaited
 * through Utils.V or synchronously through VehicleRoadWorthinessAttachmentType_X, which hands the
 * result of Utils.W to the reader overload. Both copies map nine columns and no SysRef; null means
 * no reader, and an empty list means no rows.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(String sql) {
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthinessAttachmentType>();
		while(rdr.Read()) {
			var item = new VehicleRoadWorthinessAttachmentType {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleRoadWorthinessAttachmentTypeName = rdr["VehicleRoadWorthinessAttachmentTypeName"].GetDBString(),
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
/// Synchronous twin of the awaited method; all mapping and disposal happen in the overload below.
/// </summary>
public static List<VehicleRoadWorthinessAttachmentType> VehicleRoadWorthinessAttachmentType_X(String sql) { return VehicleRoadWorthinessAttachmentType(Utils.W(sql)); }
public static List<VehicleRoadWorthinessAttachmentType> VehicleRoadWorthinessAttachmentType(SqlDataReader rdr) {
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthinessAttachmentType>();
		while(rdr.Read()) {
			// Each of the nine names is looked up on every row, so a result set lacking
			// VehicleRoadWorthinessAttachmentTypeName throws before the first item is added.
			var item = new VehicleRoadWorthinessAttachmentType {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleRoadWorthinessAttachmentTypeName = rdr["VehicleRoadWorthinessAttachmentTypeName"].GetDBString(),
				IsRequired = rdr["IsRequired"].GetDBBool(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64() };
			// Rows are kept in reader order; any ordering must come from the query.
			items.Add(item);}
		return items;
	}
}
	}
}
