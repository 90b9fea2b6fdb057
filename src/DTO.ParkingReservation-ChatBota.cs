/*
 * Turns SQL Server result sets into lists of entity objects, one object per row, for parking
 * reservations, broadcast messages and several group, member and member-management tables, all as
 * static overloads on one partial class. Most entities have three entry points that share the same
 * row-mapping shape. An async method takes SQL text, runs W(sql) on the thread pool and maps the
 * rows itself. A synchronous _X method passes W(sql) to a reader overload, and the reader overload
 * maps an already open SqlDataReader. Every mapper reads columns by name and disposes the reader
 * it works on when it returns; it yields null only when that reader is null, and an empty list
 * when there are no rows.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

		/// <summary>
		/// Maps every row of the given reader to a ParkingReservation and disposes the reader
		/// afterwards, so the caller must not read from it again. Columns are looked up by name, so
		/// the result set may list them in any order but must contain each one named here.
		/// SqlDataReader's indexer throws IndexOutOfRangeException for a missing column, which
		/// aborts the whole call with no partial list returned.
		/// </summary>
		public static List<ParkingReservation> ParkingReservation(SqlDataReader rdr)
		{
			// A using block accepts a null reference and skips disposal, which is why the null
			// test can sit inside it. The reader is disposed whether the method returns normally
			// or an exception escapes the loop.
			using(rdr)
			{
				// Null is returned only for a missing reader. A reader with zero rows falls
				// through to the loop and comes back as an empty list, so callers must handle both
				// outcomes.
				if (rdr == null) return null;
				List<ParkingReservation> lst = new List<ParkingReservation>();
				// Only the first result set is consumed: Read advances row by row until it returns
				// false, and NextResult is never called. For example, a query yielding 3 rows
				// gives a list with Count 3, duplicate rows included, in the order the server sent
				// them.
				while (rdr.Read())
				{
					// EntryID and the required foreign keys use GetDBInt32 with 0 as the second
					// argument, and DateGranted uses GetDBDateTime with no second argument.
					// DateRevoked, BillDetailsFK and the audit columns go through the Null
					// variants. Keep each column's helper in step with its property when the
					// schema changes.
					ParkingReservation obj = new ParkingReservation {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParkingLocationFK = GetDBInt32(rdr["ParkingLocationFK"], 0),
						VehicleFK = GetDBInt32(rdr["VehicleFK"], 0),
						DateGranted = GetDBDateTime(rdr["DateGranted"]),
						DateRevoked = GetDBDateTimeNull(rdr["DateRevoked"]),
						BillDetailsFK = GetDBInt32Null(rdr["BillDetailsFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				// The list is returned from inside the using block, so disposal runs after the
				// return value is chosen. The list is unaffected because every row was already
				// copied into objects by the loop.
				return lst;
			}
		}

		/// <summary>
		/// The SQL text is passed unchanged to W, which Task.Run executes on a thread-pool thread
		/// so the caller is not blocked while it runs. Any exception thrown by W surfaces at the
		/// await, and row reading after the await is synchronous. This mapping repeats the
		/// SqlDataReader overload field for field, so a column that is added or renamed must be
		/// changed in both.
		/// </summary>
		public static async Task<List<BroadcastMessages>> BroadcastMessages(string sql)
		{
			// The reader produced by W belongs to this method and is disposed when the block ends,
			// whether the list is returned or the loop throws.
			using(var rdr = await Task.Run(() => W(sql)))
			{
				// A null from W gives a task whose result is null; an empty result set gives an
				// empty list instead.
				if (rdr == null) return null;
				List<BroadcastMessages> lst = new List<BroadcastMessages>();
				while (rdr.Read())
				{
					// EntryID is the only column read with GetDBInt32. The group links,
					// FrequencyFK, UserGroupFK and CustomerFK use GetDBInt32Null, and the
					// template, SQL, format and note text columns each receive an empty string as
					// the second argument.
					BroadcastMessages obj = new BroadcastMessages {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						NoncorporateGroupFK = GetDBInt32Null(rdr["NoncorporateGroupFK"]),
						CorporateGroupFK = GetDBInt32Null(rdr["CorporateGroupFK"]),
						CustomerGroupFK = GetDBInt32Null(rdr["CustomerGroupFK"]),
						EmployeeGroupFK = GetDBInt32Null(rdr["EmployeeGroupFK"]),
						MessageName = GetDBString(rdr["MessageName"], ""),
						EmailTemplateFile = GetDBString(rdr["EmailTemplateFile"], ""),
						SmsTemplateFile = GetDBString(rdr["SmsTemplateFile"], ""),
						EmailSql = GetDBString(rdr["EmailSql"], ""),
						SmsSql = GetDBString(rdr["SmsSql"], ""),
						AttachmentFormat = GetDBString(rdr["AttachmentFormat"], ""),
						FrequencyFK = GetDBInt32Null(rdr["FrequencyFK"]),
						LastSentDate = GetDBDateTimeNull(rdr["LastSentDate"]),
						IsColumnarFormat = GetDBBool(rdr["IsColumnarFormat"], false),
						IsEnabled = GetDBBool(rdr["IsEnabled"], false),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						UserGroupFK = GetDBInt32Null(rdr["UserGroupFK"]),
						CustomerFK = GetDBInt32Null(rdr["CustomerFK"]),
						StartDate = GetDBDateTimeNull(rdr["StartDate"]),
						StopDate = GetDBDateTimeNull(rdr["StopDate"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		/// <summary>
		/// Synchronous variant: evaluates W(sql) on the calling thread and hands the reader to the
		/// SqlDataReader overload below, which takes over its disposal. The null and empty cases
		/// therefore match those of the async method.
		/// </summary>
		public static List<BroadcastMessages> BroadcastMessages_X(string sql)
		{
			return BroadcastMessages( W(sql) );
		}
		

		/// <summary>
		/// Maps a reader that has already been executed. The caller gives up ownership, because the
		/// reader is disposed here on return.
		/// </summary>
		public static List<BroadcastMessages> BroadcastMessages(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<BroadcastMessages> lst = new List<BroadcastMessages>();
				// Each row becomes a new object even when its values repeat an earlier row;
				// nothing is merged or filtered, including rows whose IsDeleted column is true.
				while (rdr.Read())
				{
					BroadcastMessages obj = new BroadcastMessages {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						NoncorporateGroupFK = GetDBInt32Null(rdr["NoncorporateGroupFK"]),
						CorporateGroupFK = GetDBInt32Null(rdr["CorporateGroupFK"]),
						CustomerGroupFK = GetDBInt32Null(rdr["CustomerGroupFK"]),
						EmployeeGroupFK = GetDBInt32Null(rdr["EmployeeGroupFK"]),
						MessageName = GetDBString(rdr["MessageName"], ""),
						EmailTemplateFile = GetDBString(rdr["EmailTemplateFile"], ""),
						SmsTemplateFile = GetDBString(rdr["SmsTemplateFile"], ""),
						EmailSql = GetDBString(rdr["EmailSql"], ""),
						SmsSql = GetDBString(rdr["SmsSql"], ""),
						AttachmentFormat = GetDBString(rdr["AttachmentFormat"], ""),
						FrequencyFK = GetDBInt32Null(rdr["FrequencyFK"]),
						LastSentDate = GetDBDateTimeNull(rdr["LastSentDate"]),
						IsColumnarFormat = GetDBBool(rdr["IsColumnarFormat"], false),
						IsEnabled = GetDBBool(rdr["IsEnabled"], false),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						UserGroupFK = GetDBInt32Null(rdr["UserGroupFK"]),
						CustomerFK = GetDBInt32Null(rdr["CustomerFK"]),
						StartDate = GetDBDateTimeNull(rdr["StartDate"]),
						StopDate = GetDBDateTimeNull(rdr["StopDate"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// Same flow as the async BroadcastMessages method: W(sql) runs on the thread pool, then
		/// rows are mapped by column name into CorporateGroup objects. The result is null only for
		/// a null reader.
		/// </summary>
		public static async Task<List<CorporateGroup>> CorporateGroup(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CorporateGroup> lst = new List<CorporateGroup>();
				while (rdr.Read())
				{
					// ParentFK, DepartmentFK and BelongsTo go through GetDBInt32Null, while the
					// name, MemberSql, Notes and Email text columns get an empty string as the
					// second argument. The reader overload below must list the same columns.
					CorporateGroup obj = new CorporateGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						CorporateGroupName = GetDBString(rdr["CorporateGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						BelongsTo = GetDBInt32Null(rdr["BelongsTo"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		/// <summary>
		/// Runs W(sql) synchronously and passes its reader to the CorporateGroup reader overload,
		/// which disposes it.
		/// </summary>
		public static List<CorporateGroup> CorporateGroup_X(string sql)
		{
			return CorporateGroup( W(sql) );
		}
		

		/// <summary>
		/// The column list here must stay identical to the async CorporateGroup mapping above, or
		/// the two entry points will return differently filled objects.
		/// </summary>
		public static List<CorporateGroup> CorporateGroup(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CorporateGroup> lst = new List<CorporateGroup>();
				while (rdr.Read())
				{
					CorporateGroup obj = new CorporateGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						CorporateGroupName = GetDBString(rdr["CorporateGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						BelongsTo = GetDBInt32Null(rdr["BelongsTo"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// CorporateFK and CorporateGroupFK are read with GetDBInt32 and 0 rather than the Null
		/// helper, so they are handled like EntryID and unlike the audit columns.
		/// </summary>
		public static async Task<List<CorporateGroupMembers>> CorporateGroupMembers(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CorporateGroupMembers> lst = new List<CorporateGroupMembers>();
				while (rdr.Read())
				{
					CorporateGroupMembers obj = new CorporateGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CorporateFK = GetDBInt32(rdr["CorporateFK"], 0),
						CorporateGroupFK = GetDBInt32(rdr["CorporateGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<CorporateGroupMembers> CorporateGroupMembers_X(string sql)
		{
			return CorporateGroupMembers( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for CorporateGroupMembers: it owns and disposes the reader, and returns
		/// null only when the reader is null.
		/// </summary>
		public static List<CorporateGroupMembers> CorporateGroupMembers(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CorporateGroupMembers> lst = new List<CorporateGroupMembers>();
				while (rdr.Read())
				{
					CorporateGroupMembers obj = new CorporateGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CorporateFK = GetDBInt32(rdr["CorporateFK"], 0),
						CorporateGroupFK = GetDBInt32(rdr["CorporateGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// DateStarted is read with GetDBDateTime and DateStopped with GetDBDateTimeNull, so
		/// DateStopped is the only date besides the audit dates that goes through the Null variant.
		/// CorporateGroupMembersFK and DepartmentFK both use GetDBInt32 with 0.
		/// </summary>
		public static async Task<List<CorporateGroupMembersManagement>> CorporateGroupMembersManagement(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CorporateGroupMembersManagement> lst = new List<CorporateGroupMembersManagement>();
				while (rdr.Read())
				{
					CorporateGroupMembersManagement obj = new CorporateGroupMembersManagement {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CorporateGroupMembersFK = GetDBInt32(rdr["CorporateGroupMembersFK"], 0),
						DepartmentFK = GetDBInt32(rdr["DepartmentFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<CorporateGroupMembersManagement> CorporateGroupMembersManagement_X(string sql)
		{
			return CorporateGroupMembersManagement( W(sql) );
		}
		

		/// <summary>
		/// Same mapping as the async CorporateGroupMembersManagement method, so both must change
		/// together when a column changes.
		/// </summary>
		public static List<CorporateGroupMembersManagement> CorporateGroupMembersManagement(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CorporateGroupMembersManagement> lst = new List<CorporateGroupMembersManagement>();
				while (rdr.Read())
				{
					CorporateGroupMembersManagement obj = new CorporateGroupMembersManagement {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CorporateGroupMembersFK = GetDBInt32(rdr["CorporateGroupMembersFK"], 0),
						DepartmentFK = GetDBInt32(rdr["DepartmentFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// CustomerGroup matches CorporateGroup column for column except for the name column,
		/// CustomerGroupName. Its async, _X and reader overloads follow the same disposal and null
		/// rules.
		/// </summary>
		public static async Task<List<CustomerGroup>> CustomerGroup(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CustomerGroup> lst = new List<CustomerGroup>();
				while (rdr.Read())
				{
					CustomerGroup obj = new CustomerGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						CustomerGroupName = GetDBString(rdr["CustomerGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						BelongsTo = GetDBInt32Null(rdr["BelongsTo"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<CustomerGroup> CustomerGroup_X(string sql)
		{
			return CustomerGroup( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for CustomerGroup; the reader passed in is consumed to its last row and
		/// disposed before returning.
		/// </summary>
		public static List<CustomerGroup> CustomerGroup(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CustomerGroup> lst = new List<CustomerGroup>();
				while (rdr.Read())
				{
					CustomerGroup obj = new CustomerGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						CustomerGroupName = GetDBString(rdr["CustomerGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						BelongsTo = GetDBInt32Null(rdr["BelongsTo"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// Shaped like CorporateGroupMembers, with CustomerFK and CustomerGroupFK read by
		/// GetDBInt32 and 0.
		/// </summary>
		public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CustomerGroupMembers> lst = new List<CustomerGroupMembers>();
				while (rdr.Read())
				{
					CustomerGroupMembers obj = new CustomerGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CustomerFK = GetDBInt32(rdr["CustomerFK"], 0),
						CustomerGroupFK = GetDBInt32(rdr["CustomerGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<CustomerGroupMembers> CustomerGroupMembers_X(string sql)
		{
			return CustomerGroupMembers( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for CustomerGroupMembers; the reader is disposed here, so callers must
		/// not reuse it afterwards.
		/// </summary>
		public static List<CustomerGroupMembers> CustomerGroupMembers(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CustomerGroupMembers> lst = new List<CustomerGroupMembers>();
				while (rdr.Read())
				{
					CustomerGroupMembers obj = new CustomerGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CustomerFK = GetDBInt32(rdr["CustomerFK"], 0),
						CustomerGroupFK = GetDBInt32(rdr["CustomerGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// Uses the same column set as the corporate management mapping, with
		/// CustomerGroupMembersFK in place of CorporateGroupMembersFK.
		/// </summary>
		public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<CustomerGroupMembersManagement> lst = new List<CustomerGroupMembersManagement>();
				while (rdr.Read())
				{
					CustomerGroupMembersManagement obj = new CustomerGroupMembersManagement {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CustomerGroupMembersFK = GetDBInt32(rdr["CustomerGroupMembersFK"], 0),
						DepartmentFK = GetDBInt32(rdr["DepartmentFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<CustomerGroupMembersManagement> CustomerGroupMembersManagement_X(string sql)
		{
			return CustomerGroupMembersManagement( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for CustomerGroupMembersManagement; its column list must stay identical
		/// to the async version above.
		/// </summary>
		public static List<CustomerGroupMembersManagement> CustomerGroupMembersManagement(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<CustomerGroupMembersManagement> lst = new List<CustomerGroupMembersManagement>();
				while (rdr.Read())
				{
					CustomerGroupMembersManagement obj = new CustomerGroupMembersManagement {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CustomerGroupMembersFK = GetDBInt32(rdr["CustomerGroupMembersFK"], 0),
						DepartmentFK = GetDBInt32(rdr["DepartmentFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// EmployeeGroup differs from the corporate and customer group mappings only in its last
		/// column: it reads UserdataFK where those read BelongsTo.
		/// </summary>
		public static async Task<List<EmployeeGroup>> EmployeeGroup(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<EmployeeGroup> lst = new List<EmployeeGroup>();
				while (rdr.Read())
				{
					EmployeeGroup obj = new EmployeeGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						EmployeeGroupName = GetDBString(rdr["EmployeeGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						UserdataFK = GetDBInt32Null(rdr["UserdataFK"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<EmployeeGroup> EmployeeGroup_X(string sql)
		{
			return EmployeeGroup( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for EmployeeGroup, kept in step with the async mapping above column for
		/// column.
		/// </summary>
		public static List<EmployeeGroup> EmployeeGroup(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<EmployeeGroup> lst = new List<EmployeeGroup>();
				while (rdr.Read())
				{
					EmployeeGroup obj = new EmployeeGroup {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ParentFK = GetDBInt32Null(rdr["ParentFK"]),
						EmployeeGroupName = GetDBString(rdr["EmployeeGroupName"], ""),
						DepartmentFK = GetDBInt32Null(rdr["DepartmentFK"]),
						MemberSql = GetDBString(rdr["MemberSql"], ""),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
						Email = GetDBString(rdr["Email"], ""),
						UserdataFK = GetDBInt32Null(rdr["UserdataFK"]),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

		/// <summary>
		/// EmployeeFK and EmployeeGroupFK are read by GetDBInt32 with 0, like the key columns of
		/// the other member mappings.
		/// </summary>
		public static async Task<List<EmployeeGroupMembers>> EmployeeGroupMembers(string sql)
		{
			using(var rdr = await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<EmployeeGroupMembers> lst = new List<EmployeeGroupMembers>();
				while (rdr.Read())
				{
					EmployeeGroupMembers obj = new EmployeeGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						EmployeeFK = GetDBInt32(rdr["EmployeeFK"], 0),
						EmployeeGroupFK = GetDBInt32(rdr["EmployeeGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}
		public static List<EmployeeGroupMembers> EmployeeGroupMembers_X(string sql)
		{
			return EmployeeGroupMembers( W(sql) );
		}
		

		/// <summary>
		/// Reader overload for EmployeeGroupMembers; it disposes the reader and returns an empty
		/// list when there are no rows.
		/// </summary>
		public static List<EmployeeGroupMembers> EmployeeGroupMembers(SqlDataReader rdr)
		{
			using(rdr)
			{
				if (rdr == null) return null;
				List<EmployeeGroupMembers> lst = new List<EmployeeGroupMembers>();
				while (rdr.Read())
				{
					EmployeeGroupMembers obj = new EmployeeGroupMembers {
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						EmployeeFK = GetDBInt32(rdr["EmployeeFK"], 0),
						EmployeeGroupFK = GetDBInt32(rdr["EmployeeGroupFK"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], ""),
					};
					lst.Add(obj);
				}
				return lst;
			}
		}

        /// <summary>
        /// Runs W(sql) on the thread pool and adds one ChatBota object per row read. It returns
        /// null for a null reader and an empty list when there are no rows.
        /// </summary>
        public static async Task<List<ChatBota>> ChatBota(string sql)
        {
			using(var rdr=await Task.Run(() => W(sql)))
			{
				if (rdr == null) return null;
				List<ChatBota> lst = new List<ChatBota>();
				while(rdr.Read())
				{
					lst.Add(new ChatBota {  
					});
				}
				return lst;
			}
        }
		/// <summary>
		/// Synchronous counterpart: W(sql) is evaluated on the calling thread and its result is
		/// passed to another ChatBota overload, whose list is returned as is.
		/// </summary>
		public static List<ChatBota> ChatBota_X(string sql) { return ChatBota(W( sql)); }

    }
}
