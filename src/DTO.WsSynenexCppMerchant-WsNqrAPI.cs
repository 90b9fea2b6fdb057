using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
		
		
		/// <summary>
		/// Loads merchant rows for the given SQL text. A null reader gives null, not an empty list,
		/// so callers must tell "no reader" apart from "no rows". Every column named below must be
		/// in the result set; SqlDataReader's name indexer throws IndexOutOfRangeException for a
		/// missing column.
		/// </summary>
		public static async Task<List<WsSynenexCppMerchant>> WsSynenexCppMerchant(string sql)
		{
			// The reader is disposed when this block ends, so the list must be fully built before
			// returning. Objects made from it must not keep a link to the reader.
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				// Returning inside a using on a null reader is allowed in C#; there is nothing to
				// dispose, and the caller gets null.
				if (rdr == null) return null;
				var alst = new List<WsSynenexCppMerchant>();
				// Rows are read with the blocking Read, so only opening the reader is
				// asynchronous. After that the thread waits on each row fetch.
				while (rdr.Read())
				{
								// Non-nullable keys fall back to 0 when the column is DBNull, so a
								// stored NULL and a stored 0 look the same here. Nullable ones
								// stay null instead.
								var rVal = new WsSynenexCppMerchant()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				WsSynenexCppApiFK = Utils.GetDBInt32(rdr["WsSynenexCppApiFK"], 0),
				MerchantName = Utils.GetDBString(rdr["MerchantName"]),
				BatchId = Utils.GetDBString(rdr["BatchId"]),
				MerchantID = Utils.GetDBString(rdr["MerchantID"]),
				MerchantPassword = Utils.GetDBString(rdr["MerchantPassword"]),
				SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
				GwayName = Utils.GetDBString(rdr["GwayName"]),
				IsGwayFirst = Utils.GetDBBool(rdr["IsGwayFirst"], false),
				IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
				DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
				CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous entry point. It passes the SQL through Utils.W and hands the result to the
		/// reader overload below, which then owns and disposes it.
		/// </summary>
		public static List<WsSynenexCppMerchant> WsSynenexCppMerchant_X(string sql)
		{
			return WsSynenexCppMerchant(Utils.W(sql));
		}

		/// <summary>
		/// Takes ownership of an already open reader. The using disposes it on return, so the
		/// caller must not read from it or reuse it afterwards. Any rows it has not read yet are
		/// lost.
		/// </summary>
		public static List<WsSynenexCppMerchant> WsSynenexCppMerchant(SqlDataReader rdr)
		{
			// Disposal happens even when the reader is null or has no rows. An empty result gives
			// an empty list, while a null reader gives null.
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<WsSynenexCppMerchant>();
				while (rdr.Read())
				{
					// Field mapping must match the async overload above exactly. A column added to
					// one and not the other makes the same row load differently depending on the
					// path.
					var rVal = new WsSynenexCppMerchant()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsSynenexCppApiFK = Utils.GetDBInt32(rdr["WsSynenexCppApiFK"], 0),
						MerchantName = Utils.GetDBString(rdr["MerchantName"]),
						BatchId = Utils.GetDBString(rdr["BatchId"]),
						MerchantID = Utils.GetDBString(rdr["MerchantID"]),
						MerchantPassword = Utils.GetDBString(rdr["MerchantPassword"]),
						SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
						GwayName = Utils.GetDBString(rdr["GwayName"]),
						IsGwayFirst = Utils.GetDBBool(rdr["IsGwayFirst"], false),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
						CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads transaction rows; the null and empty rules match the merchant loader. TransAmount
		/// falls back to 0 on DBNull, so a missing amount reads as a zero-value transaction.
		/// </summary>
		public static async Task<List<WsSynenexCppTrans>> WsSynenexCppTrans(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<WsSynenexCppTrans>();
				while (rdr.Read())
				{
								// TransDate uses the non-nullable date reader with no explicit
								// default, so a NULL date takes whatever fallback GetDBDateTime
								// uses rather than null.
								var rVal = new WsSynenexCppTrans()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				WsSynenexCppMerchantFK = Utils.GetDBInt32(rdr["WsSynenexCppMerchantFK"], 0),
				PayingCustomerFK = Utils.GetDBInt32(rdr["PayingCustomerFK"], 0),
				TransRef = Utils.GetDBString(rdr["TransRef"]),
				TransAmount = Utils.GetDBDecimal(rdr["TransAmount"], 0.0M),
				CurrencyFK = Utils.GetDBInt32(rdr["CurrencyFK"], 0),
				TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
				PaymentMethodFK = Utils.GetDBInt32Null(rdr["PaymentMethodFK"]),
				PaymentStatus = Utils.GetDBString(rdr["PaymentStatus"]),
				LastStatusCheckDate = Utils.GetDBDateTimeNull(rdr["LastStatusCheckDate"]),
				Narration = Utils.GetDBString(rdr["Narration"]),
				Display = Utils.GetDBString(rdr["Display"]),
				PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"]),
				ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
				ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for transactions, built the same way as the merchant one.
		/// </summary>
		public static List<WsSynenexCppTrans> WsSynenexCppTrans_X(string sql)
		{
			return WsSynenexCppTrans(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader, as the merchant overload does. Keep its mapping in step with
		/// the async transaction loader.
		/// </summary>
		public static List<WsSynenexCppTrans> WsSynenexCppTrans(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<WsSynenexCppTrans>();
				while (rdr.Read())
				{
					var rVal = new WsSynenexCppTrans()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsSynenexCppMerchantFK = Utils.GetDBInt32(rdr["WsSynenexCppMerchantFK"], 0),
						PayingCustomerFK = Utils.GetDBInt32(rdr["PayingCustomerFK"], 0),
						TransRef = Utils.GetDBString(rdr["TransRef"]),
						TransAmount = Utils.GetDBDecimal(rdr["TransAmount"], 0.0M),
						CurrencyFK = Utils.GetDBInt32(rdr["CurrencyFK"], 0),
						TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
						PaymentMethodFK = Utils.GetDBInt32Null(rdr["PaymentMethodFK"]),
						PaymentStatus = Utils.GetDBString(rdr["PaymentStatus"]),
						LastStatusCheckDate = Utils.GetDBDateTimeNull(rdr["LastStatusCheckDate"]),
						Narration = Utils.GetDBString(rdr["Narration"]),
						Display = Utils.GetDBString(rdr["Display"]),
						PaymentStatusRef = Utils.GetDBString(rdr["PaymentStatusRef"]),
						ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
						ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads bank-number rows. CustomerBankAccountFK falls back to 0 on DBNull, so a missing
		/// link reads as key 0.
		/// </summary>
		public static async Task<List<NqrBankNo>> NqrBankNo(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrBankNo>();
				while (rdr.Read())
				{
								var rVal = new NqrBankNo()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NIPCode = Utils.GetDBString(rdr["NIPCode"]),
				CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
				InstitutionName = Utils.GetDBString(rdr["InstitutionName"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for bank numbers through Utils.W.
		/// </summary>
		public static List<NqrBankNo> NqrBankNo_X(string sql)
		{
			return NqrBankNo(Utils.W(sql));
		}

		/// <summary>
		/// Takes ownership of the reader and disposes it. A null reader gives null.
		/// </summary>
		public static List<NqrBankNo> NqrBankNo(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrBankNo>();
				while (rdr.Read())
				{
					var rVal = new NqrBankNo()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NIPCode = Utils.GetDBString(rdr["NIPCode"]),
						CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
						InstitutionName = Utils.GetDBString(rdr["InstitutionName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads printed-card rows. Only DatePrinted and the audit fields keep NULL as null; string
		/// columns go through GetDBString.
		/// </summary>
		#if REPEAT // built in DTO.CallType-WsNqrAPI.cs
		public static async Task<List<EtcCard>> EtcCard(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<EtcCard>();
				while (rdr.Read())
				{
								var rVal = new EtcCard()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
				ClientName = Utils.GetDBString(rdr["ClientName"]),
				PrintBatch = Utils.GetDBString(rdr["PrintBatch"]),
				FileUrlFront = Utils.GetDBString(rdr["FileUrlFront"]),
				FileUrlBack = Utils.GetDBString(rdr["FileUrlBack"]),
				ImageFileLocation = Utils.GetDBString(rdr["ImageFileLocation"]),
				SignatureFileLocation = Utils.GetDBString(rdr["SignatureFileLocation"]),
				DatePrinted = Utils.GetDBDateTimeNull(rdr["DatePrinted"]),
				AccessCode = Utils.GetDBString(rdr["AccessCode"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}
		#endif

		/// <summary>
		/// Synchronous path for cards through Utils.W.
		/// </summary>
		public static List<EtcCard> EtcCard_X(string sql)
		{
			return EtcCard(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader. The mapping must stay identical to the async card loader.
		/// </summary>
		public static List<EtcCard> EtcCard(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<EtcCard>();
				while (rdr.Read())
				{
					var rVal = new EtcCard()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
						ClientName = Utils.GetDBString(rdr["ClientName"]),
						PrintBatch = Utils.GetDBString(rdr["PrintBatch"]),
						FileUrlFront = Utils.GetDBString(rdr["FileUrlFront"]),
						FileUrlBack = Utils.GetDBString(rdr["FileUrlBack"]),
						ImageFileLocation = Utils.GetDBString(rdr["ImageFileLocation"]),
						SignatureFileLocation = Utils.GetDBString(rdr["SignatureFileLocation"]),
						DatePrinted = Utils.GetDBDateTimeNull(rdr["DatePrinted"]),
						AccessCode = Utils.GetDBString(rdr["AccessCode"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads application rows. PhoneNumber is read as a decimal with a 0 fallback, so a missing
		/// phone number comes back as 0 and not null.
		/// </summary>
		public static async Task<List<NqrApplication>> NqrApplication(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrApplication>();
				while (rdr.Read())
				{
								// Here PhoneNumber uses the non-nullable decimal reader, while the
								// issued-code loader reads the same column name as a nullable
								// decimal. The two record types differ on this field.
								var rVal = new NqrApplication()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				EmailAddress = Utils.GetDBString(rdr["EmailAddress"]),
				PhoneNumber = Utils.GetDBDecimal(rdr["PhoneNumber"], 0.0M),
				MerchantName = Utils.GetDBString(rdr["MerchantName"]),
				CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for applications through Utils.W.
		/// </summary>
		public static List<NqrApplication> NqrApplication_X(string sql)
		{
			return NqrApplication(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader. Keep it in step with the async application loader.
		/// </summary>
		public static List<NqrApplication> NqrApplication(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrApplication>();
				while (rdr.Read())
				{
					var rVal = new NqrApplication()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						EmailAddress = Utils.GetDBString(rdr["EmailAddress"]),
						PhoneNumber = Utils.GetDBDecimal(rdr["PhoneNumber"], 0.0M),
						MerchantName = Utils.GetDBString(rdr["MerchantName"]),
						CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads issued-code rows. Application, address and type keys fall back to 0. Bank account,
		/// industry, marketer and bank name keys stay null when NULL.
		/// </summary>
		public static async Task<List<NqrIssued>> NqrIssued(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssued>();
				while (rdr.Read())
				{
								// PhoneNumber and FixedAmount use the nullable decimal reader, yet
								// they also pass a 0 default. What a NULL becomes depends on
								// GetDBDecimalNull, not on this call.
								var rVal = new NqrIssued()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NqrApplicationFK = Utils.GetDBInt32(rdr["NqrApplicationFK"], 0),
				AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
				NqrTypeFK = Utils.GetDBInt32(rdr["NqrTypeFK"], 0),
				CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]),
				SubMerchantName = Utils.GetDBString(rdr["SubMerchantName"]),
				IndustryClassificationFK = Utils.GetDBInt32Null(rdr["IndustryClassificationFK"]),
				EmailAddress = Utils.GetDBString(rdr["EmailAddress"]),
				PhoneNumber = Utils.GetDBDecimalNull(rdr["PhoneNumber"],0.0M), 
				FixedAmount = Utils.GetDBDecimalNull(rdr["FixedAmount"],0.0M),
				DateIssued = Utils.GetDBDateTimeNull(rdr["DateIssued"]),
				MarketerFK = Utils.GetDBInt32Null(rdr["MarketerFK"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"]),
				CustomerAccountNumber = Utils.GetDBString(rdr["CustomerAccountNumber"]),
				BankNameFK = Utils.GetDBInt32Null(rdr["BankNameFK"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for issued codes through Utils.W.
		/// </summary>
		public static List<NqrIssued> NqrIssued_X(string sql)
		{
			return NqrIssued(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader. Both issued-code loaders end with CustomerAccountNumber and
		/// BankNameFK, and those columns must be present in the query.
		/// </summary>
		public static List<NqrIssued> NqrIssued(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssued>();
				while (rdr.Read())
				{
					var rVal = new NqrIssued()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NqrApplicationFK = Utils.GetDBInt32(rdr["NqrApplicationFK"], 0),
						AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
						NqrTypeFK = Utils.GetDBInt32(rdr["NqrTypeFK"], 0),
						CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["CustomerBankAccountFK"]),
						SubMerchantName = Utils.GetDBString(rdr["SubMerchantName"]),
						IndustryClassificationFK = Utils.GetDBInt32Null(rdr["IndustryClassificationFK"]),
						EmailAddress = Utils.GetDBString(rdr["EmailAddress"]),
						PhoneNumber = Utils.GetDBDecimalNull(rdr["PhoneNumber"], 0.0M),
						FixedAmount = Utils.GetDBDecimalNull(rdr["FixedAmount"], 0.0M),
						DateIssued = Utils.GetDBDateTimeNull(rdr["DateIssued"]),
						MarketerFK = Utils.GetDBInt32Null(rdr["MarketerFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"]),
						CustomerAccountNumber = Utils.GetDBString(rdr["CustomerAccountNumber"]),
						BankNameFK = Utils.GetDBInt32Null(rdr["BankNameFK"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads attachment rows. FileSize and AttachmentType stay null when the column is NULL, so
		/// a size of 0 and an unknown size are kept apart.
		/// </summary>
		public static async Task<List<NqrIssuedAttachment>> NqrIssuedAttachment(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssuedAttachment>();
				while (rdr.Read())
				{
								var rVal = new NqrIssuedAttachment()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NqrIssuedFK = Utils.GetDBInt32(rdr["NqrIssuedFK"], 0),
				Filename = Utils.GetDBString(rdr["Filename"]),
				FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
				MimeType = Utils.GetDBString(rdr["MimeType"]),
				Notes = Utils.GetDBString(rdr["Notes"]),
				AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
				SysRef = Utils.GetDBString(rdr["SysRef"])
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for attachments through Utils.W.
		/// </summary>
		public static List<NqrIssuedAttachment> NqrIssuedAttachment_X(string sql)
		{
			return NqrIssuedAttachment(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader. Null and empty results behave as in the other loaders.
		/// </summary>
		public static List<NqrIssuedAttachment> NqrIssuedAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssuedAttachment>();
				while (rdr.Read())
				{
					var rVal = new NqrIssuedAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NqrIssuedFK = Utils.GetDBInt32(rdr["NqrIssuedFK"], 0),
						Filename = Utils.GetDBString(rdr["Filename"]),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"]),
						Notes = Utils.GetDBString(rdr["Notes"]),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"])
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads attachment-type rows. There is no SysRef mapping here, so queries for this type
		/// need no SysRef column. IsRequired reads as false when NULL.
		/// </summary>
		public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssuedAttachmentType>();
				while (rdr.Read())
				{
								var rVal = new NqrIssuedAttachmentType()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NqrIssuedAttachmentTypeName = Utils.GetDBString(rdr["NqrIssuedAttachmentTypeName"]),
				IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for attachment types through Utils.W.
		/// </summary>
		public static List<NqrIssuedAttachmentType> NqrIssuedAttachmentType_X(string sql)
		{
			return NqrIssuedAttachmentType(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader. Like the async loader, it does not read SysRef.
		/// </summary>
		public static List<NqrIssuedAttachmentType> NqrIssuedAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrIssuedAttachmentType>();
				while (rdr.Read())
				{
					var rVal = new NqrIssuedAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NqrIssuedAttachmentTypeName = Utils.GetDBString(rdr["NqrIssuedAttachmentTypeName"]),
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads type rows without SysRef, so only the name, audit fields and row version are
		/// needed.
		/// </summary>
		public static async Task<List<NqrType>> NqrType(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<NqrType>();
				while (rdr.Read())
				{
								var rVal = new NqrType()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NqrTypeName = Utils.GetDBString(rdr["NqrTypeName"]),
				CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
				SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for types through Utils.W.
		/// </summary>
		public static List<NqrType> NqrType_X(string sql)
		{
			return NqrType(Utils.W(sql));
		}

		/// <summary>
		/// Disposes the passed reader, with the same column set as the async type loader.
		/// </summary>
		public static List<NqrType> NqrType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var alst = new List<NqrType>();
				while (rdr.Read())
				{
					var rVal = new NqrType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						NqrTypeName = Utils.GetDBString(rdr["NqrTypeName"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
					};
					alst.Add(rVal);
				}
				return alst;
			}
		}
		
		/// <summary>
		/// Loads API response rows. Unlike the other loaders, there are no audit, IsDeleted or
		/// row-version columns; only CreatedOn is read.
		/// </summary>
		public static async Task<List<WsNqrAPI>> WsNqrAPI(string sql)
		{
			using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
			{
				if (rdr == null) return null;
				var alst = new List<WsNqrAPI>();
				while (rdr.Read())
				{
								// POSFixedAmount is kept as a string, not a decimal, and
								// NQRApplicationID stays null when NULL.
								var rVal = new WsNqrAPI()
				{
				EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
				NQRApplicationID = Utils.GetDBInt32Null(rdr["NQRApplicationID"]),
				BatchReference = Utils.GetDBString(rdr["BatchReference"]),
				ResponseCode = Utils.GetDBString(rdr["ResponseCode"]),
				ResponseDescription = Utils.GetDBString(rdr["ResponseDescription"]),
				BatchAccountNumber = Utils.GetDBString(rdr["BatchAccountNumber"]),
				BankCode = Utils.GetDBString(rdr["BankCode"]),
				MerchantNameIssued = Utils.GetDBString(rdr["MerchantNameIssued"]),
				MCC = Utils.GetDBString(rdr["MCC"]),
				POSFixedAmount = Utils.GetDBString(rdr["POSFixedAmount"]),
				ProcessorId = Utils.GetDBString(rdr["ProcessorId"]),
				MerchantId = Utils.GetDBString(rdr["MerchantId"]),
				Currency = Utils.GetDBString(rdr["Currency"]),
				Country = Utils.GetDBString(rdr["Country"]),
				Type = Utils.GetDBString(rdr["Type"]),
				MerchantName = Utils.GetDBString(rdr["MerchantName"]),
				CreatedOn = Utils.GetDBDateTime(rdr["CreatedOn"], new DateTime(1900, 1, 1))
				};
				alst.Add(rVal);
				}
				return alst;
            }
		}

		/// <summary>
		/// Synchronous path for API rows. It resolves to a WsNqrAPI overload taking the result of
		/// Utils.W.
		/// </summary>
		public static List<WsNqrAPI> WsNqrAPI_X(string sql)
		{
			return WsNqrAPI(Utils.W(sql));
		}
}
    
}
