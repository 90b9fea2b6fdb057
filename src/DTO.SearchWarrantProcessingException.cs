/*
 * Maps the rows of an SQL query onto SearchWarrantProcessingException objects, either awaited
 * through Utils.V or synchronously through SearchWarrantProcessingException_X, which hands the
 * result of Utils.W to the reader overload. Both bodies hold one fourteen-column mapping. A result
 * set with zero rows gives an empty list, and a null reader gives null.
 */
namespace ErpWeb.Services.Models {

	using System;
	using System.Data.SqlClient;
	using System.Threading.Tasks;
	using System.Collections.Generic;
	using ErpWeb.Services.MyCode;

	public static partial class DTO {

public static async Task<List<SearchWarrantProcessingException>> SearchWarrantProcessingException(String sql) {
	// Only the call to Utils.V is awaited; the row loop below runs with synchronous Read calls.
	using (var rdr = await Utils.V(sql)) {
		if (rdr == null) return null;
		var items = new List<SearchWarrantProcessingException>();
		while(rdr.Read()) {
			// DateRaised is read with GetDBDateTime but DateResolved with GetDBDateTimeNull, so
			// only the resolution date goes through the Null-suffixed conversion.
			var item = new SearchWarrantProcessingException {
				EntryID = rdr["EntryID"].GetDBInt32(),
				SearchWarrantFK = rdr["SearchWarrantFK"].GetDBInt32(),
				ExceptionTypeFK = rdr["ExceptionTypeFK"].GetDBInt32(),
				DateRaised = rdr["DateRaised"].GetDBDateTime(),
				DateResolved = rdr["DateResolved"].GetDBDateTimeNull(),
				ExceptionNotes = rdr["ExceptionNotes"].GetDBString(),
				ResolutionNotes = rdr["ResolutionNotes"].GetDBString(),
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

public static List<SearchWarrantProcessingException> SearchWarrantProcessingException_X(String sql) { return SearchWarrantProcessingException(Utils.W(sql)); }
public static List<SearchWarrantProcessingException> SearchWarrantProcessingException(SqlDataReader rdr) {
	// Disposal covers exceptions too: if a conversion throws midway, the reader is still disposed
	// and the partly filled list is dropped.
	using (rdr) {
		if (rdr == null) return null;
		var items = new List<SearchWarrantProcessingException>();
		while(rdr.Read()) {
			// Every one of the fourteen names must be present in the result set, or the indexer
			// throws.
			var item = new SearchWarrantProcessingException {
				EntryID = rdr["EntryID"].GetDBInt32(),
				SearchWarrantFK = rdr["SearchWarrantFK"].GetDBInt32(),
				ExceptionTypeFK = rdr["ExceptionTypeFK"].GetDBInt32(),
				DateRaised = rdr["DateRaised"].GetDBDateTime(),
				DateResolved = rdr["DateResolved"].GetDBDateTimeNull(),
				ExceptionNotes = rdr["ExceptionNotes"].GetDBString(),
				ResolutionNotes = rdr["ResolutionNotes"].GetDBString(),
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
