/*
 * Turns the rows of a SQL query into lists of company-lien, shareholder and shareholders-meeting
 * model objects, with one method group per model type. Most groups have three overloads: an async
 * one that awaits Utils.V(sql), a synchronous _X one that calls Utils.W(sql), and a SqlDataReader
 * overload that both hand their result to and that does all the row mapping. The reader overload
 * takes ownership of the reader and disposes it when it is done. It returns null for a null reader
 * and an empty list when no rows come back. Every property is filled from a column looked up by
 * name, so the query must select each mapped column under that exact name, in any order.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	public static partial class DTO {
		/// <summary>
		/// Synchronous entry for liens: whatever Utils.W(sql) returns goes straight to the reader
		/// overload below, which disposes it, so a null from Utils.W reaches the caller as a null
		/// list rather than an exception.
		/// </summary>
		public static List<CacCompanyLien> CacCompanyLien_X(string sql){
			return CacCompanyLien(Utils.W(sql));
		}
		/// <summary>
		/// Maps every row of the current result set to a CacCompanyLien. The reader is consumed
		/// forward-only and disposed on exit, so callers must not read from it afterwards. Only the
		/// first result set is read, because NextResult is never called.
		/// </summary>
		public static List<CacCompanyLien> CacCompanyLien(SqlDataReader rdr) {
			// A using statement on a null reference is legal in C# and just skips Dispose, which
			// is why the null check can sit inside the block. Null in gives null out, while a
			// reader with zero rows gives an empty list, so callers must tell the two apart.
			using (rdr) {if (rdr == null) return null;var ls = new List<CacCompanyLien>();
				// Each pass builds one object from the current row. If a column name is absent
				// from the result set, the SqlDataReader indexer throws IndexOutOfRangeException
				// and the partial list is dropped, though the reader is still disposed. The *Null
				// helpers fill nullable properties such as LienEndDate and ConfirmedBy. The other
				// helpers get an explicit second argument of 0, false or an empty string.
				while (rdr.Read()) {var o = new CacCompanyLien {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyFK = Utils.GetDBInt32     (rdr["CacCompanyFK"],   0),
							LienTypeFK = Utils.GetDBInt32     (rdr["LienTypeFK"],     0),
							LienStartDate = Utils.GetDBDateTime (rdr["LienStartDate"]),
							LienEndDate = Utils.GetDBDateTimeNull (rdr["LienEndDate"]),
							ShareholdersApprovalFK = Utils.GetDBInt32Null (rdr["ShareholdersApprovalFK"]),
							BodApproval = Utils.GetDBInt32Null (rdr["BodApproval"]),
							FilingDate = Utils.GetDBDateTime (rdr["FilingDate"]),
							FiledBy = Utils.GetDBInt32     (rdr["FiledBy"],        0),
							DateConfirmed = Utils.GetDBDateTimeNull (rdr["DateConfirmed"]),
							ConfirmedBy = Utils.GetDBInt32Null (rdr["ConfirmedBy"]),
							BillDetailsFK = Utils.GetDBInt32Null (rdr["BillDetailsFK"]),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
							Notes = Utils.GetDBString   (rdr["Notes"],           ""),
							TotalIssuingExpensesAndCommission = Utils.GetDBDecimalNull (rdr["TotalIssuingExpensesAndCommission"], 0),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async entry for lien attachments: it awaits Utils.V(sql) and hands the result to the
		/// reader overload, so the task completes with null, an empty list or one item per row,
		/// under the same rules as the synchronous path.
		/// </summary>
		public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachment(string sql) {
			// The await completes before mapping starts. The reader overload then walks the rows
			// with the synchronous Read(), not ReadAsync, so the row loop itself runs
			// synchronously even on this path.
			return CacCompanyLienAttachment(await Utils.V(sql));
		}
		/// <summary>
		/// Synchronous counterpart of the method above; it returns the list itself instead of a
		/// Task.
		/// </summary>
		public static List<CacCompanyLienAttachment> CacCompanyLienAttachment_X(string sql){
			return CacCompanyLienAttachment(Utils.W(sql));
		}
		/// <summary>
		/// Builds CacCompanyLienAttachment objects. The using block disposes the reader on every
		/// exit, including when a column lookup or conversion throws partway through the rows.
		/// </summary>
		public static List<CacCompanyLienAttachment> CacCompanyLienAttachment(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacCompanyLienAttachment>();
				// Each row carries its lien key in CacCompanyLienFK. FileSize and AttachmentType
				// are read as nullable integers, while Filename, MimeType, Notes and SysRef are
				// read with an empty-string second argument.
				while (rdr.Read()) {var o = new CacCompanyLienAttachment {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyLienFK = Utils.GetDBInt32    (rdr["CacCompanyLienFK"], 0),
							Filename = Utils.GetDBString   (rdr["Filename"],         ""),
							FileSize = Utils.GetDBInt32Null (rdr["FileSize"]),
							MimeType = Utils.GetDBString   (rdr["MimeType"],         ""),
							Notes = Utils.GetDBString   (rdr["Notes"],           ""),
							AttachmentType = Utils.GetDBInt32Null (rdr["AttachmentType"]),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for the lien attachment-type rows; it follows the same delegation pattern
		/// as the attachment loader above.
		/// </summary>
		public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentType(string sql) {
			return CacCompanyLienAttachmentType(await Utils.V(sql));
		}
		public static List<CacCompanyLienAttachmentType> CacCompanyLienAttachmentType_X(string sql){
			return CacCompanyLienAttachmentType(Utils.W(sql));
		}
		/// <summary>
		/// Maps attachment-type rows from nine columns, EntryID through SysRowVersion. This model
		/// reads no SysRef column, and any extra columns the query returns are ignored, because
		/// only names listed in the initializer are looked up.
		/// </summary>
		public static List<CacCompanyLienAttachmentType> CacCompanyLienAttachmentType(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacCompanyLienAttachmentType>();
				// IsRequired is read with false as its second argument, alongside IsDeleted, which
				// uses the same argument.
				while (rdr.Read()) {var o = new CacCompanyLienAttachmentType {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyLienAttachmentTypeName = Utils.GetDBString   (rdr["CacCompanyLienAttachmentTypeName"], ""),
							IsRequired = Utils.GetDBBool     (rdr["IsRequired"],      false),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for lien-holder rows, delegating to the reader overload like the loaders
		/// above.
		/// </summary>
		public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHolders(string sql) {
			return CacCompanyLienHolders(await Utils.V(sql));
		}
		public static List<CacCompanyLienHolders> CacCompanyLienHolders_X(string sql){
			return CacCompanyLienHolders(Utils.W(sql));
		}
		/// <summary>
		/// Maps rows that carry both CacCompanyLienFK and LienHolderFK. DateStopped is nullable,
		/// while DateStarted and FilingDate use the non-nullable date helper. AmountSecured is read
		/// as a non-nullable decimal with 0 as its second argument.
		/// </summary>
		public static List<CacCompanyLienHolders> CacCompanyLienHolders(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacCompanyLienHolders>();
				while (rdr.Read()) {var o = new CacCompanyLienHolders {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyLienFK = Utils.GetDBInt32     (rdr["CacCompanyLienFK"], 0),
							LienHolderFK = Utils.GetDBInt32     (rdr["LienHolderFK"], 0),
							DateStarted = Utils.GetDBDateTime (rdr["DateStarted"]),
							DateStopped = Utils.GetDBDateTimeNull (rdr["DateStopped"]),
							FilingDate = Utils.GetDBDateTime (rdr["FilingDate"]),
							FiledBy = Utils.GetDBInt32     (rdr["FiledBy"],        0),
							DateConfirmed = Utils.GetDBDateTimeNull (rdr["DateConfirmed"]),
							ConfirmedBy = Utils.GetDBInt32Null (rdr["ConfirmedBy"]),
							BillDetailsFK = Utils.GetDBInt32Null (rdr["BillDetailsFK"]),
							AmountSecured = Utils.GetDBDecimal   (rdr["AmountSecured"],   0),
							Notes = Utils.GetDBString   (rdr["Notes"],           ""),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for meeting-type lookup rows.
		/// </summary>
		public static async Task<List<CacMeetingType>> CacMeetingType(string sql) {
			return CacMeetingType(await Utils.V(sql));
		}
		public static List<CacMeetingType> CacMeetingType_X(string sql){
			return CacMeetingType(Utils.W(sql));
		}
		/// <summary>
		/// The name column read here is BodMeetingTypeName, not a CacMeetingType-prefixed name, so
		/// any query for this model must select or alias a column with exactly that name, or the
		/// indexer throws.
		/// </summary>
		public static List<CacMeetingType> CacMeetingType(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacMeetingType>();
				while (rdr.Read()) {var o = new CacMeetingType {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							BodMeetingTypeName = Utils.GetDBString   (rdr["BodMeetingTypeName"], ""),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for shareholder rows.
		/// </summary>
		public static async Task<List<CacShareholder>> CacShareholder(string sql) {
			return CacShareholder(await Utils.V(sql));
		}
		public static List<CacShareholder> CacShareholder_X(string sql){
			return CacShareholder(Utils.W(sql));
		}
		/// <summary>
		/// Maps shareholder rows keyed by CacCompanyFK and ShareholderFK. QuantityHolding is read
		/// as a non-nullable Int32 with 0 as its second argument. FilingYear is read as a nullable
		/// Int16, the only 16-bit column in this file.
		/// </summary>
		public static List<CacShareholder> CacShareholder(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacShareholder>();
				while (rdr.Read()) {var o = new CacShareholder {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyFK = Utils.GetDBInt32     (rdr["CacCompanyFK"],   0),
							ShareholderFK = Utils.GetDBInt32     (rdr["ShareholderFK"],  0),
							QuantityHolding = Utils.GetDBInt32     (rdr["QuantityHolding"], 0),
							FilingYear = Utils.GetDBInt16Null (rdr["FilingYear"]),
							FilingDate = Utils.GetDBDateTime (rdr["FilingDate"]),
							FiledBy = Utils.GetDBInt32     (rdr["FiledBy"],        0),
							DateConfirmed = Utils.GetDBDateTimeNull (rdr["DateConfirmed"]),
							ConfirmedBy = Utils.GetDBInt32Null (rdr["ConfirmedBy"]),
							BillDetailsFK = Utils.GetDBInt32Null (rdr["BillDetailsFK"]),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for shareholders-meeting rows.
		/// </summary>
		public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeeting(string sql) {
			return CacShareholdersMeeting(await Utils.V(sql));
		}
		public static List<CacShareholdersMeeting> CacShareholdersMeeting_X(string sql){
			return CacShareholdersMeeting(Utils.W(sql));
		}
		/// <summary>
		/// Maps meeting rows for a company. CacMeetingTypeFK and MeetingVenue are nullable
		/// integers, and NextMeetingDate is a nullable date. MeetingDate and FilingDate go through
		/// the non-nullable date helper.
		/// </summary>
		public static List<CacShareholdersMeeting> CacShareholdersMeeting(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacShareholdersMeeting>();
				while (rdr.Read()) {var o = new CacShareholdersMeeting {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacCompanyFK = Utils.GetDBInt32     (rdr["CacCompanyFK"],   0),
							CacMeetingTypeFK = Utils.GetDBInt32Null (rdr["CacMeetingTypeFK"]),
							MeetingDate = Utils.GetDBDateTime (rdr["MeetingDate"]),
							MeetingVenue = Utils.GetDBInt32Null (rdr["MeetingVenue"]),
							NextMeetingDate = Utils.GetDBDateTimeNull (rdr["NextMeetingDate"]),
							FilingDate = Utils.GetDBDateTime (rdr["FilingDate"]),
							FiledBy = Utils.GetDBInt32     (rdr["FiledBy"],        0),
							DateConfirmed = Utils.GetDBDateTimeNull (rdr["DateConfirmed"]),
							ConfirmedBy = Utils.GetDBInt32Null (rdr["ConfirmedBy"]),
							BillDetailsFK = Utils.GetDBInt32Null (rdr["BillDetailsFK"]),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for shareholders-meeting attachment rows.
		/// </summary>
		public static async Task<List<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachment(string sql) {
			return CacShareholdersMeetingAttachment(await Utils.V(sql));
		}
		public static List<CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachment_X(string sql){
			return CacShareholdersMeetingAttachment(Utils.W(sql));
		}
		/// <summary>
		/// Reads the same columns as the lien attachment mapper, except that the parent key is
		/// CacShareholdersMeetingFK instead of CacCompanyLienFK, so the same query shape works for
		/// both once that column is swapped.
		/// </summary>
		public static List<CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachment(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacShareholdersMeetingAttachment>();
				while (rdr.Read()) {var o = new CacShareholdersMeetingAttachment {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacShareholdersMeetingFK = Utils.GetDBInt32     (rdr["CacShareholdersMeetingFK"], 0),
							Filename = Utils.GetDBString   (rdr["Filename"],         ""),
							FileSize = Utils.GetDBInt32Null (rdr["FileSize"]),
							MimeType = Utils.GetDBString   (rdr["MimeType"],         ""),
							Notes = Utils.GetDBString   (rdr["Notes"],           ""),
							AttachmentType = Utils.GetDBInt32Null (rdr["AttachmentType"]),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
							SysRef = Utils.GetDBString   (rdr["SysRef"],         ""),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for shareholders-meeting attachment-type rows.
		/// </summary>
		public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentType(string sql) {
			return CacShareholdersMeetingAttachmentType(await Utils.V(sql));
		}
		public static List<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentType_X(string sql){
			return CacShareholdersMeetingAttachmentType(Utils.W(sql));
		}
		/// <summary>
		/// Mirrors the lien attachment-type mapper column for column, apart from the name column
		/// CacShareholdersMeetingAttachmentTypeName. It also reads no SysRef.
		/// </summary>
		public static List<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentType(SqlDataReader rdr) {
			using (rdr) {if (rdr == null) return null;var ls = new List<CacShareholdersMeetingAttachmentType>();
				while (rdr.Read()) {var o = new CacShareholdersMeetingAttachmentType {
							EntryID = Utils.GetDBInt32     (rdr["EntryID"],        0),
							CacShareholdersMeetingAttachmentTypeName = Utils.GetDBString   (rdr["CacShareholdersMeetingAttachmentTypeName"], ""),
							IsRequired = Utils.GetDBBool     (rdr["IsRequired"],      false),
							CreatedBy = Utils.GetDBInt32Null (rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull (rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null (rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull (rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool     (rdr["IsDeleted"],      false),
							SysRowVersion = Utils.GetDBInt64     (rdr["SysRowVersion"],  0),
						};ls.Add(o);}return ls;}
		}
		/// <summary>
		/// Async loader for meeting-attendance rows: it awaits Utils.V(sql) and passes the result
		/// to the CacShareholdersMeetingAttendance overload that takes the reader.
		/// </summary>
		public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendance(string sql) {
			return CacShareholdersMeetingAttendance(await Utils.V(sql));
		}
		/// <summary>
		/// Synchronous form of the attendance loader; it passes the Utils.W(sql) result to the same
		/// reader overload and returns the list directly.
		/// </summary>
		public static List<CacShareholdersMeetingAttendance> CacShareholdersMeetingAttendance_X(string sql){
			return CacShareholdersMeetingAttendance(Utils.W(sql));
		}
	}
}
