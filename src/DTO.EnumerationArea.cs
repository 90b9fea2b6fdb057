/*
 * Turns the rows of an SQL query into a list of EnumerationArea objects by two routes that share
 * one column mapping. The awaited route passes sql to Utils.V. The synchronous route,
 * EnumerationArea_X, passes sql to Utils.W and hands the result to the reader overload. Each route
 * gives null when no reader comes back and an empty list when no rows are read.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<EnumerationArea>> EnumerationArea(String sql) {
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<EnumerationArea>();
		while(rdr.Read()) {
			var item = new EnumerationArea {
				EntryID = rdr["EntryID"].GetDBInt32(),
				EnumeratedBy = rdr["EnumeratedBy"].GetDBInt32(),
				AddressStreetFK = rdr["AddressStreetFK"].GetDBInt32Null(),
				TargetIndustryFK = rdr["TargetIndustryFK"].GetDBInt32Null(),
				DateStarted = rdr["DateStarted"].GetDBDateTime(),
				Notes = rdr["Notes"].GetDBString(),
				CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
				CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
				UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
				UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
				IsDeleted = rdr["IsDeleted"].GetDBBool(),
				SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
				SysRef = rdr["SysRef"].GetDBString() };
			// Rows are added in the order the reader yields them, so any ordering must come from
			// the query itself.
			items.Add(item);}
		return items;
	}
}

public static List<EnumerationArea> EnumerationArea_X(String sql) { return EnumerationArea(Utils.W(sql)); }
public static List<EnumerationArea> EnumerationArea(SqlDataReader rdr) {
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<EnumerationArea>();
		while(rdr.Read()) {
			// The named lookups throw IndexOutOfRangeException on the first row if the query omits
			// any of these thirteen columns, so a narrower SELECT cannot be used here.
			var item = new EnumerationArea {
				EntryID = rdr["EntryID"].GetDBInt32(),
				EnumeratedBy = rdr["EnumeratedBy"].GetDBInt32(),
				AddressStreetFK = rdr["AddressStreetFK"].GetDBInt32Null(),
				TargetIndustryFK = rdr["TargetIndustryFK"].GetDBInt32Null(),
				DateStarted = rdr["DateStarted"].GetDBDateTime(),
				Notes = rdr["Notes"].GetDBString(),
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
