/*
 * Produces lists of VehicleMake objects from an SQL query, either awaited through Utils.V or
 * synchronously through VehicleMake_X, which hands the result of Utils.W to the reader overload.
 * Both read the same eight columns; null means no reader and an empty list means no rows.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleMake>> VehicleMake(String sql) {
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<VehicleMake>();
		while(rdr.Read()) {
			var item = new VehicleMake {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleMakeName = rdr["VehicleMakeName"].GetDBString(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64() };
			// Adding rows as they are read keeps the query's order, so any sorting by name has to
			// happen in the SQL.
			items.Add(item);}
		return items;
	}
}

public static List<VehicleMake> VehicleMake_X(String sql) { return VehicleMake(Utils.W(sql)); }
public static List<VehicleMake> VehicleMake(SqlDataReader rdr) {
	// The reader is disposed here even if a conversion throws partway through the rows.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleMake>();
		while(rdr.Read()) {
			var item = new VehicleMake {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleMakeName = rdr["VehicleMakeName"].GetDBString(),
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
