/*
 * Turns SQL result rows into lists of entity objects, with one set of methods per entity type, all
 * inside the static partial DTO class. For most entities an async method awaits Utils.V(sql) and a
 * synchronous _X method calls Utils.W(sql). Both hand the resulting SqlDataReader to a reader
 * overload that does all the mapping. That overload owns and disposes the reader, walks each
 * remaining row once, and copies named columns into a new object through the GetDB helpers brought
 * in by the static using of Utils. A null reader yields null rather than an empty list, so callers
 * can get two different empty results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// The async entry point passes the string to Utils.V unchanged and hands the awaited
		/// reader to the reader overload, so the list comes back only after every row has been
		/// read.
		/// </summary>
		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(string sql) => BankPaymentAuthorisation(await Utils.V(sql));
		/// <summary>
		/// The synchronous twin of the method above, differing only in calling Utils.W. Both feed
		/// the same mapping code, so a change to column handling needs to be made once, in the
		/// reader overload.
		/// </summary>
		public static List<BankPaymentAuthorisation> BankPaymentAuthorisation_X(string sql) => BankPaymentAuthorisation(Utils.W(sql));

		/// <summary>
		/// Maps every remaining row of the reader into a BankPaymentAuthorisation. The reader moves
		/// forward only, so a reader that has already been advanced yields only the rows after its
		/// current position.
		/// </summary>
		public static List<BankPaymentAuthorisation> BankPaymentAuthorisation(System.Data.SqlClient.SqlDataReader rdr)
		{
			// The using block disposes the reader when mapping ends, including when a column
			// lookup or conversion throws, so callers must not touch the reader after this call.
			using (rdr)
			{
                // The null test can sit inside the using because a using over a null reference is
                // allowed and simply skips disposal. A null reader returns null, while a reader
                // with zero rows returns an empty list.
                if (rdr == null) return null;
				var s = new List<BankPaymentAuthorisation>();
				// Read returns false once rows run out, so with no rows the loop body never runs
				// and the empty list is returned.
				while (rdr.Read())
				{
					// Each column is looked up by name, and a name absent from the result set
					// makes the SqlDataReader indexer throw. The SQL passed in must therefore
					// select every column listed here. EncryptedUserName and EncryptedPassword are
					// copied as plain strings, and nothing in this mapper decrypts them.
					var ba = new BankPaymentAuthorisation
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						BankPaymentBatchFK = GetDBInt32(rdr["BankPaymentBatchFK"], 0),
						AuthorisingSignatory = GetDBInt32(rdr["AuthorisingSignatory"], 0),
						AuthorisationDate = GetDBDateTime(rdr["AuthorisationDate"]),
						ipAddress = GetDBString(rdr["ipAddress"], ""),
						EncryptedUserName = GetDBString(rdr["EncryptedUserName"], ""),
						EncryptedPassword = GetDBString(rdr["EncryptedPassword"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					// Rows are appended in reader order, so the list keeps whatever ordering the
					// SQL applied.
					s.Add(ba);
				}
				// Returning inside the using still disposes the reader before the caller receives
				// the list.
				return s;
			}
		}

		/// <summary>
		/// BankPaymentBatch follows the same pattern: the async form awaits Utils.V, the _X form
		/// calls Utils.W, and both end in the reader overload below.
		/// </summary>
		public static async Task<List<BankPaymentBatch>> BankPaymentBatch(string sql) => BankPaymentBatch(await Utils.V(sql));
		public static List<BankPaymentBatch> BankPaymentBatch_X(string sql) => BankPaymentBatch(Utils.W(sql));

		public static List<BankPaymentBatch> BankPaymentBatch(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<BankPaymentBatch>();
				while (rdr.Read())
				{
					// ReviewDate and ReviewedBy go through the nullable helpers, unlike
					// BankAccountFK, so these two fields can hold null on the mapped object.
					var ba = new BankPaymentBatch
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						BatchName = GetDBString(rdr["BatchName"], ""),
						BankAccountFK = GetDBInt32(rdr["BankAccountFK"], 0),
						ReviewDate = GetDBDateTimeNull(rdr["ReviewDate"]),
						ReviewedBy = GetDBInt32Null(rdr["ReviewedBy"]),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// BankAccountCharges has the same async and _X pairing, both ending in the reader
		/// overload.
		/// </summary>
		public static async Task<List<BankAccountCharges>> BankAccountCharges(string sql) => BankAccountCharges(await Utils.V(sql));
		public static List<BankAccountCharges> BankAccountCharges_X(string sql) => BankAccountCharges(Utils.W(sql));

		public static List<BankAccountCharges> BankAccountCharges(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<BankAccountCharges>();
				while (rdr.Read())
				{
					// The five rate and charge columns go through GetDBDecimalNull with 0 as a
					// second argument. DateStarted uses the non-nullable GetDBDateTime, while
					// DateStopped uses the nullable variant.
					var ba = new BankAccountCharges
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						CustomerBankAccountFK = GetDBInt32(rdr["CustomerBankAccountFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						COTRate = GetDBDecimalNull(rdr["COTRate"], 0),
						DebitInterestRate = GetDBDecimalNull(rdr["DebitInterestRate"], 0),
						CreditInterestRate = GetDBDecimalNull(rdr["CreditInterestRate"], 0),
						FixedMonthlyCharge = GetDBDecimalNull(rdr["FixedMonthlyCharge"], 0),
						FixedAnnualCharge = GetDBDecimalNull(rdr["FixedAnnualCharge"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// DashboardProcedures has only the async form, with no _X method calling Utils.W.
		/// Synchronous callers must obtain a reader themselves and call the overload below.
		/// </summary>
		public static async Task<List<DashboardProcedures>> DashboardProcedures(string sql) => DashboardProcedures(await Utils.V(sql));

		public static List<DashboardProcedures> DashboardProcedures(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<DashboardProcedures>();
				while (rdr.Read())
				{
					// This is the widest mapping in the class: refresh flags, schedule start
					// values, last-run times, four template strings and three delay counts. Every
					// one of these columns must be present in the result set, even when a caller
					// needs only a few of them.
					var ba = new DashboardProcedures
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						ObjectMenuFK = GetDBInt32(rdr["ObjectMenuFK"], 0),
						IsRefreshOnUpdate = GetDBBool(rdr["IsRefreshOnUpdate"], false),
						IsRefreshDaily = GetDBBool(rdr["IsRefreshDaily"], false),
						IsRefreshWeekly = GetDBBool(rdr["IsRefreshWeekly"], false),
						IsRefreshMonthly = GetDBBool(rdr["IsRefreshMonthly"], false),
						StartTime = GetDBDateTimeNull(rdr["StartTime"]),
						StartDayOfWeek = GetDBInt32Null(rdr["StartDayOfWeek"]),
						StartDayOfMonth = GetDBInt32Null(rdr["StartDayOfMonth"]),
						LastStartTimeForRefresh = GetDBDateTimeNull(rdr["LastStartTimeForRefresh"]),
						LastStartTimeForDaily = GetDBDateTimeNull(rdr["LastStartTimeForDaily"]),
						LastStartDateForWeekly = GetDBDateTimeNull(rdr["LastStartDateForWeekly"]),
						LastStartDateForMonthly = GetDBDateTimeNull(rdr["LastStartDateForMonthly"]),
						UpdateTemplate = GetDBString(rdr["UpdateTemplate"], ""),
						DailyTemplate = GetDBString(rdr["DailyTemplate"], ""),
						WeeklyTemplate = GetDBString(rdr["WeeklyTemplate"], ""),
						MonthlyTemplate = GetDBString(rdr["MonthlyTemplate"], ""),
						SmsDelayMinutes = GetDBInt32Null(rdr["SmsDelayMinutes"]),
						EmailDelayMinutes = GetDBInt32Null(rdr["EmailDelayMinutes"]),
						DashboardDelayMinutes = GetDBInt32Null(rdr["DashboardDelayMinutes"]),
						Notes = GetDBString(rdr["Notes"], ""),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		/// <summary>
		/// Teller gets both entry points, async through Utils.V and synchronous through Utils.W.
		/// </summary>
		public static async Task<List<Teller>> Teller(string sql) => Teller(await Utils.V(sql));
		public static List<Teller> Teller_X(string sql) => Teller(Utils.W(sql));

		public static List<Teller> Teller(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<Teller>();
				while (rdr.Read())
				{
					var ba = new Teller
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						BankFK = GetDBInt32(rdr["BankFK"], 0),
						TellerFK = GetDBInt32(rdr["TellerFK"], 0),
						DateStarted = GetDBDateTime(rdr["DateStarted"]),
						DateStopped = GetDBDateTimeNull(rdr["DateStopped"]),
						IsAdmin = GetDBBool(rdr["IsAdmin"], false),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<TellerValidation>> TellerValidation(string sql) => TellerValidation(await Utils.V(sql));
		public static List<TellerValidation> TellerValidation_X(string sql) => TellerValidation(Utils.W(sql));

		public static List<TellerValidation> TellerValidation(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<TellerValidation>();
				while (rdr.Read())
				{
					// EncryptedValidationCode is copied as stored. The send, confirm and attempt
					// fields all use nullable helpers, so a validation row with none of them set
					// still maps without error.
					var ba = new TellerValidation
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						TellerFK = GetDBInt32(rdr["TellerFK"], 0),
						ValidationDate = GetDBDateTime(rdr["ValidationDate"]),
						EncryptedValidationCode = GetDBString(rdr["EncryptedValidationCode"], ""),
						TimeSentBySms = GetDBDateTimeNull(rdr["TimeSentBySms"]),
						TimeSentByEmail = GetDBDateTimeNull(rdr["TimeSentByEmail"]),
						FirstTimeConfirmed = GetDBDateTimeNull(rdr["FirstTimeConfirmed"]),
						LastTimeConfirmed = GetDBDateTimeNull(rdr["LastTimeConfirmed"]),
						AttemptCount = GetDBInt32Null(rdr["AttemptCount"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<FsCard>> FsCard(string sql) => FsCard(await Utils.V(sql));
		public static List<FsCard> FsCard_X(string sql) => FsCard(Utils.W(sql));

		public static List<FsCard> FsCard(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<FsCard>();
				while (rdr.Read())
				{
					// ChatLoginFK is the only nullable key here, while FsOwnerFK is read with
					// GetDBInt32 and a second argument of 0.
					var ba = new FsCard
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						FsOwnerFK = GetDBInt32(rdr["FsOwnerFK"], 0),
						CardNumber = GetDBString(rdr["CardNumber"], ""),
						ChatLoginFK = GetDBInt32Null(rdr["ChatLoginFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<FsOwner>> FsOwner(string sql) => FsOwner(await Utils.V(sql));
		public static List<FsOwner> FsOwner_X(string sql) => FsOwner(Utils.W(sql));

		public static List<FsOwner> FsOwner(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<FsOwner>();
				while (rdr.Read())
				{
					// PhoneNumber is read with GetDBInt32Null, so the field is a nullable int
					// rather than a string.
					var ba = new FsOwner
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						FullName = GetDBString(rdr["FullName"], ""),
						EmailAddress = GetDBString(rdr["EmailAddress"], ""),
						PhoneNumber = GetDBInt32Null(rdr["PhoneNumber"]),
						CustomerFK = GetDBInt32Null(rdr["CustomerFK"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<FsPos>> FsPos(string sql) => FsPos(await Utils.V(sql));
		public static List<FsPos> FsPos_X(string sql) => FsPos(Utils.W(sql));

		public static List<FsPos> FsPos(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<FsPos>();
				while (rdr.Read())
				{
					// FsPos reads no SysRef column, unlike the other entities, so its SQL need not
					// select SysRef and this mapper sets no such field.
					var ba = new FsPos
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						PosNumber = GetDBString(rdr["PosNumber"], ""),
						Lat = GetDBDecimalNull(rdr["Lat"], 0),
						Lng = GetDBDecimalNull(rdr["Lng"], 0),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0)
					};
					s.Add(ba);
				}
				return s;
			}
		}

		public static async Task<List<FsRefund>> FsRefund(string sql) => FsRefund(await Utils.V(sql));
		public static List<FsRefund> FsRefund_X(string sql) => FsRefund(Utils.W(sql));

		public static List<FsRefund> FsRefund(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
                if (rdr == null) return null;
				var s = new List<FsRefund>();
				while (rdr.Read())
				{
					// RefundAmount uses GetDBDecimal, the non-nullable decimal helper, whereas the
					// bank charge rates use GetDBDecimalNull. RefundDate stays nullable.
					var ba = new FsRefund
					{
						EntryID = GetDBInt32(rdr["EntryID"], 0),
						FsTransFK = GetDBInt32(rdr["FsTransFK"], 0),
						RefundAmount = GetDBDecimal(rdr["RefundAmount"], 0),
						RefundDate = GetDBDateTimeNull(rdr["RefundDate"]),
						CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = GetDBString(rdr["SysRef"], "")
					};
					s.Add(ba);
				}
				// As with every mapper above, a non-null reader always produces a list, empty when
				// there were no rows, never null.
				return s;
			}
		}
	}
}
