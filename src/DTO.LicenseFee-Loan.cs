using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
public static partial class DTO
{
#region InLine DTO settersMC

/// <summary>
/// Maps every row of the reader to a LicenseFee, in the order the query returns them. The reader is
/// disposed when this returns or throws, so the caller must not use it afterwards.
/// </summary>
public static List<LicenseFee> LicenseFee(SqlDataReader rdr) {
	// A using block accepts a null reader and simply skips Dispose, which is why the null check
	// can sit inside it.
	using (rdr)
	{
		// A null reader yields null, not an empty list. A query with no rows yields an empty list,
		// so callers must handle both.
		if (rdr == null) return null;
		List<LicenseFee> Q = new List<LicenseFee>();
		while (rdr.Read())
		{
			// Indexing by name throws if a column is absent, so the query must select every column
			// read here. When a column is DBNull, the non-nullable fields take the given default,
			// so a 0 or "" may also mean the column was null.
			LicenseFee I = new LicenseFee() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicensedCustomerFK = GetDBInt32(rdr["LicensedCustomerFK"], 0),
				AmountDue = GetDBDecimal(rdr["AmountDue"], 0.0M),
				DueDate = GetDBDateTime(rdr["DueDate"]),
				WebGUID = GetDBString(rdr["WebGUID"], ""),
				IsFullyPaid = GetDBBool(rdr["IsFullyPaid"], false),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicenseFee
/// <summary>
/// Async entry point: awaits W0 for the reader, then maps the rows synchronously on the
/// continuation.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicenseFeePayments>> LicenseFeePayments(string sql) {
	return LicenseFeePayments(await W0(sql));
} //end func LicenseFeePayments
#endif
/// <summary>
/// Synchronous counterpart of LicenseFeePayments(string); it runs the query through W and blocks
/// the caller until the rows are mapped.
/// </summary>
public static List<LicenseFeePayments> LicenseFeePayments_X(string sql) {
	return LicenseFeePayments(W(sql));
} //end func LicenseFeePayments_X
/// <summary>
/// Same contract as the other mappers: a null reader returns null, no rows return an empty list,
/// and the reader is always disposed.
/// </summary>
public static List<LicenseFeePayments> LicenseFeePayments(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicenseFeePayments> Q = new List<LicenseFeePayments>();
		while (rdr.Read())
		{
			// ValueDate, CurrencyFK and PaidBy stay null when the column is null. BankAccountFK
			// and Amount fall back to 0, so a missing bank account reads as 0.
			LicenseFeePayments I = new LicenseFeePayments() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicenseFeeFK = GetDBInt32(rdr["LicenseFeeFK"], 0),
				TransDate = GetDBDateTime(rdr["TransDate"]),
				ValueDate = GetDBDateTimeNull(rdr["ValueDate"]),
				BankAccountFK = GetDBInt32(rdr["BankAccountFK"], 0),
				Amount = GetDBDecimal(rdr["Amount"], 0.0M),
				PaymentRef = GetDBString(rdr["PaymentRef"], ""),
				ReceiptRef = GetDBString(rdr["ReceiptRef"], ""),
				CurrencyFK = GetDBInt32Null(rdr["CurrencyFK"]),
				PaidBy = GetDBInt32Null(rdr["PaidBy"]),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicenseFeePayments
/// <summary>
/// Async loader for revocations; the mapping runs after the awaited reader is available.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicenseRevocation>> LicenseRevocation(string sql) {
	return LicenseRevocation(await W0(sql));
} //end func LicenseRevocation
#endif
public static List<LicenseRevocation> LicenseRevocation_X(string sql) {
	return LicenseRevocation(W(sql));
} //end func LicenseRevocation_X
public static List<LicenseRevocation> LicenseRevocation(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicenseRevocation> Q = new List<LicenseRevocation>();
		while (rdr.Read())
		{
			// DateReinstated stays null while a revocation has not been reversed. DateRevoked is
			// read without a nullable form, so the column is expected to hold a value.
			LicenseRevocation I = new LicenseRevocation() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicenseApplicationFK = GetDBInt32(rdr["LicenseApplicationFK"], 0),
				DateRevoked = GetDBDateTime(rdr["DateRevoked"]),
				DateReinstated = GetDBDateTimeNull(rdr["DateReinstated"]),
				RevocationReason = GetDBString(rdr["RevocationReason"], ""),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicenseRevocation
/// <summary>
/// Async loader; LicensedActivity_X below is the blocking form of the same load.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicensedActivity>> LicensedActivity(string sql) {
	return LicensedActivity(await W0(sql));
} //end func LicensedActivity
#endif
public static List<LicensedActivity> LicensedActivity_X(string sql) {
	return LicensedActivity(W(sql));
} //end func LicensedActivity_X
public static List<LicensedActivity> LicensedActivity(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicensedActivity> Q = new List<LicensedActivity>();
		while (rdr.Read())
		{
			// Unlike in LicensedCustomer, LicensedCustomerFK is nullable here, so an activity row
			// may carry no customer.
			LicensedActivity I = new LicensedActivity() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicensedActivityTypeFK = GetDBInt32(rdr["LicensedActivityTypeFK"], 0),
				LicensedCustomerFK = GetDBInt32Null(rdr["LicensedCustomerFK"]),
				ActivitySummary = GetDBString(rdr["ActivitySummary"], ""),
				ActivityDetails = GetDBString(rdr["ActivityDetails"], ""),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicensedActivity
/// <summary>
/// Async loader for activity types.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicensedActivityType>> LicensedActivityType(string sql) {
	return LicensedActivityType(await W0(sql));
} //end func LicensedActivityType
#endif
public static List<LicensedActivityType> LicensedActivityType_X(string sql) {
	return LicensedActivityType(W(sql));
} //end func LicensedActivityType_X
public static List<LicensedActivityType> LicensedActivityType(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicensedActivityType> Q = new List<LicensedActivityType>();
		while (rdr.Read())
		{
			// ParentFK is nullable, so top-level types keep a null parent rather than 0.
			LicensedActivityType I = new LicensedActivityType() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicensedActivityTypeName = GetDBString(rdr["LicensedActivityTypeName"], ""),
				ParentFK = GetDBInt32Null(rdr["ParentFK"]),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicensedActivityType
/// <summary>
/// Async loader for licensed customers.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicensedCustomer>> LicensedCustomer(string sql) {
	return LicensedCustomer(await W0(sql));
} //end func LicensedCustomer
#endif
public static List<LicensedCustomer> LicensedCustomer_X(string sql) {
	return LicensedCustomer(W(sql));
} //end func LicensedCustomer_X
public static List<LicensedCustomer> LicensedCustomer(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicensedCustomer> Q = new List<LicensedCustomer>();
		while (rdr.Read())
		{
			// StartDate is read as non-nullable while EndDate is nullable, so an open-ended
			// licence keeps a null EndDate.
			LicensedCustomer I = new LicensedCustomer() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				CustomerFK = GetDBInt32(rdr["CustomerFK"], 0),
				LicensedActivityTypeFK = GetDBInt32(rdr["LicensedActivityTypeFK"], 0),
				ActivityLocationFK = GetDBInt32Null(rdr["ActivityLocationFK"]),
				LicenseID = GetDBString(rdr["LicenseID"], ""),
				Notes = GetDBString(rdr["Notes"], ""),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
				StartDate = GetDBDateTime(rdr["StartDate"]),
				EndDate = GetDBDateTimeNull(rdr["EndDate"]),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicensedCustomer
/// <summary>
/// Async loader for customer attachments.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicensedCustomerAttachment>> LicensedCustomerAttachment(string sql) {
	return LicensedCustomerAttachment(await W0(sql));
} //end func LicensedCustomerAttachment
#endif
public static List<LicensedCustomerAttachment> LicensedCustomerAttachment_X(string sql) {
	return LicensedCustomerAttachment(W(sql));
} //end func LicensedCustomerAttachment_X
public static List<LicensedCustomerAttachment> LicensedCustomerAttachment(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicensedCustomerAttachment> Q = new List<LicensedCustomerAttachment>();
		while (rdr.Read())
		{
			// FileSize and AttachmentType stay null when the column is null. Filename, MimeType
			// and Notes become "" instead.
			LicensedCustomerAttachment I = new LicensedCustomerAttachment() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicensedCustomerFK = GetDBInt32(rdr["LicensedCustomerFK"], 0),
				Filename = GetDBString(rdr["Filename"], ""),
				FileSize = GetDBInt32Null(rdr["FileSize"]),
				MimeType = GetDBString(rdr["MimeType"], ""),
				Notes = GetDBString(rdr["Notes"], ""),
				AttachmentType = GetDBInt32Null(rdr["AttachmentType"]),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicensedCustomerAttachment
/// <summary>
/// Async loader for attachment types.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string sql) {
	return LicensedCustomerAttachmentType(await W0(sql));
} //end func LicensedCustomerAttachmentType
#endif
public static List<LicensedCustomerAttachmentType> LicensedCustomerAttachmentType_X(string sql) {
	return LicensedCustomerAttachmentType(W(sql));
} //end func LicensedCustomerAttachmentType_X
public static List<LicensedCustomerAttachmentType> LicensedCustomerAttachmentType(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LicensedCustomerAttachmentType> Q = new List<LicensedCustomerAttachmentType>();
		while (rdr.Read())
		{
			// SysRef is not read for this type, so its query need not select that column.
			LicensedCustomerAttachmentType I = new LicensedCustomerAttachmentType() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LicensedCustomerAttachmentTypeName = GetDBString(rdr["LicensedCustomerAttachmentTypeName"], ""),
				IsRequired = GetDBBool(rdr["IsRequired"], false),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LicensedCustomerAttachmentType
/// <summary>
/// Async loader for link book entries.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LinkBook>> LinkBook(string sql) {
	return LinkBook(await W0(sql));
} //end func LinkBook
#endif
public static List<LinkBook> LinkBook_X(string sql) {
	return LinkBook(W(sql));
} //end func LinkBook_X
public static List<LinkBook> LinkBook(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LinkBook> Q = new List<LinkBook>();
		while (rdr.Read())
		{
			// IsActive and IsPrimary default to false when the column is null. The verification
			// dates and CodeVerifiedBy stay null until the code is sent or verified.
			LinkBook I = new LinkBook() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				UserDataFK = GetDBInt32(rdr["UserDataFK"], 0),
				LinkTypeFK = GetDBInt32(rdr["LinkTypeFK"], 0),
				LinkAddress = GetDBString(rdr["LinkAddress"], ""),
				Notes = GetDBString(rdr["Notes"], ""),
				IsActive = GetDBBool(rdr["IsActive"], false),
				IsPrimary = GetDBBool(rdr["IsPrimary"], false),
				VerificationCode = GetDBString(rdr["VerificationCode"], ""),
				DateVerificationCodeSent = GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
				DateCodeVerified = GetDBDateTimeNull(rdr["DateCodeVerified"]),
				CodeVerifiedBy = GetDBInt32Null(rdr["CodeVerifiedBy"]),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
				SysRef = GetDBString(rdr["SysRef"], ""),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LinkBook
/// <summary>
/// Async loader for link types.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<LinkType>> LinkType(string sql) {
	return LinkType(await W0(sql));
} //end func LinkType
#endif
public static List<LinkType> LinkType_X(string sql) {
	return LinkType(W(sql));
} //end func LinkType_X
public static List<LinkType> LinkType(SqlDataReader rdr) {
	using (rdr)
	{
		if (rdr == null) return null;
		List<LinkType> Q = new List<LinkType>();
		while (rdr.Read())
		{
			// As with attachment types, SysRef is not read, so the query may omit it.
			LinkType I = new LinkType() {
				EntryID = GetDBInt32(rdr["EntryID"], 0),
				LinkTypeName = GetDBString(rdr["LinkTypeName"], ""),
				CreatedBy = GetDBInt32Null(rdr["CreatedBy"]),
				CreatedOn = GetDBDateTimeNull(rdr["CreatedOn"]),
				UpdatedBy = GetDBInt32Null(rdr["UpdatedBy"]),
				UpdatedOn = GetDBDateTimeNull(rdr["UpdatedOn"]),
				IsDeleted = GetDBBool(rdr["IsDeleted"], false),
				SysRowVersion = GetDBInt64(rdr["SysRowVersion"], 0),
			};
			Q.Add(I);
		}
		return Q;
	}
} //end func LinkType
/// <summary>
/// Async loader for loans; it hands the awaited reader to the Loan reader overload, which takes
/// over disposing it.
/// </summary>
#if REPEAT // built in DTO.LicenseApplicationAttachment-Loan.cs
public static async Task<List<Loan>> Loan(string sql) {
	return Loan(await W0(sql));
} //end func Loan
#endif
/// <summary>
/// Blocking form of Loan(string), using W instead of awaiting W0.
/// </summary>
public static List<Loan> Loan_X(string sql) {
	return Loan(W(sql));
} //end func Loan_X


#endregion
} //end DTO class
}
