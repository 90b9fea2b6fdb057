/*
 * Reads qualification lists and creates, edits and deletes qualification attachment rows. Every
 * read builds one query string, passes it to Utils.V and maps the reader it gets back through
 * DTO.Qualification. The field and filter variants first check their extra text with IsColumnName
 * or IsFilterCondition, then append it to the base text from Models.Qualification.ALL. The three
 * attachment writers first await BusinessLogic.ValidateBeforePost with the matching CrudAction.
 * Edit and delete then load the stored row through QualificationAttachmentRecord, which throws on
 * a missing row, a row-version mismatch or a failed role check. Each writer joins string fragments
 * and hands them, with the same first argument, to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each of the five arguments must either equal the sentinel text B(1525) after ToLower, or
        /// parse as a number: an int for the ids, a DateTime for date. Otherwise a distinct
        /// exception is thrown before any query runs. A null argument throws NullReferenceException
        /// at ToLower.
        /// </summary>
        public static async Task<List<Qualification>> FilterQualifications(string firstId, string secondId, string thirdId, string fourthId, string date)
        {
            // parsed is only an out target; the variable declared here is reused by the next three
            // checks, and its value is never read.
            if (firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out int parsed)) throw new Exception(global::A.OTWB.B(1617408));
            if (secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out parsed)) throw new Exception(global::A.OTWB.B(1755916));
            if (thirdId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdId, out parsed)) throw new Exception(global::A.OTWB.B(1756015));
            if (fourthId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fourthId, out parsed)) throw new Exception(global::A.OTWB.B(1756098));
            // DateTime.TryParse reads the text with the current culture, so the same date string
            // can pass on a server with one regional setting and fail on another.
            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out var _)) throw new Exception(global::A.OTWB.B(2819900));
            // Valid arguments are spliced in exactly as passed, not lowercased or reformatted, in
            // the order first, second, third, fourth, date. Swapping two parameters therefore
            // changes which fixed fragment each value follows.
            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2819993) + firstId + global::A.OTWB.B(1755084) + secondId + global::A.OTWB.B(1755375) + thirdId + global::A.OTWB.B(1755474) + fourthId + global::A.OTWB.B(2819703) + date);
            return DTO.Qualification(reader);
        }

        /// <summary>
        /// criteria, FK and SQ go straight into Models.Qualification.ALL. FK and SQ fill the same
        /// argument slots that the attachment list queries fill with a page index and a page size.
        /// </summary>
        public static async Task<List<Qualification>> GetAllQualifications(string criteria, int FK, int SQ)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.Qualification.ALL(criteria, FK, SQ));
            return DTO.Qualification(reader);
        }

        public static async Task<List<Qualification>> GetQualificationsByField(string criteria, string field, int value, int FK, int SQ)
        {
            // The column name is appended as raw text, so IsColumnName gates it. A failing name
            // throws ArgumentException naming the field parameter before any query runs.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // value is an int formatted with InvariantCulture, so -5 always becomes the text -5
            // whatever the server culture.
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.Qualification.ALL(criteria, FK, SQ) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.Qualification(reader);
        }

        public static async Task<List<Qualification>> GetQualificationsWhere(string criteria, int FK, int SQ, string condition)
        {
            // condition is appended directly after the ALL text with no separator added here, so
            // it must carry its own leading space or keyword. IsFilterCondition decides whether it
            // may be appended at all.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(Models.Qualification.ALL(criteria, FK, SQ) + condition);
            return DTO.Qualification(reader);
        }

        public static async Task<List<QualificationAttachment>> CreateQualificationAttachment(QualificationAttachment attachment)
        {
            // ValidateBeforePost is awaited before any string is built, so a rejection throws out
            // of this method before Utils.I is called.
            await BusinessLogic.ValidateBeforePost(attachment, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Four strings grow in step. values gets a separator and each field's value, columns
            // gets a fixed fragment per field, and assignments gets a fixed fragment followed by
            // the value. whereClause gets the same kind of pair, but only for the foreign key and
            // the file name.
            string columns = "";
            string whereClause = "";
            string value = "";
            string values = "";
            string assignments = "";
            var FK = attachment.QualificationFK;
            // QualificationFK is formatted with InvariantCulture, and its value feeds all four
            // strings.
            value = ErpWeb.Services.MyCode.Utils.valNull(FK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(2820120) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2820167);
            assignments = assignments + global::A.OTWB.B(2820202) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.Filename);
            whereClause = whereClause + global::A.OTWB.B(1510186) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510219);
            assignments = assignments + global::A.OTWB.B(1510240) + value;
            // From here on the fields skip whereClause. Two attachments with the same foreign key
            // and file name therefore produce the same criteria, whatever their size, type or
            // notes.
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.FileSize.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510267);
            assignments = assignments + global::A.OTWB.B(1510288) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.MimeType);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510315);
            assignments = assignments + global::A.OTWB.B(1510336) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.Notes);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493949);
            assignments = assignments + global::A.OTWB.B(1493964) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.AttachmentType.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510363);
            assignments = assignments + global::A.OTWB.B(1510396) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(attachment.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            // CreatedOn goes through Utils.ToDateString before valNull; the other values go
            // straight to valNull.
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(attachment.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
            // The last three fields take fixed values instead of values from the attachment. They
            // use the assignment fragments that UpdateQualificationAttachment pairs with
            // UpdatedBy, UpdatedOn and IsDeleted, so those properties are not read on create.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;
            // Each Substring call trims a fixed number of leading characters from its accumulated
            // string; a string shorter than the cut would throw ArgumentOutOfRangeException.
            // Inside the where clause one fragment is replaced by another before the call.
            var reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2820243), columns.Substring(2), values.Substring(2), assignments.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.QualificationAttachment(reader);
        }

        public static async Task<List<QualificationAttachment>> UpdateQualificationAttachment(QualificationAttachment attachment)
        {
            // Validation runs with the Edit action before the stored row is loaded or any
            // comparison is made.
            await BusinessLogic.ValidateBeforePost(attachment, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string assignments = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            // QualificationAttachmentRecord throws unless exactly one row with this EntryID
            // exists, its SysRowVersion equals the incoming one, and the role checks pass.
            // existing is the stored row, used below as the baseline for every comparison.
            QualificationAttachment existing = await CRUD.QualificationAttachmentRecord(attachment);
            // EntryID only forms the where clause. It is never compared or assigned, so this
            // method cannot change the key.
            var FK = attachment.EntryID;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(FK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(1492638) + newValue;
            // Each field is formatted the same way for the incoming and the stored object and
            // compared as text. Only a differing field adds an assignment, so if just Notes
            // changed, assignments holds one pair.
            FK = attachment.QualificationFK;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(FK.ToString(CultureInfo.InvariantCulture), true);
            FK = existing.QualificationFK;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(FK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(2820202) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.Filename);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.Filename);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1510240) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.FileSize.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.FileSize.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1510288) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.MimeType);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.MimeType);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1510336) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.Notes);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1493964) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.AttachmentType.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.AttachmentType.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1510396) + newValue;
            // UpdatedBy, UpdatedOn and IsDeleted are compared like the other fields. CreatedBy and
            // CreatedOn are not read, so this method never puts them in the assignments.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(attachment.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(attachment.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + newValue;
            bool deleted = attachment.IsDeleted;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(deleted.ToString(CultureInfo.InvariantCulture), true);
            deleted = existing.IsDeleted;
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(deleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + newValue;
            // When nothing differs, the method returns null rather than an empty list and Utils.K
            // is not called, so callers must handle null.
            if (assignments == "") return null;
            // whereClause holds only the EntryID value appended above.
            var reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2820243), assignments.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.QualificationAttachment(reader);
        }

        public static async Task<int> DeleteQualificationAttachment(QualificationAttachment attachment)
        {
            // Validation runs with the Delete action before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(attachment, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string whereClause = "";
            string key = "";
            // The stored row is loaded for the checks inside QualificationAttachmentRecord. A
            // stale SysRowVersion or a failed role check throws here, so Utils.M is never reached.
            QualificationAttachment existing = await CRUD.QualificationAttachmentRecord(attachment);
            var FK = attachment.EntryID;
            key = FK.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = global::A.OTWB.B(1525);
            whereClause = whereClause + global::A.OTWB.B(1492638) + key;
            // The int that Utils.M yields is returned unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2820243), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
