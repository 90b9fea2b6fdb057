/*
 * Reads CsvTaxTrans rows and creates, updates and deletes AllatiaAccountCorporate rows as part of
 * the partial CRUD class. Each read builds one SQL text, sends it to Utils.V and maps the returned
 * reader with DTO.CsvTaxTrans. Each write first awaits BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. It then builds prefixed string fragments per column and passes them, with
 * their leading prefix cut off, to Utils.I, Utils.K or Utils.M. Update and delete load the stored
 * row through AllatiaAccountCorporateCheck before building anything, and update sends only columns
 * whose formatted value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json;
using A;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Appends the id to a fixed query text from OTWB.B. Invariant formatting keeps the digits
        /// and minus sign the same on any server culture, so -7 always becomes "-7".
        /// </summary>
        public async Task<List<CsvTaxTrans>> GetCsvTaxTransById(int id)
        {
            var reader = await Utils.V(OTWB.B(1876460) + id.ToString(CultureInfo.InvariantCulture));

            return DTO.CsvTaxTrans(reader);
        }

        public async Task<List<CsvTaxTrans>> GetCsvTaxTrans(string filter, int pageNumber, int pageSize)
        {
            // CsvTaxTrans.ALL builds the paged query from the filter, page number and page size,
            // and this method adds nothing to it.
            var reader = await Utils.V(CsvTaxTrans.ALL(filter, pageNumber, pageSize));

            return DTO.CsvTaxTrans(reader);
        }

        public async Task<List<CsvTaxTrans>> GetCsvTaxTransWhere(string filter, int pageNumber, int pageSize, string extraCondition)
        {
            // extraCondition is appended verbatim after the paged query. If IsFilterCondition
            // rejects it, the method throws before any query is sent.
            if (!IsFilterCondition(extraCondition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(CsvTaxTrans.ALL(filter, pageNumber, pageSize) + extraCondition);

            return DTO.CsvTaxTrans(reader);
        }

        public async Task<List<CsvTaxTrans>> GetCsvTaxTransSinceByStatus(string filter, string fromDate, int status, int pageNumber, int pageSize)
        {
            // Single quotes in fromDate are doubled, so O'X becomes O''X. A null fromDate adds
            // nothing, because ?. yields null and string concatenation treats null as empty.
            // status is formatted invariantly after the second fixed fragment.
            var reader = await Utils.V(CsvTaxTrans.ALL(filter, pageNumber, pageSize) + OTWB.B(1493668) + fromDate?.Replace("'", "''") + OTWB.B(1493675) + status.ToString(CultureInfo.InvariantCulture));

            return DTO.CsvTaxTrans(reader);
        }

        public async Task<List<CsvTaxTrans>> SearchCsvTaxTrans(string id, string value1, string value2, string value3, string value4)
        {
            // VALIDATION
            int parsedId = 0;
            // Each argument may equal the sentinel string from OTWB.B(1525), compared after
            // ToLower. Otherwise id must parse as an int, or the method throws. A null argument
            // throws NullReferenceException from ToLower before any of these checks.
            if (id.ToLower() != OTWB.B(1525) && !int.TryParse(id, out parsedId)) throw new Exception(OTWB.B(1861040));
            // Non-sentinel values are limited to 50 characters: 50 passes, 51 throws with that
            // value's own message. value2 to value4 below follow the same rule.
            if (value1.ToLower() != OTWB.B(1525) && value1.Length > 50) throw new Exception(OTWB.B(1876569));
            if (value2.ToLower() != OTWB.B(1525) && value2.Length > 50) throw new Exception(OTWB.B(1876688));
            if (value3.ToLower() != OTWB.B(1525) && value3.Length > 50) throw new Exception(OTWB.B(1876799));
            if (value4.ToLower() != OTWB.B(1525) && value4.Length > 50) throw new Exception(OTWB.B(1876910));
            // END VALIDATION
            var reader = await Utils.V(OTWB.B(1877035) + id + OTWB.B(1875937) + Utils.SingleQuotesExceptNull(value1) + OTWB.B(1876054) + Utils.SingleQuotesExceptNull(value2) + OTWB.B(1876147) + Utils.SingleQuotesExceptNull(value3) + OTWB.B(1877144) + Utils.SingleQuotesExceptNull(value4) + OTWB.B(1504343));

            // The raw id string, not parsedId, goes into the query, and the four values are
            // wrapped by Utils.SingleQuotesExceptNull.
            return DTO.CsvTaxTrans(reader);
        }

        /// <summary>
        /// Builds four parallel strings: a column list, a value list, an assignment list and a
        /// condition. Utils.I receives all four together with the table name from OTWB.B(1877671).
        /// </summary>
        public async Task<List<AllatiaAccountCorporate>> CreateAllatiaAccountCorporate(AllatiaAccountCorporate model)
        {
            // VALIDATIONS
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            // END VALIDATIONS

            string
            columns = "",
            condition = "",
            assignments = "",
            values = "",
            value = "";
            // Numeric fields are passed to valNull with the flag true, and text fields (full name,
            // reg number, TIN) without it. Each value is reused for both the values list and the
            // assignment list, so they stay in step.
            value = Utils.valNull(model.Id.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1877223);
            assignments += OTWB.B(1877232) + value;

            value = Utils.valNull(model.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1877247);
            assignments += OTWB.B(1877284) + value;

            value = Utils.valNull(model.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Only AllatiaBankAccountFK, CorporateFullname and CompanyTIN add to condition. With
            // three fragments always present, condition is long enough for the Substring(5) in the
            // final call.
            condition += OTWB.B(1877327) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1877376);
            assignments += OTWB.B(1877413) + value;

            value = Utils.valNull(model.CorporateFullname);
            condition += OTWB.B(1877456) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1877507);
            assignments += OTWB.B(1877546) + value;

            value = Utils.valNull(model.CompanyRegNumber);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1877591);
            assignments += OTWB.B(1877628) + value;

            value = Utils.valNull(model.CompanyTIN);
            condition += OTWB.B(1860121) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1860158);
            assignments += OTWB.B(1860183) + value;

            value = Utils.valNull(model.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments += OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments += OTWB.B(1492360) + value;

            // The last three columns take fixed values from OTWB.B rather than from the model, so
            // whatever the model carries in those fields is not written on create.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments += OTWB.B(1492412) + value;

            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments += OTWB.B(1492464) + value;

            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments += OTWB.B(1492516) + value;

            // Substring(2) drops the prefix of the first column, value and assignment fragment,
            // and Substring(5) drops that of the first condition fragment. The Replace then swaps
            // one OTWB.B string for another inside the condition only.
            var reader = await Utils.I(OTWB.B(1877671), columns.Substring(2), values.Substring(2), assignments.Substring(2), (condition).Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.AllatiaAccountCorporate(reader);
        }

        /// <summary>
        /// Compares each field of the model with the stored row and sends an update holding only
        /// the differing columns, matched by EntryID.
        /// </summary>
        public async Task<List<AllatiaAccountCorporate>> UpdateAllatiaAccountCorporate(AllatiaAccountCorporate model)
        {
            // VALIDATIONS
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);
            // END VALIDATIONS

            string
            assignments = "",
            condition = "",
            oldValue = "",
            newValue = "";
            // AllatiaAccountCorporateCheck supplies the stored row that every comparison below
            // uses as the old value.
            AllatiaAccountCorporate loaded = await AllatiaAccountCorporateCheck(model);
            AllatiaAccountCorporate current = loaded;
            loaded = null;

            // EntryID goes only into the condition. It is never assigned, so it selects the row
            // rather than changing it.
            newValue = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(model.Id.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.Id.ToString(CultureInfo.InvariantCulture), true);
            // A column joins the assignments only when its formatted text differs. If only
            // CompanyTIN changes, assignments holds that one fragment.
            if (newValue != oldValue) assignments += OTWB.B(1877232) + newValue;

            newValue = Utils.valNull(model.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments += OTWB.B(1877284) + newValue;

            newValue = Utils.valNull(model.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments += OTWB.B(1877413) + newValue;

            newValue = Utils.valNull(model.CorporateFullname);
            oldValue = Utils.valNull(current.CorporateFullname);
            if (newValue != oldValue) assignments += OTWB.B(1877546) + newValue;

            newValue = Utils.valNull(model.CompanyRegNumber);
            oldValue = Utils.valNull(current.CompanyRegNumber);
            if (newValue != oldValue) assignments += OTWB.B(1877628) + newValue;

            newValue = Utils.valNull(model.CompanyTIN);
            oldValue = Utils.valNull(current.CompanyTIN);
            if (newValue != oldValue) assignments += OTWB.B(1860183) + newValue;

            newValue = Utils.valNull(model.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            // UpdatedBy and UpdatedOn use the same assignment prefixes that create pairs with
            // fixed values, so an edit is where these columns get real values.
            if (newValue != oldValue) assignments += OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) assignments += OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments += OTWB.B(1492516) + newValue;
            // If nothing differs, no command is sent and the method returns null rather than an
            // empty list, so callers must handle null.
            if (assignments != "")
            {
                var reader = await Utils.K(OTWB.B(1877671), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

                return DTO.AllatiaAccountCorporate(reader);
            }
            return null;
        }

        /// <summary>
        /// Deletes the row matched by the model's EntryID and returns the affected-row count from
        /// Utils.M.
        /// </summary>
        public async Task<int> DeleteAllatiaAccountCorporate(AllatiaAccountCorporate model)
        {
            // VALIDATIONS
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);
            // END VALIDATIONS

            string
            condition = "",
            entryId = "";
            // AllatiaAccountCorporateCheck is awaited before the delete, so any exception it
            // raises stops the delete.
            AllatiaAccountCorporate loaded = await AllatiaAccountCorporateCheck(model);
            AllatiaAccountCorporate current = loaded;
            loaded = null;

            entryId = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = OTWB.B(1525);
            condition += OTWB.B(1492638) + entryId;
            // The condition holds a single EntryID fragment, trimmed by Substring(5) and passed
            // through the same Replace used by create and update.
            int affected = await Utils.M(OTWB.B(1877671), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return affected;
        }
    }
}
