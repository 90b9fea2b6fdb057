/*
 * Turns the rows of an SQL query into VehicleRoadWorthiness objects, either awaited through
 * Utils.V or synchronously through VehicleRoadWorthiness_X, which passes the result of Utils.W to
 * the reader overload. Both copies map fourteen columns. RoadWorthinessStartDate and
 * RoadWorthinessExpiryDate use the plain date helper, while IssuedBy and BillDetailsFK use the
 * Null-suffixed integer helper.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<VehicleRoadWorthiness>> VehicleRoadWorthiness(String sql) {
	// Only Utils.V is awaited; once it returns, every row is pulled with synchronous Read calls,
	// so a long result set is read without yielding.
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthiness>();
		while(rdr.Read()) {
			var item = new VehicleRoadWorthiness {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleFK = rdr["VehicleFK"].GetDBInt32(),
				RoadWorthinessStartDate = rdr["RoadWorthinessStartDate"].GetDBDateTime(),
				RoadWorthinessExpiryDate = rdr["RoadWorthinessExpiryDate"].GetDBDateTime(),
				RoadWorthinessNumber = rdr["RoadWorthinessNumber"].GetDBString(),
				IssuedBy = rdr["IssuedBy"].GetDBInt32Null(),
				BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
				SysRef = rdr["SysRef"].GetDBString() };
			// Each row becomes one item, so a vehicle with three records yields three entries in
			// query order.
			items.Add(item);}
		return items;
	}
}

public static List<VehicleRoadWorthiness> VehicleRoadWorthiness_X(String sql) { return VehicleRoadWorthiness(Utils.W(sql)); }
public static List<VehicleRoadWorthiness> VehicleRoadWorthiness(SqlDataReader rdr) {
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<VehicleRoadWorthiness>();
		while(rdr.Read()) {
			// The indexer throws on the first row if any of the fourteen named columns, such as
			// BillDetailsFK, is missing from the result set.
			var item = new VehicleRoadWorthiness {
				EntryID = rdr["EntryID"].GetDBInt32(),
				VehicleFK = rdr["VehicleFK"].GetDBInt32(),
				RoadWorthinessStartDate = rdr["RoadWorthinessStartDate"].GetDBDateTime(),
				RoadWorthinessExpiryDate = rdr["RoadWorthinessExpiryDate"].GetDBDateTime(),
				RoadWorthinessNumber = rdr["RoadWorthinessNumber"].GetDBString(),
				IssuedBy = rdr["IssuedBy"].GetDBInt32Null(),
				BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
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
