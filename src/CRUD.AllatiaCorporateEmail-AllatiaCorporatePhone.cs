/*
 * Reads corporate e-mail records and writes corporate phone records. The e-mail methods each build
 * query text, run it through Utils.V and map the returned SqlDataReader to a list with
 * DTO.AllatiaCorporateEmail. The phone methods first await BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. They then build SQL fragments from the item's properties and pass them
 * to Utils.I to create, Utils.K to edit or Utils.M to delete. EDIT and DELETE both await
 * AllatiaCorporatePhone(item) before building their statements, and EDIT compares the incoming
 * item against what that call returns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both arguments are spliced into query text, so they are checked first, and a null id or
        /// email throws at ToLower before any check runs. The id must either lower-case to the text
        /// from B(1525) or parse as an int.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailSearch(string id, string email)
        {
            // For example, "42" passes through TryParse and "abc" throws, while text matching
            // B(1525) skips the parse entirely.
            if (id.ToLower() != global::A.OTWB.B(1525))
            {
                int parsedId;
                if (!int.TryParse(id, out parsedId))
                {
                    throw new Exception(global::A.OTWB.B(1882120));
                }
            }
            // An e-mail longer than 150 characters is rejected unless it matches the B(1525) text.
            // A 151-character address throws, and a 150-character one passes.
            if (email.ToLower() != global::A.OTWB.B(1525) && email.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(1882662));
            }
            // The email is wrapped by Utils.SingleQuotesExceptNull, but id is inserted as given,
            // which is why it had to pass the integer check above.
            SqlDataReader sdr = await Utils.V(global::A.OTWB.B(1882796) + id + global::A.OTWB.B(1882946) + Utils.SingleQuotesExceptNull(email) + global::A.OTWB.B(1504343));
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailGet(int id)
        {
            // Formatting with the invariant culture keeps the id's digits independent of the
            // server's current culture.
            SqlDataReader sdr = await Utils.V(global::A.OTWB.B(1882541) + id.ToString(CultureInfo.InvariantCulture));
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailPaged(string search, int page, int pageSize)
        {
            // Models.AllatiaCorporateEmail.ALL turns the search text, page number and page size
            // into the base query text.
            SqlDataReader sdr = await Utils.V(Models.AllatiaCorporateEmail.ALL(search, page, pageSize));
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailFiltered(string search, int page, int pageSize, string clause)
        {
            // The clause is appended raw after the paged query, so IsFilterCondition must accept
            // it first. Otherwise a plain Exception "Invalid filter" is thrown.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(Models.AllatiaCorporateEmail.ALL(search, page, pageSize) + clause);
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailSorted(string search, string column, int value, int page, int pageSize)
        {
            // The column name goes directly between two fixed fragments, so IsColumnName gates it.
            // The sort value is an int rendered with the invariant culture, so it needs no check.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader sdr = await Utils.V(Models.AllatiaCorporateEmail.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        public static async System.Threading.Tasks.Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmailAll()
        {
            // Uses an empty search with Utils.PageNumberDefault and Utils.PageSizeDefault, so the
            // result is whatever single page ALL produces for those defaults.
            SqlDataReader sdr = await Utils.V(Models.AllatiaCorporateEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<AllatiaCorporateEmail> _result = DTO.AllatiaCorporateEmail(sdr);
            return _result;
        }

        /// <summary>
        /// Builds four parallel texts field by field: a column list, a value list, a condition list
        /// and a key list. Each fragment starts with a joiner that is stripped once at the end.
        /// Only AllatiaAccountCorporateFK and CorporatePhone contribute to keys.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaCorporatePhone>> CREATE(AllatiaCorporatePhone item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string keys = "";
            string values = "";
            string columns = "";
            string conditions = "";
            // Each field's text is produced by the same valNull call for every list it enters, so
            // the value, condition and key entries for one field agree.
            values = values + global::A.OTWB.B(2226) + Utils.valNull(item.Id.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + global::A.OTWB.B(1877223);
            conditions = conditions + global::A.OTWB.B(1877232) + Utils.valNull(item.Id.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + Utils.valNull(item.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + global::A.OTWB.B(1881605);
            conditions = conditions + global::A.OTWB.B(1881652) + Utils.valNull(item.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + Utils.valNull(item.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // The foreign key is one of the two fields added to keys, which becomes the last
            // argument to Utils.I.
            keys = keys + global::A.OTWB.B(1881705) + Utils.valNull(item.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            columns = columns + global::A.OTWB.B(1881764);
            conditions = conditions + global::A.OTWB.B(1881811) + Utils.valNull(item.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(1883029) + Utils.valNull(item.CorporatePhone.ToString(), true);
            values = values + global::A.OTWB.B(2226) + Utils.valNull(item.CorporatePhone.ToString(), true);
            columns = columns + global::A.OTWB.B(1883074);
            conditions = conditions + global::A.OTWB.B(1883107) + Utils.valNull(item.CorporatePhone.ToString(), true);
            values = values + global::A.OTWB.B(2226) + Utils.valNull(item.CreatedBy.ToString(), true);
            columns = columns + global::A.OTWB.B(1492285);
            conditions = conditions + global::A.OTWB.B(1492308) + Utils.valNull(item.CreatedBy.ToString(), true);
            // Dates go through Utils.ToDateString and then valNull without the second argument,
            // unlike the numeric and text fields.
            values = values + global::A.OTWB.B(2226) + Utils.valNull(Utils.ToDateString(item.CreatedOn));
            columns = columns + global::A.OTWB.B(1492337);
            conditions = conditions + global::A.OTWB.B(1492360) + Utils.valNull(Utils.ToDateString(item.CreatedOn));
            // The last three columns ignore the item and take fixed text: B(1525), B(1525) and
            // then B(1534).
            values = values + global::A.OTWB.B(2226) + global::A.OTWB.B(1525);
            columns = columns + global::A.OTWB.B(1492389);
            conditions = conditions + global::A.OTWB.B(1492412) + global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + global::A.OTWB.B(1525);
            columns = columns + global::A.OTWB.B(1492441);
            conditions = conditions + global::A.OTWB.B(1492464) + global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + global::A.OTWB.B(1534);
            columns = columns + global::A.OTWB.B(1492493);
            conditions = conditions + global::A.OTWB.B(1492516) + global::A.OTWB.B(1534);
            // Substring(2) drops the leading joiner from the columns, values and conditions.
            // Substring(5) drops the five-character start of the first key fragment. The Replace
            // is applied only to the key text.
            SqlDataReader sdr = await Utils.I(global::A.OTWB.B(1883146), columns.Substring(2), values.Substring(2), conditions.Substring(2), keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<AllatiaCorporatePhone> _result = DTO.AllatiaCorporatePhone(sdr);
            return _result;
        }

        /// <summary>
        /// Sends only the fields whose formatted text differs from the stored record. CreatedBy and
        /// CreatedOn are never compared, but UpdatedBy, UpdatedOn and IsDeleted are. For example,
        /// if only CorporatePhone changed, null_check holds a single fragment.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaCorporatePhone>> EDIT(AllatiaCorporatePhone item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string null_check = "";
            string query_string = "";
            string current;
            string previous;
            // The returned record is the baseline that every current value below is compared
            // against.
            AllatiaCorporatePhone temp_original = await AllatiaCorporatePhone(item);
            // The row to update is addressed by EntryID alone, and query_string becomes the where
            // text passed to Utils.K.
            query_string = query_string + global::A.OTWB.B(1492638) + Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            current = Utils.valNull(item.Id.ToString(CultureInfo.InvariantCulture), true);
            previous = Utils.valNull(temp_original.Id.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1877232) + current;
            current = Utils.valNull(item.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            previous = Utils.valNull(temp_original.AllatiaAccountCorporateId.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1881652) + current;
            current = Utils.valNull(item.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            previous = Utils.valNull(temp_original.AllatiaAccountCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1881811) + current;
            // A null phone on either side becomes "" before valNull, so two null phones compare
            // equal and are not sent.
            current = Utils.valNull(item.CorporatePhone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            previous = Utils.valNull(temp_original.CorporatePhone?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1883107) + current;
            current = Utils.valNull(item.UpdatedBy.ToString(), true);
            previous = Utils.valNull(temp_original.UpdatedBy.ToString(), true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1492412) + current;
            current = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            previous = Utils.valNull(Utils.ToDateString(temp_original.UpdatedOn));
            if (current != previous) null_check = null_check + global::A.OTWB.B(1492464) + current;
            current = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previous = Utils.valNull(temp_original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) null_check = null_check + global::A.OTWB.B(1492516) + current;
            // When nothing differs, no statement is issued and null is returned rather than an
            // empty list, so callers must handle null.
            if (null_check == "")
            {
                return null;
            }
            // Substring(2) strips the joiner from the first assignment, and Substring(5) strips
            // the five-character start of the EntryID condition.
            SqlDataReader sdr = await Utils.K(global::A.OTWB.B(1883146), null_check.Substring(2), query_string.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<AllatiaCorporatePhone> _result = DTO.AllatiaCorporatePhone(sdr);
            return _result;
        }

        /// <summary>
        /// Deletes by EntryID only and returns the integer that Utils.M reports.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DELETE(AllatiaCorporatePhone item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string query_string = "";
            string entryId;
            // The result is not used, but any exception from this call stops the delete before
            // Utils.M runs.
            await AllatiaCorporatePhone(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // If the formatted id is null or empty, the B(1525) text is used instead.
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            query_string = query_string + global::A.OTWB.B(1492638) + entryId;
            // The same Substring(5) and Replace as in EDIT turn the condition text into the where
            // argument.
            return await Utils.M(global::A.OTWB.B(1883146), query_string.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
