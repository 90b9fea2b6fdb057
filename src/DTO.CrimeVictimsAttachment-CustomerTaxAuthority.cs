/*
 * Turns SQL result rows into lists of entity objects for each entity kind in the partial static
 * DTO class. For each kind, an async method awaits Utils.V(sql) and a synchronous _X method calls
 * Utils.W(sql), and both hand that result to a same-named overload that takes a SqlDataReader.
 * Each reader overload in this file disposes the reader, returns null for a null reader, and
 * otherwise builds one object per row by reading columns by name through Utils.GetDB helpers. No
 * state is shared between calls, and each reader is consumed in one forward pass.
 */
namespace ErpWeb.Services.Models
{
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;

public static partial class DTO
{

	/// <summary>
	/// Async entry point: the SQL text goes to Utils.V unchanged, and the awaited result goes to
	/// the reader overload below, so the returned list (or null) is exactly what that overload
	/// produces.
	/// </summary>
	public static async Task<List<CrimeVictimsAttachment>> CrimeVictimsAttachment(string sql)
	{
		return DTO.CrimeVictimsAttachment(await Utils.V(sql));
	}

	/// <summary>
	/// Synchronous twin of the method above. The _X suffix keeps the names apart, because C# will
	/// not compile two overloads that differ only in return type. It calls Utils.W instead of
	/// awaiting Utils.V.
	/// </summary>
	public static List<CrimeVictimsAttachment> CrimeVictimsAttachment_X(string sql)
	{
		return DTO.CrimeVictimsAttachment(Utils.W(sql));
	}

	/// <summary>
	/// Maps every remaining row of rdr to a CrimeVictimsAttachment. The caller gives up the reader
	/// here: the using block disposes it on return or on an exception, so it cannot be read again
	/// afterwards.
	/// </summary>
	public static List<CrimeVictimsAttachment> CrimeVictimsAttachment(
		SqlDataReader rdr)
	{

		// A using statement accepts a null resource and simply skips Dispose for it, which is why
		// the null test can sit inside the block.
		using (rdr)
		{
			// A null reader gives null, not an empty list, so callers must handle both: a reader
			// with no rows still reaches the loop and returns a list whose Count is 0.
			if (rdr == null) return null;

			var l = new List<CrimeVictimsAttachment>();
			// Single forward pass: each true from Read yields one object. Three rows come back as
			// a list of three in the reader's row order, so any ordering must come from the SQL
			// itself.
			while (rdr.Read())
			{
				// Columns are looked up by name, so the query must return every column listed
				// here, and extra columns are ignored. A missing name makes the SqlDataReader
				// indexer throw, and the whole call then fails with no partial list. Most helpers
				// get a second argument (0, "", false), while the ...Null helpers get only the
				// column value.
				var x = new CrimeVictimsAttachment()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CrimeVictimsFK = Utils.GetDBInt32(rdr["CrimeVictimsFK"], 0),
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
					SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				l.Add(x);
			}
			// Reached only after Read returns false; the reader is disposed as control leaves the
			// using block.
			return l;
		}
	}

	/// <summary>
	/// Same async, synchronous and reader pattern as CrimeVictimsAttachment, applied to the
	/// attachment type rows.
	/// </summary>
	public static async Task<List<CrimeVictimsAttachmentType>> CrimeVictimsAttachmentType(string sql)
	{
		return DTO.CrimeVictimsAttachmentType(await Utils.V(sql));
	}

	public static List<CrimeVictimsAttachmentType> CrimeVictimsAttachmentType_X(string sql)
	{
		return DTO.CrimeVictimsAttachmentType(Utils.W(sql));
	}

