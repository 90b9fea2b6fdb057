/*
 * Turns the rows of SQL Server queries into typed lists for cash-flow and cash-flow balance
 * records, courier agent and customer attachments and their types, courier service types, and
 * pickup actions. Each record type has up to three entry points: an async method that awaits
 * Utils.V(sql), a blocking _X method that calls Utils.W(sql), and a reader overload that does the
 * mapping. The first two only obtain a SqlDataReader and hand it to the third. The reader overload
 * owns the reader and disposes of it when done. It reads the rows in order and copies named
 * columns into a new object through the Utils.GetDB helpers. A null reader gives null, while a
 * query with no rows gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

		/// <summary>
		/// Maps a cash-flow result set into CashFlow objects. It reads more columns than any other
		/// mapper here. The reader must still be before its first row, because the loop calls Read
		/// before it touches any column.
		/// </summary>
		public static List<CashFlow> CashFlow(SqlDataReader rdr)
		{
		// The using block takes ownership of the reader, which is closed when the method returns
		// or when a column conversion throws, so callers must not read from it afterwards. A null
		// reader is allowed here because using skips disposal when the value is null.
		using (rdr) {
			// Null comes back only when the reader is missing. An empty result set falls through
			// and returns an empty list, so callers can tell "no reader" apart from "no rows".
			if (rdr == null) return null;
				// The list is filled in the reader's row order. Nothing is sorted or
				// de-duplicated, so duplicate rows from the query produce duplicate objects.
				List<CashFlow> _List = new List<CashFlow>();
				// Read moves forward one row per pass and returns false after the last one. For
				// example, three rows give three passes and a list with Count 3. Only the first
				// result set is consumed.
				while (rdr.Read()) {
					// Each column is looked up by name through the reader indexer, which throws
					// IndexOutOfRangeException when the query does not return that name. So the
					// SELECT must supply every column listed here, not just the ones the caller
					// needs. Some columns go through helpers given 0, an empty string or false as
					// a second argument, and the rest through the Null helpers.
					CashFlow full = new CashFlow()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						TransactionDate = Utils.GetDBDateTime(rdr["TransactionDate"]),                         
						ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),                         
						EscrowDate = Utils.GetDBDateTimeNull(rdr["EscrowDate"]),                         
						Amount = Utils.GetDBDecimal(rdr["Amount"], 0.00M),                         
						Narration = Utils.GetDBString(rdr["Narration"], ""),                         
						PayerBankAccount = Utils.GetDBInt32Null(rdr["PayerBankAccount"]),                         
						ReceiverBankAccount = Utils.GetDBInt32Null(rdr["ReceiverBankAccount"]),                         
						PaidOnBehalfOf = Utils.GetDBInt32(rdr["PaidOnBehalfOf"], 0),                         
						BalanceFromBank = Utils.GetDBDecimalNull(rdr["BalanceFromBank"], 0.00M),                         
						ProcessingFee = Utils.GetDBDecimalNull(rdr["ProcessingFee"], 0.00M),                         
						VatOnProcessingFee = Utils.GetDBDecimalNull(rdr["VatOnProcessingFee"], 0.00M),                         
						PaymentCount = Utils.GetDBInt32Null(rdr["PaymentCount"]),                         
						PaymentChannelFK = Utils.GetDBInt32Null(rdr["PaymentChannelFK"]),                         
						PaymentReference = Utils.GetDBString(rdr["PaymentReference"], ""),                         
						GroupingReference = Utils.GetDBString(rdr["GroupingReference"], ""),                         
						DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),                         
						CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),                         
						IceCheckMandateFK = Utils.GetDBInt32Null(rdr["IceCheckMandateFK"]),                         
						PostedBy = Utils.GetDBInt32Null(rdr["PostedBy"]),                         
						ipAddress = Utils.GetDBString(rdr["ipAddress"], ""),                         
						ClientName = Utils.GetDBString(rdr["ClientName"], ""),                         
						InvoiceFK = Utils.GetDBInt32Null(rdr["InvoiceFK"]),                         
						InvoiceItemFK = Utils.GetDBInt32Null(rdr["InvoiceItemFK"]),                         
						JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),                         
						BillItemFK = Utils.GetDBInt32Null(rdr["BillItemFK"]),                         
						BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),                         
						PayHistoryRemittanceFK = Utils.GetDBInt32Null(rdr["PayHistoryRemittanceFK"]),                         
						PayItemFK = Utils.GetDBInt32Null(rdr["PayItemFK"]),                         
						ReceiptUrl = Utils.GetDBString(rdr["ReceiptUrl"], ""),                         
						VatIncludedInAmount = Utils.GetDBDecimalNull(rdr["VatIncludedInAmount"], 0.00M),                         
						WhtDeductedFromAmount = Utils.GetDBDecimalNull(rdr["WhtDeductedFromAmount"], 0.00M),                         
						PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),                         
						IceCheckFK = Utils.GetDBInt32Null(rdr["IceCheckFK"]),                         
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
						PayerCashFlowBalanceFK = Utils.GetDBInt32Null(rdr["PayerCashFlowBalanceFK"]),                         
						IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),                         
					};
					// The object is added only after its whole initializer has run, so a
					// conversion error in any column leaves no half-filled entry in the list.
					_List.Add(full);
				}

				// The return sits inside the using block, so the reader is disposed after the list
				// is built and before the caller receives it.
				return _List;

			}

		}

		/// <summary>
		/// Awaits Utils.V to get a reader, then passes it to the reader overload of the same name.
		/// An exception from running the query surfaces when the caller awaits the returned task.
		/// </summary>
		public static async Task<List<CashFlowBalance>> CashFlowBalance (string sql)
		{

			// The awaited reader goes straight into the overload, which disposes of it, so no open
			// reader escapes this method.
			List<CashFlowBalance> list = CashFlowBalance(await ErpWeb.Services.MyCode.Utils.V(sql));

			// The list is returned as built: null if Utils.V gave no reader, empty if the query
			// matched no rows.
			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CashFlowBalance> CashFlowBalance_X(string sql)
		{

			// This call returns only after Utils.W has produced the reader and every row has been
			// mapped, so the calling thread waits for both the query and the mapping.
			List<CashFlowBalance> list = CashFlowBalance(Utils.W(sql));

			// Same null and empty-list results as the async form; only the way the reader is
			// obtained differs.
			return list;

		}

		/// <summary>
		/// Maps balance rows. Besides the record's own fields it also needs a MaxRows column, so
		/// any query passed here has to project that name or the indexer throws on the first row.
		/// </summary>
		public static List<CashFlowBalance> CashFlowBalance(SqlDataReader rdr)
		{
		// Disposes of the reader on every exit path, including the null return and a failing
		// column read.
		using (rdr) {
			// Same null rule as the cash-flow mapper: the check runs before any list is created.
			if (rdr == null) return null;
				List<CashFlowBalance> _List = new List<CashFlowBalance>();
				// Each pass produces exactly one CashFlowBalance, so the list's Count equals the
				// number of rows in the first result set.
				while (rdr.Read()) {
					// All five payer and receiver balance columns use GetDBDecimalNull with 0.00M
					// as the second argument. EntryID and CashFlowFK are read through GetDBInt32
					// with 0 instead.
					CashFlowBalance full = new CashFlowBalance()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						CashFlowFK = Utils.GetDBInt32(rdr["CashFlowFK"], 0),                         
						TransactionDate = Utils.GetDBDateTime(rdr["TransactionDate"]),                         
						PayerBankAccount = Utils.GetDBInt32Null(rdr["PayerBankAccount"]),                         
						ReceiverBankAccount = Utils.GetDBInt32Null(rdr["ReceiverBankAccount"]),                         
						PayerStartBalance = Utils.GetDBDecimalNull(rdr["PayerStartBalance"], 0.00M),                         
						ReceiverStartBalance = Utils.GetDBDecimalNull(rdr["ReceiverStartBalance"], 0.00M),                         
						PayerEndBalance = Utils.GetDBDecimalNull(rdr["PayerEndBalance"], 0.00M),                         
						ReceiverEndBalanceUnconfirmed = Utils.GetDBDecimalNull(rdr["ReceiverEndBalanceUnconfirmed"], 0.00M),                         
						ReceiverEndBalanceConfirmed = Utils.GetDBDecimalNull(rdr["ReceiverEndBalanceConfirmed"], 0.00M),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
						ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),                         
						IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"]),                         
						ReceiverParentFK = Utils.GetDBInt32Null(rdr["ReceiverParentFK"]),                         
						MaxRows = Utils.GetDBInt32Null(rdr["MaxRows"]),                         
					};
					// Adds the row only once all twenty-one columns have been read successfully.
					_List.Add(full);
				}

				// Returned inside the using block, so the reader is already closed when the caller
				// gets the list.
				return _List;

			}

		}

		/// <summary>
		/// Async entry point for agent attachments. It awaits Utils.V and defers all mapping to the
		/// reader overload below.
		/// </summary>
		public static async Task<List<CourierAgentAttachment>> CourierAgentAttachment (string sql)
		{

			// The reader overload takes ownership here, so this method holds no reference to the
			// reader after the call.
			List<CourierAgentAttachment> list = CourierAgentAttachment(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CourierAgentAttachment> CourierAgentAttachment_X(string sql)
		{

			// Blocking counterpart. It fetches the reader with Utils.W and maps it before
			// returning.
			List<CourierAgentAttachment> list = CourierAgentAttachment(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Reads fourteen columns per row. A query that returns only file metadata, without the
		/// audit columns CreatedBy through SysRef, throws on the first missing name.
		/// </summary>
		public static List<CourierAgentAttachment> CourierAgentAttachment(SqlDataReader rdr)
		{
		// The reader is released even when a row fails to convert partway through the loop.
		using (rdr) {
			// No reader gives null; a reader with no rows gives an empty list.
			if (rdr == null) return null;
				List<CourierAgentAttachment> _List = new List<CourierAgentAttachment>();
				// Rows are mapped one at a time as they are read, without buffering the whole
				// result set.
				while (rdr.Read()) {
					// FileSize and AttachmentType use the Null helper, while Filename, MimeType
					// and Notes use GetDBString with an empty string.
					CourierAgentAttachment full = new CourierAgentAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						CourierAgentFK = Utils.GetDBInt32(rdr["CourierAgentFK"], 0),                         
						Filename = Utils.GetDBString(rdr["Filename"], ""),                         
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),                         
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),                         
						Notes = Utils.GetDBString(rdr["Notes"], ""),                         
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
					};
					_List.Add(full);
				}

				// Read order is kept, so any ORDER BY in the query carries through to the list.
				return _List;

			}

		}

		/// <summary>
		/// Async form for agent attachment types. It awaits Utils.V and delegates to the reader
		/// overload.
		/// </summary>
		public static async Task<List<CourierAgentAttachmentType>> CourierAgentAttachmentType (string sql)
		{

			List<CourierAgentAttachmentType> list = CourierAgentAttachmentType(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CourierAgentAttachmentType> CourierAgentAttachmentType_X(string sql)
		{

			// Synchronous form. It builds the list from the reader returned by Utils.W.
			List<CourierAgentAttachmentType> list = CourierAgentAttachmentType(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Reads nine columns. Unlike the attachment mapper it reads no SysRef, so the query need
		/// not return one.
		/// </summary>
		public static List<CourierAgentAttachmentType> CourierAgentAttachmentType(SqlDataReader rdr)
		{
		using (rdr) {
			// Null reader in, null list out. This is checked inside the using block, which
			// tolerates a null resource.
			if (rdr == null) return null;
				List<CourierAgentAttachmentType> _List = new List<CourierAgentAttachmentType>();
				while (rdr.Read()) {
					// IsRequired and IsDeleted both go through GetDBBool with false as the second
					// argument.
					CourierAgentAttachmentType full = new CourierAgentAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						CourierAgentAttachmentTypeName = Utils.GetDBString(rdr["CourierAgentAttachmentTypeName"], ""),                         
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
					};
					_List.Add(full);
				}

				// The list may be empty but is never null once the reader itself was present.
				return _List;

			}

		}

		/// <summary>
		/// Async entry point for courier service types. It awaits the reader from Utils.V.
		/// </summary>
		public static async Task<List<CourierServiceType>> CourierServiceType (string sql)
		{

			List<CourierServiceType> list = CourierServiceType(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CourierServiceType> CourierServiceType_X(string sql)
		{

			// Blocking variant. The list is complete when this returns.
			List<CourierServiceType> list = CourierServiceType(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Reads thirteen columns, including IsUrgent and PremiumFeatureFK, so the query must
		/// project both alongside the audit fields.
		/// </summary>
		public static List<CourierServiceType> CourierServiceType(SqlDataReader rdr)
		{
		using (rdr) {
			// Early null return; the using block still wraps it.
			if (rdr == null) return null;
				List<CourierServiceType> _List = new List<CourierServiceType>();
				while (rdr.Read()) {
					// DurationHours and DurationDays are read through GetDBByteNull, the only byte
					// reads in this file.
					CourierServiceType full = new CourierServiceType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						ServiceTypeName = Utils.GetDBString(rdr["ServiceTypeName"], ""),                         
						DurationHours = Utils.GetDBByteNull(rdr["DurationHours"]),                         
						DurationDays = Utils.GetDBByteNull(rdr["DurationDays"]),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						IsUrgent = Utils.GetDBBool(rdr["IsUrgent"], false),                         
						PremiumFeatureFK = Utils.GetDBInt32Null(rdr["PremiumFeatureFK"]),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
					};
					_List.Add(full);
				}

				// Returned after the last Read returns false, with rows in query order.
				return _List;

			}

		}

		/// <summary>
		/// Async entry point for customer attachments. It mirrors the agent attachment pair except
		/// for the foreign-key column.
		/// </summary>
		public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachment (string sql)
		{

			List<CourierCustomerAttachment> list = CourierCustomerAttachment(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CourierCustomerAttachment> CourierCustomerAttachment_X(string sql)
		{

			// Synchronous variant built on Utils.W.
			List<CourierCustomerAttachment> list = CourierCustomerAttachment(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Same fourteen-column shape as the agent attachment mapper, but it reads
		/// CourierCustomerFK instead of CourierAgentFK. A query written for one therefore throws on
		/// the other.
		/// </summary>
		public static List<CourierCustomerAttachment> CourierCustomerAttachment(SqlDataReader rdr)
		{
		using (rdr) {
			// A null reader yields null before any list is allocated.
			if (rdr == null) return null;
				List<CourierCustomerAttachment> _List = new List<CourierCustomerAttachment>();
				while (rdr.Read()) {
					// CourierCustomerFK uses GetDBInt32 with 0 rather than the Null helper used
					// for AttachmentType.
					CourierCustomerAttachment full = new CourierCustomerAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						CourierCustomerFK = Utils.GetDBInt32(rdr["CourierCustomerFK"], 0),                         
						Filename = Utils.GetDBString(rdr["Filename"], ""),                         
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),                         
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),                         
						Notes = Utils.GetDBString(rdr["Notes"], ""),                         
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
					};
					_List.Add(full);
				}

				// Disposal of the reader happens after this return value is computed.
				return _List;

			}

		}

		/// <summary>
		/// Async form for customer attachment types, delegating to the reader overload.
		/// </summary>
		public static async Task<List<CourierCustomerAttachmentType>> CourierCustomerAttachmentType (string sql)
		{

			List<CourierCustomerAttachmentType> list = CourierCustomerAttachmentType(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<CourierCustomerAttachmentType> CourierCustomerAttachmentType_X(string sql)
		{

			// Blocking form; the caller waits for the query and the mapping.
			List<CourierCustomerAttachmentType> list = CourierCustomerAttachmentType(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Nine columns per row, the same set as the agent attachment type mapper except for the
		/// name column, CourierCustomerAttachmentTypeName.
		/// </summary>
		public static List<CourierCustomerAttachmentType> CourierCustomerAttachmentType(SqlDataReader rdr)
		{
		using (rdr) {
			// Same null contract as the other mappers here.
			if (rdr == null) return null;
				List<CourierCustomerAttachmentType> _List = new List<CourierCustomerAttachmentType>();
				while (rdr.Read()) {
					// Every property is set from its column in one initializer, so a missing
					// column aborts the whole call rather than skipping the row.
					CourierCustomerAttachmentType full = new CourierCustomerAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						CourierCustomerAttachmentTypeName = Utils.GetDBString(rdr["CourierCustomerAttachmentTypeName"], ""),                         
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
					};
					_List.Add(full);
				}

				return _List;

			}

		}

		/// <summary>
		/// Async entry point for pickup actions. It awaits Utils.V and hands the reader on.
		/// </summary>
		public static async Task<List<PickupAction>> PickupAction (string sql)
		{

			List<PickupAction> list = PickupAction(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<PickupAction> PickupAction_X(string sql)
		{

			// Synchronous counterpart using Utils.W.
			List<PickupAction> list = PickupAction(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Reads eight columns, the fewest of any mapper here: the id, PickupActionName and the
		/// audit fields. It reads no SysRef.
		/// </summary>
		public static List<PickupAction> PickupAction(SqlDataReader rdr)
		{
		using (rdr) {
			// No reader gives null; zero rows give an empty list.
			if (rdr == null) return null;
				List<PickupAction> _List = new List<PickupAction>();
				while (rdr.Read()) {
					// PickupActionName falls back to an empty string argument, and the audit ids
					// use the Null helper.
					PickupAction full = new PickupAction()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						PickupActionName = Utils.GetDBString(rdr["PickupActionName"], ""),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
					};
					_List.Add(full);
				}

				// The reader is closed by the using block after this return expression is
				// evaluated.
				return _List;

			}

		}

		/// <summary>
		/// Async entry point for pickup action details.
		/// </summary>
		public static async Task<List<PickupActionDetails>> PickupActionDetails (string sql)
		{

			List<PickupActionDetails> list = PickupActionDetails(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<PickupActionDetails> PickupActionDetails_X(string sql)
		{

			// Blocking variant; the result is ready on return.
			List<PickupActionDetails> list = PickupActionDetails(Utils.W(sql));

			return list;

		}

		/// <summary>
		/// Reads twelve columns per row. PickupRequestFK and PickupActionFK both use GetDBInt32
		/// with 0, and ActionDetails and ApplyTo use GetDBString with an empty string.
		/// </summary>
		public static List<PickupActionDetails> PickupActionDetails(SqlDataReader rdr)
		{
		using (rdr) {
			// Null reader yields null, distinct from an empty result.
			if (rdr == null) return null;
				List<PickupActionDetails> _List = new List<PickupActionDetails>();
				while (rdr.Read()) {
					// A conversion failure in any of the twelve columns stops the whole mapping
					// and propagates to the caller; the reader is still disposed.
					PickupActionDetails full = new PickupActionDetails()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),                         
						PickupRequestFK = Utils.GetDBInt32(rdr["PickupRequestFK"], 0),                         
						PickupActionFK = Utils.GetDBInt32(rdr["PickupActionFK"], 0),                         
						ActionDetails = Utils.GetDBString(rdr["ActionDetails"], ""),                         
						ApplyTo = Utils.GetDBString(rdr["ApplyTo"], ""),                         
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),                         
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),                         
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),                         
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),                         
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),                         
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),                         
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),                         
					};
					_List.Add(full);
				}

				// The list keeps the order in which the reader returned the rows.
				return _List;

			}

		}

		/// <summary>
		/// Async entry point for pickup frequency rows. It awaits Utils.V and passes the reader to
		/// the PickupDetailsFrequency reader overload.
		/// </summary>
		public static async Task<List<PickupDetailsFrequency>> PickupDetailsFrequency (string sql)
		{

			// The reader overload receives the reader directly, so disposing of it is that
			// overload's responsibility.
			List<PickupDetailsFrequency> list = PickupDetailsFrequency(await ErpWeb.Services.MyCode.Utils.V(sql));

			return list;

		}

		// this is to use programmaticaly using a string not using await
		public static List<PickupDetailsFrequency> PickupDetailsFrequency_X(string sql)
		{

			// Synchronous form. It fetches the reader with Utils.W and maps it on the calling
			// thread.
			List<PickupDetailsFrequency> list = PickupDetailsFrequency(Utils.W(sql));

			// Returns whatever the reader overload produced, without further filtering.
			return list;

		}

	}

}
