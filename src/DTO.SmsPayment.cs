/*
 * Turns rows from a SqlDataReader into typed lists for the SMS payment, bank transaction link,
 * customer service fee, NFC QR payment and WsJalravia API, balance and statement record types,
 * plus the HotelManager entry points. Most types have three entry points: an async method that
 * takes a query string and awaits MyCode.Utils.V, a synchronous _X method that passes the result
 * of MyCode.Utils.W to the reader overload, and the reader overload itself, which disposes the
 * reader it receives. SmsPayment has only the reader overload. Where a type has both mappers, the
 * async and reader versions copy the same field list, so a column added to one must be added to
 * the other. Each mapper returns null when there is no reader and an empty list when the query
 * returns no rows.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Maps every row of the reader into a SmsPayment and disposes the reader as it leaves, so
		/// the caller hands over ownership and must not read from it afterwards. The declared
		/// return type is not nullable, but the null branch below can still return null.
		/// </summary>
		public static List<SmsPayment> SmsPayment(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// The using wraps the reader before the null check. The language allows a null
			// resource here and then skips Dispose, so a null reader reaches the early return
			// without throwing.
			using (rdr)
			{
				// Null here means there was no reader at all. A reader with no rows goes on to the
				// loop and yields an empty list, so callers must check for both cases.
				if (rdr == null) return null;
				// A fresh list is built on every call, so each call returns its own list.
				List<SmsPayment> s = [];
				// Read moves forward one row at a time and returns false after the last row. Three
				// rows give three records in reader order, and zero rows skip the loop.
				while (rdr.Read())
				{
					// The sender and receiver phone numbers are read with the decimal reader
					// rather than the string reader. Nullable columns such as ReplySmsDate,
					// PinCount, LastPinAttempt, the FK fields and the audit fields go through the
					// ...Null variants, which take no second argument. The audit keys (CreatedBy
					// through SysRef) are the same values used in every other mapper in this file.
					SmsPayment ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						SenderPhoneNumber = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(103006)], decimal.Zero),
						ReceiverPhoneNumber = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(103041)], decimal.Zero),
						Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero),
						SenderReference = MyCode.Utils.GetDBString(rdr[A.OTWB.B(34688)], ""),
						ValidationReference = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103080)], ""),
						EncryptedPasswordPIN = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103119)], ""),
						ReplySmsDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(103160)]),
						PinCount = MyCode.Utils.GetDBByteNull(rdr[A.OTWB.B(64562)]),
						LastPinAttempt = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(103185)]),
						SenderFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(31795)]),
						ReceiverFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(32032)]),
						ProcessedDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(103214)]),
						NfcPaymentFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(103241)]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
					};
					// Records are appended in the order the reader returns them. No sorting or
					// de-duplication happens here, so duplicate rows become duplicate records.
					s.Add(ba);
				}
				// The return sits inside the using block, so the reader is disposed after the full
				// list has been built and before the caller receives it.
				return s;
			}
		}
		/// <summary>
		/// The using declaration keeps the awaited reader open until the method returns and then
		/// disposes it, including on the early null return and when a field read throws.
		/// </summary>
		public async static Task<List<BankTransactionObject>?> BankTransactionObject(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// Checked after the await. A null from the helper becomes a null list rather than an
			// exception from Read.
			if (rdr == null) return null;
			// Built with the older new List syntax, while the reader overloads use a collection
			// expression. Both produce an empty List<T>.
			List<BankTransactionObject> s = new List<BankTransactionObject>();
			// The loop calls Read synchronously even though the reader was obtained with await.
			// Only the fetch that opens the reader is asynchronous.
			while (rdr.Read())
			{
				// The four leading integers use the non-null Int32 reader with 0 as the second
				// argument. PaidAmount is read last with GetDBDecimalNull, which, unlike the other
				// ...Null readers here, is also passed decimal.Zero.
				BankTransactionObject ba = new BankTransactionObject
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					BankTransactionFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41246)], 0),
					ObjectsFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(43804)], 0),
					Eid = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(43823)], 0),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
					PaidAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103266)], decimal.Zero)
				};
				// Rows are added in reader order, one BankTransactionObject per row.
				s.Add(ba);
			}
			// The returned list may be empty, but it is not null once the reader exists.
			return s;
		}
		/// <summary>
		/// Synchronous path. The List&lt;&gt;? return type, not a Task, means the result of
		/// MyCode.Utils.W binds to the reader overload below, and that overload then owns and
		/// disposes it.
		/// </summary>
		public static List<BankTransactionObject>? BankTransactionObject_X(string sql) => BankTransactionObject(MyCode.Utils.W(sql));
		/// <summary>
		/// Same field list as the async version above. Any change to one must be copied to the
		/// other, or the two entry points will map the same query differently.
		/// </summary>
		public static List<BankTransactionObject>? BankTransactionObject(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// The using runs before the null check so that a non-null reader is disposed on every
			// path out, including an exception thrown by a field read.
			using (rdr)
			{
				// Null is returned only when no reader was supplied.
				if (rdr == null) return null;
				// The collection expression creates an empty List<BankTransactionObject> for this
				// call.
				List<BankTransactionObject> s = [];
				// Zero rows leave the list empty. Each true from Read produces one record.
				while (rdr.Read())
				{
					// Every key must match a column in the result set. SqlDataReader's string
					// indexer throws IndexOutOfRangeException for an unknown name, so a query
					// missing PaidAmount's column fails on the first row.
					BankTransactionObject ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						BankTransactionFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41246)], 0),
						ObjectsFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(43804)], 0),
						Eid = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(43823)], 0),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
						PaidAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103266)], decimal.Zero)
					};
					// Appended in reader order.
					s.Add(ba);
				}
				// The reader is disposed when control leaves the using block, after the list is
				// complete.
				return s;
			}
		}
		/// <summary>
		/// Async mapper for CustomerServiceFee. It awaits the reader, disposes it through the using
		/// declaration, and returns null only when the reader is null.
		/// </summary>
		public async static Task<List<CustomerServiceFee>?> CustomerServiceFee(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// Same null-reader rule as the other async mappers.
			if (rdr == null) return null;
			// A new list per call.
			List<CustomerServiceFee> s = new List<CustomerServiceFee>();
			// One CustomerServiceFee per row, in reader order.
			while (rdr.Read())
			{
				// StartDate is read with the non-null date reader and EndDate with
				// GetDBDateTimeNull. The two fee amounts go through GetDBDecimalNull with
				// decimal.Zero, and IsFree goes through the bool reader with false.
				CustomerServiceFee ba = new CustomerServiceFee
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					CustomerFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(30976)], 0),
					ServiceMenuFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(82425)], 0),
					ServiceFeeFixed = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103287)], decimal.Zero),
					ServiceFeePercent = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103318)], decimal.Zero),
					IsFree = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(103353)], false),
					StartDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(663)]),
					EndDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32576)]),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
				};
				// No filtering happens here: rows flagged IsDeleted are mapped like any other row.
				s.Add(ba);
			}
			// Returns the filled list, which is empty when the query matched no rows.
			return s;
		}
		/// <summary>
		/// Synchronous entry point. The reader overload below takes ownership of the reader and
		/// disposes it.
		/// </summary>
		public static List<CustomerServiceFee>? CustomerServiceFee_X(string sql) => CustomerServiceFee(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for CustomerServiceFee. It must stay field-for-field in step with the
		/// async version above.
		/// </summary>
		public static List<CustomerServiceFee>? CustomerServiceFee(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// A null reader is allowed by the language here; a non-null one is disposed when the
			// block exits.
			using (rdr)
			{
				// No reader means a null result, not an empty list.
				if (rdr == null) return null;
				// An empty list, filled row by row below.
				List<CustomerServiceFee> s = [];
				// Read returns false once the rows run out, which ends the loop.
				while (rdr.Read())
				{
					// EndDate is kept nullable here. WsJalraviaAccountStmt reads the same key with
					// the non-null date reader.
					CustomerServiceFee ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						CustomerFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(30976)], 0),
						ServiceMenuFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(82425)], 0),
						ServiceFeeFixed = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103287)], decimal.Zero),
						ServiceFeePercent = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103318)], decimal.Zero),
						IsFree = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(103353)], false),
						StartDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(663)]),
						EndDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32576)]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
					};
					// Appended in reader order.
					s.Add(ba);
				}
				// The reader is disposed after this return value has been computed.
				return s;
			}
		}
		/// <summary>
		/// Async mapper for NfcPaymentQr. It uses the same await, null check and read loop as the
		/// other async mappers, with the reader disposed at method end.
		/// </summary>
		public async static Task<List<NfcPaymentQr>?> NfcPaymentQr(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// Returns null only when no reader was produced.
			if (rdr == null) return null;
			// A fresh result list for this call.
			List<NfcPaymentQr> s = new List<NfcPaymentQr>();
			// Each iteration reads one row into a new NfcPaymentQr.
			while (rdr.Read())
			{
				// ExpiryDays uses the non-null byte reader with 0, while PinCount uses
				// GetDBByteNull. ReceivingPhone is read as a nullable decimal, and ReceivingCardFK
				// and DateReceived as nullable values.
				NfcPaymentQr ba = new NfcPaymentQr
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero),
					PayingCardFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103366)], 0),
					TransDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(31095)]),
					EncryptedCardPIN = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103391)], ""),
					ReceivingEmail = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103424)], ""),
					ReceivingPhone = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90719)], decimal.Zero),
					ReceivingCardFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(103453)]),
					ExpiryDays = MyCode.Utils.GetDBByte(rdr[A.OTWB.B(103484)], 0),
					QrCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(34627)], ""),
					DateReceived = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(73425)]),
					Fee = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103505)], decimal.Zero),
					Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
					PinCount = MyCode.Utils.GetDBByteNull(rdr[A.OTWB.B(64562)]),
					LastPinAttempt = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(103185)]),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
				};
				// Appended in the order the rows arrive.
				s.Add(ba);
			}
			// Empty when the query returned no rows.
			return s;
		}
		/// <summary>
		/// Synchronous entry point. The reader overload disposes what it receives.
		/// </summary>
		public static List<NfcPaymentQr>? NfcPaymentQr_X(string sql) => NfcPaymentQr(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for NfcPaymentQr, mirroring the async field list exactly.
		/// </summary>
		public static List<NfcPaymentQr>? NfcPaymentQr(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// Dispose is skipped for a null resource, so the null check below is reached safely.
			using (rdr)
			{
				// The null result is reserved for a missing reader.
				if (rdr == null) return null;
				// Collection-expression form of the empty list.
				List<NfcPaymentQr> s = [];
				// A forward-only pass over the rows.
				while (rdr.Read())
				{
					// Keys repeated from other types, such as the ones for Amount, PinCount,
					// LastPinAttempt and Notes, are reused here with the same reader method as
					// elsewhere in the file.
					NfcPaymentQr ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						Amount = MyCode.Utils.GetDBDecimal(rdr[A.OTWB.B(14227)], decimal.Zero),
						PayingCardFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103366)], 0),
						TransDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(31095)]),
						EncryptedCardPIN = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103391)], ""),
						ReceivingEmail = MyCode.Utils.GetDBString(rdr[A.OTWB.B(103424)], ""),
						ReceivingPhone = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90719)], decimal.Zero),
						ReceivingCardFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(103453)]),
						ExpiryDays = MyCode.Utils.GetDBByte(rdr[A.OTWB.B(103484)], 0),
						QrCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(34627)], ""),
						DateReceived = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(73425)]),
						Fee = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(103505)], decimal.Zero),
						Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
						PinCount = MyCode.Utils.GetDBByteNull(rdr[A.OTWB.B(64562)]),
						LastPinAttempt = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(103185)]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
					};
					// Rows are added without de-duplication.
					s.Add(ba);
				}
				// The reader is disposed once this list is returned.
				return s;
			}
		}
		/// <summary>
		/// Runs the query and maps each row into a WsJalraviaAccountBalance record. RequestDate and
		/// ResponseDate use the non-nullable date reader while DateConfirmed is nullable. The debit
		/// and credit balances are separate fields, each read on its own. The field list is
		/// repeated in the reader overload below, so both copies must change together.
		/// </summary>
		public async static Task<List<WsJalraviaAccountBalance>?> WsJalraviaAccountBalance(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// A null reader gives a null list, the same rule as the other async mappers.
			if (rdr == null) return null;
			// A fresh list for this call.
			List<WsJalraviaAccountBalance> s = new List<WsJalraviaAccountBalance>();
			// One WsJalraviaAccountBalance per row.
			while (rdr.Read())
			{
				// All six balance figures go through GetDBDecimalNull with decimal.Zero, so
				// changing the nullable handling means editing each one in both copies.
				WsJalraviaAccountBalance ba = new WsJalraviaAccountBalance
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					WsJalraviaApiFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103512)], 0),
					CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0),
					AccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(70204)], ""),
					RequestDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]),
					ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], ""),
					DrBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90197)], decimal.Zero),
					CrBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90216)], decimal.Zero),
					Currency = MyCode.Utils.GetDBString(rdr[A.OTWB.B(94898)], ""),
					DrBookBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94915)], decimal.Zero),
					CrBookBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94942)], decimal.Zero),
					DrAvailableBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94067)], decimal.Zero),
					CrAvailableBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94156)], decimal.Zero),
					ResponseDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(84203)]),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
					DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]),
					CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]),
					IppFundingAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)])
				};
				// Appended in reader order.
				s.Add(ba);
			}
			// Empty when no balance rows matched.
			return s;
		}
		/// <summary>
		/// Synchronous path into the reader overload, which takes ownership of the reader.
		/// </summary>
		public static List<WsJalraviaAccountBalance>? WsJalraviaAccountBalance_X(string sql) => WsJalraviaAccountBalance(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for WsJalraviaAccountBalance, with the same fields and readers as the
		/// async version.
		/// </summary>
		public static List<WsJalraviaAccountBalance>? WsJalraviaAccountBalance(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// The reader is disposed at block exit when it is not null.
			using (rdr)
			{
				// Null only when no reader was passed.
				if (rdr == null) return null;
				// An empty list to be filled below.
				List<WsJalraviaAccountBalance> s = [];
				// The loop ends when Read returns false.
				while (rdr.Read())
				{
					// RequestDate and ResponseDate use the non-null date reader here too. Keep
					// them matched with the async copy.
					WsJalraviaAccountBalance ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						WsJalraviaApiFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103512)], 0),
						CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0),
						AccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(70204)], ""),
						RequestDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]),
						ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], ""),
						DrBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90197)], decimal.Zero),
						CrBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(90216)], decimal.Zero),
						Currency = MyCode.Utils.GetDBString(rdr[A.OTWB.B(94898)], ""),
						DrBookBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94915)], decimal.Zero),
						CrBookBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94942)], decimal.Zero),
						DrAvailableBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94067)], decimal.Zero),
						CrAvailableBalance = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(94156)], decimal.Zero),
						ResponseDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(84203)]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
						DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]),
						CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]),
						IppFundingAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)])
					};
					// Added in reader order.
					s.Add(ba);
				}
				// The reader is disposed after the list is handed back.
				return s;
			}
		}
		/// <summary>
		/// Runs the query and maps each row into a WsJalraviaAccountStmt statement header. Unlike
		/// CustomerServiceFee, EndDate here uses the non-nullable date reader, so the two types
		/// treat the same column key differently. The field list is repeated in the reader overload
		/// below.
		/// </summary>
		public async static Task<List<WsJalraviaAccountStmt>?> WsJalraviaAccountStmt(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// Checked before any Read call, so a null reader never reaches the loop.
			if (rdr == null) return null;
			// A new list per call.
			List<WsJalraviaAccountStmt> s = new List<WsJalraviaAccountStmt>();
			// One WsJalraviaAccountStmt per row, in reader order.
			while (rdr.Read())
			{
				// StartDate, EndDate and RequestDate all use the non-null date reader. Only
				// DateConfirmed, the FK fields and the audit dates take the nullable path.
				WsJalraviaAccountStmt ba = new WsJalraviaAccountStmt
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					WsJalraviaApiFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103512)], 0),
					CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0),
					AccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(70204)], ""),
					StartDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(663)]),
					EndDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(32576)]),
					RequestDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]),
					ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], ""),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
					DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]),
					CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]),
					IppFundingAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)])
				};
				// Each row becomes one header record.
				s.Add(ba);
			}
			// Returns the headers, which may be an empty list.
			return s;
		}
		/// <summary>
		/// Synchronous entry point. The reader overload disposes the reader it receives.
		/// </summary>
		public static List<WsJalraviaAccountStmt>? WsJalraviaAccountStmt_X(string sql) => WsJalraviaAccountStmt(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for WsJalraviaAccountStmt, which must stay identical to the async field
		/// list.
		/// </summary>
		public static List<WsJalraviaAccountStmt>? WsJalraviaAccountStmt(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// A null reader is accepted by the using, and a non-null one is disposed on exit.
			using (rdr)
			{
				// A null list signals a missing reader only.
				if (rdr == null) return null;
				// A fresh empty list.
				List<WsJalraviaAccountStmt> s = [];
				// The loop stops at the last row.
				while (rdr.Read())
				{
					// Same three non-null dates as the async copy.
					WsJalraviaAccountStmt ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						WsJalraviaApiFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103512)], 0),
						CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0),
						AccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(70204)], ""),
						StartDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(663)]),
						EndDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(32576)]),
						RequestDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]),
						ResponseCode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(71774)], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""),
						DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]),
						CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]),
						IppFundingAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)])
					};
					// Appended in reader order.
					s.Add(ba);
				}
				// The reader is disposed as control leaves the block.
				return s;
			}
		}
		/// <summary>
		/// Runs the query and maps each row into a WsJalraviaAccountStmtTrans statement line. The line
		/// links to its header through WsJalraviaAccountStmtFK. The ...Csv fields are kept as single
		/// raw strings and are not split here. The field list is repeated in the reader overload
		/// below.
		/// </summary>
		public async static Task<List<WsJalraviaAccountStmtTrans>?> WsJalraviaAccountStmtTrans(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// Returns null when no reader was produced.
			if (rdr == null) return null;
			// A new list for the statement lines.
			List<WsJalraviaAccountStmtTrans> s = new List<WsJalraviaAccountStmtTrans>();
			// One WsJalraviaAccountStmtTrans per row.
			while (rdr.Read())
			{
				// TransactionDate is non-null while ValueDate is nullable. The debit and credit
				// amounts and both after-transaction balances use GetDBDecimalNull with
				// decimal.Zero.
				WsJalraviaAccountStmtTrans ba = new WsJalraviaAccountStmtTrans
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					WsJalraviaAccountStmtFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103535)], 0),
					RefNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95010)], ""),
					TransactionDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(36151)]),
					ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]),
					DrAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], decimal.Zero),
					CrAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], decimal.Zero),
					Narration = MyCode.Utils.GetDBString(rdr[A.OTWB.B(36222)], ""),
					TransactionType = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95029)], ""),
					DrBalanceAfterTransaction = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], decimal.Zero),
					CrBalanceAfterTransaction = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], decimal.Zero),
					TransPartyBankSortcode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90023)], ""),
					TransPartyBankAccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90068)], ""),
					TransPartyEmailCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90123)], ""),
					TransPartyPhoneCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90160)], ""),
					BankUniqueID = MyCode.Utils.GetDBString(rdr[A.OTWB.B(61551)], ""),
					TransPartyBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
					SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
				};
				// Lines keep the row order of the query. This method adds no ordering of its own.
				s.Add(ba);
			}
			// Empty when the statement has no lines in the result.
			return s;
		}
		/// <summary>
		/// Synchronous entry point into the reader overload, which owns the reader.
		/// </summary>
		public static List<WsJalraviaAccountStmtTrans>? WsJalraviaAccountStmtTrans_X(string sql) => WsJalraviaAccountStmtTrans(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for statement lines, matching the async field list.
		/// </summary>
		public static List<WsJalraviaAccountStmtTrans>? WsJalraviaAccountStmtTrans(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// A non-null reader is disposed on every exit from this block.
			using (rdr)
			{
				// Null only when no reader exists.
				if (rdr == null) return null;
				// An empty list for this call.
				List<WsJalraviaAccountStmtTrans> s = [];
				// Read advances one row per iteration.
				while (rdr.Read())
				{
					// The ...Csv fields are mapped as single strings, the same as the async copy.
					WsJalraviaAccountStmtTrans ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						WsJalraviaAccountStmtFK = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(103535)], 0),
						RefNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95010)], ""),
						TransactionDate = MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(36151)]),
						ValueDate = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]),
						DrAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], decimal.Zero),
						CrAmount = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], decimal.Zero),
						Narration = MyCode.Utils.GetDBString(rdr[A.OTWB.B(36222)], ""),
						TransactionType = MyCode.Utils.GetDBString(rdr[A.OTWB.B(95029)], ""),
						DrBalanceAfterTransaction = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], decimal.Zero),
						CrBalanceAfterTransaction = MyCode.Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], decimal.Zero),
						TransPartyBankSortcode = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90023)], ""),
						TransPartyBankAccountNumber = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90068)], ""),
						TransPartyEmailCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90123)], ""),
						TransPartyPhoneCsv = MyCode.Utils.GetDBString(rdr[A.OTWB.B(90160)], ""),
						BankUniqueID = MyCode.Utils.GetDBString(rdr[A.OTWB.B(61551)], ""),
						TransPartyBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0),
						SysRef = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], "")
					};
					// Appended in reader order.
					s.Add(ba);
				}
				// The reader is disposed after the list is returned.
				return s;
			}
		}
		/// <summary>
		/// Runs the query and maps each row into a WsJalraviaApi settings record. Unlike the other
		/// types, SysRef is not read here, so the query does not need that column. The field list
		/// is repeated in the reader overload below.
		/// </summary>
		public async static Task<List<WsJalraviaApi>?> WsJalraviaApi(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// A null reader gives a null list.
			if (rdr == null) return null;
			// A fresh list of settings records.
			List<WsJalraviaApi> s = new List<WsJalraviaApi>();
			// One WsJalraviaApi per row.
			while (rdr.Read())
			{
				// Every text field uses the string reader with an empty string as the second
				// argument. SysRowVersion is the last field read.
				WsJalraviaApi ba = new WsJalraviaApi
				{
					EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
					FunctionName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77460)], ""),
					HttpEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77510)], ""),
					HttpMethod = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77535)], ""),
					XmlRoot = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78963)], ""),
					XmlRootHdr = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78978)], ""),
					XmlRootIn = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78999)], ""),
					XmlRootOut = MyCode.Utils.GetDBString(rdr[A.OTWB.B(79018)], ""),
					Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
					HttpResponseEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77556)], ""),
					CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
					CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
					UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
					UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
					IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
					SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
				};
				// Added in reader order.
				s.Add(ba);
			}
			// Empty when no settings rows matched.
			return s;
		}
		/// <summary>
		/// Synchronous entry point. The reader overload below disposes the reader.
		/// </summary>
		public static List<WsJalraviaApi>? WsJalraviaApi_X(string sql) => WsJalraviaApi(MyCode.Utils.W(sql));
		/// <summary>
		/// Reader overload for WsJalraviaApi. Like the async copy, it does not read SysRef.
		/// </summary>
		public static List<WsJalraviaApi>? WsJalraviaApi(System.Data.SqlClient.SqlDataReader? rdr)
		{
			// Disposes a non-null reader at block exit.
			using (rdr)
			{
				// The null result is reserved for a missing reader.
				if (rdr == null) return null;
				// A new empty list.
				List<WsJalraviaApi> s = [];
				// The loop ends after the last row.
				while (rdr.Read())
				{
					// Same sixteen fields as the async version.
					WsJalraviaApi ba = new()
					{
						EntryID = MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0),
						FunctionName = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77460)], ""),
						HttpEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77510)], ""),
						HttpMethod = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77535)], ""),
						XmlRoot = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78963)], ""),
						XmlRootHdr = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78978)], ""),
						XmlRootIn = MyCode.Utils.GetDBString(rdr[A.OTWB.B(78999)], ""),
						XmlRootOut = MyCode.Utils.GetDBString(rdr[A.OTWB.B(79018)], ""),
						Notes = MyCode.Utils.GetDBString(rdr[A.OTWB.B(29674)], ""),
						HttpResponseEndPoint = MyCode.Utils.GetDBString(rdr[A.OTWB.B(77556)], ""),
						CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),
						CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),
						UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),
						UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),
						IsDeleted = MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)], false),
						SysRowVersion = MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0)
					};
					// Appended in reader order.
					s.Add(ba);
				}
				// The reader is disposed once this value is returned.
				return s;
			}
		}
		/// <summary>
		/// Unlike the other async mappers, this one has no field list of its own. It awaits the
		/// reader and hands it to the HotelManager overload that takes a reader, so any mapping
		/// change belongs there.
		/// </summary>
		public async static Task<List<HotelManager>?> HotelManager(string sql)
		{
			using System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(sql);
			// The reader passed on here is also held by the using declaration above, so it is
			// disposed when this method returns, after the overload has finished with it.
			return HotelManager(rdr);
		}
		/// <summary>
		/// Synchronous entry point, binding the result of MyCode.Utils.W to the reader overload,
		/// the same way as the other _X methods.
		/// </summary>
		public static List<HotelManager>? HotelManager_X(string sql) => HotelManager(MyCode.Utils.W(sql));
	}
}
