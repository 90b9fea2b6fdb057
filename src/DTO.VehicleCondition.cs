/*
 * Converts the rows of an SQL query into VehicleCondition objects through two matching paths. The
 * async path awaits Utils.V, and VehicleCondition_X sends the result of Utils.W to the reader
 * overload. The eight-column mapping is written twice, and the two copies must stay in step.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleCondition>> VehicleCondition(String sql) {
	using (var rdr = await Utils.V(sql)) {
		// Null means no reader was obtained; a reader with no rows falls through to return an
		// empty list.
		if (rdr == null) return null;
		var items = new List<VehicleCondition>();
		while(rdr.Read()) {
			var item = new VehicleCondition {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleConditionName = rdr["VehicleConditionName"].GetDBString(),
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

public static List<VehicleCondition> VehicleCondition_X(String sql) { return VehicleCondition(Utils.W(sql)); }
public static List<VehicleCondition> VehicleCondition(SqlDataReader rdr) {
	// Using on a null reader is allowed in C#; the null check inside then returns before Read is
	// called.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleCondition>();
		while(rdr.Read()) {
			var item = new VehicleCondition {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleConditionName = rdr["VehicleConditionName"].GetDBString(),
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
