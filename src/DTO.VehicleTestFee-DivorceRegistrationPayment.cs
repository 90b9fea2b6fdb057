/*
 * Turns SQL query results into lists of typed model objects, one mapping group per entity: vehicle
 * test fees, attachment types, address groups, and the affidavit, birth, death and divorce fee and
 * payment records. Most entities have three entry points: an async method taking SQL text, a
 * synchronous _X method taking SQL text, and an overload taking an SqlDataReader that does the row
 * mapping. The first two get a reader from Utils.W and hand it to the third. The reader overload
 * disposes the reader it receives when it returns or throws, so a reader must not be reused after
 * it is passed in. Every column value goes through a Utils.GetDB* helper keyed by an OTWB.B call,
 * and each mapper shown returns null for a null reader and an empty list for a reader with no
 * rows.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
	{
	public static partial class DTO
		{

		/// <summary>
		/// Maps every remaining row of rdr to a VehicleTestFee, in reader order, and disposes rdr
		/// on the way out. If a column read throws part-way, rdr is still disposed and the partly
		/// built list is discarded as the exception propagates.
		/// </summary>
		public static List<VehicleTestFee> VehicleTestFee(SqlDataReader rdr)
			{
			// The using statement accepts a null resource and skips Dispose for it, which is why
			// the null check can sit inside the block without throwing first.
			using (rdr)
				{
					// A null reader yields null rather than an empty list, so callers have to tell
					// a missing reader apart from a query that returned no rows.
					if (rdr == null)
					return null;
				List<VehicleTestFee> List = new List<VehicleTestFee>();
				// Read advances one row per pass and returns false after the last one; with zero
				// rows the loop body never runs and the empty list is returned.
				while (rdr.Read())
					{
					// StartDate is read with GetDBDateTime and no fallback, whereas ExpiryDate,
					// CurrencyFK and PostingChartFK use the ...Null helpers. The non-Null numeric,
					// boolean and string helpers are each handed an explicit fallback: 0,
					// decimal.Zero, false or an empty string.
					VehicleTestFee Model = new VehicleTestFee()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						VehicleClassFK = Utils.GetDBInt32(rdr[OTWB.B(40206)], 0),
						TestFee = Utils.GetDBDecimal(rdr[OTWB.B(133700)], decimal.Zero),
						CurrencyFK = Utils.GetDBInt32Null(rdr[OTWB.B(31846)]),
						FeeFrequencyFK = Utils.GetDBInt32(rdr[OTWB.B(39528)], 0),
						StartDate = Utils.GetDBDateTime(rdr[OTWB.B(663)]),
						ExpiryDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(42213)]),
						PostingChartFK = Utils.GetDBInt32Null(rdr[OTWB.B(36866)]),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					// Rows are appended in the order the reader returns them; nothing here sorts
					// or removes duplicates, so ordering and uniqueness come entirely from the
					// SQL.
					List.Add(Model);

					}

				// Returning inside the using still runs Dispose, so the reader is closed before
				// the caller receives the list.
				return List;
				}

			}

		/// <summary>
		/// Only the Utils.W call is moved onto a thread-pool thread by Task.Run and awaited; the
		/// row loop in the reader overload then runs synchronously on the continuation.
		/// </summary>
		public static async Task<List<VehicleTestAttachmentType>> VehicleTestAttachmentType(string sql)
			{
			// If Utils.W returns null, this using skips Dispose and the reader overload returns
			// null, so the awaited result is null rather than an empty list.
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return VehicleTestAttachmentType(rdr);
				}

			}

		/// <summary>
		/// Blocking counterpart: Utils.W and the row loop both run on the caller's thread, and the
		/// reader is passed straight to the mapper, which takes over disposing it.
		/// </summary>
		public static List<VehicleTestAttachmentType> VehicleTestAttachmentType_X(string sql)
			{
			return VehicleTestAttachmentType(Utils.W(sql));
			}

		/// <summary>
		/// Reads no SysRef value, unlike the other mappers in this file. Besides the audit columns,
		/// it maps only the name, which falls back to an empty string, and IsRequired, which falls
		/// back to false.
		/// </summary>
		public static List<VehicleTestAttachmentType> VehicleTestAttachmentType(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null) return null;
				List<VehicleTestAttachmentType> List = new List<VehicleTestAttachmentType>();
				while (rdr.Read())
					{
					VehicleTestAttachmentType Model = new VehicleTestAttachmentType()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						VehicleTestAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(133715)], ""),
						IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0)
					};

					List.Add(Model);

					}
				return List;
				}

			}

		/// <summary>
		/// Same shape as the attachment-type entry point: the reader comes from Utils.W inside
		/// Task.Run and is handed to the AddressGroup reader overload.
		/// </summary>
		public static async Task<List<AddressGroup>> AddressGroup(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return AddressGroup(rdr);
				}

			}

		public static List<AddressGroup> AddressGroup_X(string sql)
			{
			return AddressGroup(Utils.W(sql));
			}

		/// <summary>
		/// ParentFK, DepartmentFK and UserdataFK are read with GetDBInt32Null and no fallback,
		/// whereas EntryID is read with GetDBInt32 and a fallback of 0.
		/// </summary>
		public static List<AddressGroup> AddressGroup(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<AddressGroup> List = new List<AddressGroup>();
				while (rdr.Read())
					{
					AddressGroup Model = new AddressGroup()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
						AddressGroupName = Utils.GetDBString(rdr[OTWB.B(133774)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], ""),
						DepartmentFK = Utils.GetDBInt32Null(rdr[OTWB.B(42574)]),
						UserdataFK = Utils.GetDBInt32Null(rdr[OTWB.B(67628)])
					};

					List.Add(Model);

					}

				return List;
				}

			}

		/// <summary>
		/// Async entry point for affidavit fee rows. The SQL text is passed through unchanged, so
		/// any filtering or ordering must already be written into it.
		/// </summary>
		public static async Task<List<AffidavitFee>> AffidavitFee(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return AffidavitFee(rdr);
				}

			}

		public static List<AffidavitFee> AffidavitFee_X(string sql)
			{
			return AffidavitFee(Utils.W(sql));
			}

		/// <summary>
		/// AffidavitFK and Amount use non-null helpers with fallbacks of 0 and decimal.Zero,
		/// DueDate uses the nullable helper, and WebGUID and Notes fall back to an empty string.
		/// The birth, death and divorce fee mappers read the same column keys, differing only in
		/// the key for their own foreign key.
		/// </summary>
		public static List<AffidavitFee> AffidavitFee(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<AffidavitFee> List = new List<AffidavitFee>();
				while (rdr.Read())
					{
					AffidavitFee Model = new AffidavitFee()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AffidavitFK = Utils.GetDBInt32(rdr[OTWB.B(131955)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						DueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(32185)]),
						WebGUID = Utils.GetDBString(rdr[OTWB.B(119337)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}

				return List;
				}

			}

		/// <summary>
		/// Exceptions thrown by Utils.W inside Task.Run are rethrown at the await, so a failed
		/// query surfaces as an exception here rather than as a null list.
		/// </summary>
		public static async Task<List<AffidavitPayment>> AffidavitPayment(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return AffidavitPayment(rdr);
				}

			}

		public static List<AffidavitPayment> AffidavitPayment_X(string sql)
			{
			return AffidavitPayment(Utils.W(sql));
			}

		/// <summary>
		/// TransDate is read without a fallback and ValueDate with the nullable helper;
		/// BankAccountFK falls back to 0, while PaidBy stays nullable. The affidavit, birth and
		/// death payment mappers use identical column keys apart from the one for their foreign
		/// key.
		/// </summary>
		public static List<AffidavitPayment> AffidavitPayment(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<AffidavitPayment> List = new List<AffidavitPayment>();
				while (rdr.Read())
					{
					AffidavitPayment Model = new AffidavitPayment()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AffidavitFK = Utils.GetDBInt32(rdr[OTWB.B(131955)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						TransDate = Utils.GetDBDateTime(rdr[OTWB.B(31095)]),
						ValueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(36182)]),
						BankAccountFK = Utils.GetDBInt32(rdr[OTWB.B(29605)], 0),
						PaidBy = Utils.GetDBInt32Null(rdr[OTWB.B(114724)]),
						PaymentRef = Utils.GetDBString(rdr[OTWB.B(38371)], ""),
						ReceiptRef = Utils.GetDBString(rdr[OTWB.B(133807)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}
				return List;
				}

			}

		/// <summary>
		/// Async entry point for birth registration fees; it follows the same path as the other
		/// async methods, returning null only when Utils.W yields a null reader.
		/// </summary>
		public static async Task<List<BirthRegistrationFee>> BirthRegistrationFee(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return BirthRegistrationFee(rdr);
				}

			}

		public static List<BirthRegistrationFee> BirthRegistrationFee_X(string sql)
			{
			return BirthRegistrationFee(Utils.W(sql));
			}

		/// <summary>
		/// Identical to the affidavit fee mapper except that the foreign key is read into BirthsFK
		/// from its own column key.
		/// </summary>
		public static List<BirthRegistrationFee> BirthRegistrationFee(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<BirthRegistrationFee> List = new List<BirthRegistrationFee>();
				while (rdr.Read())
					{
					BirthRegistrationFee Model = new BirthRegistrationFee()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						BirthsFK = Utils.GetDBInt32(rdr[OTWB.B(133828)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						DueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(32185)]),
						WebGUID = Utils.GetDBString(rdr[OTWB.B(119337)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}

				return List;
				}

			}

		public static async Task<List<BirthRegistrationPayment>> BirthRegistrationPayment(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return BirthRegistrationPayment(rdr);
				}

			}

		public static List<BirthRegistrationPayment> BirthRegistrationPayment_X(string sql)
			{
			return BirthRegistrationPayment(Utils.W(sql));
			}

		/// <summary>
		/// Maps payment rows the same way as the affidavit payment mapper, with
		/// BirthRegistrationFeeFK in place of AffidavitFK and the same fallback of 0.
		/// </summary>
		public static List<BirthRegistrationPayment> BirthRegistrationPayment(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<BirthRegistrationPayment> List = new List<BirthRegistrationPayment>();
				while (rdr.Read())
					{
					BirthRegistrationPayment Model = new BirthRegistrationPayment()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						BirthRegistrationFeeFK = Utils.GetDBInt32(rdr[OTWB.B(133845)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						TransDate = Utils.GetDBDateTime(rdr[OTWB.B(31095)]),
						ValueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(36182)]),
						BankAccountFK = Utils.GetDBInt32(rdr[OTWB.B(29605)], 0),
						PaidBy = Utils.GetDBInt32Null(rdr[OTWB.B(114724)]),
						PaymentRef = Utils.GetDBString(rdr[OTWB.B(38371)], ""),
						ReceiptRef = Utils.GetDBString(rdr[OTWB.B(133807)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}
				return List;
				}

			}

		/// <summary>
		/// Mirrors the birth fee entry point, delegating to the DeathRegistrationFee reader
		/// overload once the awaited reader is available.
		/// </summary>
		public static async Task<List<DeathRegistrationFee>> DeathRegistrationFee(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return DeathRegistrationFee(rdr);
				}

			}

		public static List<DeathRegistrationFee> DeathRegistrationFee_X(string sql)
			{
			return DeathRegistrationFee(Utils.W(sql));
			}

		/// <summary>
		/// Differs from the birth fee mapper only in reading DeathsFK as its foreign key; the null
		/// guard and disposal behave the same.
		/// </summary>
		public static List<DeathRegistrationFee> DeathRegistrationFee(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null) return null;
				List<DeathRegistrationFee> List = new List<DeathRegistrationFee>();
				while (rdr.Read())
					{
					DeathRegistrationFee Model = new DeathRegistrationFee()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						DeathsFK = Utils.GetDBInt32(rdr[OTWB.B(133890)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						DueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(32185)]),
						WebGUID = Utils.GetDBString(rdr[OTWB.B(119337)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}
				return List;
				}

			}

		public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return DeathRegistrationPayment(rdr);
				}

			}

		public static List<DeathRegistrationPayment> DeathRegistrationPayment_X(string sql)
			{
			return DeathRegistrationPayment(Utils.W(sql));
			}

		/// <summary>
		/// DeathRegistrationFeeFK takes the place of AffidavitFK; every other column key and
		/// fallback matches the affidavit payment mapper.
		/// </summary>
		public static List<DeathRegistrationPayment> DeathRegistrationPayment(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null) return null;
				List<DeathRegistrationPayment> List = new List<DeathRegistrationPayment>();
				while (rdr.Read())
					{
					DeathRegistrationPayment Model = new DeathRegistrationPayment()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						DeathRegistrationFeeFK = Utils.GetDBInt32(rdr[OTWB.B(133907)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						TransDate = Utils.GetDBDateTime(rdr[OTWB.B(31095)]),
						ValueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(36182)]),
						BankAccountFK = Utils.GetDBInt32(rdr[OTWB.B(29605)], 0),
						PaidBy = Utils.GetDBInt32Null(rdr[OTWB.B(114724)]),
						PaymentRef = Utils.GetDBString(rdr[OTWB.B(38371)], ""),
						ReceiptRef = Utils.GetDBString(rdr[OTWB.B(133807)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}

				return List;
				}

			}

		/// <summary>
		/// Async entry point for divorce registration fees; the await yields null when Utils.W
		/// returns a null reader and an empty list when the result has no rows.
		/// </summary>
		public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return DivorceRegistrationFee(rdr);
				}

			}

		public static List<DivorceRegistrationFee> DivorceRegistrationFee_X(string sql)
			{
			return DivorceRegistrationFee(Utils.W(sql));
			}

		/// <summary>
		/// Differs from the birth and death fee mappers only in reading DivorceFK as its foreign
		/// key, with a fallback of 0.
		/// </summary>
		public static List<DivorceRegistrationFee> DivorceRegistrationFee(SqlDataReader rdr)
			{
			using (rdr)
				{
					if (rdr == null)
					return null;
				List<DivorceRegistrationFee> List = new List<DivorceRegistrationFee>();
				while (rdr.Read())
					{
					DivorceRegistrationFee Model = new DivorceRegistrationFee()
						{
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						DivorceFK = Utils.GetDBInt32(rdr[OTWB.B(133952)], 0),
						Amount = Utils.GetDBDecimal(rdr[OTWB.B(14227)], decimal.Zero),
						DueDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(32185)]),
						WebGUID = Utils.GetDBString(rdr[OTWB.B(119337)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};

					List.Add(Model);

					}

				return List;
				}

			}

		/// <summary>
		/// The using disposes the reader once the reader overload returns, whether mapping succeeds
		/// or throws.
		/// </summary>
		public static async Task<List<DivorceRegistrationPayment>> DivorceRegistrationPayment(string sql)
			{
			using (SqlDataReader rdr = await Task.Run(() => Utils.W(sql)))
				{
				return DivorceRegistrationPayment(rdr);
				}

			}

		/// <summary>
		/// Blocking variant: Utils.W and the row loop run on the caller's thread, and the reader
		/// overload receives ownership of the reader.
		/// </summary>
		public static List<DivorceRegistrationPayment> DivorceRegistrationPayment_X(string sql)
			{
			return DivorceRegistrationPayment(Utils.W(sql));
			}

		}

	}
