//>>>------- Do NOT modify line comments with three '>' or '<' ------->>>
////////////////////
#pragma warning disable 1591
#pragma warning disable 0168
#pragma warning disable 0219
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
public partial class CRUD
{
///////----------- Do not modify above this line -------------///////


		public static async Task<List<InvoiceRequest>> ReadAll(int isDeleted)
		{
			// Selects every INVOICE_REQUEST row whose IS_DELETED differs from the given value. The
			// integer is formatted with the invariant culture, so the SQL text does not depend on
			// the server's regional settings.
			var rdr = await Utils.V("SELECT * FROM INVOICE_REQUEST WHERE IS_DELETED<>" + isDeleted.ToString(CultureInfo.InvariantCulture));
			return DTO.InvoiceRequest(rdr);
		}

		/// <summary>
		/// Each argument is either the literal "all" (in any case), which drops that filter, or a
		/// value that adds one AND condition. For example, ("ALL", "42") yields "SELECT * FROM
		/// INVOICE_REQUEST WHERE 1 = 1 AND INVOICE_REQUEST.ENTITY_ID = 42".
		/// </summary>
		public static async Task<List<InvoiceRequest>> InvoiceRequest(string entityType, string entityId)
		{
			// entityType passes if it is "all" or at most 50 characters long. A null entityType
			// throws NullReferenceException at ToLower before this rule is checked.
			if (!("all" == entityType.ToLower() || 50 >= entityType.Length))
				throw new Exception("The parameter: 'entityType' must be 'ALL' or 50 characters or less in length.");
			// entityId is concatenated into the SQL without quotes, so it must parse as a 32-bit
			// int. "all" is the only non-numeric text accepted.
			if (!("all" == entityId.ToLower() || int.TryParse(entityId, out _)))
				throw new Exception("The parameter: 'entityId' must be 'ALL' or 32-bit integer.");
			// The "WHERE 1 = 1" base lets each optional condition start with AND whether or not
			// the other one is present. entityType is quoted through Utils.SingleQuotesExceptNull,
			// while entityId is appended bare because it was already checked to be an integer.
			var rdr = await Utils.V("SELECT * FROM INVOICE_REQUEST WHERE 1 = 1" + ("all" != entityType.ToLower() ? " AND INVOICE_REQUEST.ENTITY_TYPE = " + Utils.SingleQuotesExceptNull(entityType) : "") + ("all" != entityId.ToLower() ? " AND INVOICE_REQUEST.ENTITY_ID = " + entityId : ""));
			return DTO.InvoiceRequest(rdr);
		}

		public static async Task<List<InvoiceRequest>> ReadPage(string entityType, int pageNumber, int pageSize)
		{
			// Query text comes from Models.InvoiceRequest.ALL using the type filter and the page
			// position, and the rows are converted by DTO.InvoiceRequest.
			var rdr = await Utils.V(Models.InvoiceRequest.ALL(entityType, pageNumber, pageSize));
			return DTO.InvoiceRequest(rdr);
		}