	public static List<CrimeVictimsAttachmentType> CrimeVictimsAttachmentType(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CrimeVictimsAttachmentType>();
			while (rdr.Read())
			{
				// Unlike the attachment rows, this mapping reads no SysRef column, so a query for
				// this type need not supply one.
				var x = new CrimeVictimsAttachmentType()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CrimeVictimsAttachmentTypeName = Utils.GetDBString(rdr["CrimeVictimsAttachmentTypeName"], ""),
					IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// Currency follows the same three-method pattern; only the column list differs.
	/// </summary>
	public static async Task<List<Currency>> Currency(string sql)
	{
		return DTO.Currency(await Utils.V(sql));
	}

	public static List<Currency> Currency_X(string sql)
	{
		return DTO.Currency(Utils.W(sql));
	}

	public static List<Currency> Currency(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<Currency>();
			while (rdr.Read())
			{
				// Apart from the many name and symbol strings, AddressCountryFK is the one foreign
				// key here, and it is read with the nullable Int32 helper.
				var x = new Currency()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CurrencyName = Utils.GetDBString(rdr["CurrencyName"], ""),
					Code = Utils.GetDBString(rdr["Code"], ""),
					CurrencyMajor = Utils.GetDBString(rdr["CurrencyMajor"], ""),
					CurrencyMinor = Utils.GetDBString(rdr["CurrencyMinor"], ""),
					CurrencyMajorSymbol = Utils.GetDBString(rdr["CurrencyMajorSymbol"], ""),
					CurrencyMinorSymbol = Utils.GetDBString(rdr["CurrencyMinorSymbol"], ""),
					CurrencyMajorNameLong = Utils.GetDBString(rdr["CurrencyMajorNameLong"], ""),
					CurrencyMajorNameShort = Utils.GetDBString(rdr["CurrencyMajorNameShort"], ""),
					CurrencyMinorNameLong = Utils.GetDBString(rdr["CurrencyMinorNameLong"], ""),
					CurrencyMinorNameShort = Utils.GetDBString(rdr["CurrencyMinorNameShort"], ""),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					AddressCountryFK = Utils.GetDBInt32Null(rdr["AddressCountryFK"]),
					SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// Customer entry points, with the same flow as the methods above.
	/// </summary>
	public static async Task<List<Customer>> Customer(string sql)
	{
		return DTO.Customer(await Utils.V(sql));
	}

	public static List<Customer> Customer_X(string sql)
	{
		return DTO.Customer(Utils.W(sql));
	}

	public static List<Customer> Customer(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<Customer>();
			while (rdr.Read())
			{
				// CreditLimit and the two Qr limits use GetDBDecimalNull with Decimal.Zero as an
				// extra argument, unlike the other ...Null helpers in this file, which take only
				// the column value. CorporateFK and NoncorporateFK are both read as nullable.
				var x = new Customer()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CorporateFK = Utils.GetDBInt32Null(rdr["CorporateFK"]),
					NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]),
					CreditLimit = Utils.GetDBDecimalNull(rdr["CreditLimit"], Decimal.Zero),
					TaxId = Utils.GetDBString(rdr["TaxId"], ""),
					VATId = Utils.GetDBString(rdr["VATId"], ""),
					UserDataFK = Utils.GetDBInt32Null(rdr["UserDataFK"]),
					PayerID = Utils.GetDBString(rdr["PayerID"], ""),
					LastDepositDate = Utils.GetDBDateTimeNull(rdr["LastDepositDate"]),
					LastPaymentDate = Utils.GetDBDateTimeNull(rdr["LastPaymentDate"]),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					QrPerTransactionLimit = Utils.GetDBDecimalNull(rdr["QrPerTransactionLimit"], Decimal.Zero),
					QrDailyLimit = Utils.GetDBDecimalNull(rdr["QrDailyLimit"], Decimal.Zero),
					IsMerchantQrSuspended = Utils.GetDBBool(rdr["IsMerchantQrSuspended"], false),
					IsCustomerQrSuspended = Utils.GetDBBool(rdr["IsCustomerQrSuspended"], false),
					Notes = Utils.GetDBString(rdr["Notes"], "")
				};
				l.Add(x);
			}
			return l;
		}
	}

	public static async Task<List<CustomerAttachment>> CustomerAttachment(string sql)
	{
		return DTO.CustomerAttachment(await Utils.V(sql));
	}

	public static List<CustomerAttachment> CustomerAttachment_X(string sql)
	{
		return DTO.CustomerAttachment(Utils.W(sql));
	}

