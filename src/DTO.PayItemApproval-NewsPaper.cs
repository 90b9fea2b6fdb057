/*
 * Maps query result rows into lists of typed records, with one group of methods per record type.
 * Each group has an async method that awaits a reader from Utils.V for the given SQL text, and an
 * _X method that takes a reader from Utils.W and hands it to an overload accepting a
 * SqlDataReader. Both paths walk the rows in order and copy each named column into a new object
 * through the Utils.GetDB helpers. A null reader yields null, while a reader with no rows yields
 * an empty list, so callers must tell the two apart. Where a type has both mappings, they repeat
 * the same assignments, so a column change must be made in both.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public static partial class DTO {
		/// <summary>
		/// Only getting the reader is awaited; the rows are then advanced with the synchronous
		/// Read, so reading the rows themselves does not yield back to the caller.
		/// </summary>
		public static async Task<List<PayItemApproval>> PayItemApproval(string sql) {
			// The using block disposes the reader on every exit, including when a column lookup
			// throws partway through the rows. C# allows a using over a null value, which is why
			// the null check can sit inside the block.
			using (var rdr = await Utils.V(sql)) {
				// A null reader is passed on as a null list, not an empty one, so a caller that
				// loops over the result must check for null first.
				if (rdr == null) return null;
				// The list starts empty, so a query that matches no rows returns a list with Count
				// 0 rather than null.
				var s = new List<PayItemApproval>();
				// Read returns false once the rows run out. Rows are appended in the order the
				// reader gives them, with no sorting or removal of duplicates. For example, rows
				// with EntryID 7, 3 and 7 give a three-item list in that order, holding both 7s.
				while (rdr.Read()) {
					// Every column named here must be present in the SQL's select list under the
					// same name. The audit columns CreatedBy, CreatedOn, UpdatedBy and UpdatedOn
					// go through the Null helpers, while the key, year, month and flag columns go
					// through the plain helpers.
					var r = new PayItemApproval {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"]),
						EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
						pYear = Utils.GetDBInt32(rdr["pYear"]),
						pMonth = Utils.GetDBInt32(rdr["pMonth"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					// A fresh object is built for each row, so no two list entries share an
					// instance.
					s.Add( r);
				}
				// The list is returned from inside the using block, so the reader is disposed as
				// the method leaves and the caller keeps only the list.
				return s;
			}
		}

		/// <summary>
		/// Synchronous path: the reader from Utils.W goes straight to the overload below, which
		/// takes ownership of it and disposes it.
		/// </summary>
		public static List<PayItemApproval> PayItemApproval_X(string sql) => PayItemApproval(Utils.W(sql));
		/// <summary>
		/// Reader-based twin of the async mapping above. It builds the same PayItemApproval objects
		/// from the same column names, so the two assignment lists must stay in step.
		/// </summary>
		public static List<PayItemApproval> PayItemApproval(SqlDataReader rdr) {
			// The using block disposes the reader passed in even though this method did not open
			// it, so a caller must not read from that reader after this call returns.
			using (rdr) {
				// A null argument gives a null result rather than an empty list, matching the
				// async overload.
				if (rdr == null) return null;
				var s = new List<PayItemApproval>();
				while (rdr.Read()) {
					// The SqlDataReader indexer throws IndexOutOfRangeException for a column name
					// that is not in the result. That ends the whole call with no partial list,
					// although the reader is still disposed.
					var r = new PayItemApproval {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						PayItemFK = Utils.GetDBInt32(rdr["PayItemFK"]),
						EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
						pYear = Utils.GetDBInt32(rdr["pYear"]),
						pMonth = Utils.GetDBInt32(rdr["pMonth"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					// Each row adds exactly one entry, so the list Count equals the number of rows
					// read.
					s.Add( r);
				}
				// Returning here leaves the using block, so the reader is closed before the caller
				// sees the list.
				return s;
			}
		}
		/// <summary>
		/// Maps CacCapitalAllotmentPayment rows. DatePaid is read with the plain date helper and
		/// AmountPaid with the decimal helper, while SourceOfCapital is one of the columns read
		/// with a Null helper, alongside the audit columns.
		/// </summary>
		public static async Task<List<CacCapitalAllotmentPayment>> CacCapitalAllotmentPayment(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<CacCapitalAllotmentPayment>();
				while (rdr.Read()) {
					// QuantityPaidFor and AmountPaid are read separately, and nothing here checks
					// that one matches the other.
					var r = new CacCapitalAllotmentPayment {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						CacCapitalAllotmentFK = Utils.GetDBInt32(rdr["CacCapitalAllotmentFK"]),
						DatePaid = Utils.GetDBDateTime(rdr["DatePaid"]),
						QuantityPaidFor = Utils.GetDBInt32(rdr["QuantityPaidFor"]),
						AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"]),
						PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
						IsPaidInKind = Utils.GetDBBool(rdr["IsPaidInKind"]),
						NotesOnConsideration = Utils.GetDBString(rdr["NotesOnConsideration"]),
						SourceOfCapital = Utils.GetDBInt32Null(rdr["SourceOfCapital"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Same synchronous route as the other _X methods: Utils.W supplies the reader, and the
		/// overload below disposes it.
		/// </summary>
		public static List<CacCapitalAllotmentPayment> CacCapitalAllotmentPayment_X(string sql) => CacCapitalAllotmentPayment(Utils.W(sql));
		/// <summary>
		/// Must list the same columns as the async CacCapitalAllotmentPayment mapping above,
		/// including IsPaidInKind and NotesOnConsideration.
		/// </summary>
		public static List<CacCapitalAllotmentPayment> CacCapitalAllotmentPayment(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<CacCapitalAllotmentPayment>();
				while (rdr.Read()) {
					var r = new CacCapitalAllotmentPayment {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						CacCapitalAllotmentFK = Utils.GetDBInt32(rdr["CacCapitalAllotmentFK"]),
						DatePaid = Utils.GetDBDateTime(rdr["DatePaid"]),
						QuantityPaidFor = Utils.GetDBInt32(rdr["QuantityPaidFor"]),
						AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"]),
						PaymentRef = Utils.GetDBString(rdr["PaymentRef"]),
						IsPaidInKind = Utils.GetDBBool(rdr["IsPaidInKind"]),
						NotesOnConsideration = Utils.GetDBString(rdr["NotesOnConsideration"]),
						SourceOfCapital = Utils.GetDBInt32Null(rdr["SourceOfCapital"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps DeploymentPayrollApproval rows. IsApproved is read with the same bool helper as
		/// IsDeleted, and both foreign keys use the plain int helper.
		/// </summary>
		public static async Task<List<DeploymentPayrollApproval>> DeploymentPayrollApproval(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<DeploymentPayrollApproval>();
				while (rdr.Read()) {
					var r = new DeploymentPayrollApproval {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						DeploymentFK = Utils.GetDBInt32(rdr["DeploymentFK"]),
						PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"]),
						IsApproved = Utils.GetDBBool(rdr["IsApproved"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart: the reader comes from Utils.W and is disposed by the overload
		/// below.
		/// </summary>
		public static List<DeploymentPayrollApproval> DeploymentPayrollApproval_X(string sql) => DeploymentPayrollApproval(Utils.W(sql));
		/// <summary>
		/// Mirrors the async DeploymentPayrollApproval mapping field for field.
		/// </summary>
		public static List<DeploymentPayrollApproval> DeploymentPayrollApproval(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<DeploymentPayrollApproval>();
				while (rdr.Read()) {
					var r = new DeploymentPayrollApproval {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						DeploymentFK = Utils.GetDBInt32(rdr["DeploymentFK"]),
						PayRollProcessFK = Utils.GetDBInt32(rdr["PayRollProcessFK"]),
						IsApproved = Utils.GetDBBool(rdr["IsApproved"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps EmployeeSkills rows, which carry only EmployeeFK and SkillsFK besides the audit
		/// columns. A repeated pair in the result becomes two separate entries.
		/// </summary>
		public static async Task<List<EmployeeSkills>> EmployeeSkills(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<EmployeeSkills>();
				while (rdr.Read()) {
					var r = new EmployeeSkills {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
						SkillsFK = Utils.GetDBInt32(rdr["SkillsFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<EmployeeSkills> EmployeeSkills_X(string sql) => EmployeeSkills(Utils.W(sql));
		/// <summary>
		/// Same column list as the async EmployeeSkills mapping; both must change together.
		/// </summary>
		public static List<EmployeeSkills> EmployeeSkills(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<EmployeeSkills>();
				while (rdr.Read()) {
					var r = new EmployeeSkills {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
						SkillsFK = Utils.GetDBInt32(rdr["SkillsFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps Skills rows. Unlike most mappings here, it reads no SysRef column, so the SQL for
		/// this type need not select one.
		/// </summary>
		public static async Task<List<Skills>> Skills(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<Skills>();
				while (rdr.Read()) {
					// SkillsName and Abbrev go through the string helper, and nothing here
					// requires either to be filled in or unique.
					var r = new Skills {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						SkillsName = Utils.GetDBString(rdr["SkillsName"]),
						Abbrev = Utils.GetDBString(rdr["Abbrev"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<Skills> Skills_X(string sql) => Skills(Utils.W(sql));
		/// <summary>
		/// Also skips SysRef, matching the async Skills mapping above.
		/// </summary>
		public static List<Skills> Skills(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<Skills>();
				while (rdr.Read()) {
					var r = new Skills {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						SkillsName = Utils.GetDBString(rdr["SkillsName"]),
						Abbrev = Utils.GetDBString(rdr["Abbrev"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps SkillsRank rows. PayGradeStartFK and PayGradeEndFK are read independently, and
		/// nothing here checks how the two relate.
		/// </summary>
		public static async Task<List<SkillsRank>> SkillsRank(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<SkillsRank>();
				while (rdr.Read()) {
					var r = new SkillsRank {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						SkillsFK = Utils.GetDBInt32(rdr["SkillsFK"]),
						RankFK = Utils.GetDBInt32(rdr["RankFK"]),
						PayGradeStartFK = Utils.GetDBInt32(rdr["PayGradeStartFK"]),
						PayGradeEndFK = Utils.GetDBInt32(rdr["PayGradeEndFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<SkillsRank> SkillsRank_X(string sql) => SkillsRank(Utils.W(sql));
		/// <summary>
		/// Same five foreign-key and audit columns as the async SkillsRank mapping.
		/// </summary>
		public static List<SkillsRank> SkillsRank(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<SkillsRank>();
				while (rdr.Read()) {
					var r = new SkillsRank {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						SkillsFK = Utils.GetDBInt32(rdr["SkillsFK"]),
						RankFK = Utils.GetDBInt32(rdr["RankFK"]),
						PayGradeStartFK = Utils.GetDBInt32(rdr["PayGradeStartFK"]),
						PayGradeEndFK = Utils.GetDBInt32(rdr["PayGradeEndFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps CustomerBankTsa rows. The name column is looked up as Clientname, spelled this way,
		/// while LoanReconciliation below looks up ClientName, so each query must use the spelling
		/// its mapping asks for.
		/// </summary>
		public static async Task<List<CustomerBankTsa>> CustomerBankTsa(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<CustomerBankTsa>();
				while (rdr.Read()) {
					// CustomerFK, BankFK and CustomerBankAccountFK all use the plain int helper,
					// unlike the nullable foreign keys in some other mappings here.
					var r = new CustomerBankTsa {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
						BankFK = Utils.GetDBInt32(rdr["BankFK"]),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
						Clientname = Utils.GetDBString(rdr["Clientname"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<CustomerBankTsa> CustomerBankTsa_X(string sql) => CustomerBankTsa(Utils.W(sql));
		/// <summary>
		/// Repeats the async CustomerBankTsa mapping, including the Clientname spelling.
		/// </summary>
		public static List<CustomerBankTsa> CustomerBankTsa(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<CustomerBankTsa>();
				while (rdr.Read()) {
					var r = new CustomerBankTsa {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"]),
						BankFK = Utils.GetDBInt32(rdr["BankFK"]),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
						Clientname = Utils.GetDBString(rdr["Clientname"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps AddressLga rows. AddressStateFK uses the plain int helper, and LocalGovtArea and
		/// Notes go through the string helper.
		/// </summary>
		public static async Task<List<AddressLga>> AddressLga(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<AddressLga>();
				while (rdr.Read()) {
					var r = new AddressLga {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						AddressStateFK = Utils.GetDBInt32(rdr["AddressStateFK"]),
						LocalGovtArea = Utils.GetDBString(rdr["LocalGovtArea"]),
						Notes = Utils.GetDBString(rdr["Notes"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<AddressLga> AddressLga_X(string sql) => AddressLga(Utils.W(sql));
		/// <summary>
		/// Same columns as the async AddressLga mapping.
		/// </summary>
		public static List<AddressLga> AddressLga(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<AddressLga>();
				while (rdr.Read()) {
					var r = new AddressLga {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						AddressStateFK = Utils.GetDBInt32(rdr["AddressStateFK"]),
						LocalGovtArea = Utils.GetDBString(rdr["LocalGovtArea"]),
						Notes = Utils.GetDBString(rdr["Notes"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps AddressWard rows. AddressLgaFK uses the plain int helper, and WardName and Notes go
		/// through the string helper.
		/// </summary>
		public static async Task<List<AddressWard>> AddressWard(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<AddressWard>();
				while (rdr.Read()) {
					var r = new AddressWard {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						AddressLgaFK = Utils.GetDBInt32(rdr["AddressLgaFK"]),
						WardName = Utils.GetDBString(rdr["WardName"]),
						Notes = Utils.GetDBString(rdr["Notes"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<AddressWard> AddressWard_X(string sql) => AddressWard(Utils.W(sql));
		/// <summary>
		/// Same columns as the async AddressWard mapping.
		/// </summary>
		public static List<AddressWard> AddressWard(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<AddressWard>();
				while (rdr.Read()) {
					var r = new AddressWard {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						AddressLgaFK = Utils.GetDBInt32(rdr["AddressLgaFK"]),
						WardName = Utils.GetDBString(rdr["WardName"]),
						Notes = Utils.GetDBString(rdr["Notes"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps ExpenseType rows, which have only a name besides the key and audit columns. Like
		/// Skills, it reads no SysRef column.
		/// </summary>
		public static async Task<List<ExpenseType>> ExpenseType(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<ExpenseType>();
				while (rdr.Read()) {
					var r = new ExpenseType {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						ExpenseTypeName = Utils.GetDBString(rdr["ExpenseTypeName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<ExpenseType> ExpenseType_X(string sql) => ExpenseType(Utils.W(sql));
		/// <summary>
		/// Also omits SysRef, matching the async ExpenseType mapping.
		/// </summary>
		public static List<ExpenseType> ExpenseType(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<ExpenseType>();
				while (rdr.Read()) {
					var r = new ExpenseType {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						ExpenseTypeName = Utils.GetDBString(rdr["ExpenseTypeName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps LoanReconciliation rows. IceCheckFK, IcePaymentFK, ObjectsFK and Eid are read with
		/// the Null int helper, while CustomerBankAccountFK and Amount use the plain helpers.
		/// </summary>
		public static async Task<List<LoanReconciliation>> LoanReconciliation(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<LoanReconciliation>();
				while (rdr.Read()) {
					// Amount goes through the decimal helper, the same one used for AmountPaid in
					// the capital allotment mapping above.
					var r = new LoanReconciliation {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						Amount = Utils.GetDBDecimal(rdr["Amount"]),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
						ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
						Eid = Utils.GetDBInt32Null(rdr["Eid"]),
						ClientName = Utils.GetDBString(rdr["ClientName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Synchronous counterpart, using a reader from Utils.W.
		/// </summary>
		public static List<LoanReconciliation> LoanReconciliation_X(string sql) => LoanReconciliation(Utils.W(sql));
		/// <summary>
		/// Must keep the same nullable and plain helper choices as the async LoanReconciliation
		/// mapping.
		/// </summary>
		public static List<LoanReconciliation> LoanReconciliation(SqlDataReader rdr) {
			using (rdr) {
				if (rdr == null) return null;
				var s = new List<LoanReconciliation>();
				while (rdr.Read()) {
					var r = new LoanReconciliation {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						Amount = Utils.GetDBDecimal(rdr["Amount"]),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
						ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
						Eid = Utils.GetDBInt32Null(rdr["Eid"]),
						ClientName = Utils.GetDBString(rdr["ClientName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					s.Add( r);
				}
				return s;
			}
		}
		/// <summary>
		/// Maps NewsPaper rows. ConfidentialClassificationFK uses the plain int helper, while the
		/// five foreign keys EmployeeStatusFK, EmployeeClassDivisionFK, EmployeeClassSubDivisionFK,
		/// EmployeeClassFK and EmailAddressEmployeeTypeFK use the Null helper. No SysRef column is
		/// read.
		/// </summary>
		public static async Task<List<NewsPaper>> NewsPaper(string sql) {
			using (var rdr = await Utils.V(sql)) {
				if (rdr == null) return null;
				var s = new List<NewsPaper>();
				while (rdr.Read()) {
					// Title and Body go through the string helper, and Body is read whole for each
					// row, so a query over many rows loads every body into the list.
					var r = new NewsPaper {
						EntryID = Utils.GetDBInt32(rdr["EntryID"]),
						Title = Utils.GetDBString(rdr["Title"]),
						Body = Utils.GetDBString(rdr["Body"]),
						ConfidentialClassificationFK = Utils.GetDBInt32(rdr["ConfidentialClassificationFK"]),
						EmployeeStatusFK = Utils.GetDBInt32Null(rdr["EmployeeStatusFK"]),
						EmployeeClassDivisionFK = Utils.GetDBInt32Null(rdr["EmployeeClassDivisionFK"]),
						EmployeeClassSubDivisionFK = Utils.GetDBInt32Null(rdr["EmployeeClassSubDivisionFK"]),
						EmployeeClassFK = Utils.GetDBInt32Null(rdr["EmployeeClassFK"]),
						EmailAddressEmployeeTypeFK = Utils.GetDBInt32Null(rdr["EmailAddressEmployeeTypeFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
					};
					s.Add( r);
				}
				return s;
			}
		}

		/// <summary>
		/// Hands the reader from Utils.W to the NewsPaper overload that accepts a reader, so the
		/// result follows that overload's handling of null and empty readers.
		/// </summary>
		public static List<NewsPaper> NewsPaper_X(string sql) => NewsPaper(Utils.W(sql));
	}
}
