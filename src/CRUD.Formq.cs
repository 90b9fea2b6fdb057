/*
 * Reads Formq rows through overloads that build SQL text from fixed pieces and caller arguments,
 * pass it to V and map the reader with DTO.Formq, and inserts, updates and deletes FormqAttachment
 * rows. Each attachment write starts with BusinessLogic.ValidateBeforePost; update and delete then
 * reload the stored row through CRUD.FormqAttachment(attachment), which throws on a missing row, a
 * changed SysRowVersion or a refused editor, so no write is reached in those cases. Update sends
 * only changed columns to K, and delete passes an EntryID WHERE clause to M.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<Formq>> GetFormq()
		{
			SqlDataReader SqlDataReader;
			// Default listing: empty search with the Utils default page number and size.
			SqlDataReader = await Utils.V(Formq.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<Formq>> GetFormq(int id)
		{
			SqlDataReader SqlDataReader;
			// The id is appended as invariant-culture text after a fixed prefix.
			SqlDataReader = await Utils.V(global::A.OTWB.B(2215639) + id.ToString(CultureInfo.InvariantCulture));
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<Formq>> GetFormq(string id, string date, string value1, string value2, string value3)
		{
			int parsed;
			// Each of the five arguments either equals the B(1525) value once lowercased, which
			// skips its check, or must parse: id and value1 to value3 as int, date as DateTime in
			// the current culture; the first failure throws its own message, and a null argument
			// fails at ToLower.
			if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out parsed))
			{
				throw new Exception(global::A.OTWB.B(1654932));
			}
			if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out var _))
			{
				throw new Exception(global::A.OTWB.B(1818407));
			}
			if (value1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(value1, out parsed))
			{
				throw new Exception(global::A.OTWB.B(1853001));
			}
			if (value2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(value2, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2215736));
			}
			if (value3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(value3, out parsed))
			{
				throw new Exception(global::A.OTWB.B(2215817));
			}
			// The original argument text, not the parsed number, is concatenated, so an id of "
			// 12" passes int.TryParse and keeps its space in the query.
			SqlDataReader SqlDataReader = await Utils.V(global::A.OTWB.B(2215902) + id + global::A.OTWB.B(1817812) + date + global::A.OTWB.B(1854488) + value1 + global::A.OTWB.B(2216007) + value2 + global::A.OTWB.B(2215375) + value3);
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<Formq>> GetFormq(string search, int page, int pageSize)
		{
			SqlDataReader SqlDataReader;
			SqlDataReader = await Utils.V(Formq.ALL(search, page, pageSize));
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<Formq>> GetFormq(string search, string filter, int filterId, int page, int pageSize)
		{
			SqlDataReader SqlDataReader;
			// Single quotes in filter are doubled, so O'Neil becomes O''Neil; a null filter
			// contributes nothing because the ?. result concatenates as empty, and filterId is
			// added as invariant text.
			SqlDataReader = await Utils.V(Formq.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + filter?.Replace("'", "''") + global::A.OTWB.B(1493675) + filterId.ToString(CultureInfo.InvariantCulture));
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<Formq>> GetFormq(string search, int page, int pageSize, string sqlSuffix)
		{
			// sqlSuffix must pass IsFilterCondition; otherwise Invalid filter is thrown before any
			// query.
			if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
			SqlDataReader SqlDataReader;
			SqlDataReader = await Utils.V(Formq.ALL(search, page, pageSize) + sqlSuffix);
			List<Formq> result = DTO.Formq(SqlDataReader);
			return result;
		}

		public static async Task<List<FormqAttachment>> InsertFormqAttachment(FormqAttachment attachment)
		{
			// Validation runs before any text is built, so a rejected attachment never reaches I.
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);
			string columns = "";
			string where = "";
			string formqFK = "";
			string values = "";
			string assignments = "";
			// FormqFK and Filename are the only values that also go into the where text; the other
			// fields feed only values, columns and assignments.
			formqFK = Utils.valNull(attachment.FormqFK.ToString(CultureInfo.InvariantCulture), true);
			where += global::A.OTWB.B(2216052) + formqFK;
			values += global::A.OTWB.B(2226) + formqFK;
			columns += global::A.OTWB.B(2216083);
			assignments += global::A.OTWB.B(2216102) + formqFK;
			string value = Utils.valNull(attachment.Filename);
			where += global::A.OTWB.B(1510186) + value;
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510219);
			assignments += global::A.OTWB.B(1510240) + value;
			// FileSize, AttachmentType and CreatedBy pass true to valNull, as FormqFK does;
			// Filename, MimeType, Notes and the CreatedOn date text do not.
			value = Utils.valNull(attachment.FileSize.ToString(), true);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510267);
			assignments += global::A.OTWB.B(1510288) + value;
			value = Utils.valNull(attachment.MimeType);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510315);
			assignments += global::A.OTWB.B(1510336) + value;
			value = Utils.valNull(attachment.Notes);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1493949);
			assignments += global::A.OTWB.B(1493964) + value;
			value = Utils.valNull(attachment.AttachmentType.ToString(), true);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1510363);
			assignments += global::A.OTWB.B(1510396) + value;
			value = Utils.valNull(attachment.CreatedBy.ToString(), true);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492285);
			assignments += global::A.OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492337);
			assignments += global::A.OTWB.B(1492360) + value;
			// The last three columns get fixed values instead of attachment fields: B(1525) twice,
			// then B(1534).
			value = global::A.OTWB.B(1525);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492389);
			assignments += global::A.OTWB.B(1492412) + value;
			value = global::A.OTWB.B(1525);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492441);
			assignments += global::A.OTWB.B(1492464) + value;
			value = global::A.OTWB.B(1534);
			values += global::A.OTWB.B(2226) + value;
			columns += global::A.OTWB.B(1492493);
			assignments += global::A.OTWB.B(1492516) + value;
			// Substring(2) drops the first two characters of columns, values and assignments and
			// Substring(5) the first five of where, before B(1492606) is replaced by B(1492621) in
			// it.
			SqlDataReader SqlDataReader = await Utils.I(global::A.OTWB.B(2216127), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			List<FormqAttachment> result = DTO.FormqAttachment(SqlDataReader);
			return result;
		}

		public static async Task<List<FormqAttachment>> UpdateFormqAttachment(FormqAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);
			string assignments = "";
			string where = "";
			string newValue = "";
			string oldValue = "";
			// Loads the stored row; this call throws on a missing row, a changed SysRowVersion or
			// a refused editor, ending the update before K.
			FormqAttachment loaded = await CRUD.FormqAttachment(attachment);
			FormqAttachment existing = loaded;
			loaded = null;
			// Only EntryID identifies the row to update.
			newValue = Utils.valNull(attachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			where = where + global::A.OTWB.B(1492638) + newValue;
			newValue = Utils.valNull(attachment.FormqFK.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.FormqFK.ToString(CultureInfo.InvariantCulture), true);
			// Each field is compared as valNull text against the stored row and added only when it
			// differs, so unchanged columns are never rewritten.
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(2216102) + newValue;
			}
			newValue = Utils.valNull(attachment.Filename);
			oldValue = Utils.valNull(existing.Filename);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1510240) + newValue;
			}
			newValue = Utils.valNull(attachment.FileSize.ToString(), true);
			oldValue = Utils.valNull(existing.FileSize.ToString(), true);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1510288) + newValue;
			}
			newValue = Utils.valNull(attachment.MimeType);
			oldValue = Utils.valNull(existing.MimeType);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1510336) + newValue;
			}
			newValue = Utils.valNull(attachment.Notes);
			oldValue = Utils.valNull(existing.Notes);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1493964) + newValue;
			}
			newValue = Utils.valNull(attachment.AttachmentType.ToString(), true);
			oldValue = Utils.valNull(existing.AttachmentType.ToString(), true);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1510396) + newValue;
			}
			newValue = Utils.valNull(attachment.UpdatedBy.ToString(), true);
			oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1492412) + newValue;
			}
			newValue = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
			oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1492464) + newValue;
			}
			newValue = Utils.valNull(attachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != oldValue)
			{
				assignments = assignments + global::A.OTWB.B(1492516) + newValue;
			}
			// When nothing differs the method returns null instead of a list, without touching the
			// database; callers must allow for that.
			if (assignments == "")
			{
				return null;
			}
			// K receives the table text, the assignments without their first two characters, and
			// the EntryID clause.
			SqlDataReader SqlDataReader = await Utils.K(global::A.OTWB.B(2216127), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			List<FormqAttachment> result = DTO.FormqAttachment(SqlDataReader);
			return result;
		}

		public static async Task<int> DeleteFormqAttachment(FormqAttachment attachment)
		{
			// Validation runs first, then the stored row is loaded so the checks inside
			// CRUD.FormqAttachment(attachment) apply before deleting.
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);
			string where = "";
			string entryId = "";
			FormqAttachment loaded = await CRUD.FormqAttachment(attachment);
			FormqAttachment existing = loaded;
			loaded = null;
			entryId = attachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryId))
			{
				entryId = global::A.OTWB.B(1525);
			}
			where = where + global::A.OTWB.B(1492638) + entryId;
			// The delete targets EntryID alone and returns M's int result unchanged.
			int result = await Utils.M(global::A.OTWB.B(2216127), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return result;
		}
	}
}
