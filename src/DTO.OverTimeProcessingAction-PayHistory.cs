/*
 * Turns SQL Server query results into lists of model records for overtime processing actions,
 * parking locations and their owners, and the pay tables: entitlements, grades, grade amounts,
 * employee grades, entitlement use, groups and history. Most entities have three entry points: an
 * async one that takes a SQL string and awaits Utils.V, a synchronous _X one that passes the SQL
 * to Utils.W, and a reader overload that does the mapping. Both string entry points pass their
 * result to a same-named overload. The reader overloads dispose the reader they are given and
 * build one record per row, in the order the rows are read. No state is kept between calls.
 */
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Maps every row of the reader to an OverTimeProcessingAction. This entity has no
		/// string-based overloads here, so callers must supply an open reader. The reader is
		/// consumed and disposed, so it cannot be reused after the call.
		/// </summary>
		public static List<OverTimeProcessingAction> OverTimeProcessingAction(SqlDataReader rdr)
		{
			// The using block disposes the reader on every exit path, including an exception
			// thrown while mapping a row. A null reader is allowed here because using skips
			// Dispose for null.
			using(rdr)
			{
				// A null reader yields null, while a reader with no rows yields an empty list.
				// Callers need to handle both results.
				if (rdr == null) return null;
				List<OverTimeProcessingAction> recordList = new List<OverTimeProcessingAction>();

				// Read moves forward only. Each pass maps the current row and then advances, so
				// rows already consumed by the caller are skipped.
				while (rdr.Read())
				{

					// Each column is looked up by name through the SqlDataReader indexer. If the
					// query leaves out any listed column, the indexer throws
					// IndexOutOfRangeException. Required keys use the helpers that take a second
					// argument (0, "" or false). Audit fields and ParentFK use the ...Null
					// helpers, which take only the value. SortOrder is read as a string, not a
					// number.
					OverTimeProcessingAction record = new OverTimeProcessingAction
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"],0),
					 	ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
					 	ActionBy = Utils.GetDBInt32(rdr["ActionBy"],0),
					 	ActionRequired = Utils.GetDBString(rdr["ActionRequired"],""),
					 	ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"],0),
					 	DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"],0),
					 	SortOrder = Utils.GetDBString(rdr["SortOrder"],""),
					 	IsRequired = Utils.GetDBBool(rdr["IsRequired"],false),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],"")
					};
					// Records are added in the order the reader returns them. Any ordering
					// therefore has to come from the query's ORDER BY.
					recordList.Add(record);
				}

				// The list is returned from inside the using block, so the reader is disposed only
				// after the loop has finished.
				return recordList;
			}
		}
		/// <summary>
		/// Awaits Utils.V for the SQL and maps the result with the reader overload below. Row
		/// reading itself calls the synchronous Read, so only the Utils.V step is awaited.
		/// </summary>
		public static async Task<List<ParkingLocation>> ParkingLocation(String sql)
		{
			// This outer using and the inner one in the reader overload both dispose the same
			// object. The mapping finishes before either of them runs.
			using( var cmd = await Utils.V(sql) )
			{
				return ParkingLocation(cmd);
			}
		}
		/// <summary>
		/// Synchronous counterpart of ParkingLocation(String). It has no using of its own because
		/// the reader overload disposes what Utils.W returns.
		/// </summary>
		public static List<ParkingLocation> ParkingLocation_X(String sql)
		{
			return ParkingLocation(Utils.W(sql));
		}
		/// <summary>
		/// Same null, empty and disposal rules as the OverTimeProcessingAction mapper. A null
		/// reader returns null, and zero rows return an empty list.
		/// </summary>
		public static List<ParkingLocation> ParkingLocation(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<ParkingLocation> recordList = new List<ParkingLocation>();

				while (rdr.Read())
				{

					// ClosingDate and ClosingTime are both read as nullable DateTime values, one
					// column each. Each flag column uses false as the second argument to
					// GetDBBool.
					ParkingLocation record = new ParkingLocation
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"],0),
					 	ParkingCapacity = Utils.GetDBInt32(rdr["ParkingCapacity"],0),
					 	IsToiletAvailable = Utils.GetDBBool(rdr["IsToiletAvailable"],false),
					 	IsRestaurantAvailable = Utils.GetDBBool(rdr["IsRestaurantAvailable"],false),
					 	IsShoppingAvailable = Utils.GetDBBool(rdr["IsShoppingAvailable"],false),
					 	IsFuelStation = Utils.GetDBBool(rdr["IsFuelStation"],false),
					 	ClosingDate = Utils.GetDBDateTimeNull(rdr["ClosingDate"]),
					 	ClosingTime = Utils.GetDBDateTimeNull(rdr["ClosingTime"]),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],"")
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		/// <summary>
		/// Async entry point for ParkingLocationOwner. It awaits Utils.V and then delegates to the
		/// reader overload.
		/// </summary>
		public static async Task<List<ParkingLocationOwner>> ParkingLocationOwner(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return ParkingLocationOwner(cmd);
			}
		}
		public static List<ParkingLocationOwner> ParkingLocationOwner_X(String sql)
		{
			return ParkingLocationOwner(Utils.W(sql));
		}
		/// <summary>
		/// Maps owner rows. The reader is disposed when the method returns.
		/// </summary>
		public static List<ParkingLocationOwner> ParkingLocationOwner(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<ParkingLocationOwner> recordList = new List<ParkingLocationOwner>();

				while (rdr.Read())
				{

					// OwnershipStartDate is read with GetDBDateTime and no second argument, while
					// OwnershipEndDate uses the nullable helper. Only the end date is built to
					// hold no value.
					ParkingLocationOwner record = new ParkingLocationOwner
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	ParkingLocationFK = Utils.GetDBInt32(rdr["ParkingLocationFK"],0),
					 	OwnerManager = Utils.GetDBInt32(rdr["OwnerManager"],0),
					 	OwnershipStartDate = Utils.GetDBDateTime(rdr["OwnershipStartDate"]),
					 	OwnershipEndDate = Utils.GetDBDateTimeNull(rdr["OwnershipEndDate"]),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],"")
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayEntitlement>> PayEntitlement(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayEntitlement(cmd);
			}
		}
		public static List<PayEntitlement> PayEntitlement_X(String sql)
		{
			return PayEntitlement(Utils.W(sql));
		}
		/// <summary>
		/// Same mapping pattern as the other reader overloads: null in gives null out, and no rows
		/// gives an empty list.
		/// </summary>
		public static List<PayEntitlement> PayEntitlement(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayEntitlement> recordList = new List<PayEntitlement>();

				while (rdr.Read())
				{

					// This is the only mapper here that reads no SysRef column. A query feeding it
					// does not have to return SysRef, but it must still return SysRowVersion.
					PayEntitlement record = new PayEntitlement
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	PayEntitlementName = Utils.GetDBString(rdr["PayEntitlementName"],""),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGrade>> PayGrade(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGrade(cmd);
			}
		}
		public static List<PayGrade> PayGrade_X(String sql)
		{
			return PayGrade(Utils.W(sql));
		}
		/// <summary>
		/// Maps pay grade rows. The reader is disposed on return.
		/// </summary>
		public static List<PayGrade> PayGrade(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGrade> recordList = new List<PayGrade>();

				while (rdr.Read())
				{

					// GradeLevel and GradeStep go through GetDBByteNull. PayGradeEmployee reads
					// its own GradeLevel column with GetDBString instead, so the two columns are
					// not interchangeable. The NextHigher... fields and RankFK are nullable ints.
					PayGrade record = new PayGrade
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	GradeName = Utils.GetDBString(rdr["GradeName"],""),
					 	PayGroupFK = Utils.GetDBInt32Null(rdr["PayGroupFK"]),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],""),
					 	DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
					 	UserdataFK = Utils.GetDBInt32Null(rdr["UserdataFK"]),
					 	NextHigherStepWithinGrade = Utils.GetDBInt32Null(rdr["NextHigherStepWithinGrade"]),
					 	NextHigherGrade = Utils.GetDBInt32Null(rdr["NextHigherGrade"]),
					 	PaySalaryScaleFK = Utils.GetDBInt32Null(rdr["PaySalaryScaleFK"]),
					 	GradeLevel = Utils.GetDBByteNull(rdr["GradeLevel"]),
					 	GradeStep = Utils.GetDBByteNull(rdr["GradeStep"]),
					 	RankFK = Utils.GetDBInt32Null(rdr["RankFK"]),
					 	IsTaxFree = Utils.GetDBBool(rdr["IsTaxFree"],false)
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGradeAmount>> PayGradeAmount(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGradeAmount(cmd);
			}
		}
		public static List<PayGradeAmount> PayGradeAmount_X(String sql)
		{
			return PayGradeAmount(Utils.W(sql));
		}
		/// <summary>
		/// Maps grade amount rows. The reader is disposed on return.
		/// </summary>
		public static List<PayGradeAmount> PayGradeAmount(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGradeAmount> recordList = new List<PayGradeAmount>();

				while (rdr.Read())
				{

					// Amount uses GetDBDecimal with 0 as the second argument. StartDate is read
					// with GetDBDateTime and no second argument, while EndDate uses the nullable
					// helper.
					PayGradeAmount record = new PayGradeAmount
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	PayGradeFK = Utils.GetDBInt32(rdr["PayGradeFK"],0),
					 	PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"],0),
					 	Amount = Utils.GetDBDecimal(rdr["Amount"],0),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],""),
					 	StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
					 	EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"])
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGradeEmployee>> PayGradeEmployee(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGradeEmployee(cmd);
			}
		}
		public static List<PayGradeEmployee> PayGradeEmployee_X(String sql)
		{
			return PayGradeEmployee(Utils.W(sql));
		}
		/// <summary>
		/// Maps employee-to-grade rows. The reader is disposed on return.
		/// </summary>
		public static List<PayGradeEmployee> PayGradeEmployee(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGradeEmployee> recordList = new List<PayGradeEmployee>();

				while (rdr.Read())
				{

					// PayItemFK and EmployeePromotionsFK come last and use the nullable int
					// helper. GradeLevel here is a string, unlike the byte read in PayGrade.
					PayGradeEmployee record = new PayGradeEmployee
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"],0),
					 	PayGradeFK = Utils.GetDBInt32(rdr["PayGradeFK"],0),
					 	GradeLevel = Utils.GetDBString(rdr["GradeLevel"],""),
					 	StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
					 	EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],""),
					 	PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]),
					 	EmployeePromotionsFK = Utils.GetDBInt32Null(rdr["EmployeePromotionsFK"])
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGradeEntitlement>> PayGradeEntitlement(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGradeEntitlement(cmd);
			}
		}
		public static List<PayGradeEntitlement> PayGradeEntitlement_X(String sql)
		{
			return PayGradeEntitlement(Utils.W(sql));
		}
		/// <summary>
		/// Maps grade entitlement rows. The reader is disposed on return.
		/// </summary>
		public static List<PayGradeEntitlement> PayGradeEntitlement(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGradeEntitlement> recordList = new List<PayGradeEntitlement>();

				while (rdr.Read())
				{

					// Limit is read as an Int32 with 0 as the second argument. LimitBasis and
					// Notes are strings with "" as the second argument.
					PayGradeEntitlement record = new PayGradeEntitlement
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	PayGradeFK = Utils.GetDBInt32(rdr["PayGradeFK"],0),
					 	PayEntitlementFK = Utils.GetDBInt32(rdr["PayEntitlementFK"],0),
					 	FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"],0),
					 	Limit = Utils.GetDBInt32(rdr["Limit"],0),
					 	LimitBasis = Utils.GetDBString(rdr["LimitBasis"],""),
					 	Notes = Utils.GetDBString(rdr["Notes"],""),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],"")
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGradeEntitlementUtilised>> PayGradeEntitlementUtilised(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGradeEntitlementUtilised(cmd);
			}
		}
		public static List<PayGradeEntitlementUtilised> PayGradeEntitlementUtilised_X(String sql)
		{
			return PayGradeEntitlementUtilised(Utils.W(sql));
		}
		/// <summary>
		/// Maps rows recording entitlement use. The reader is disposed on return.
		/// </summary>
		public static List<PayGradeEntitlementUtilised> PayGradeEntitlementUtilised(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGradeEntitlementUtilised> recordList = new List<PayGradeEntitlementUtilised>();

				while (rdr.Read())
				{

					// AmountUtilised is a decimal with 0 as the second argument. DateUtilised uses
					// GetDBDateTime with no second argument, and PostingChartFK is nullable.
					PayGradeEntitlementUtilised record = new PayGradeEntitlementUtilised
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	PayGradeEntitlementFK = Utils.GetDBInt32(rdr["PayGradeEntitlementFK"],0),
					 	EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"],0),
					 	AmountUtilised = Utils.GetDBDecimal(rdr["AmountUtilised"],0),
					 	DateUtilised = Utils.GetDBDateTime(rdr["DateUtilised"]),
					 	PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
					 	Notes = Utils.GetDBString(rdr["Notes"],""),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],"")
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		public static async Task<List<PayGroup>> PayGroup(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayGroup(cmd);
			}
		}
		public static List<PayGroup> PayGroup_X(String sql)
		{
			return PayGroup(Utils.W(sql));
		}
		/// <summary>
		/// Maps pay group rows. The reader is disposed on return.
		/// </summary>
		public static List<PayGroup> PayGroup(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<PayGroup> recordList = new List<PayGroup>();

				while (rdr.Read())
				{

					// ParentFK goes through the nullable helper, so a group row can have no parent
					// value.
					PayGroup record = new PayGroup
					{
					 	EntryID = Utils.GetDBInt32(rdr["EntryID"],0),
					 	ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
					 	PayGroupName = Utils.GetDBString(rdr["PayGroupName"],""),
					 	CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					 	CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					 	UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					 	UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					 	IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
					 	SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
					 	SysRef = Utils.GetDBString(rdr["SysRef"],""),
					 	Email = Utils.GetDBString(rdr["Email"],""),
					 	DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
					 	UserdataFK = Utils.GetDBInt32Null(rdr["UserdataFK"])
					};
					recordList.Add(record);
				}

				return recordList;
			}
		}
		/// <summary>
		/// Async entry point for PayHistory. It awaits Utils.V and passes the result to the
		/// same-named overload, just like the other async methods.
		/// </summary>
		public static async Task<List<PayHistory>> PayHistory(String sql)
		{
			using( var cmd = await Utils.V(sql) )
			{
				return PayHistory(cmd);
			}
		}
		public static List<PayHistory> PayHistory_X(String sql)
		{
			// Synchronous path for PayHistory. It passes the result of Utils.W straight to the
			// same-named overload, with no using here.
			return PayHistory(Utils.W(sql));
		}
	}
}