		public static async Task<List<InvoiceRequest>> SearchPage(string entityType, string fieldName, int fieldValue, int pageNumber, int pageSize)
		{
			// fieldName is spliced in as a column identifier. The pattern allows a letter or
			// underscore followed by letters, digits, underscores, dots and square brackets, so
			// "INVOICE_REQUEST.[STATUS]" passes and "STATUS OR 1" fails on its spaces. fieldValue
			// is an int, so only a numeric equality is possible.
			if (fieldName == null || !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
				throw new ArgumentException("The parameter: 'fieldName' must be a column name.");
			var rdr = await Utils.V(Models.InvoiceRequest.ALL(entityType, pageNumber, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.InvoiceRequest(rdr);
		}

		public static async Task<List<InvoiceRequest>> SearchPage(string entityType, int pageNumber, int pageSize, string where)
		{
			// The where text is appended verbatim after the ALL query, so it must pass
			// IsFilterCondition first; rejected text throws before any SQL is sent.
			if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
			var rdr = await Utils.V(Models.InvoiceRequest.ALL(entityType, pageNumber, pageSize) + where);
			return DTO.InvoiceRequest(rdr);
		}

		public static async Task<List<InvoiceRequestAttachment>> Create(InvoiceRequestAttachment invoiceRequestAttachment)
		{
			// Validation runs before anything is built, so a failed check issues no SQL. The
			// method then fills four parallel strings: column names, values, "COLUMN = value"
			// assignments, and entryId, an AND-joined condition built only from INVOICE_REQUEST_FK
			// and FILENAME.
			await BusinessLogic.ValidateBeforePost(invoiceRequestAttachment, Utils.CrudAction.Create);
			var entryId = "";
			var columns = "";
			var values = "";
			var statements = "";
			var value = "";
			// Each piece starts with ", " or " AND ", so pieces can be appended without tracking
			// which one is first; the prefixes are cut off once, at the end.
			value = Utils.valNull(invoiceRequestAttachment.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
			entryId += " AND INVOICE_REQUEST_FK = " + value;
			columns += ", INVOICE_REQUEST_FK";
			values += ", " + value;
			statements += ", INVOICE_REQUEST_FK = " + value;
			value = Utils.valNull(invoiceRequestAttachment.Filename);
			entryId += " AND FILENAME = " + value;
			columns += ", FILENAME";
			values += ", " + value;
			statements += ", FILENAME = " + value;
			value = Utils.valNull(invoiceRequestAttachment.FileSize.ToString(), true);
			columns += ", FILE_SIZE";
			values += ", " + value;
			statements += ", FILE_SIZE = " + value;
			value = Utils.valNull(invoiceRequestAttachment.MimeType);
			columns += ", MIME_TYPE";
			values += ", " + value;
			statements += ", MIME_TYPE = " + value;
			value = Utils.valNull(invoiceRequestAttachment.Notes);
			columns += ", NOTES";
			values += ", " + value;
			statements += ", NOTES = " + value;
			value = Utils.valNull(invoiceRequestAttachment.AttachmentType.ToString(), true);
			columns += ", ATTACHMENT_TYPE";
			values += ", " + value;
			statements += ", ATTACHMENT_TYPE = " + value;
			value = Utils.valNull(invoiceRequestAttachment.CreatedBy.ToString(), true);
			columns += ", CREATED_BY";
			values += ", " + value;
			statements += ", CREATED_BY = " + value;
			// CreatedOn goes through Utils.ToDateString before valNull, the same conversion Edit
			// applies to UpdatedOn.
			value = Utils.valNull(Utils.ToDateString(invoiceRequestAttachment.CreatedOn));
			columns += ", CREATED_ON";
			values += ", " + value;
			statements += ", CREATED_ON = " + value;
			// A new row always gets UPDATED_BY and UPDATED_ON as null and IS_DELETED as 0,
			// whatever the incoming object holds.
			value = "null";
			columns += ", UPDATED_BY";
			values += ", " + value;
			statements += ", UPDATED_BY = " + value;
			value = "null";
			columns += ", UPDATED_ON";
			values += ", " + value;
			statements += ", UPDATED_ON = " + value;
			value = "0";
			columns += ", IS_DELETED";
			values += ", " + value;
			statements += ", IS_DELETED = " + value;
			// Substring(2) removes the leading ", " from the three comma lists, and Substring(5)
			// removes the leading " AND " from the condition. For example, " AND
			// INVOICE_REQUEST_FK = 7 AND FILENAME = ..." becomes "INVOICE_REQUEST_FK = 7 AND
			// FILENAME = ...".
			var rdr = await Utils.I("INVOICE_REQUEST_ATTACHMENT", columns.Substring(2), values.Substring(2), statements.Substring(2), entryId.Substring(5).Replace("SingleQuotesExceptNull", "string"));
			return DTO.InvoiceRequestAttachment(rdr);
		}

		public static async Task<List<InvoiceRequestAttachment>> Edit(InvoiceRequestAttachment invoiceRequestAttachment)
		{
			await BusinessLogic.ValidateBeforePost(invoiceRequestAttachment, Utils.CrudAction.Edit);
			var statements = "";
			var entryId = "";
			var value = "";
			// GetCurrentForEdit loads the stored row and throws if the row is missing, its
			// SysRowVersion differs, or the edit is not permitted. Its result is the baseline that
			// every field below is compared against.
			InvoiceRequestAttachment originalInvoiceRequestAttachment = await GetCurrentForEdit(invoiceRequestAttachment);
			InvoiceRequestAttachment tmpInvoiceRequestAttachment = originalInvoiceRequestAttachment;
			originalInvoiceRequestAttachment = null;
			// The update targets a single row by EntryID, and this is the only condition passed as
			// the key.
			value = Utils.valNull(invoiceRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			entryId += " AND EntryID = " + value;
			string newValue = Utils.valNull(invoiceRequestAttachment.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
			string oldValue = Utils.valNull(tmpInvoiceRequestAttachment.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
			// Both sides go through the same valNull conversion, so a column joins the SET list
			// only when its text actually differs. For example, if only Notes changed, statements
			// holds just ", NOTES = ...".
			if (newValue != oldValue)
				statements += ", INVOICE_REQUEST_FK = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.Filename);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.Filename);
			if (newValue != oldValue)
				statements += ", FILENAME = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.FileSize.ToString(), true);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.FileSize.ToString(), true);
			if (newValue != oldValue)
				statements += ", FILE_SIZE = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.MimeType);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.MimeType);
			if (newValue != oldValue)
				statements += ", MIME_TYPE = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.Notes);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.Notes);
			if (newValue != oldValue)
				statements += ", NOTES = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.AttachmentType.ToString(), true);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.AttachmentType.ToString(), true);
			if (newValue != oldValue)
				statements += ", ATTACHMENT_TYPE = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
				statements += ", UPDATED_BY = " + newValue;
			newValue = Utils.valNull(Utils.ToDateString(invoiceRequestAttachment.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(tmpInvoiceRequestAttachment.UpdatedOn));
			if (newValue != oldValue)
				statements += ", UPDATED_ON = " + newValue;
			newValue = Utils.valNull(invoiceRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(tmpInvoiceRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
				statements += ", IS_DELETED = " + newValue;
			// When no column differs, no update is sent and null is returned instead of a list, so
			// callers must handle null.
			if (statements == "")
				return null;
			var rdr = await Utils.K("INVOICE_REQUEST_ATTACHMENT", statements.Substring(2), entryId.Substring(5).Replace("SingleQuotesExceptNull", "string"));
			return DTO.InvoiceRequestAttachment(rdr);
		}

		public static async Task<int> Delete(InvoiceRequestAttachment invoiceRequestAttachment)
		{
			await BusinessLogic.ValidateBeforePost(invoiceRequestAttachment, Utils.CrudAction.Delete);
			var entryId = "";
			var value = "";
			// GetCurrentForEdit is awaited before the delete, so a missing row, a changed
			// SysRowVersion or a denied permission throws and nothing is deleted. Its returned
			// object is not otherwise used.
			InvoiceRequestAttachment originalInvoiceRequestAttachment = await GetCurrentForEdit(invoiceRequestAttachment);
			value = invoiceRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(value))
				value = "NULL";
			entryId += " AND EntryID = " + value;
			// The integer that Utils.M yields for the EntryID condition is returned unchanged.
			var rowsAffected = await Utils.M("INVOICE_REQUEST_ATTACHMENT", entryId.Substring(5).Replace("SingleQuotesExceptNull", "string"));
			return rowsAffected;
		}

}
///////----------- Do not modify below this line -------------///////
} /*namespace*/
#pragma warning restore 1591
#pragma warning restore 0168
#pragma warning restore 0219
////////////////////
//<<<------ Do NOT modify line comments with three '<' ---------<<<
//<<< END GENERATED CODE
