/*
 * Reads EmploymentApplicationAttachmentType rows and writes WebServiceLogging rows. Query text is
 * assembled from A.OTWB.B pieces and model values and passed to Utils.V, Utils.I, Utils.K or
 * Utils.M. Reads map their readers through DTO, and the search overloads that accept caller text
 * check it first with IsColumnName or IsFilterCondition. Create, update and delete of
 * WebServiceLogging start with BusinessLogic.ValidateBeforePost. Update and delete then await
 * Edit, and update compares the posted item against the record Edit returns.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered list with the default page number and page size.
        /// </summary>
        public static async Task<List<EmploymentApplicationAttachmentType>> GetEmploymentApplicationAttachmentTypes()
        {
            SqlDataReader rdr = await Utils.V(Models.EmploymentApplicationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        public static async Task<List<EmploymentApplicationAttachmentType>> GetEmploymentApplicationAttachmentTypeById(int id)
        {
            // The int id is formatted with the invariant culture and appended to the B(2448638)
            // text.
            SqlDataReader rdr = await Utils.V(global::A.OTWB.B(2448638) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        public static async Task<List<EmploymentApplicationAttachmentType>> GetEmploymentApplicationAttachmentTypeByName(string name)
        {
            // A name equal to B(1525) after lowercasing skips the 150-character limit; any other
            // name longer than 150 characters throws.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150) { throw new Exception(global::A.OTWB.B(2448749)); }
            // The name always goes through SingleQuotesExceptNull and is appended to the
            // B(2448923) text, with no separate branch for the B(1525) case.
            SqlDataReader rdr = await Utils
                .V(global::A.OTWB.B(2448923)
                + Utils.SingleQuotesExceptNull(name));
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        // Search
        public static async Task<List<EmploymentApplicationAttachmentType>> SearchEmploymentApplicationAttachmentTypes(string search, int page, int pageSize)
        {
            SqlDataReader rdr = await Utils.V(Models.EmploymentApplicationAttachmentType.ALL(search, page, pageSize));
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        /// <summary>
        /// fieldName must pass IsColumnName before concatenation. fieldValue is an int, appended
        /// after the B(1493675) piece with invariant formatting.
        /// </summary>
        public static async Task<List<EmploymentApplicationAttachmentType>> SearchEmploymentApplicationAttachmentTypes(string search, string fieldName, int fieldValue, int page, int pageSize)
        {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader rdr = await Utils.V(Models.EmploymentApplicationAttachmentType.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        /// <summary>
        /// sqlSuffix is appended right after the ALL text with no separator, so it must pass
        /// IsFilterCondition and carry its own leading space or keyword.
        /// </summary>
        public static async Task<List<EmploymentApplicationAttachmentType>> SearchEmploymentApplicationAttachmentTypes(string search, int page, int pageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new System.Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(Models.EmploymentApplicationAttachmentType.ALL(search, page, pageSize) + sqlSuffix);
            return DTO.EmploymentApplicationAttachmentType(rdr);
        }

        /// <summary>
        /// Four strings grow in step. values, columns and assignments receive every field, while
        /// filter receives only SourceUrl, DestinationUrl and TimeSent. The last three columns use
        /// fixed B values (1525, 1525, 1534), and the created-by piece ids (1492285, 1492308) match
        /// those in the attachment-type create.
        /// </summary>
        public static async Task<List<WebServiceLogging>> CreateWebServiceLogging(WebServiceLogging item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string filter = "";
            string value = "";
            string values = "";
            string assignments = "";
            value = Utils.valNull(item.SourceUrl);
            filter = filter + global::A.OTWB.B(2449145) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2449180);
            assignments = assignments + global::A.OTWB.B(2449203) + value;
            value = Utils.valNull(item.DestinationUrl);
            filter = filter + global::A.OTWB.B(2449232) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2449277);
            assignments = assignments + global::A.OTWB.B(2449310) + value;
            value = Utils.valNull(Utils.ToDateString(item.TimeSent));
            filter = filter + global::A.OTWB.B(2362313) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2362346);
            assignments = assignments + global::A.OTWB.B(2362367) + value;
            value = Utils.valNull(item.Username);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1961952);
            assignments = assignments + global::A.OTWB.B(1961973) + value;
            value = Utils.valNull(item.RequestDump);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2449349);
            assignments = assignments + global::A.OTWB.B(2449376) + value;
            value = Utils.valNull(item.ResponseDump);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2449409);
            assignments = assignments + global::A.OTWB.B(2449438) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;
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
            // Substring(2) drops the first two characters of columns, values and assignments, and
            // Substring(5) drops the first five of filter, before Utils.I runs. The reader is then
            // mapped by DTO.WebServiceLogging.
            SqlDataReader rdr = await Utils.I(global::A.OTWB.B(2449473), columns.Substring(2), values.Substring(2), assignments.Substring(2), filter.Substring(5)
                .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WebServiceLogging(rdr);
        }

        /// <summary>
        /// Returns null when no field differs. EntryID only feeds filter, so it is matched but
        /// never changed.
        /// </summary>
        public static async Task<List<WebServiceLogging>> UpdateWebServiceLogging(WebServiceLogging item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string changes = "";
            string filter = "";
            string value = "";
            string oldValue = "";
            // Edit must complete before any comparison. existing is the baseline each posted field
            // is checked against after valNull conversion.
            WebServiceLogging loaded = await Edit(item);
            WebServiceLogging existing = loaded;
            loaded = null;
            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            filter
                = filter + global::A.OTWB.B(1492638) + value;
            value = Utils.valNull(item.SourceUrl);
            oldValue = Utils.valNull(existing.SourceUrl);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(2449203) + value; }
            value = Utils.valNull(item.DestinationUrl);
            oldValue = Utils.valNull(existing.DestinationUrl);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(2449310) + value; }
            // TimeSent is compared as ToDateString output, so values that format the same are
            // treated as unchanged.
            value = Utils.valNull(Utils.ToDateString(item.TimeSent));
            oldValue = Utils.valNull(Utils.ToDateString(existing.TimeSent));
            if (value != oldValue) { changes = changes + global::A.OTWB.B(2362367) + value; }
            value = Utils.valNull(item.Username);
            oldValue = Utils.valNull(existing.Username);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(1961973) + value; }
            value = Utils.valNull(item.RequestDump);
            oldValue = Utils.valNull(existing.RequestDump);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(2449376) + value; }
            value = Utils.valNull(item.ResponseDump);
            oldValue = Utils.valNull(existing.ResponseDump);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(2449438) + value; }
            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(1492412) + value; }
            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) { changes = changes + global::A.OTWB.B(1492464) + value; }
            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) { changes = changes + global::A.OTWB.B(1492516) + value; }
            if (changes == "") { return (null); }
            // Example: if only Username changed, changes is B(1961973) plus the value, and
            // Substring(2) drops its first two characters before Utils.K is called.
            SqlDataReader rdr = await Utils.K(global::A.OTWB.B(2449473), changes.Substring(2), filter.Substring(5)
                .Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.WebServiceLogging(rdr);
        }

        /// <summary>
        /// Returns the int from Utils.M. Edit is awaited first, so if it throws, no delete query
        /// runs.
        /// </summary>
        public static async Task<int> DeleteWebServiceLogging(WebServiceLogging item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string filter = "";
            string id = "";
            WebServiceLogging loaded = await Edit(item);
            WebServiceLogging existing = loaded;
            loaded = null;
            id = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = global::A.OTWB.B(1525);
            }
            // The filter is built from EntryID alone. Substring(5) and the same Replace as the
            // other writes are applied to it before Utils.M is called.
            filter
                = filter + global::A.OTWB.B(1492638) + id;
            int result = await Utils.M(global::A.OTWB.B(2449473), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
    }
}
