/*
 * Reads EnumerationCustomer rows from an SQL query into a list, either by awaiting Utils.V or,
 * through EnumerationCustomer_X, by passing the result of Utils.W to the reader overload. The two
 * object initialisers hold the same twelve-column mapping and must be changed together.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<EnumerationCustomer>> EnumerationCustomer(String sql) {
	using (var rdr = await Utils.V(sql)) {
		// A null reader yields null rather than an empty list, so callers must tell "no reader"
		// apart from "no rows".
		if (rdr == null) return null;
		var items = new List<EnumerationCustomer>();
		while(rdr.Read()) {
			var item = new EnumerationCustomer {
				EntryID = rdr["EntryID"].GetDBInt32(),
				EnumerationAreaFK = rdr["EnumerationAreaFK"].GetDBInt32(),
				CustomerFK = rdr["CustomerFK"].GetDBInt32(),
				DateEnumerated = rdr["DateEnumerated"].GetDBDateTime(),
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

public static List<EnumerationCustomer> EnumerationCustomer_X(String sql) { return EnumerationCustomer(Utils.W(sql)); }
public static List<EnumerationCustomer> EnumerationCustomer(SqlDataReader rdr) {
	// The using disposes the caller's reader when mapping ends or throws, so the reader cannot be
	// read again after this call.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<EnumerationCustomer>();
		while(rdr.Read()) {
			// A missing column makes the SqlDataReader indexer throw on the first row, before any
			// item is added.
			var item = new EnumerationCustomer {
				EntryID = rdr["EntryID"].GetDBInt32(),
				EnumerationAreaFK = rdr["EnumerationAreaFK"].GetDBInt32(),
				CustomerFK = rdr["CustomerFK"].GetDBInt32(),
				DateEnumerated = rdr["DateEnumerated"].GetDBDateTime(),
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
