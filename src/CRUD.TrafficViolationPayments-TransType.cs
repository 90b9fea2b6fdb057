/*
 * Reads TrafficViolationPayments rows, and creates, updates and deletes TransType rows. Every read
 * passes query text to Utils.V and maps the reader through DTO.TrafficViolationPayments, building
 * that text from TrafficViolationPayments.ALL or fixed pieces plus any appended filter. Create
 * validates, then builds column, value, assignment and match-condition fragments field by field
 * and hands them to Utils.I. Update and delete validate and then call CRUD.Add, which reloads the
 * stored row and throws on a missing row, a row-version mismatch or a failed ownership check.
 * Update sends only the fields that changed, through Utils.K. Delete sends an EntryID condition to
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page at the default page number and size with an empty search. This
        /// gives the same query as GetTrafficViolationPaymentsPaged("", PageNumberDefault,
        /// PageSizeDefault).
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPayments()
        {
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationPayments.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPaymentsById(int id)
        {
            // The query text is a fixed prefix followed by id formatted with the invariant
            // culture. The result is therefore digits with an optional leading minus and no group
            // separators, e.g. 1234 stays "1234" on any server locale.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2894846) + id.ToString(CultureInfo.InvariantCulture));
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPaymentsByField(string field, string value)
        {
            // field and value are placed in the query text as given, between two fixed pieces. No
            // IsColumnName or IsFilterCondition check runs on them here.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2894982) + field + global::A.OTWB.B(1499595) + value);
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPaymentsPaged(string search, int page, int pageSize)
        {
            // search, page and pageSize go straight to TrafficViolationPayments.ALL, which
            // produces the paged query text.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationPayments.ALL(search, page, pageSize));
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPaymentsWithClause(string search, int page, int pageSize, string clause)
        {
            // clause is appended to the paged query only if IsFilterCondition accepts it.
            // Otherwise a plain Exception("Invalid filter") is thrown before any database call.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationPayments.ALL(search, page, pageSize) + clause);
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TrafficViolationPayments>> GetTrafficViolationPaymentsByFieldId(string search, string field, int id, int page, int pageSize)
        {
            // A field rejected by IsColumnName raises ArgumentException naming the parameter.
            // Otherwise the column, fixed operator text and invariant-formatted id are appended
            // after the paged query.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TrafficViolationPayments.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));
            List<TrafficViolationPayments> result = DTO.TrafficViolationPayments(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TransType>> CreateTransType(TransType transType)
        {
            // Validation runs first with CrudAction.Create. If it throws, no SQL is built or sent.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(transType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // Four fragments grow in parallel: columns, values, updates and where. Each field step
            // adds its piece behind a leading separator, and the final call strips that first
            // separator with Substring.
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // TransTypeName is the only field that adds to where, so the match condition handed to
            // Utils.I is built from the name alone.
            value = ErpWeb.Services.MyCode.Utils.valNull(transType.TransTypeName);
            where = where + global::A.OTWB.B(2895140) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2895183);
            updates = updates + global::A.OTWB.B(2895214) + value;

            // CreatedBy is nullable, so ToString() on an empty value yields "" before valNull sees
            // it.
            value = ErpWeb.Services.MyCode.Utils.valNull(transType.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(transType.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            // The last three columns get fixed literal values rather than values from transType,
            // so anything the caller set in those properties is not written here.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Substring(2) drops the leading separator of columns, values and updates, and
            // Substring(5) drops the leading one of where. Every field step runs unconditionally,
            // so all four fragments are non-empty and the Substring calls cannot fail. The Replace
            // applies only to the where condition.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2895251), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            System.Collections.Generic.List<TransType> result = DTO.TransType(reader);
            return result;
        }

        public static async System.Threading.Tasks.Task<List<TransType>> UpdateTransType(TransType transType)
        {
            await BusinessLogic.ValidateBeforePost(transType, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string text2 = "";
            string text3 = "";
            // CRUD.Add reloads the row by EntryID and throws unless exactly one row exists with
            // the same SysRowVersion. It also runs the ownership checks, so a stale or
            // unauthorised edit stops here before any SQL is built.
            TransType existing = await CRUD.Add(transType);
            // text2 carries only the EntryID condition, which Utils.K receives as the key of the
            // update.
            string text = ErpWeb.Services.MyCode.Utils.valNull(transType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            text2 = text2 + global::A.OTWB.B(1492638) + text;
            // Each field compares the normalised new text with the normalised stored text, and
            // only differing fields are appended to text3. Example: the name is unchanged but
            // IsDeleted goes from False to True, so text3 ends up with just the IsDeleted
            // assignment.
            text = ErpWeb.Services.MyCode.Utils.valNull(transType.TransTypeName);
            string text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.TransTypeName);
            if (text != text4)
            {
                text3 = text3 + global::A.OTWB.B(2895214) + text;
            }
            text = ErpWeb.Services.MyCode.Utils.valNull(transType.UpdatedBy.ToString(), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (text != text4)
            {
                text3 = text3 + global::A.OTWB.B(1492412) + text;
            }
            text = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(transType.UpdatedOn));
            text4 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (text != text4)
            {
                text3 = text3 + global::A.OTWB.B(1492464) + text;
            }
            text = ErpWeb.Services.MyCode.Utils.valNull(transType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text4 = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            bool flag = text != text4;
            if (flag)
            {
                text3 = text3 + global::A.OTWB.B(1492516) + text;
            }
            // When no field differs, the method returns null without touching the database.
            // Callers must handle null as well as a list.
            bool flag2 = text3 == "";
            System.Collections.Generic.List<TransType> result;
            if (flag2)
            {
                result = null;
            }
            else
            {
                // Substring(2) removes the separator before the first changed assignment, and
                // Substring(5) removes the one before the EntryID condition.
                System.Data.SqlClient.SqlDataReader sqlDataReader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2895251), text3.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                result = DTO.TransType(sqlDataReader);
            }
            return result;
        }

        public static async System.Threading.Tasks.Task<int> DeleteTransType(TransType transType)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(transType, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string text = "";
            // Add runs its existence, row-version and ownership checks before anything is deleted.
            // An exception there prevents the Utils.M call.
            TransType existing = await CRUD.Add(transType);
            string entryid = transType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryid))
            {
                entryid = global::A.OTWB.B(1525);
            }
            text += global::A.OTWB.B(1492638) + entryid;
            // The delete condition is built from EntryID alone. The returned int is whatever
            // Utils.M reports.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2895251), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
