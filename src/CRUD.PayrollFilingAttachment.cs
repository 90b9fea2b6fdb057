/*
 * Reads PayrollFilingAttachment rows and creates, updates and deletes PayrollFilingAttachmentType
 * rows within the partial CRUD class. Each read builds a text, passes it to Utils.V and maps the
 * awaited SqlDataReader through the matching DTO method. Each write first awaits
 * BusinessLogic.ValidateBeforePost with its CrudAction. It then builds strings field by field and
 * hands them to Utils.I, Utils.K or Utils.M. Update and delete also await CRUD.Retrieve on the
 * item first, and update sends only the fields that differ from the object Retrieve returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// id and name are strings so that either may equal the string from A.OTWB.B(1525) instead
        /// of a real value. Otherwise id must parse as an int, and name may hold at most 250
        /// characters. Both checks run before any text is built, so an id such as "12a" or a
        /// 251-character name throws without reaching Utils.V. A null id or name throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<PayrollFilingAttachment>> GetPayrollFilingAttachments(string id, string name)
        {
            int parsedId;
            if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out parsedId))
            {
                throw new Exception(global::A.OTWB.B(2790468));
            }
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }
            // id is appended as given, since it has already been checked. name goes through
            // SingleQuotesExceptNull before it is appended.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2790559) + id + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(name));
            return DTO.PayrollFilingAttachment(reader);
        }

        /// <summary>
        /// filter, page and pageSize all go to PayrollFilingAttachment.ALL, and its text reaches
        /// Utils.V unchanged.
        /// </summary>
        public static async Task<List<PayrollFilingAttachment>> GetPayrollFilingAttachments(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingAttachment.ALL(filter, page, pageSize));
            return DTO.PayrollFilingAttachment(reader);
        }

        /// <summary>
        /// field must pass IsColumnName, or ArgumentException naming the parameter is thrown before
        /// any text is built. value uses the invariant culture, so -5 appears as "-5" whatever the
        /// thread culture is.
        /// </summary>
        public static async Task<List<PayrollFilingAttachment>> GetPayrollFilingAttachments(string filter, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingAttachment.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingAttachment(reader);
        }

        /// <summary>
        /// clause is appended directly after ALL's text with nothing between them, and only once
        /// IsFilterCondition accepts it. Otherwise a plain Exception is thrown.
        /// </summary>
        public static async Task<List<PayrollFilingAttachment>> GetPayrollFilingAttachments(string filter, int page, int pageSize, string clause)
        {
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PayrollFilingAttachment.ALL(filter, page, pageSize) + clause);
            return DTO.PayrollFilingAttachment(reader);
        }

        /// <summary>
        /// columns, values and pairs each grow by one piece per field, while condition grows only
        /// for PayrollFilingAttachmentTypeName. IsRequired, CreatedBy and CreatedOn come from item.
        /// The last three fields take fixed B strings whatever item holds.
        /// </summary>
        public static async Task<List<PayrollFilingAttachmentType>> CreatePayrollFilingAttachmentType(PayrollFilingAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string pairs = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(item.PayrollFilingAttachmentTypeName);
            condition = condition + global::A.OTWB.B(2790709) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2790788);
            pairs = pairs + global::A.OTWB.B(2790855) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1511118);
            pairs = pairs + global::A.OTWB.B(1511143) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            pairs = pairs + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            pairs = pairs + global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            pairs = pairs + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            pairs = pairs + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            pairs = pairs + global::A.OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) drop a fixed number of leading characters from each
            // accumulated string. The condition then has one B string replaced by another. Here
            // condition only ever holds the single name term.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2790928), columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PayrollFilingAttachmentType(reader);
        }

        /// <summary>
        /// EntryID only builds the condition and is never compared. CreatedBy and CreatedOn are not
        /// compared at all, so this method never changes them. Each other field is added to pairs
        /// only when its valNull-formatted value differs from the one on current. For example, if
        /// only IsRequired differs, pairs ends up holding that single fragment.
        /// </summary>
        public static async Task<List<PayrollFilingAttachmentType>> UpdatePayrollFilingAttachmentType(PayrollFilingAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string pairs = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            PayrollFilingAttachmentType current = await CRUD.Retrieve(item);
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.PayrollFilingAttachmentTypeName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.PayrollFilingAttachmentTypeName);
            if (newValue != oldValue)
            {
                pairs = pairs + global::A.OTWB.B(2790855) + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                pairs = pairs + global::A.OTWB.B(1511143) + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                pairs = pairs + global::A.OTWB.B(1492412) + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue)
            {
                pairs = pairs + global::A.OTWB.B(1492464) + newValue;
            }
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                pairs = pairs + global::A.OTWB.B(1492516) + newValue;
            }
            // When no field differs, Utils.K is not called and null is returned, not an empty
            // list, so callers must check for null. Returning here also keeps Substring(2) from
            // running on an empty string, which would throw ArgumentOutOfRangeException.
            if (pairs == "")
            {
                return null;
            }
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2790928), pairs.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.PayrollFilingAttachmentType(reader);
        }

        /// <summary>
        /// Validation runs first, then CRUD.Retrieve is awaited, so an exception from either stops
        /// the call to Utils.M. The int from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> DeletePayrollFilingAttachmentType(PayrollFilingAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string condition = "";
            string entryId = "";
            await CRUD.Retrieve(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            condition = condition + global::A.OTWB.B(1492638) + entryId;
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2790928), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
