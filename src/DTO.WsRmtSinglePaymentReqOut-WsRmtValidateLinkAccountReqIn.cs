/*
 * Turns SQL Server result sets into lists of typed records for payment, payment-status,
 * account-unlinking and link-validation tables, one list per record type. Most record types have
 * three entry points: an async method that takes a SQL string and awaits Utils.V for a reader, an
 * _X method that passes sql.W() to the reader overload synchronously, and the reader overload
 * itself. Every path that consumes a reader disposes it. Each returns null when the reader is
 * null, and otherwise returns a list in reader order, which is empty when there are no rows. Each
 * column goes through a Utils.GetDB* getter; int, long and bool getters are given an explicit
 * fallback argument.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

		/// <summary>
		/// Takes ownership of an already-open reader. The using block disposes it when the method
		/// returns or throws, so the caller must not read from it afterwards. The result shapes
		/// are: a null reader gives null, zero rows give Count 0, and three rows give Count 3.
		/// </summary>
		public static List<WsRmtSinglePaymentReqOut> WsRmtSinglePaymentReqOut(SqlDataReader rdr)
		{
			// A using statement on a null reference is legal C#; disposal is skipped. That is why
			// the null test can sit inside the block instead of before it.
			using (rdr)
			{
				// Null here means there was no reader, which is a different case from an empty
				// result, so callers need both a null check and a Count check.
				if (rdr == null)
					return null;
				// The list is built only after the null test, so a reader with zero rows returns
				// this list empty rather than null.
				List<WsRmtSinglePaymentReqOut> rows = new List<WsRmtSinglePaymentReqOut>();
					
				// Read walks only the current result set. Any further result sets from the same
				// command are never visited and are dropped when the reader is disposed.
				while (rdr.Read())
				{
					// Each row gets a new object, so duplicate rows in the result become
					// duplicate, independent entries. transDate is read with GetDBDateTime, while
					// paymentDate and the audit dates use the Null-suffixed getter.
					WsRmtSinglePaymentReqOut row = new WsRmtSinglePaymentReqOut()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtSinglePaymentReqHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtSinglePaymentReqHdrFK], 0),
						authorizationId = Utils.GetDBString(rdr[ct.authorizationId]),
						transRef = Utils.GetDBString(rdr[ct.transRef]),
						transDate = Utils.GetDBDateTime(rdr[ct.transDate]),
						paymentDate = Utils.GetDBDateTimeNull(rdr[ct.paymentDate]),
						responseId = Utils.GetDBString(rdr[ct.responseId]),
						responseCode = Utils.GetDBString(rdr[ct.responseCode]),
						status = Utils.GetDBString(rdr[ct.status]),
						responseDescription = Utils.GetDBString(rdr[ct.responseDescription]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					// Rows are appended in the order the reader returns them, so the list follows
					// the query's ORDER BY. Without one, SQL Server guarantees no particular
					// order.
					rows.Add(row);
				}
				// If Read or any getter throws, the exception escapes before this return, and the
				// rows mapped so far are lost along with the list.
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for one header record type. It awaits Utils.V(sql) for the
		/// reader, then maps the same sixteen fields as the reader overload further down. The two
		/// bodies are separate copies, so a column change must be made in both.
		/// </summary>
		public static async Task<List<WsRmtSinglePaymentReqStatusHdr>> WsRmtSinglePaymentReqStatusHdr(string sql)
		{
			// Only getting the reader is awaited. The row loop below uses the synchronous Read, so
			// every row is mapped on the thread that resumes after the await.
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				// This matches the reader overload's contract: a null reader produces a null
				// result, not an empty list.
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusHdr> rows = new List<WsRmtSinglePaymentReqStatusHdr>();
					
				while (rdr.Read())
				{
					// EntryID, WsRmtGatewayFunctionsFK and SenderFK pass 0 as the fallback
					// argument. CreatedBy and UpdatedBy use the Null-suffixed getter, which takes
					// no fallback.
					WsRmtSinglePaymentReqStatusHdr row = new WsRmtSinglePaymentReqStatusHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				// The list becomes the Task's result. By this point the using block has already
				// disposed the reader.
				return rows;
			}
		}
		/// <summary>
		/// Overload resolution is decided by the argument type. This method's List return compiles
		/// only when the call below binds to the SqlDataReader overload and not to the async string
		/// overload of the same name.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusHdr> WsRmtSinglePaymentReqStatusHdr_X(string sql)
		{
			// The overload called here disposes the reader it receives, so nothing stays open once
			// this method returns.
			return WsRmtSinglePaymentReqStatusHdr(sql.W());
		}
		/// <summary>
		/// Reader-based mapping for the same header type, using the same getters and fallbacks as
		/// the async version. It owns and disposes the caller's reader.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusHdr> WsRmtSinglePaymentReqStatusHdr(SqlDataReader rdr)
		{
			// Disposal happens even when a getter throws partway through the rows.
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusHdr> rows = new List<WsRmtSinglePaymentReqStatusHdr>();
					
				while (rdr.Read())
				{
					// IsDeleted is mapped with fallback false, but no rows are filtered on it
					// here. Rows flagged as deleted still appear in the list unless the SQL
					// excludes them.
					WsRmtSinglePaymentReqStatusHdr row = new WsRmtSinglePaymentReqStatusHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					// Rows that differ only in IsDeleted or SysRowVersion are still added as
					// separate entries; nothing is merged.
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for status input rows. It maps twelve fields, ending with
		/// TransactionId, and its body is a duplicate of the reader overload below.
		/// </summary>
		public static async Task<List<WsRmtSinglePaymentReqStatusIn>> WsRmtSinglePaymentReqStatusIn(string sql)
		{
			// The reader lives only inside this block, so the returned list must not be treated as
			// a live view of it. Every value has already been copied out by the getters.
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusIn> rows = new List<WsRmtSinglePaymentReqStatusIn>();
					
				while (rdr.Read())
				{
					// DatePosted and the four audit fields use Null-suffixed getters. The two
					// integer keys pass 0 as their fallback.
					WsRmtSinglePaymentReqStatusIn row = new WsRmtSinglePaymentReqStatusIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtSinglePaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtSinglePaymentReqStatusHdrFK], 0),
						transRef = Utils.GetDBString(rdr[ct.transRef]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					rows.Add(row);
				}
				// An empty result gives a list with Count 0. Only a null reader produces null.
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for status input rows. As with the other _X methods, the List
		/// return type compiles only because sql.W() binds to the SqlDataReader overload.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusIn> WsRmtSinglePaymentReqStatusIn_X(string sql)
		{
			// The call blocks until every row is mapped, and the reader is disposed inside the
			// callee.
			return WsRmtSinglePaymentReqStatusIn(sql.W());
		}
		/// <summary>
		/// Reader overload for status input rows. Its field list must stay identical to the async
		/// string version above.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusIn> WsRmtSinglePaymentReqStatusIn(SqlDataReader rdr)
		{
			// After this point the caller's reader is consumed and disposed, whatever the outcome.
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusIn> rows = new List<WsRmtSinglePaymentReqStatusIn>();
					
				while (rdr.Read())
				{
					// SysRowVersion passes 0 as its fallback to the Int64 getter, and IsDeleted
					// passes false to the bool getter.
					WsRmtSinglePaymentReqStatusIn row = new WsRmtSinglePaymentReqStatusIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtSinglePaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtSinglePaymentReqStatusHdrFK], 0),
						transRef = Utils.GetDBString(rdr[ct.transRef]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					rows.Add(row);
				}
				// Rows come back in reader order, one object per row, with no de-duplication.
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for status output rows. It maps twenty-two fields per row, the
		/// widest shape in this file.
		/// </summary>
		public static async Task<List<WsRmtSinglePaymentReqStatusOut>> WsRmtSinglePaymentReqStatusOut(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusOut> rows = new List<WsRmtSinglePaymentReqStatusOut>();
					
				while (rdr.Read())
				{
					// amount is read with GetDBDecimal and no fallback argument, unlike the Int32,
					// Int64 and bool getters. Here transDate uses the Null-suffixed getter,
					// whereas the single-payment output mapping at the top reads it with
					// GetDBDateTime.
					WsRmtSinglePaymentReqStatusOut row = new WsRmtSinglePaymentReqStatusOut()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtSinglePaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtSinglePaymentReqStatusHdrFK], 0),
						authorizationId = Utils.GetDBString(rdr[ct.authorizationId]),
						transRef = Utils.GetDBString(rdr[ct.transRef]),
						debitAccountToken = Utils.GetDBString(rdr[ct.debitAccountToken]),
						toBank = Utils.GetDBString(rdr[ct.toBank]),
						creditAccount = Utils.GetDBString(rdr[ct.creditAccount]),
						narration = Utils.GetDBString(rdr[ct.narration]),
						amount = Utils.GetDBDecimal(rdr[ct.amount]),
						transDate = Utils.GetDBDateTimeNull(rdr[ct.transDate]),
						paymentDate = Utils.GetDBDateTimeNull(rdr[ct.paymentDate]),
						responseId = Utils.GetDBString(rdr[ct.responseId]),
						responseCode = Utils.GetDBString(rdr[ct.responseCode]),
						status = Utils.GetDBString(rdr[ct.status]),
						responseDescription = Utils.GetDBString(rdr[ct.responseDescription]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				// If any of the twenty-two getters throws on some row, the whole call fails and no
				// partial list is returned.
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for status output rows. It relies on the reader overload below
		/// for null handling and disposal.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusOut> WsRmtSinglePaymentReqStatusOut_X(string sql)
		{
			// The argument type decides which overload is called. A reader argument selects the
			// synchronous mapping, not the async one.
			return WsRmtSinglePaymentReqStatusOut(sql.W());
		}
		/// <summary>
		/// Reader overload for status output rows. It must map the same twenty-two fields, with the
		/// same getter choices for amount and the dates, as the async version.
		/// </summary>
		public static List<WsRmtSinglePaymentReqStatusOut> WsRmtSinglePaymentReqStatusOut(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtSinglePaymentReqStatusOut> rows = new List<WsRmtSinglePaymentReqStatusOut>();
					
				while (rdr.Read())
				{
					// Every string column, including the token, account, narration and response
					// fields, goes through GetDBString without a fallback argument.
					WsRmtSinglePaymentReqStatusOut row = new WsRmtSinglePaymentReqStatusOut()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtSinglePaymentReqStatusHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtSinglePaymentReqStatusHdrFK], 0),
						authorizationId = Utils.GetDBString(rdr[ct.authorizationId]),
						transRef = Utils.GetDBString(rdr[ct.transRef]),
						debitAccountToken = Utils.GetDBString(rdr[ct.debitAccountToken]),
						toBank = Utils.GetDBString(rdr[ct.toBank]),
						creditAccount = Utils.GetDBString(rdr[ct.creditAccount]),
						narration = Utils.GetDBString(rdr[ct.narration]),
						amount = Utils.GetDBDecimal(rdr[ct.amount]),
						transDate = Utils.GetDBDateTimeNull(rdr[ct.transDate]),
						paymentDate = Utils.GetDBDateTimeNull(rdr[ct.paymentDate]),
						responseId = Utils.GetDBString(rdr[ct.responseId]),
						responseCode = Utils.GetDBString(rdr[ct.responseCode]),
						status = Utils.GetDBString(rdr[ct.status]),
						responseDescription = Utils.GetDBString(rdr[ct.responseDescription]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				// A reader with zero rows returns an empty list here, so callers iterating the
				// result need no extra null guard unless the reader itself could be null.
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for unlink header rows. Its sixteen fields have the same names
		/// and getters as the other two header mappings in this file.
		/// </summary>
		public static async Task<List<WsRmtUnLinkAccountHdr>> WsRmtUnLinkAccountHdr(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountHdr> rows = new List<WsRmtUnLinkAccountHdr>();
					
				while (rdr.Read())
				{
					// REQUEST_TS is read as a string through GetDBString, not through a DateTime
					// getter.
					WsRmtUnLinkAccountHdr row = new WsRmtUnLinkAccountHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for unlink header rows. It returns whatever the reader overload
		/// returns, including null.
		/// </summary>
		public static List<WsRmtUnLinkAccountHdr> WsRmtUnLinkAccountHdr_X(string sql)
		{
			// No exception handling is added here, so any failure while reading rows reaches the
			// caller unchanged.
			return WsRmtUnLinkAccountHdr(sql.W());
		}
		/// <summary>
		/// Reader overload for unlink header rows. It disposes the reader it is given and mirrors
		/// the async version field for field.
		/// </summary>
		public static List<WsRmtUnLinkAccountHdr> WsRmtUnLinkAccountHdr(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountHdr> rows = new List<WsRmtUnLinkAccountHdr>();
					
				while (rdr.Read())
				{
					// SenderFK passes 0 as its fallback. SenderName and SenderId are strings read
					// without a fallback.
					WsRmtUnLinkAccountHdr row = new WsRmtUnLinkAccountHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				// The list order matches reader order, so any sorting must come from the SQL.
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for unlink input rows. It maps twelve fields, including
		/// accountToken and TransactionId.
		/// </summary>
		public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountIn> rows = new List<WsRmtUnLinkAccountIn>();
					
				while (rdr.Read())
				{
					// DatePosted uses the Null-suffixed DateTime getter, like the audit dates.
					WsRmtUnLinkAccountIn row = new WsRmtUnLinkAccountIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtUnLinkAccountHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtUnLinkAccountHdrFK], 0),
						accountToken = Utils.GetDBString(rdr[ct.accountToken]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for unlink input rows, binding to the reader overload through
		/// the argument type.
		/// </summary>
		public static List<WsRmtUnLinkAccountIn> WsRmtUnLinkAccountIn_X(string sql)
		{
			return WsRmtUnLinkAccountIn(sql.W());
		}
		/// <summary>
		/// Reader overload for unlink input rows. It keeps the same twelve-field mapping as the
		/// async string version.
		/// </summary>
		public static List<WsRmtUnLinkAccountIn> WsRmtUnLinkAccountIn(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountIn> rows = new List<WsRmtUnLinkAccountIn>();
					
				while (rdr.Read())
				{
					// Each row becomes a fresh object, so changing one returned entry never
					// affects another.
					WsRmtUnLinkAccountIn row = new WsRmtUnLinkAccountIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtUnLinkAccountHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtUnLinkAccountHdrFK], 0),
						accountToken = Utils.GetDBString(rdr[ct.accountToken]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for unlink output rows. It maps thirteen fields: the keys, four
		/// response fields and the shared audit and system columns.
		/// </summary>
		public static async Task<List<WsRmtUnLinkAccountOut>> WsRmtUnLinkAccountOut(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountOut> rows = new List<WsRmtUnLinkAccountOut>();
					
				while (rdr.Read())
				{
					// responseId, responseCode, status and responseDescription are strings read
					// without a fallback argument.
					WsRmtUnLinkAccountOut row = new WsRmtUnLinkAccountOut()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtUnLinkAccountHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtUnLinkAccountHdrFK], 0),
						responseId = Utils.GetDBString(rdr[ct.responseId]),
						responseCode = Utils.GetDBString(rdr[ct.responseCode]),
						status = Utils.GetDBString(rdr[ct.status]),
						responseDescription = Utils.GetDBString(rdr[ct.responseDescription]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for unlink output rows. A null from the reader overload is
		/// passed straight through.
		/// </summary>
		public static List<WsRmtUnLinkAccountOut> WsRmtUnLinkAccountOut_X(string sql)
		{
			// This call returns only after the reader is fully read and disposed.
			return WsRmtUnLinkAccountOut(sql.W());
		}
		/// <summary>
		/// Reader overload for unlink output rows. Its thirteen-field mapping must stay in step
		/// with the async version.
		/// </summary>
		public static List<WsRmtUnLinkAccountOut> WsRmtUnLinkAccountOut(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtUnLinkAccountOut> rows = new List<WsRmtUnLinkAccountOut>();
					
				while (rdr.Read())
				{
					// IsDeleted passes false as its fallback, but nothing is filtered on it.
					// Deleted-flagged rows are still returned.
					WsRmtUnLinkAccountOut row = new WsRmtUnLinkAccountOut()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtUnLinkAccountHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtUnLinkAccountHdrFK], 0),
						responseId = Utils.GetDBString(rdr[ct.responseId]),
						responseCode = Utils.GetDBString(rdr[ct.responseCode]),
						status = Utils.GetDBString(rdr[ct.status]),
						responseDescription = Utils.GetDBString(rdr[ct.responseDescription]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				// The list holds every row the reader produced, in order.
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for link-validation header rows. It uses the same sixteen-field
		/// header shape as the payment-status and unlink headers.
		/// </summary>
		public static async Task<List<WsRmtValidateLinkAccountReqHdr>> WsRmtValidateLinkAccountReqHdr(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtValidateLinkAccountReqHdr> rows = new List<WsRmtValidateLinkAccountReqHdr>();
					
				while (rdr.Read())
				{
					// WsRmtGatewayFunctionsFK and SenderFK pass 0 as their fallback, and
					// SysRowVersion passes 0 to the Int64 getter.
					WsRmtValidateLinkAccountReqHdr row = new WsRmtValidateLinkAccountReqHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for link-validation header rows, bound to the reader overload
		/// through the argument type.
		/// </summary>
		public static List<WsRmtValidateLinkAccountReqHdr> WsRmtValidateLinkAccountReqHdr_X(string sql)
		{
			return WsRmtValidateLinkAccountReqHdr(sql.W());
		}
		/// <summary>
		/// Reader overload for link-validation header rows. It owns and disposes the reader it
		/// receives.
		/// </summary>
		public static List<WsRmtValidateLinkAccountReqHdr> WsRmtValidateLinkAccountReqHdr(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtValidateLinkAccountReqHdr> rows = new List<WsRmtValidateLinkAccountReqHdr>();
					
				while (rdr.Read())
				{
					// The field list matches the async version exactly, so a column change needs
					// the same edit in both places.
					WsRmtValidateLinkAccountReqHdr row = new WsRmtValidateLinkAccountReqHdr()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr[ct.WsRmtGatewayFunctionsFK], 0),
						REQUEST_ID = Utils.GetDBString(rdr[ct.REQUEST_ID]),
						MERCHANT_ID = Utils.GetDBString(rdr[ct.MERCHANT_ID]),
						REQUEST_TS = Utils.GetDBString(rdr[ct.REQUEST_TS]),
						REQUEST_HASH = Utils.GetDBString(rdr[ct.REQUEST_HASH]),
						SenderName = Utils.GetDBString(rdr[ct.SenderName]),
						SenderId = Utils.GetDBString(rdr[ct.SenderId]),
						SenderFK = Utils.GetDBInt32(rdr[ct.SenderFK], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// Async string entry point for link-validation input rows. It maps sixteen fields,
		/// including two name/value pairs and RmtTransRef.
		/// </summary>
		public static async Task<List<WsRmtValidateLinkAccountReqIn>> WsRmtValidateLinkAccountReqIn(string sql)
		{
			using (SqlDataReader rdr = await Utils.V(sql))
			{
				if (rdr == null)
					return null;
				List<WsRmtValidateLinkAccountReqIn> rows = new List<WsRmtValidateLinkAccountReqIn>();
					
				while (rdr.Read())
				{
					// param1, param1_value, param2 and param2_value are each read as strings
					// through GetDBString without a fallback argument.
					WsRmtValidateLinkAccountReqIn row = new WsRmtValidateLinkAccountReqIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtValidateLinkAccountReqHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtValidateLinkAccountReqHdrFK], 0),
						RmtTransRef = Utils.GetDBString(rdr[ct.RmtTransRef]),
						param1 = Utils.GetDBString(rdr[ct.param1]),
						param1_value = Utils.GetDBString(rdr[ct.param1_value]),
						param2 = Utils.GetDBString(rdr[ct.param2]),
						param2_value = Utils.GetDBString(rdr[ct.param2_value]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					rows.Add(row);
				}
				return rows;
			}
		}
		/// <summary>
		/// The synchronous wrapper for link-validation input rows. A null reader gives null, and
		/// zero rows give an empty list.
		/// </summary>
		public static List<WsRmtValidateLinkAccountReqIn> WsRmtValidateLinkAccountReqIn_X(string sql)
		{
			// The reader overload called here disposes its argument, so no reader outlives this
			// call.
			return WsRmtValidateLinkAccountReqIn(sql.W());
		}
		/// <summary>
		/// Reader overload for link-validation input rows. It must keep the same sixteen fields as
		/// the async version above.
		/// </summary>
		public static List<WsRmtValidateLinkAccountReqIn> WsRmtValidateLinkAccountReqIn(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				List<WsRmtValidateLinkAccountReqIn> rows = new List<WsRmtValidateLinkAccountReqIn>();
					
				while (rdr.Read())
				{
					// WsRmtValidateLinkAccountReqHdrFK passes 0 as its fallback. DatePosted and
					// the audit dates use the Null-suffixed getters.
					WsRmtValidateLinkAccountReqIn row = new WsRmtValidateLinkAccountReqIn()
					{
						EntryID = Utils.GetDBInt32(rdr[ct.EntryID], 0),
						WsRmtValidateLinkAccountReqHdrFK = Utils.GetDBInt32(rdr[ct.WsRmtValidateLinkAccountReqHdrFK], 0),
						RmtTransRef = Utils.GetDBString(rdr[ct.RmtTransRef]),
						param1 = Utils.GetDBString(rdr[ct.param1]),
						param1_value = Utils.GetDBString(rdr[ct.param1_value]),
						param2 = Utils.GetDBString(rdr[ct.param2]),
						param2_value = Utils.GetDBString(rdr[ct.param2_value]),
						DatePosted = Utils.GetDBDateTimeNull(rdr[ct.DatePosted]),
						CreatedBy = Utils.GetDBInt32Null(rdr[ct.CreatedBy]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[ct.CreatedOn]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[ct.UpdatedBy]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[ct.UpdatedOn]),
						IsDeleted = Utils.GetDBBool(rdr[ct.IsDeleted], false),
						SysRowVersion = Utils.GetDBInt64(rdr[ct.SysRowVersion], 0),
						SysRef = Utils.GetDBString(rdr[ct.SysRef]),
						TransactionId = Utils.GetDBString(rdr[ct.TransactionId]),
					};
					// Rows are appended one by one in reader order, with duplicates kept.
					rows.Add(row);
				}
				// A reader with, say, two rows returns a list with Count 2. Any exception during
				// the loop means no list is returned at all.
				return rows;
			}
		}
    }
}
