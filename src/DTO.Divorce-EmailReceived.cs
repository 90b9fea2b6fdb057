/*
 * Turns SQL query results into lists of entity objects, one method group per record type inside
 * the shared partial DTO class. Each group has three methods: an async overload that awaits
 * A.V(sql), an _X overload that calls A.W(sql) without awaiting, and a reader overload. Both
 * string overloads pass what they get to the reader overload, which walks the rows and builds one
 * object per row. The reader overload owns the reader and disposes it when mapping ends, so
 * callers must not reuse it afterwards. Columns are looked up by name, so any query passed in must
 * return every column that its mapper reads.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
using A=ErpWeb.Services.MyCode.Utils;

public static partial class DTO {

//#TAG DIVORCE

public static async Task<List<Divorce>> Divorce(string sql)
{
	// The sql text goes to A.V unchanged. Building it, and making its select list match the
	// columns read below, is the caller's job.
	var t = await A.V(sql);
	return Divorce(t);
}

/// <summary>
/// This does the same mapping as the async Divorce overload, but A.W is called without await, so
/// the calling thread waits for the rows.
/// </summary>
public static List<Divorce> Divorce_X(string sql)
{
	var t = A.W(sql);
	return Divorce(t);
}

/// <summary>
/// Maps every remaining row of rdr to a Divorce in read order. A result set of 3 rows yields a list
/// of 3 items, and an empty result set yields an empty list rather than null.
/// </summary>
public static List<Divorce> Divorce(SqlDataReader rdr)
{
	// The using disposes the reader after the loop finishes, or when a column read throws, so the
	// caller never has to close it. A null reader is allowed in a using and simply is not
	// disposed.
	using (rdr)
	{
		// Null in gives null out, so callers must treat a null list differently from an empty one.
		if (rdr == null) return null;
		var s = new List<Divorce>();
		// Read advances one row at a time and returns false after the last row, which ends the
		// loop. The reader can only be walked once.
		while (rdr.Read())
		{
			// Each rdr["Name"] lookup throws IndexOutOfRangeException if the query did not return
			// that column, so mapping stops at the first missing name. Properties such as
			// WeddingFK and CreatedOn go through the ...Null helpers. The others pass an explicit
			// 0, "" or false as a second argument, except DivorceDate, which uses the date helper
			// with no such argument.
			var x = new Divorce {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
Wife	 =  A.GetDBInt32(rdr["Wife"], 0),
Husband	 =  A.GetDBInt32(rdr["Husband"], 0),
WeddingFK	 =  A.GetDBInt32Null(rdr["WeddingFK"]),
LegalProceedingFK	 =  A.GetDBInt32(rdr["LegalProceedingFK"], 0),
DivorceDate	 =  A.GetDBDateTime(rdr["DivorceDate"]),
Notes	 =  A.GetDBString(rdr["Notes"], ""),
BillDetailsFK	 =  A.GetDBInt32Null(rdr["BillDetailsFK"]),
Applicant	 =  A.GetDBInt32(rdr["Applicant"], 0),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			// Rows are added in the order the query returned them. Nothing is sorted or
			// de-duplicated here, so duplicate rows give duplicate objects.
			s.Add(x);
		}
		// Returning inside the using still runs Dispose on the reader before the list reaches the
		// caller.
		return s;
	}
}

//#TAG DIVORCEATTACHMENT

public static async Task<List<DivorceAttachment>> DivorceAttachment(string sql)
{
	// Follows the same flow as Divorce: awaits A.V and hands its result to the attachment reader
	// overload.
	var t = await A.V(sql);
	return DivorceAttachment(t);
}

/// <summary>
/// Synchronous variant that blocks on A.W before mapping.
/// </summary>
public static List<DivorceAttachment> DivorceAttachment_X(string sql)
{
	var t = A.W(sql);
	return DivorceAttachment(t);
}

/// <summary>
/// Follows the same rules as the Divorce reader: a null reader gives null, zero rows give an empty
/// list, and the reader is disposed on return.
/// </summary>
public static List<DivorceAttachment> DivorceAttachment(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DivorceAttachment>();
		while (rdr.Read())
		{
			// DivorceFK is read with a 0 argument, while FileSize and AttachmentType use nullable
			// helpers. The query must also return the audit columns, including IsDeleted and
			// SysRowVersion.
			var x = new DivorceAttachment {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
DivorceFK	 =  A.GetDBInt32(rdr["DivorceFK"], 0),
Filename	 =  A.GetDBString(rdr["Filename"], ""),
FileSize	 =  A.GetDBInt32Null(rdr["FileSize"]),
MimeType	 =  A.GetDBString(rdr["MimeType"], ""),
Notes	 =  A.GetDBString(rdr["Notes"], ""),
AttachmentType	 =  A.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DIVORCEATTACHMENTTYPE

public static async Task<List<DivorceAttachmentType>> DivorceAttachmentType(string sql)
{
	// Awaits A.V, then maps the rows with the overload below.
	var t = await A.V(sql);
	return DivorceAttachmentType(t);
}

public static List<DivorceAttachmentType> DivorceAttachmentType_X(string sql)
{
	var t = A.W(sql);
	return DivorceAttachmentType(t);
}

public static List<DivorceAttachmentType> DivorceAttachmentType(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DivorceAttachmentType>();
		while (rdr.Read())
		{
			// Type rows read no SysRef column, unlike the record types above, so a query for this
			// type need not select it.
			var x = new DivorceAttachmentType {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
DivorceAttachmentTypeName	 =  A.GetDBString(rdr["DivorceAttachmentTypeName"], ""),
IsRequired	 =  A.GetDBBool(rdr["IsRequired"], false),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0)

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DOWNLOADFOLDER

public static async Task<List<DownloadFolder>> DownloadFolder(string sql)
{
	// Awaits A.V, then maps the folder rows with the reader overload.
	var t = await A.V(sql);
	return DownloadFolder(t);
}

public static List<DownloadFolder> DownloadFolder_X(string sql)
{
	var t = A.W(sql);
	return DownloadFolder(t);
}

public static List<DownloadFolder> DownloadFolder(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DownloadFolder>();
		while (rdr.Read())
		{
			// ParentFK goes through a nullable helper, while the three flags IsPublic, IsEmployee
			// and IsCustomer are each read with a false argument.
			var x = new DownloadFolder {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
FolderName	 =  A.GetDBString(rdr["FolderName"], ""),
ParentFK	 =  A.GetDBInt32Null(rdr["ParentFK"]),
IsPublic	 =  A.GetDBBool(rdr["IsPublic"], false),
IsEmployee	 =  A.GetDBBool(rdr["IsEmployee"], false),
IsCustomer	 =  A.GetDBBool(rdr["IsCustomer"], false),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DOWNLOADFOLDERATTACHMENT

public static async Task<List<DownloadFolderAttachment>> DownloadFolderAttachment(string sql)
{
	// Awaits A.V, then maps the attachment rows with the reader overload.
	var t = await A.V(sql);
	return DownloadFolderAttachment(t);
}

public static List<DownloadFolderAttachment> DownloadFolderAttachment_X(string sql)
{
	var t = A.W(sql);
	return DownloadFolderAttachment(t);
}

public static List<DownloadFolderAttachment> DownloadFolderAttachment(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DownloadFolderAttachment>();
		while (rdr.Read())
		{
			// Reads the same column set as DivorceAttachment, with DownloadFolderFK in place of
			// DivorceFK. Column order in the query does not matter, because every lookup is by
			// name.
			var x = new DownloadFolderAttachment {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
DownloadFolderFK	 =  A.GetDBInt32(rdr["DownloadFolderFK"], 0),
Filename	 =  A.GetDBString(rdr["Filename"], ""),
FileSize	 =  A.GetDBInt32Null(rdr["FileSize"]),
MimeType	 =  A.GetDBString(rdr["MimeType"], ""),
AttachmentType	 =  A.GetDBInt32Null(rdr["AttachmentType"]),
Notes	 =  A.GetDBString(rdr["Notes"], ""),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DOWNLOADFOLDERATTACHMENTTYPE

public static async Task<List<DownloadFolderAttachmentType>> DownloadFolderAttachmentType(string sql)
{
	// Awaits A.V, then maps the type rows with the reader overload.
	var t = await A.V(sql);
	return DownloadFolderAttachmentType(t);
}

public static List<DownloadFolderAttachmentType> DownloadFolderAttachmentType_X(string sql)
{
	var t = A.W(sql);
	return DownloadFolderAttachmentType(t);
}

public static List<DownloadFolderAttachmentType> DownloadFolderAttachmentType(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DownloadFolderAttachmentType>();
		while (rdr.Read())
		{
			// The name property is filled from the DocumentDownloadAttachmentTypeName column. As
			// with the other type tables, there is no SysRef.
			var x = new DownloadFolderAttachmentType {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
DocumentDownloadAttachmentTypeName	 =  A.GetDBString(rdr["DocumentDownloadAttachmentTypeName"], ""),
IsRequired	 =  A.GetDBBool(rdr["IsRequired"], false),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0)

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DRIVINGLICENSE

public static async Task<List<DrivingLicense>> DrivingLicense(string sql)
{
	// Awaits A.V, then maps the license rows with the reader overload.
	var t = await A.V(sql);
	return DrivingLicense(t);
}

public static List<DrivingLicense> DrivingLicense_X(string sql)
{
	var t = A.W(sql);
	return DrivingLicense(t);
}

public static List<DrivingLicense> DrivingLicense(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DrivingLicense>();
		while (rdr.Read())
		{
			// IssueDate and ExpiryDate use the date helper with no extra argument. Optional links
			// such as DrivingSchoolFK and ChatUserFK use nullable helpers, and LicenseId is read
			// as a string with an "" argument.
			var x = new DrivingLicense {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
NoncorporateFK	 =  A.GetDBInt32Null(rdr["NoncorporateFK"]),
IssueDate	 =  A.GetDBDateTime(rdr["IssueDate"]),
ExpiryDate	 =  A.GetDBDateTime(rdr["ExpiryDate"]),
StateOfIssue	 =  A.GetDBInt32(rdr["StateOfIssue"], 0),
BillDetailsFK	 =  A.GetDBInt32Null(rdr["BillDetailsFK"]),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], ""),
LicenseId	 =  A.GetDBString(rdr["LicenseId"], ""),
DrivingLicenseClassFK	 =  A.GetDBInt32Null(rdr["DrivingLicenseClassFK"]),
DrivingSchoolFK	 =  A.GetDBInt32Null(rdr["DrivingSchoolFK"]),
DrivingLicenseAppnFK	 =  A.GetDBInt32Null(rdr["DrivingLicenseAppnFK"]),
ChatUserFK	 =  A.GetDBInt32Null(rdr["ChatUserFK"])

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DRIVINGLICENSEATTACHMENT

public static async Task<List<DrivingLicenseAttachment>> DrivingLicenseAttachment(string sql)
{
	// Awaits A.V, then maps the attachment rows with the reader overload.
	var t = await A.V(sql);
	return DrivingLicenseAttachment(t);
}

public static List<DrivingLicenseAttachment> DrivingLicenseAttachment_X(string sql)
{
	var t = A.W(sql);
	return DrivingLicenseAttachment(t);
}

public static List<DrivingLicenseAttachment> DrivingLicenseAttachment(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DrivingLicenseAttachment>();
		while (rdr.Read())
		{
			// DrivingLicenseFK is read with a 0 argument, and the rest follows the other
			// attachment mappers column for column.
			var x = new DrivingLicenseAttachment {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
DrivingLicenseFK	 =  A.GetDBInt32(rdr["DrivingLicenseFK"], 0),
Filename	 =  A.GetDBString(rdr["Filename"], ""),
FileSize	 =  A.GetDBInt32Null(rdr["FileSize"]),
MimeType	 =  A.GetDBString(rdr["MimeType"], ""),
Notes	 =  A.GetDBString(rdr["Notes"], ""),
AttachmentType	 =  A.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG DRIVINGLICENSEATTACHMENTTYPE

public static async Task<List<DrivingLicenseAttachmentType>> DrivingLicenseAttachmentType(string sql)
{
	// Awaits A.V, then maps the type rows with the reader overload.
	var t = await A.V(sql);
	return DrivingLicenseAttachmentType(t);
}

public static List<DrivingLicenseAttachmentType> DrivingLicenseAttachmentType_X(string sql)
{
	var t = A.W(sql);
	return DrivingLicenseAttachmentType(t);
}

public static List<DrivingLicenseAttachmentType> DrivingLicenseAttachmentType(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<DrivingLicenseAttachmentType>();
		while (rdr.Read())
		{
			// The name property and column are VehicleInspectionAttachmentTypeName, so a query for
			// this type must select a column with exactly that name.
			var x = new DrivingLicenseAttachmentType {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
VehicleInspectionAttachmentTypeName	 =  A.GetDBString(rdr["VehicleInspectionAttachmentTypeName"], ""),
IsRequired	 =  A.GetDBBool(rdr["IsRequired"], false),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0)

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG EMAILFOLDER

public static async Task<List<EmailFolder>> EmailFolder(string sql)
{
	// Awaits A.V, then maps the email folder rows with the reader overload.
	var t = await A.V(sql);
	return EmailFolder(t);
}

public static List<EmailFolder> EmailFolder_X(string sql)
{
	var t = A.W(sql);
	return EmailFolder(t);
}

public static List<EmailFolder> EmailFolder(SqlDataReader rdr)
{
	using (rdr)
	{
		if (rdr == null) return null;
		var s = new List<EmailFolder>();
		while (rdr.Read())
		{
			// Unlike DownloadFolder, NoncorporateFK is read here with a 0 argument rather than as
			// nullable, and the row carries no visibility flags.
			var x = new EmailFolder {
		EntryID	 =  A.GetDBInt32(rdr["EntryID"], 0),
FolderName	 =  A.GetDBString(rdr["FolderName"], ""),
ParentFK	 =  A.GetDBInt32Null(rdr["ParentFK"]),
NoncorporateFK	 =  A.GetDBInt32(rdr["NoncorporateFK"], 0),
CreatedBy	 =  A.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn	 =  A.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy	 =  A.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn	 =  A.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted	 =  A.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion	 =  A.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef	 =  A.GetDBString(rdr["SysRef"], "")

			};
			s.Add(x);
		}
		return s;
	}
}

//#TAG EMAILRECEIVED

public static async Task<List<EmailReceived>> EmailReceived(string sql)
{
	// Awaits A.V and passes its result to the EmailReceived overload that accepts it, following
	// the same pattern as the types above.
	var t = await A.V(sql);
	return EmailReceived(t);
}

public static List<EmailReceived> EmailReceived_X(string sql)
{
	// A.W runs on the calling thread, then the result goes to the same EmailReceived mapping
	// overload.
	var t = A.W(sql);
	return EmailReceived(t);
}

}}//ns
