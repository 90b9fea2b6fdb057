/*
 * Maps SQL Server result rows into lists of billing and payroll record objects, with one group of
 * methods per record type inside the partial DTO class. A record type has up to three overloads:
 * an async one that awaits MyCode.Utils.V with the SQL text, a synchronous _X one that passes
 * whatever MyCode.Utils.W returns, and a reader overload that does all the mapping. The first two
 * only obtain a reader and delegate. The reader overload takes over the reader, reads it
 * forward-only to the end, copies each named column through a MyCode.Utils.GetDB* helper into a
 * new object, and disposes the reader on exit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	public static partial class DTO {
		/// <summary>
		/// Runs the query asynchronously under the "albeVo" name, then reads the rows
		/// synchronously through the reader overload. The sql text is passed on unchanged.
		/// </summary>
		public static async Task<List<BillingServiceRecurring>> BillingServiceRecurring(string sql) {
			// The awaited reader goes to the overload taking SqlDataReader, which becomes
			// responsible for disposing it; this method does nothing further with the reader after
			// that call.
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return BillingServiceRecurring(rdr);
		}

		/// <summary>
		/// The _X suffix is required because C# cannot overload two methods that differ only in
		/// return type, and both this and the async version take a single string. Nothing is
		/// awaited, so whatever W(sql) returns goes straight into the reader overload.
		/// </summary>
		public static List<BillingServiceRecurring> BillingServiceRecurring_X(string sql) {
			return BillingServiceRecurring(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Overload resolution picks this method over the string overload by argument type. A
		/// literal null argument would be ambiguous between the two and fail to compile, so a
		/// caller holding a possibly null reader must pass it through a typed SqlDataReader
		/// variable.
		/// </summary>
		public static List<BillingServiceRecurring> BillingServiceRecurring(SqlDataReader rdr) {
			// C# allows a null value in a using statement; disposal is simply skipped. Otherwise
			// the reader is closed when the block exits, whether through one of the returns below
			// or through an exception thrown while a row is being mapped.
			using(rdr) {
				// Null and empty are different results: no reader gives null, while a reader with
				// zero rows gives an empty list. A caller that iterates the result directly must
				// check for null first.
				if(rdr == null)
					return null;

				List<BillingServiceRecurring> s = new List<BillingServiceRecurring>();
				// Read moves forward one row at a time and returns false after the last row. With
				// 3 rows the body runs 3 times and the list keeps the query's row order, so any
				// sorting has to be done in the SQL.
				while(rdr.Read()) {
					// Columns are fetched by name, so their order in the SELECT does not matter.
					// However, every name listed here must appear in the result set, or the
					// indexer throws IndexOutOfRangeException and the call fails without returning
					// a partial list. Helpers without the Null suffix receive an explicit second
					// argument (0, "" or false). The Int32Null and DateTimeNull helpers used for
					// CreatedBy, CreatedOn, UpdatedBy and UpdatedOn receive none.
					BillingServiceRecurring ba = new BillingServiceRecurring {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						BillerFK = MyCode.Utils.GetDBInt32(rdr["BillerFK"], 0),
						BillingName = MyCode.Utils.GetDBString(rdr["BillingName"], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					// Each object is fully initialised before it is added, so an exception on any
					// column of a row leaves that row out and abandons the whole list.
					s.Add(ba);
				}
				// The list is complete before return, so the caller holds plain objects with no
				// link to the reader, which the using block is closing.
				return s;
			}
		}

		/// <summary>
		/// Uses the same delegation for member rows: it awaits V and hands the reader to the
		/// SqlDataReader overload.
		/// </summary>
		public static async Task<List<BillingServiceRecurringMembers>> BillingServiceRecurringMembers(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return BillingServiceRecurringMembers(rdr);
		}

		public static List<BillingServiceRecurringMembers> BillingServiceRecurringMembers_X(string sql) {
			return BillingServiceRecurringMembers(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Follows the same null, empty and disposal rules as the header mapping, here for member
		/// rows that point back through BillingServiceRecurringFK.
		/// </summary>
		public static List<BillingServiceRecurringMembers> BillingServiceRecurringMembers(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<BillingServiceRecurringMembers> s = new List<BillingServiceRecurringMembers>();
				while(rdr.Read()) {
					// The five frequency flags, IsDaily through IsAnnual, are each read on their
					// own. Nothing here requires exactly one of them to be true, so a row with two
					// flags set produces an object with both set. BillingStartDate goes through
					// GetDBDateTime with no default argument, while BillingEndDate and
					// LastBilledDate use the Null variant. ItemAmount and ItemRate use
					// GetDBDecimalNull but still pass decimal.Zero.
					BillingServiceRecurringMembers ba = new BillingServiceRecurringMembers {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						BillingServiceRecurringFK = MyCode.Utils.GetDBInt32(rdr["BillingServiceRecurringFK"], 0),
						BilledCustomerFK = MyCode.Utils.GetDBInt32(rdr["BilledCustomerFK"], 0),
						BillItemFK = MyCode.Utils.GetDBInt32Null(rdr["BillItemFK"]),
						ItemAmount = MyCode.Utils.GetDBDecimalNull(rdr["ItemAmount"], decimal.Zero),
						ItemRate = MyCode.Utils.GetDBDecimalNull(rdr["ItemRate"], decimal.Zero),
						BillingStartDate = MyCode.Utils.GetDBDateTime(rdr["BillingStartDate"]),
						BillingEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["BillingEndDate"]),
						IsDaily = MyCode.Utils.GetDBBool(rdr["IsDaily"], false),
						IsWeekly = MyCode.Utils.GetDBBool(rdr["IsWeekly"], false),
						IsMonthly = MyCode.Utils.GetDBBool(rdr["IsMonthly"], false),
						IsQuarterly = MyCode.Utils.GetDBBool(rdr["IsQuarterly"], false),
						IsAnnual = MyCode.Utils.GetDBBool(rdr["IsAnnual"], false),
						LastBilledDate = MyCode.Utils.GetDBDateTimeNull(rdr["LastBilledDate"]),
						Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
						Quantity = MyCode.Utils.GetDBInt32(rdr["Quantity"], 0),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// Awaits V with the sql and passes the reader to the tax-row mapping overload.
		/// </summary>
		public static async Task<List<BillingServiceTax>> BillingServiceTax(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return BillingServiceTax(rdr);
		}

		public static List<BillingServiceTax> BillingServiceTax_X(string sql) {
			return BillingServiceTax(MyCode.Utils.W(sql));
		}

		public static List<BillingServiceTax> BillingServiceTax(SqlDataReader rdr) {
			// Uses the same pattern as above: a null reader returns null, and the reader is
			// disposed on every exit from the block.
			using(rdr) {
				if(rdr == null)
					return null;

				List<BillingServiceTax> s = new List<BillingServiceTax>();
				while(rdr.Read()) {
					// TaxAmount uses the non-Null GetDBDecimal with decimal.Zero, whereas the
					// amounts on recurring member rows use GetDBDecimalNull. Keep the helper in
					// step with the TaxAmount property's type if either is changed.
					BillingServiceTax ba = new BillingServiceTax {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						BillingServiceFK = MyCode.Utils.GetDBInt32(rdr["BillingServiceFK"], 0),
						TaxTypeFK = MyCode.Utils.GetDBInt32(rdr["TaxTypeFK"], 0),
						TaxAmount = MyCode.Utils.GetDBDecimal(rdr["TaxAmount"], decimal.Zero),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// Runs the SQL on the application's database (Utils.V) and maps its rows.
		/// </summary>
		public static async Task<List<PayrollService>> PayrollService(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollService(rdr);
		}

		/// <summary>
		/// Uses synchronous delegation for payroll headers, for the same overloading reason as the
		/// billing _X methods.
		/// </summary>
		public static List<PayrollService> PayrollService_X(string sql) {
			return PayrollService(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Follows the same null-versus-empty contract: a missing reader gives null, and a query
		/// with no matches gives an empty list.
		/// </summary>
		public static List<PayrollService> PayrollService(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				List<PayrollService> s = new List<PayrollService>();
				while(rdr.Read()) {
					// PayrollDate uses GetDBDateTime without a default, while TotalAmount uses
					// GetDBDecimalNull with decimal.Zero. DeductionBeneficiaryFK and
					// DeductionBeneficiaryAccountFK are both read through GetDBInt32Null with no
					// default. DeductionBeneficiaryAccountFK comes last in the initializer, which
					// is harmless because columns are read by name.
					PayrollService ba = new PayrollService {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						EmployerFK = MyCode.Utils.GetDBInt32(rdr["EmployerFK"], 0),
						EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0),
						DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryFK"]),
						PayrollDate = MyCode.Utils.GetDBDateTime(rdr["PayrollDate"]),
						TotalAmount = MyCode.Utils.GetDBDecimalNull(rdr["TotalAmount"], decimal.Zero),
						PayRef = MyCode.Utils.GetDBString(rdr["PayRef"], ""),
						Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<PayrollServiceItem>> PayrollServiceItem(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServiceItem(rdr);
		}

		public static List<PayrollServiceItem> PayrollServiceItem_X(string sql) {
			return PayrollServiceItem(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps payroll line items. Each item refers to its header through PayrollServiceFK and to
		/// a pay item through PayItemFK.
		/// </summary>
		public static List<PayrollServiceItem> PayrollServiceItem(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<PayrollServiceItem> s = new List<PayrollServiceItem>();
				while(rdr.Read()) {
					// Here ItemAmount uses the non-Null GetDBDecimal, unlike the ItemAmount on
					// recurring member rows, which uses GetDBDecimalNull.
					PayrollServiceItem ba = new PayrollServiceItem {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						PayrollServiceFK = MyCode.Utils.GetDBInt32(rdr["PayrollServiceFK"], 0),
						PayItemFK = MyCode.Utils.GetDBInt32(rdr["PayItemFK"], 0),
						ItemAmount = MyCode.Utils.GetDBDecimal(rdr["ItemAmount"], decimal.Zero),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<PayrollServicePayment>> PayrollServicePayment(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServicePayment(rdr);
		}

		public static List<PayrollServicePayment> PayrollServicePayment_X(string sql) {
			return PayrollServicePayment(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps payment attempts against a payroll header, with the same reader ownership and null
		/// handling as the other mappers.
		/// </summary>
		public static List<PayrollServicePayment> PayrollServicePayment(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<PayrollServicePayment> s = new List<PayrollServicePayment>();
				while(rdr.Read()) {
					// DateRequested and DateCompleted go through the Null date helper with no
					// default, and IsCompletedOk is read with false as its second argument. The
					// method copies these values as stored and derives no status from them.
					PayrollServicePayment ba = new PayrollServicePayment {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						PayrollServiceFK = MyCode.Utils.GetDBInt32(rdr["PayrollServiceFK"], 0),
						AmountPaid = MyCode.Utils.GetDBDecimal(rdr["AmountPaid"], decimal.Zero),
						PaymentGatewayFK = MyCode.Utils.GetDBInt32Null(rdr["PaymentGatewayFK"]),
						GatewayReference = MyCode.Utils.GetDBString(rdr["GatewayReference"], ""),
						DateRequested = MyCode.Utils.GetDBDateTimeNull(rdr["DateRequested"]),
						DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
						IsCompletedOk = MyCode.Utils.GetDBBool(rdr["IsCompletedOk"], false),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServicePaymentInstruction(rdr);
		}

		public static List<PayrollServicePaymentInstruction> PayrollServicePaymentInstruction_X(string sql) {
			return PayrollServicePaymentInstruction(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps payment instructions, which carry the fee and payee amount settings for an
		/// employee's payments.
		/// </summary>
		public static List<PayrollServicePaymentInstruction> PayrollServicePaymentInstruction(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<PayrollServicePaymentInstruction> s = new List<PayrollServicePaymentInstruction>();
				while(rdr.Read()) {
					// PayrollServiceFK goes through GetDBInt32Null here, whereas the item and
					// payment mappers read the same column name through GetDBInt32 with 0. The six
					// fee and payee amounts all use GetDBDecimalNull with decimal.Zero. This
					// method only copies them and applies no percent, minimum or maximum
					// calculation. PayItemFK sits between SysRowVersion and SysRef, which does not
					// matter for by-name reads.
					PayrollServicePaymentInstruction ba = new PayrollServicePaymentInstruction {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0),
						PayrollServiceFK = MyCode.Utils.GetDBInt32Null(rdr["PayrollServiceFK"]),
						EmployerBankFK = MyCode.Utils.GetDBInt32Null(rdr["EmployerBankFK"]),
						PayeeBankAccountFK = MyCode.Utils.GetDBInt32(rdr["PayeeBankAccountFK"], 0),
						PaymentStartDate = MyCode.Utils.GetDBDateTime(rdr["PaymentStartDate"]),
						PaymentEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["PaymentEndDate"]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						PayItemFK = MyCode.Utils.GetDBInt32Null(rdr["PayItemFK"]),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						ProcessingFeePercent = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeePercent"], decimal.Zero),
						ProcessingFeeMinAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMinAmount"], decimal.Zero),
						ProcessingFeeFixedAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeFixedAmount"], decimal.Zero),
						ProcessingFeeMaxAmount = MyCode.Utils.GetDBDecimalNull(rdr["ProcessingFeeMaxAmount"], decimal.Zero),
						PayeeAmountPercent = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountPercent"], decimal.Zero),
						PayeeAmountFixed = MyCode.Utils.GetDBDecimalNull(rdr["PayeeAmountFixed"], decimal.Zero),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<PayrollServiceRecurring>> PayrollServiceRecurring(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServiceRecurring(rdr);
		}

		public static List<PayrollServiceRecurring> PayrollServiceRecurring_X(string sql) {
			return PayrollServiceRecurring(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps recurring payroll headers, which have the same audit columns as the billing
		/// recurring headers and EmployerFK and PayrollName in place of the billing fields.
		/// </summary>
		public static List<PayrollServiceRecurring> PayrollServiceRecurring(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<PayrollServiceRecurring> s = new List<PayrollServiceRecurring>();
				while(rdr.Read()) {
					// PayrollName is read through GetDBString with "" as its second argument, as
					// BillingName is in the billing header mapping.
					PayrollServiceRecurring ba = new PayrollServiceRecurring {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						EmployerFK = MyCode.Utils.GetDBInt32(rdr["EmployerFK"], 0),
						PayrollName = MyCode.Utils.GetDBString(rdr["PayrollName"], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<PayrollServiceRecurringMembers>> PayrollServiceRecurringMembers(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServiceRecurringMembers(rdr);
		}

		public static List<PayrollServiceRecurringMembers> PayrollServiceRecurringMembers_X(string sql) {
			return PayrollServiceRecurringMembers(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps recurring payroll member rows, which point back through PayrollServiceRecurringFK.
		/// </summary>
		public static List<PayrollServiceRecurringMembers> PayrollServiceRecurringMembers(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;
				List<PayrollServiceRecurringMembers> s = new List<PayrollServiceRecurringMembers>();
				while(rdr.Read()) {
					// This has the same flag layout as billing members: IsDaily through IsAnnual
					// are read independently, with no check that exactly one is set. IsDeduction
					// and the two DeductionBeneficiary columns are additional. PayrollStartDate
					// uses GetDBDateTime without a default, while PayrollEndDate and LastPaidDate
					// use the Null variant.
					PayrollServiceRecurringMembers ba = new PayrollServiceRecurringMembers {
						EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						PayrollServiceRecurringFK = MyCode.Utils.GetDBInt32(rdr["PayrollServiceRecurringFK"], 0),
						EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0),
						PayItemFK = MyCode.Utils.GetDBInt32Null(rdr["PayItemFK"]),
						IsDeduction = MyCode.Utils.GetDBBool(rdr["IsDeduction"], false),
						ItemAmount = MyCode.Utils.GetDBDecimalNull(rdr["ItemAmount"], decimal.Zero),
						ItemRate = MyCode.Utils.GetDBDecimalNull(rdr["ItemRate"], decimal.Zero),
						PayrollStartDate = MyCode.Utils.GetDBDateTime(rdr["PayrollStartDate"]),
						PayrollEndDate = MyCode.Utils.GetDBDateTimeNull(rdr["PayrollEndDate"]),
						IsDaily = MyCode.Utils.GetDBBool(rdr["IsDaily"], false),
						IsWeekly = MyCode.Utils.GetDBBool(rdr["IsWeekly"], false),
						IsMonthly = MyCode.Utils.GetDBBool(rdr["IsMonthly"], false),
						IsQuarterly = MyCode.Utils.GetDBBool(rdr["IsQuarterly"], false),
						IsAnnual = MyCode.Utils.GetDBBool(rdr["IsAnnual"], false),
						LastPaidDate = MyCode.Utils.GetDBDateTimeNull(rdr["LastPaidDate"]),
						DeductionBeneficiaryFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryFK"]),
						Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						DeductionBeneficiaryAccountFK = MyCode.Utils.GetDBInt32Null(rdr["DeductionBeneficiaryAccountFK"]),
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// Awaits V with the sql and passes the reader to the PayrollServiceTax overload that
		/// accepts a SqlDataReader, chosen by argument type.
		/// </summary>
		public static async Task<List<PayrollServiceTax>> PayrollServiceTax(string sql) {
			SqlDataReader rdr = await MyCode.Utils.V(sql);
			return PayrollServiceTax(rdr);
		}
	}
}
