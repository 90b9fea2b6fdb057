/*
 * Updates, inserts and deletes lien attachment type rows and lists lien attachment rows, building
 * SQL fragments from OTWB.B text and the entry's values. Update and Delete first fetch the stored
 * row through CacCompanyLienAttachmentTypeGet. That method looks the row up by EntryID and takes
 * the first match, with no row-version check. Update sends only the columns whose formatted values
 * differ, while Insert sends every column and keys on the type name. Each list method builds a
 * query, runs it with Utils.V and maps the reader through DTO.CacCompanyLienAttachment.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using A;

    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared column differs; otherwise returns the rows mapped from the
        /// reader that Utils.K returns.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeUpdate(CacCompanyLienAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);

            List<CacCompanyLienAttachmentType> items;

            string setClause = "";
            string keyClause = "";
            string newValue = "";
            string oldValue = "";
            CacCompanyLienAttachmentType fetched;
            CacCompanyLienAttachmentType current;
            
            // Throws if no row has this EntryID, because Get indexes the first result.
            fetched = await CacCompanyLienAttachmentTypeGet(entry);
            current = fetched;
            fetched = null;

            // The EntryID fragment forms the key only and is never added to the set clause.
            newValue = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyClause += OTWB.B(1492638) + newValue;

            // Only the type name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are compared, so
            // CreatedBy and CreatedOn are never changed here.
            newValue = Utils.valNull(entry.CacCompanyLienAttachmentTypeName);
            oldValue = Utils.valNull(current.CacCompanyLienAttachmentTypeName);
            if (newValue != oldValue) setClause += OTWB.B(2084672) + newValue;

            newValue = Utils.valNull(entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += OTWB.B(1511143) + newValue;

            newValue = Utils.valNull(entry.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) setClause += OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += OTWB.B(1492516) + newValue;

            if (setClause == "")
                return null;

            SqlDataReader reader;

            // Substring(2) drops the first two characters of the set clause and Substring(5) drops
            // the first five of the key clause; the Replace then rewrites text within the key.
            reader = await Utils.K(OTWB.B(2084747), setClause.Substring(2), keyClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            items = DTO.CacCompanyLienAttachmentType(reader);

            return items;
        }

        /// <summary>
        /// Writes every column. The type name alone forms the key clause, and the same values are
        /// also collected as assignments for Utils.I.
        /// </summary>
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeInsert(CacCompanyLienAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            List<CacCompanyLienAttachmentType> items;

            string columns = "";
            string keyClause = "";
            string value = "";
            string values = "";
            string setClause = "";
            
            value = Utils.valNull(entry.CacCompanyLienAttachmentTypeName);
            keyClause += OTWB.B(2084522) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2084603);
            setClause += OTWB.B(2084672) + value;

            value = Utils.valNull(entry.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1511118);
            setClause += OTWB.B(1511143) + value;

            value = Utils.valNull(entry.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            setClause += OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            setClause += OTWB.B(1492360) + value;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed OTWB.B values rather than the entry's
            // own values.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            setClause += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            setClause += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            setClause += OTWB.B(1492516) + value;

            SqlDataReader reader;

            // columns, values and setClause each lose their first two characters, and keyClause
            // loses its first five.
            reader = await Utils.I(OTWB.B(2084747), columns.Substring(2), values.Substring(2), setClause.Substring(2), keyClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            items = DTO.CacCompanyLienAttachmentType(reader);

            return items;
        }

        /// <summary>
        /// Get runs first, so a missing EntryID throws before Utils.M is called; returns the
        /// integer result of Utils.M.
        /// </summary>
        public static async Task<int> CacCompanyLienAttachmentTypeDelete(CacCompanyLienAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            string keyClause = "";
            string entryId = "";

            CacCompanyLienAttachmentType fetched;
            CacCompanyLienAttachmentType current;
            
            fetched = await CacCompanyLienAttachmentTypeGet(entry);
            current = fetched;
            fetched = null;

            entryId = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = OTWB.B(1525);
            keyClause += OTWB.B(1492638) + entryId;

            return await Utils.M(OTWB.B(2084747), keyClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns null for a null entry. Otherwise it looks the row up by EntryID and returns
        /// items[0], so an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        public static async Task<CacCompanyLienAttachmentType> CacCompanyLienAttachmentTypeGet(CacCompanyLienAttachmentType entry)
        {
            if (entry == null)
                return null;

            List<CacCompanyLienAttachmentType> items = new List<CacCompanyLienAttachmentType>();

            CacCompanyLienAttachmentType found = entry;

            items = await CacCompanyLienAttachmentType(found.EntryID);

            found = items[0];

            return found;
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentListById(int id)
        {
            // id is formatted with the invariant culture and appended to a fixed query prefix.
            SqlDataReader reader = await Utils.V(OTWB.B(2084139) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienAttachment(reader);
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentListByField(string clause, string fieldName, int fieldValue, int offset, int count)
        {
            // fieldName is spliced into the query as a column name, so it must pass IsColumnName.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader reader;

            string query = Models.CacCompanyLienAttachment.ALL(clause, offset, count) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture);
            reader = await Utils.V(query);
            return DTO.CacCompanyLienAttachment(reader);
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentLookup(string id, string name)
        {
            // id must parse as an integer unless, once lowercased, it equals the OTWB.B(1525)
            // text; a null id fails at ToLower.
            if (id.ToLower() != OTWB.B(1525))
            {
                int parsed;

                if (!Int32.TryParse(id, out parsed))
                    throw new Exception(OTWB.B(2084275));
            } // if

            // name is limited to 250 characters under the same exemption, then passed through
            // SingleQuotesExceptNull before it joins the query.
            if (name.ToLower() != OTWB.B(1525))
            {
                if (name.Length > 250)
                    throw new Exception(OTWB.B(1510688));
            } // if

            SqlDataReader reader = await Utils.V(OTWB.B(2084368) + id + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(name));
            return DTO.CacCompanyLienAttachment(reader);
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentList(string clause, int offset, int count)
        {
            SqlDataReader reader = await Utils.V(Models.CacCompanyLienAttachment.ALL(clause, offset, count));
            return DTO.CacCompanyLienAttachment(reader);
        }

        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentList(string clause, int offset, int count, string filter)
        {
            SqlDataReader reader;
            string query = Models.CacCompanyLienAttachment.ALL(clause, offset, count);
            // filter is appended verbatim after the paged query.
            reader = await Utils.V(query + filter);
            return DTO.CacCompanyLienAttachment(reader);
        }
    }
}