	/// <summary>
	/// Same mapping as CrimeVictimsAttachment, except that the parent key column is CustomerFK.
	/// </summary>
	public static List<CustomerAttachment> CustomerAttachment(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CustomerAttachment>();
			while (rdr.Read())
			{
				var x = new CustomerAttachment()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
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
					SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// Customer attachment type rows, mapped with the same columns as CrimeVictimsAttachmentType
	/// apart from the name column.
	/// </summary>
	public static async Task<List<CustomerAttachmentType>> CustomerAttachmentType(string sql)
	{
		return DTO.CustomerAttachmentType(await Utils.V(sql));
	}

	public static List<CustomerAttachmentType> CustomerAttachmentType_X(string sql)
	{
		return DTO.CustomerAttachmentType(Utils.W(sql));
	}

	public static List<CustomerAttachmentType> CustomerAttachmentType(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CustomerAttachmentType>();
			while (rdr.Read())
			{
				var x = new CustomerAttachmentType()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CustomerAttachmentTypeName = Utils.GetDBString(rdr["CustomerAttachmentTypeName"], ""),
					IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// Customer bank account entry points, with the same flow as above.
	/// </summary>
	public static async Task<List<CustomerBankAccount>> CustomerBankAccount(string sql)
	{
		return DTO.CustomerBankAccount(await Utils.V(sql));
	}

	public static List<CustomerBankAccount> CustomerBankAccount_X(string sql)
	{
		return DTO.CustomerBankAccount(Utils.W(sql));
	}

	public static List<CustomerBankAccount> CustomerBankAccount(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CustomerBankAccount>();
			while (rdr.Read())
			{
				// The widest mapping in the file. BankNameFK and BankFK are both read with the
				// Int32 helper that takes 0 as its second argument, while CurrencyFK,
				// PostingChartFK and SettlementAccountFK use the nullable helper.
				var x = new CustomerBankAccount()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
					BankNameFK = Utils.GetDBInt32(rdr["BankNameFK"], 0),
					AccountName = Utils.GetDBString(rdr["AccountName"], ""),
					AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
					IBAN = Utils.GetDBString(rdr["IBAN"], ""),
					CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
					DateOpened = Utils.GetDBDateTimeNull(rdr["DateOpened"]),
					DateClosed = Utils.GetDBDateTimeNull(rdr["DateClosed"]),
					BVN = Utils.GetDBString(rdr["BVN"], ""),
					AccountID = Utils.GetDBString(rdr["AccountID"], ""),
					Notes = Utils.GetDBString(rdr["Notes"], ""),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					BankFK = Utils.GetDBInt32(rdr["BankFK"], 0),
					IsInactive = Utils.GetDBBool(rdr["IsInactive"], false),
					PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
					AllowApi = Utils.GetDBBool(rdr["AllowApi"], false),
					IsNibbsVerified = Utils.GetDBBool(rdr["IsNibbsVerified"], false),
					KycLevel = Utils.GetDBString(rdr["KycLevel"], ""),
					SettlementAccountFK = Utils.GetDBInt32Null(rdr["SettlementAccountFK"])
				};
				l.Add(x);
			}
			return l;
		}
	}

	public static async Task<List<CustomerBankAccountBalance>> CustomerBankAccountBalance(string sql)
	{
		return DTO.CustomerBankAccountBalance(await Utils.V(sql));
	}

	public static List<CustomerBankAccountBalance> CustomerBankAccountBalance_X(string sql)
	{
		return DTO.CustomerBankAccountBalance(Utils.W(sql));
	}

	/// <summary>
	/// Reader overload for balance rows; the reader rules are the same as in the overloads above.
	/// </summary>
	public static List<CustomerBankAccountBalance> CustomerBankAccountBalance(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CustomerBankAccountBalance>();
			while (rdr.Read())
			{
				// Property and column names differ here: pYear reads the Year column and pMonth
				// reads the Month column, so a query must name these columns Year and Month, not
				// pYear and pMonth. Both balances use GetDBDecimal with Decimal.Zero as the second
				// argument.
				var x = new CustomerBankAccountBalance()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
					pYear = Utils.GetDBInt32(rdr["Year"], 0),
					pMonth = Utils.GetDBInt32(rdr["Month"], 0),
					OpeningBalance = Utils.GetDBDecimal(rdr["OpeningBalance"], Decimal.Zero),
					ClosingBalance = Utils.GetDBDecimal(rdr["ClosingBalance"], Decimal.Zero),
					LastIceDate = Utils.GetDBDateTimeNull(rdr["LastIceDate"]),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// Major-customer entry points, with the same flow as above.
	/// </summary>
	public static async Task<List<CustomerMajorCustomers>> CustomerMajorCustomers(string sql)
	{
		return DTO.CustomerMajorCustomers(await Utils.V(sql));
	}

	public static List<CustomerMajorCustomers> CustomerMajorCustomers_X(string sql)
	{
		return DTO.CustomerMajorCustomers(Utils.W(sql));
	}

	public static List<CustomerMajorCustomers> CustomerMajorCustomers(
		SqlDataReader rdr)
	{

		using (rdr)
		{
			if (rdr == null) return null;

			var l = new List<CustomerMajorCustomers>();
			while (rdr.Read())
			{
				// pYear again reads the Year column, but through GetDBInt16Null rather than the
				// Int32 helper used for balances, so the two pYear properties are filled by
				// different helpers.
				var x = new CustomerMajorCustomers()
				{
					EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
					CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
					MajorCustomerFK = Utils.GetDBInt32(rdr["MajorCustomerFK"], 0),
					pYear = Utils.GetDBInt16Null(rdr["Year"]),
					AnnualTurnOver = Utils.GetDBDecimal(rdr["AnnualTurnOver"], Decimal.Zero),
					IsSupplier = Utils.GetDBBool(rdr["IsSupplier"], false),
					ActivityFK = Utils.GetDBInt32Null(rdr["ActivityFK"]),
					Notes = Utils.GetDBString(rdr["Notes"], ""),
					CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
					CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
					UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
					UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
					IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
					SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				l.Add(x);
			}
			return l;
		}
	}

	/// <summary>
	/// CustomerTaxAuthority has only its two string entry points in this file, and both pass their
	/// result to the reader overload of the same name in the DTO partial class.
	/// </summary>
	public static async Task<List<CustomerTaxAuthority>> CustomerTaxAuthority(string sql)
	{
		return DTO.CustomerTaxAuthority(await Utils.V(sql));
	}

	/// <summary>
	/// Synchronous variant through Utils.W, matching the other _X methods.
	/// </summary>
	public static List<CustomerTaxAuthority> CustomerTaxAuthority_X(string sql)
	{
		return DTO.CustomerTaxAuthority(Utils.W(sql));
	}

} // end

}
