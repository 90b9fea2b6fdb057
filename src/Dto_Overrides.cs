/*
 * Turns SQL result sets into lists of typed row objects, with one static mapping method per row
 * type on the partial DTO class. For most types a pair of entry points takes a SQL string. The
 * async one awaits MyCode.Utils.V and the _X one calls MyCode.Utils.W synchronously, and both hand
 * the resulting reader to an overload of the same name that takes a SqlDataReader. That overload
 * owns the reader and disposes it on exit. It returns null for a null reader and otherwise builds
 * one new object per row, fetching each column through the reader's indexer with the result of
 * A.OTWB.B for a fixed numeric key.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
	public static partial class DTO {

		#region current overrides
		/// <summary>
		/// Maps every row of the result set into a WsCalrariaGetStatementTrans and returns them in
		/// reader order, so a reader with no rows yields an empty list rather than null. If the
		/// value from A.OTWB.B for any key does not match a column of the result set, the reader's
		/// indexer throws and no partial list is returned.
		/// </summary>
		public static List<WsCalrariaGetStatementTrans> WsCalrariaGetStatementTrans(SqlDataReader rdr) {
			// Because the using statement wraps the parameter, this method owns the reader: it is
			// disposed when the method returns or throws, and callers must not read from it
			// afterwards. A null reader is fine here, since using skips Dispose for null.
			using(rdr) {
				// A null reader gives null, not an empty list, so callers of every mapper in this
				// class must handle both outcomes.
				if(rdr == null)
					return null;

				var items = new List<WsCalrariaGetStatementTrans>();
				// Read advances one row per pass and returns false after the last row, which ends
				// the loop. Nothing here caps the row count, so the whole result set is held in
				// memory as a list.
				while(rdr.Read()) {
					WsCalrariaGetStatementTrans item = new WsCalrariaGetStatementTrans();
					// Helpers for non-nullable properties take a second argument next to the raw
					// value (0 here, decimal.Zero for Amount, "" for strings). The Null-suffixed
					// helpers take only the raw value.
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.WsCalrariaGetStatementFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95546)], 0);
					item.Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero);
					item.Narration = MyCode.Utils.GetDBString(rdr[A.OTWB.B(36222)], "");
					item.RecordType = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95587)], "");
					// TransactionDate goes through GetDBDateTime with no second argument, while
					// ValueDate and the Created/Updated dates use GetDBDateTimeNull.
					item.TransactionDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(36151)]);
					item.ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]);
					item.Balance = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(95608)], decimal.Zero);
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
					// Keys 29234 and 29451 through 29573 recur across the mappers below for
					// EntryID and the Created, Updated, IsDeleted, SysRowVersion and SysRef
					// fields. Changing what any of them resolves to therefore affects all of these
					// types at once.
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					item.TransPartyBankSortcode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90023)], "");
					item.TransPartyBankAccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90068)], "");
					item.TransPartyEmailCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90123)], "");
					item.TransPartyPhoneCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90160)], "");
					item.BankUniqueID = MyCode.Utils.GetDBString(rdr[A.OTWB.B(61551)], "");
					item.TransPartyBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]);
					// Items are appended in the order the reader returns rows. No sorting,
					// filtering or de-duplication happens here, so the query alone decides order
					// and content.
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Awaits MyCode.Utils.V(sql) and passes what it yields to the reader overload below. The
		/// sql text is forwarded unchanged. The row loop runs synchronously after the await, and if
		/// the awaited call throws, the exception surfaces from this task and no mapping runs.
		/// </summary>
		public static async Task<List<WsElvedorPayApi>> WsElvedorPayApi(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.WsElvedorPayApi(rdr);
		}

		/// <summary>
		/// Synchronous counterpart of the async method above: feeds MyCode.Utils.W(sql) straight
		/// into the reader overload, which disposes that reader when it finishes.
		/// </summary>
		public static List<WsElvedorPayApi> WsElvedorPayApi_X(string sql) {
			return WsElvedorPayApi(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps each row to a WsElvedorPayApi. Unlike the statement and merchant mappers, it reads
		/// no SysRef column, so a query for this type only has to supply the columns listed in the
		/// loop.
		/// </summary>
		public static List<WsElvedorPayApi> WsElvedorPayApi(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<WsElvedorPayApi>();
				while(rdr.Read()) {
					WsElvedorPayApi item = new WsElvedorPayApi();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					// Every string field of this type is read with "" as the second argument, and
					// only the Created/Updated fields use the Null-suffixed helpers.
					item.FunctionName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77460)], "");
					item.HttpEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77510)], "");
					item.HttpMethod = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77535)], "");
					item.XmlRoot = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78963)], "");
					item.XmlRootUser = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80206)], "");
					item.XmlRootTrans = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80229)], "");
					item.Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], "");
					item.HttpResponseEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77556)], "");
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for merchant rows: awaits MyCode.Utils.V(sql), then maps and disposes the
		/// reader through the overload below.
		/// </summary>
		public static async Task<List<WsElvedorPayMerchant>> WsElvedorPayMerchant(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.WsElvedorPayMerchant(rdr);
		}

		/// <summary>
		/// Synchronous merchant entry: same mapping and disposal, with the reader coming from
		/// MyCode.Utils.W(sql).
		/// </summary>
		public static List<WsElvedorPayMerchant> WsElvedorPayMerchant_X(string sql) {
			return WsElvedorPayMerchant(MyCode.Utils.W(sql));
		}
		/// <summary>
		/// This maps merchant rows for the API that WsElvedorPayApiFK points to. MerchantPassword is
		/// read into the object in plain form, just as it comes from the result set.
		/// </summary>
		public static List<WsElvedorPayMerchant> WsElvedorPayMerchant(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<WsElvedorPayMerchant>();
				while(rdr.Read()) {
					WsElvedorPayMerchant item = new WsElvedorPayMerchant();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					// WsElvedorPayApiFK and SenderFK go through GetDBInt32 with 0 into
					// non-nullable properties. IcePaymentFK and CustomerMandateFK use
					// GetDBInt32Null instead.
					item.WsElvedorPayApiFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95623)], 0);
					item.MerchantName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(11138)], "");
					item.BatchId = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80546)], "");
					item.MerchantID = MyCode.Utils.GetDBString(rdr[A.OTWB.B(88025)], "");
					item.MerchantPassword = MyCode.Utils.GetDBString(rdr[A.OTWB.B(88046)], "");
					item.SenderFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0);
					item.GwayName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95650)], "");
					// IsGwayFirst is read with GetDBBool and false as the second argument, the
					// same pattern IsDeleted uses in every mapper here.
					item.IsGwayFirst = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(95667)], false);
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					item.IcePaymentFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(34663)]);
					item.DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]);
					item.CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for transaction rows, following the same await-then-map pattern as the other
		/// types.
		/// </summary>
		public static async Task<List<WsElvedorPayTrans>> WsElvedorPayTrans(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.WsElvedorPayTrans(rdr);
		}

		/// <summary>
		/// Synchronous transaction entry, mapping the reader from MyCode.Utils.W(sql).
		/// </summary>
		public static List<WsElvedorPayTrans> WsElvedorPayTrans_X(string sql) {
			return WsElvedorPayTrans(MyCode.Utils.W(sql));
		}

		public static List<WsElvedorPayTrans> WsElvedorPayTrans(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<WsElvedorPayTrans>();
				while(rdr.Read()) {
					WsElvedorPayTrans item = new WsElvedorPayTrans();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					// WsElvedorPayMerchantFK, PayingCustomerFK and CurrencyFK are read with
					// GetDBInt32 and 0, whereas PaymentMethodFK alone among this type's keys uses
					// GetDBInt32Null.
					item.WsElvedorPayMerchantFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95690)], 0);
					item.PayingCustomerFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(88122)], 0);
					item.TransRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(82657)], "");
					item.TransAmount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(31114)], decimal.Zero);
					item.CurrencyFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(31846)], 0);
					// TransDate uses GetDBDateTime with no second argument, while
					// LastStatusCheckDate is read through the Null-suffixed helper.
					item.TransDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(31095)]);
					item.PaymentMethodFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(71743)]);
					item.PaymentStatus = MyCode.Utils.GetDBString(rdr[A.OTWB.B(88155)], "");
					item.LastStatusCheckDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(88182)]);
					// Narration reuses key 36222, the same one the statement mapper uses for its
					// Narration, so both queries must expose that column.
					item.Narration = MyCode.Utils.GetDBString(rdr[A.OTWB.B(36222)], "");
					item.Display = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95727)], "");
					item.PaymentStatusRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(80835)], "");
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					item.ResponseDescription = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71799)], "");
					item.ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], "");
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for assigned tasks: awaits MyCode.Utils.V(sql), then maps through the reader
		/// overload.
		/// </summary>
		public static async Task<List<AssignedTask>> AssignedTask(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.AssignedTask(rdr);
		}

		public static List<AssignedTask> AssignedTask_X(string sql) {
			return AssignedTask(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps AssignedTask rows. ProjectFK, SupportFK and UrgencyFK are all read with
		/// GetDBInt32Null here, while ProjectBilling below reads the same ProjectFK key (95775)
		/// with GetDBInt32 and 0.
		/// </summary>
		public static List<AssignedTask> AssignedTask(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<AssignedTask>();
				while(rdr.Read()) {
					AssignedTask item = new AssignedTask();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.AssignedTaskName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95742)], "");
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.ProjectFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(95775)]);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					item.SupportFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(95794)]);
					item.UrgencyFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(34931)]);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for project billing rows, built the same way as the other await-then-map
		/// wrappers.
		/// </summary>
		public static async Task<List<ProjectBilling>> ProjectBilling(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.ProjectBilling(rdr);
		}

		public static List<ProjectBilling> ProjectBilling_X(string sql) {
			return ProjectBilling(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps ProjectBilling rows: ProjectFK and BillHeaderFK both go through GetDBInt32 with 0
		/// rather than a Null helper, so their properties are never null.
		/// </summary>
		public static List<ProjectBilling> ProjectBilling(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<ProjectBilling>();
				while(rdr.Read()) {
					ProjectBilling item = new ProjectBilling();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.ProjectFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95775)], 0);
					item.BillHeaderFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(86838)], 0);
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for affiliate types: awaits MyCode.Utils.V(sql), then maps the reader.
		/// </summary>
		public static async Task<List<AffiliateType>> AffiliateType(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.AffiliateType(rdr);
		}

		public static List<AffiliateType> AffiliateType_X(string sql) {
			return AffiliateType(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Reads only EntryID, AffiliateTypeName and the shared Created, Updated, IsDeleted and
		/// SysRowVersion columns. No SysRef column is read.
		/// </summary>
		public static List<AffiliateType> AffiliateType(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<AffiliateType>();
				while(rdr.Read()) {
					AffiliateType item = new AffiliateType();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.AffiliateTypeName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95813)], "");
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for CacReturns rows, following the same pattern.
		/// </summary>
		public static async Task<List<CacReturns>> CacReturns(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.CacReturns(rdr);
		}

		public static List<CacReturns> CacReturns_X(string sql) {
			return CacReturns(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps CacReturns rows. CacCompanyFK, ReturnsTypeFK and RegisteredOffice are read as Int32
		/// with 0, while RegistersLocation, BillDetailsFK and ConfirmedBy use GetDBInt32Null.
		/// </summary>
		public static List<CacReturns> CacReturns(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<CacReturns>();
				while(rdr.Read()) {
					CacReturns item = new CacReturns();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.CacCompanyFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(91900)], 0);
					// ReturnsDate and YearEnd both go through GetDBDateTime with no second
					// argument, unlike the audit dates, which use the Null helper.
					item.ReturnsDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(95848)]);
					item.ReturnsTypeFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95871)], 0);
					item.RegisteredOffice = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95898)], 0);
					item.RegistersLocation = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(95931)]);
					item.YearEnd = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(95966)]);
					item.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36672)]);
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					item.ConfirmedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(62307)]);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for financial lines of returns: awaits MyCode.Utils.V(sql), then maps the
		/// reader.
		/// </summary>
		public static async Task<List<CacReturnsFinancials>> CacReturnsFinancials(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.CacReturnsFinancials(rdr);
		}

		public static List<CacReturnsFinancials> CacReturnsFinancials_X(string sql) {
			return CacReturnsFinancials(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps CacReturnsFinancials rows. Amount reuses key 14227, the same key the statement
		/// mapper reads for its Amount, with decimal.Zero as the second argument.
		/// </summary>
		public static List<CacReturnsFinancials> CacReturnsFinancials(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<CacReturnsFinancials>();
				while(rdr.Read()) {
					CacReturnsFinancials item = new CacReturnsFinancials();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.CacReturnsFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(95981)], 0);
					item.FinancialItemFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(96006)], 0);
					item.Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero);
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					item.SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Async entry for returns types, mapping through the reader overload below.
		/// </summary>
		public static async Task<List<ReturnsType>> ReturnsType(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.ReturnsType(rdr);
		}

		public static List<ReturnsType> ReturnsType_X(string sql) {
			return ReturnsType(MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Maps ReturnsType rows with only EntryID, ReturnsTypeName and the shared bookkeeping
		/// columns. Like AffiliateType, it reads no SysRef.
		/// </summary>
		public static List<ReturnsType> ReturnsType(SqlDataReader rdr) {
			using(rdr) {
				if(rdr == null)
					return null;

				var items = new List<ReturnsType>();
				while(rdr.Read()) {
					ReturnsType item = new ReturnsType();
					item.EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
					item.ReturnsTypeName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(96037)], "");
					item.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
					item.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
					item.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
					item.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
					item.IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
					item.SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L);
					items.Add(item);
				}
				return items;
			}
		}

		/// <summary>
		/// Awaits MyCode.Utils.V(sql) and passes what it yields to the ShareType overload that
		/// takes a SqlDataReader.
		/// </summary>
		public static async Task<List<ShareType>> ShareType(string sql) {
			var rdr = await MyCode.Utils.V(sql);

			return DTO.ShareType(rdr);
		}

		/// <summary>
		/// Synchronous ShareType entry, passing the reader from MyCode.Utils.W(sql) to that same
		/// overload.
		/// </summary>
		public static List<ShareType> ShareType_X(string sql) {
			return ShareType(MyCode.Utils.W(sql));
		}
		#endregion
	}
}
