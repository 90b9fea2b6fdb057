/*
 * Turns the rows of SQL result sets into lists of typed records, one record per row, for a series
 * of request, response and header record types. Most record types have up to three entry points
 * that share one shape. An async method passes the SQL text to Utils.V and maps the reader it
 * awaits. A synchronous _X method hands the result of Utils.W to a reader overload. A reader
 * overload maps a reader the caller already holds. Every mapper looks up columns by name, converts
 * each value through a Utils.GetDB* helper, keeps rows in the order the reader yields them, and
 * disposes the reader before returning.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		#region List of models

		/// <summary>
		/// Takes ownership of the reader, which is disposed on every exit from this method, so the
		/// caller must not read from it, or move to a further result set on it, after this returns.
		/// </summary>
		public static List<WsRmtAddMerchantIn> WsRmtAddMerchantIn(SqlDataReader rdr)
		{
			// The using statement accepts a null reference without throwing, which is why the null
			// test can sit inside it; when rdr is null nothing is disposed and the method simply
			// returns.
			using (rdr)
			{
				#pragma warning disable 0162
				// Null in gives null out, not an empty list, so callers have to test for null
				// separately from checking Count.
				if (rdr == null) return null;
				// The list starts empty and grows by one element per row, so a result set with no
				// rows returns this empty list rather than null.
				List<WsRmtAddMerchantIn> items = new List<WsRmtAddMerchantIn>();
				// Read advances to the next row and returns false after the last one; with three
				// rows the body runs three times and the list ends with three records in the
				// reader's order.
				while (rdr.Read())
				{
					// Each column is fetched by name with rdr["..."], which throws
					// IndexOutOfRangeException when no column has that name, so the query must
					// select all 15 names used here; extra columns are ignored. Properties filled
					// through the GetDB*Null helpers take no second argument, while the others
					// pass 0, "" or false.
					var s = new WsRmtAddMerchantIn()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtAddMerchantHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtAddMerchantHdrFK"], 0),
						merchantId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantId"], ""),
						merchantName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantName"], ""),
						merchantCat = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantCat"], ""),
						DatePosted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DatePosted"]),
						TransactionId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionId"], ""),
						MerchantFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["MerchantFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					// If a column lookup or conversion throws partway through, the exception
					// leaves the method, the using block still disposes the reader, and the
					// records built so far are lost with the list.
					items.Add(s);
				}
				// Returning from inside the using block disposes the reader only after the loop
				// has consumed every row.
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Async counterpart for the response record type: the SQL text goes to Utils.V and the
		/// awaited result is used as the reader. Because the method is async, returning null yields
		/// a completed task whose result is null, never a null task, so callers can always await
		/// it.
		/// </summary>
		public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOut(string sql)
		{
			// Here the reader is created and owned inside the method, so unlike with the reader
			// overloads the caller never sees it; it is disposed when the block ends, including
			// when an exception is thrown.
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				// Same contract as the reader overloads: a null result from Utils.V reaches the
				// awaiting caller as a null list.
				if (rdr == null) return null;
				List<WsRmtAddMerchantOut> items = new List<WsRmtAddMerchantOut>();
				// Rows are read with the synchronous Read call, so the await on Utils.V is the
				// only point where this method yields; the mapping loop then runs to the end
				// without awaiting again.
				while (rdr.Read())
				{
					// This mapping must stay column-for-column identical to the one in the
					// WsRmtAddMerchantOut reader overload, since both build the same record type;
					// a column added to only one of them would leave that property unset for
					// callers of the other form.
					var s = new WsRmtAddMerchantOut()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtAddMerchantHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtAddMerchantHdrFK"], 0),
						merchantId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantId"], ""),
						merchantStatus = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantStatus"], ""),
						responseId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseId"], ""),
						responseCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseCode"], ""),
						status = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["status"], ""),
						responseDescription = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseDescription"], ""),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					// Nothing deduplicates rows, so two rows with the same EntryID produce two
					// records in the list.
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous entry point that binds to the SqlDataReader overload below, so that
		/// overload's null, empty-result and disposal rules apply unchanged to the value from
		/// Utils.W.
		/// </summary>
		public static List<WsRmtAddMerchantOut> WsRmtAddMerchantOut_X(string sql)
		{
			// Any exception from Utils.W or from the mapping propagates straight to the caller,
			// because this wrapper adds no handling of its own.
			return WsRmtAddMerchantOut(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Reader-based mapper for the same 15 response columns as the async form above.
		/// responseCode, status and responseDescription are kept as strings and are not interpreted
		/// here.
		/// </summary>
		public static List<WsRmtAddMerchantOut> WsRmtAddMerchantOut(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtAddMerchantOut> items = new List<WsRmtAddMerchantOut>();
				while (rdr.Read())
				{
					// SysRowVersion is the only column here read through GetDBInt64, so it is
					// taken as a 64-bit value, while EntryID and the header key go through
					// GetDBInt32.
					var s = new WsRmtAddMerchantOut()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtAddMerchantHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtAddMerchantHdrFK"], 0),
						merchantId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantId"], ""),
						merchantStatus = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["merchantStatus"], ""),
						responseId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseId"], ""),
						responseCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseCode"], ""),
						status = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["status"], ""),
						responseDescription = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseDescription"], ""),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Header records for the bank enquiry have 15 columns. Each row carries
		/// WsRmtGatewayFunctionsFK and SenderFK, both read through GetDBInt32 with 0 as the second
		/// argument.
		/// </summary>
		public static async Task<List<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdr(string sql)
		{
			// The reader awaited from Utils.V is held for the whole loop and disposed before the
			// task completes.
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryHdr> items = new List<WsRmtBankEnquiryHdr>();
				while (rdr.Read())
				{
					// REQUEST_TS is read through GetDBString, so the timestamp reaches callers as
					// text; no date conversion happens for it here, unlike CreatedOn and
					// UpdatedOn, which go through GetDBDateTimeNull.
					var s = new WsRmtBankEnquiryHdr()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtGatewayFunctionsFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0),
						REQUEST_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_ID"], ""),
						REQUEST_TS = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_TS"], ""),
						REQUEST_HASH = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_HASH"], ""),
						SenderName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderName"], ""),
						SenderId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderId"], ""),
						SenderFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous form of the header mapper; it and the async form read the same 15 columns
		/// through the same helpers.
		/// </summary>
		public static List<WsRmtBankEnquiryHdr> WsRmtBankEnquiryHdr_X(string sql)
		{
			return WsRmtBankEnquiryHdr(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Reader overload for header rows. It disposes rdr, so a caller who needs a later result
		/// set from the same reader cannot get it after this call.
		/// </summary>
		public static List<WsRmtBankEnquiryHdr> WsRmtBankEnquiryHdr(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryHdr> items = new List<WsRmtBankEnquiryHdr>();
				while (rdr.Read())
				{
					// Keep this list in step with the async header mapper above; a column read in
					// only one of them leaves that property unset on the other path.
					var s = new WsRmtBankEnquiryHdr()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtGatewayFunctionsFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0),
						REQUEST_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_ID"], ""),
						REQUEST_TS = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_TS"], ""),
						REQUEST_HASH = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_HASH"], ""),
						SenderName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderName"], ""),
						SenderId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderId"], ""),
						SenderFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Input records of the bank enquiry carry 11 columns: the row key, the header key,
		/// DatePosted, TransactionId and the seven trailing columns CreatedBy through SysRef shared
		/// with every record type here.
		/// </summary>
		public static async Task<List<WsRmtBankEnquiryIn>> WsRmtBankEnquiryIn(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryIn> items = new List<WsRmtBankEnquiryIn>();
				while (rdr.Read())
				{
					// TransactionId is assigned after SysRef here, unlike in the other record
					// types; each column is found by name, so its position in the SELECT list does
					// not matter.
					var s = new WsRmtBankEnquiryIn()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBankEnquiryHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBankEnquiryHdrFK"], 0),
						DatePosted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DatePosted"]),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						TransactionId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionId"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// _X form for input rows: like the other _X methods it binds to the reader overload, so
		/// the caller still sees null for a null reader and an empty list for no rows.
		/// </summary>
		public static List<WsRmtBankEnquiryIn> WsRmtBankEnquiryIn_X(string sql)
		{
			return WsRmtBankEnquiryIn(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		public static List<WsRmtBankEnquiryIn> WsRmtBankEnquiryIn(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryIn> items = new List<WsRmtBankEnquiryIn>();
				while (rdr.Read())
				{
					// Mirrors the 11 columns of the async mapper, including TransactionId in last
					// place.
					var s = new WsRmtBankEnquiryIn()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBankEnquiryHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBankEnquiryHdrFK"], 0),
						DatePosted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DatePosted"]),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						TransactionId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionId"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Response records for the bank enquiry have 16 columns, and each row becomes one record.
		/// bankCode, bankName and bankType are each read as text with "" as the second argument.
		/// </summary>
		public static async Task<List<WsRmtBankEnquiryOut>> WsRmtBankEnquiryOut(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryOut> items = new List<WsRmtBankEnquiryOut>();
				while (rdr.Read())
				{
					// responseId, responseCode, status and responseDescription are copied into
					// every record; rows that share a response are not merged.
					var s = new WsRmtBankEnquiryOut()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBankEnquiryHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBankEnquiryHdrFK"], 0),
						bankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankCode"], ""),
						bankName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankName"], ""),
						bankType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankType"], ""),
						responseId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseId"], ""),
						responseCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseCode"], ""),
						status = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["status"], ""),
						responseDescription = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseDescription"], ""),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous bank enquiry response mapper that goes through the reader overload below.
		/// </summary>
		public static List<WsRmtBankEnquiryOut> WsRmtBankEnquiryOut_X(string sql)
		{
			return WsRmtBankEnquiryOut(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// After this returns, rdr is closed, and any further Read on it by the caller throws
		/// InvalidOperationException.
		/// </summary>
		public static List<WsRmtBankEnquiryOut> WsRmtBankEnquiryOut(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBankEnquiryOut> items = new List<WsRmtBankEnquiryOut>();
				while (rdr.Read())
				{
					var s = new WsRmtBankEnquiryOut()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBankEnquiryHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBankEnquiryHdrFK"], 0),
						bankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankCode"], ""),
						bankName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankName"], ""),
						bankType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bankType"], ""),
						responseId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseId"], ""),
						responseCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseCode"], ""),
						status = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["status"], ""),
						responseDescription = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseDescription"], ""),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Header records for bulk payment requests are the widest headers here at 20 columns. They
		/// add MERCHANT_ID to the fields of the bank enquiry header and have four more columns
		/// after SysRef.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqHdr>> WsRmtBulkSendPaymentReqHdr(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqHdr> items = new List<WsRmtBulkSendPaymentReqHdr>();
				while (rdr.Read())
				{
					// IcePaymentFK, CustomerMandateFK and IppFundingAccountFK are read through
					// GetDBInt32Null, and DateConfirmed through GetDBDateTimeNull.
					// WsRmtGatewayFunctionsFK and SenderFK instead use GetDBInt32 with 0.
					var s = new WsRmtBulkSendPaymentReqHdr()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtGatewayFunctionsFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0),
						REQUEST_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_ID"], ""),
						MERCHANT_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MERCHANT_ID"], ""),
						REQUEST_TS = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_TS"], ""),
						REQUEST_HASH = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_HASH"], ""),
						SenderName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderName"], ""),
						SenderId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderId"], ""),
						SenderFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						IcePaymentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						DateConfirmed = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
						CustomerMandateFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
						IppFundingAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["IppFundingAccountFK"])
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous bulk header mapper bound to the reader overload below.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqHdr> WsRmtBulkSendPaymentReqHdr_X(string sql)
		{
			return WsRmtBulkSendPaymentReqHdr(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Reader overload for bulk headers; the caller hands over rdr and must not use it
		/// afterwards.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqHdr> WsRmtBulkSendPaymentReqHdr(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqHdr> items = new List<WsRmtBulkSendPaymentReqHdr>();
				while (rdr.Read())
				{
					// These 20 columns must match the async bulk header mapper one for one.
					var s = new WsRmtBulkSendPaymentReqHdr()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtGatewayFunctionsFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0),
						REQUEST_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_ID"], ""),
						MERCHANT_ID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MERCHANT_ID"], ""),
						REQUEST_TS = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_TS"], ""),
						REQUEST_HASH = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["REQUEST_HASH"], ""),
						SenderName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderName"], ""),
						SenderId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SenderId"], ""),
						SenderFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
						IcePaymentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						DateConfirmed = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
						CustomerMandateFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
						IppFundingAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["IppFundingAccountFK"])
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Bulk payment request input records have 18 columns, one record per row. totalAmount is
		/// read as a decimal through GetDBDecimal, and paymentDetailsCount through GetDBInt32Null.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqIn>> WsRmtBulkSendPaymentReqIn(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqIn> items = new List<WsRmtBulkSendPaymentReqIn>();
				while (rdr.Read())
				{
					// totalAmount is copied from the row as stored; it is not compared with
					// paymentDetailsCount or with any detail rows, so a row holding 1500.00 and 3
					// yields a record holding exactly 1500.00 and 3.
					var s = new WsRmtBulkSendPaymentReqIn()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBulkSendPaymentReqHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBulkSendPaymentReqHdrFK"], 0),
						batchRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["batchRef"], ""),
						debitAccountToken = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["debitAccountToken"], ""),
						bulkRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bulkRef"], ""),
						totalAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["totalAmount"], 0),
						paymentDetailsCount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["paymentDetailsCount"]),
						narration = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["narration"], ""),
						DatePosted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DatePosted"]),
						TransactionId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionId"], ""),
						CustomerBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous input mapper bound to the reader overload below.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqIn> WsRmtBulkSendPaymentReqIn_X(string sql)
		{
			return WsRmtBulkSendPaymentReqIn(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Reader overload for bulk input rows; it keeps the same ownership and null rules as the
		/// other reader overloads.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqIn> WsRmtBulkSendPaymentReqIn(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqIn> items = new List<WsRmtBulkSendPaymentReqIn>();
				while (rdr.Read())
				{
					// CustomerBankAccountFK passes 0 as its second argument, like the row and
					// header keys, rather than going through a Null helper.
					var s = new WsRmtBulkSendPaymentReqIn()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBulkSendPaymentReqHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBulkSendPaymentReqHdrFK"], 0),
						batchRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["batchRef"], ""),
						debitAccountToken = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["debitAccountToken"], ""),
						bulkRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bulkRef"], ""),
						totalAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["totalAmount"], 0),
						paymentDetailsCount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["paymentDetailsCount"]),
						narration = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["narration"], ""),
						DatePosted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DatePosted"]),
						TransactionId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionId"], ""),
						CustomerBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Detail lines of a bulk payment have 28 columns per row. Each line carries
		/// WsRmtBulkSendPaymentReqInFK, the beneficiary fields, the original payer fields, an
		/// amount and a currency code.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqInDetails>> WsRmtBulkSendPaymentReqInDetails(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqInDetails> items = new List<WsRmtBulkSendPaymentReqInDetails>();
				while (rdr.Read())
				{
					// Account numbers, bank codes and BVNs are all read through GetDBString, so a
					// value stored as text such as 0012345678 stays ten characters. amount is the
					// only decimal, and currencyCode is taken as text without any check.
					var s = new WsRmtBulkSendPaymentReqInDetails()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBulkSendPaymentReqInFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBulkSendPaymentReqInFK"], 0),
						beneficiaryName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryName"], ""),
						beneficiaryEmail = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryEmail"], ""),
						beneficiaryBankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryBankCode"], ""),
						beneficiaryAccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryAccountNumber"], ""),
						beneficiaryBvn = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryBvn"], ""),
						beneficiaryLocation = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryLocation"], ""),
						originalPayerName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerName"], ""),
						originalPayerEmail = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerEmail"], ""),
						originalPayerPhone = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerPhone"], ""),
						originalPayerLocation = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerLocation"], ""),
						originalPayerBankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerBankCode"], ""),
						originalPayerAccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerAccountNumber"], ""),
						originalPayerBvn = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerBvn"], ""),
						narration = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["narration"], ""),
						amount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["amount"], 0),
						currencyCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["currencyCode"], ""),
						transRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["transRef"], ""),
						paymentReference = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["paymentReference"], ""),
						BeneficiaryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					// Each detail row becomes its own record even when transRef or
					// paymentReference repeats across rows.
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Synchronous detail mapper bound to the reader overload below.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqInDetails> WsRmtBulkSendPaymentReqInDetails_X(string sql)
		{
			return WsRmtBulkSendPaymentReqInDetails(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		/// <summary>
		/// Details loaded for many input records at once arrive as one flat list in reader order;
		/// grouping them by WsRmtBulkSendPaymentReqInFK is left to the caller.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqInDetails> WsRmtBulkSendPaymentReqInDetails(SqlDataReader rdr)
		{
			using (rdr)
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqInDetails> items = new List<WsRmtBulkSendPaymentReqInDetails>();
				while (rdr.Read())
				{
					// These are the same 28 columns as the async detail mapper; a change to one
					// list must be copied to the other.
					var s = new WsRmtBulkSendPaymentReqInDetails()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBulkSendPaymentReqInFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBulkSendPaymentReqInFK"], 0),
						beneficiaryName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryName"], ""),
						beneficiaryEmail = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryEmail"], ""),
						beneficiaryBankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryBankCode"], ""),
						beneficiaryAccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryAccountNumber"], ""),
						beneficiaryBvn = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryBvn"], ""),
						beneficiaryLocation = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["beneficiaryLocation"], ""),
						originalPayerName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerName"], ""),
						originalPayerEmail = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerEmail"], ""),
						originalPayerPhone = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerPhone"], ""),
						originalPayerLocation = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerLocation"], ""),
						originalPayerBankCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerBankCode"], ""),
						originalPayerAccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerAccountNumber"], ""),
						originalPayerBvn = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["originalPayerBvn"], ""),
						narration = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["narration"], ""),
						amount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["amount"], 0),
						currencyCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["currencyCode"], ""),
						transRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["transRef"], ""),
						paymentReference = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["paymentReference"], ""),
						BeneficiaryFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BeneficiaryFK"], 0),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// Response records for bulk payment requests have 14 columns: bulkRef, the four response
		/// fields and the seven trailing columns CreatedBy through SysRef.
		/// </summary>
		public static async Task<List<WsRmtBulkSendPaymentReqOut>> WsRmtBulkSendPaymentReqOut(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				#pragma warning disable 0162
				if (rdr == null) return null;
				List<WsRmtBulkSendPaymentReqOut> items = new List<WsRmtBulkSendPaymentReqOut>();
				while (rdr.Read())
				{
					// The key column read here is WsRmtBulkSendPaymentReqHdrFK, the header key,
					// not the WsRmtBulkSendPaymentReqIn key used by the detail rows.
					var s = new WsRmtBulkSendPaymentReqOut()
					{
						EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRmtBulkSendPaymentReqHdrFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsRmtBulkSendPaymentReqHdrFK"], 0),
						bulkRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["bulkRef"], ""),
						responseId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseId"], ""),
						responseCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseCode"], ""),
						status = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["status"], ""),
						responseDescription = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["responseDescription"], ""),
						CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")
					};
					// As in every mapper here, rows are appended in the order read and nothing
					// filters on IsDeleted, so rows flagged as deleted are returned too unless the
					// SQL excludes them.
					items.Add(s);
				}
				return items;
				#pragma warning restore 0162
			}
		}

		/// <summary>
		/// The synchronous bulk response entry point binds to the WsRmtBulkSendPaymentReqOut
		/// overload that returns a List rather than a Task, so all mapping finishes before this
		/// method returns.
		/// </summary>
		public static List<WsRmtBulkSendPaymentReqOut> WsRmtBulkSendPaymentReqOut_X(string sql)
		{
			return WsRmtBulkSendPaymentReqOut(ErpWeb.Services.MyCode.Utils.W(sql));
		}

		#endregion models

	}
}
