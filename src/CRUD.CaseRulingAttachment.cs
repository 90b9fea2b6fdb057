/*
 * Reads case ruling attachments and writes case ruling attachment type rows. The
 * CaseRulingAttachment overloads compose SQL text, mostly from Models.CaseRulingAttachment.ALL,
 * and one uses a parameterised EntryID query. Each passes the text to Utils.V and maps the reader
 * with DTO.CaseRulingAttachment; PostValidation depends on the by-id overload. Create, Edit and
 * Delete for CaseRulingAttachmentType each start with BusinessLogic.ValidateBeforePost. Edit and
 * Delete then fetch the stored row through UndoCommitCaseRulingAttachmentType, which checks its
 * row version and access, before building their statements.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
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
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment()
        {

            // Uses an empty first argument and the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(Models.CaseRulingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseRulingAttachment(dr);

        }
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment(int id)
        {

            // EntryID is sent as a SqlParameter rather than spliced into the text; PostValidation
            // expects this call to give exactly one row for an existing id.
            SqlDataReader dr = await Utils.V("SELECT * FROM CaseRulingAttachment WHERE EntryID = @EntryID", new SqlParameter("@EntryID", id));
            return DTO.CaseRulingAttachment(dr);

        }
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment(string id, string judgementType)
        {
            int parsedId;
            // id must be the text "null" in any casing or parse as an int; a null id throws on
            // ToLower. A judgementType other than "null" may be at most 250 characters. Either
            // violation throws an Exception with an empty message.
            if (id.ToLower() != "null" && !int.TryParse(id, out parsedId))
            {
                throw new Exception("");
            }
            if (judgementType.ToLower() != "null" && judgementType.Length > 250)
            {
                throw new Exception("");
            }
            // A judgementType of "null" in any casing yields "AND JudgementType IS NULL"; any
            // other value follows "=" after quoting by Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V("" + id + "\r\nAND JudgementType" + (judgementType.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(judgementType)));
            return DTO.CaseRulingAttachment(dr);
        }
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment(string sign, int offset, int size)
        {

            // Passes sign, offset and size through to Models.CaseRulingAttachment.ALL unchanged.
            SqlDataReader dr = await Utils.V(Models.CaseRulingAttachment.ALL(sign, offset, size));
            return DTO.CaseRulingAttachment(dr);

        }
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment(string sign, string field, int value, int offset, int size)
        {
            // Each single quote in field is doubled, and a null field becomes empty. The value
            // then follows directly in invariant culture with no operator or separator added, so
            // field has to supply everything between the ALL text and the number.
            SqlDataReader dr = await Utils.V(Models.CaseRulingAttachment.ALL(sign, offset, size) + "" + (field ?? "").Replace("'", "''") + "" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseRulingAttachment(dr);
        }
        public static async Task<List<CaseRulingAttachment>> CaseRulingAttachment(string sign, int offset, int size, string condition)
        {

            // condition is appended verbatim, and only after IsFilterCondition accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.CaseRulingAttachment.ALL(sign, offset, size) + condition);
            return DTO.CaseRulingAttachment(dr);
        }
        /// <summary>
        /// Builds A (column list), D (values list), B (newline-separated name=value pairs) and E
        /// (condition on the name only), using C for the formatted current value. UpdatedBy and
        /// UpdatedOn are forced to NULL and IsDeleted to 0. The leading ", " of A and D, the
        /// leading "\r\n," of B and the leading " AND " of E are stripped before the five strings
        /// go to Utils.I.
        /// </summary>
        public static async Task<List<CaseRulingAttachmentType>> Create(CaseRulingAttachmentType caseRulingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(caseRulingAttachmentType, Utils.CrudAction.Create);
            string A = "";
            string B = "";
            string C = "";
            string D = "";
            string E = "";


            C = Utils.valNull(caseRulingAttachmentType.CaseRulingAttachmentTypeName);
            A = A + ", CaseRulingAttachmentTypeName";
            D = D + ", " + C + "";
            B = B + "\r\n,CaseRulingAttachmentTypeName=" + C;
            E = E + " AND CaseRulingAttachmentTypeName=" + C;
            // IsRequired is formatted with the invariant culture and flagged true for valNull,
            // like the other non-text columns.
            C = Utils.valNull(caseRulingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            A = A + ", IsRequired";
            D = D + ", " + C + "";
            B = B + "\r\n,IsRequired=" + C;
            C = Utils.valNull(caseRulingAttachmentType.CreatedBy.ToString(), true);
            A = A + ", CreatedBy";
            D = D + ", " + C + "";
            B = B + "\r\n,CreatedBy=" + C;
            C = Utils.valNull(Utils.ToDateString(caseRulingAttachmentType.CreatedOn));
            A = A + ", CreatedOn";
            D = D + ", " + C + "";
            B = B + "\r\n,CreatedOn=" + C;
            C = "NULL";
            A = A + ", UpdatedBy";
            D = D + ", " + C + "";
            B = B + "\r\n,UpdatedBy=" + C;
            C = "NULL";
            A = A + ", UpdatedOn";
            D = D + ", " + C + "";
            B = B + "\r\n,UpdatedOn=" + C;
            C = "0";
            A = A + ", IsDeleted";
            D = D + ", " + C + "";
            B = B + "\r\n,IsDeleted=" + C;
            SqlDataReader dr = await Utils.I("CaseRulingAttachmentType", A.Substring(2), D.Substring(2), B.Substring(3), E.Substring(5));


            return DTO.CaseRulingAttachmentType(dr);
        }
        /// <summary>
        /// Reloads the stored row as S2, then compares name, IsRequired, UpdatedBy, UpdatedOn and
        /// IsDeleted. Each differing column adds "\r\n,Column=value" to A with the incoming value,
        /// while B holds only the EntryID key. When A stays empty it returns null without sending
        /// anything.
        /// </summary>
        public static async Task<List<CaseRulingAttachmentType>> Edit(CaseRulingAttachmentType caseRulingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(caseRulingAttachmentType, Utils.CrudAction.Edit);
            string A = "";
            string B = "";
            string C = "";
            string D = "";
            // Throws on a missing or duplicated row, a changed row version or a failed access
            // check, so no change text is built for such rows.
            CaseRulingAttachmentType S2 = await CRUD.UndoCommitCaseRulingAttachmentType(caseRulingAttachmentType);
            C = Utils.valNull(caseRulingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            B = B + ", EntryID=" + C;
            C = Utils.valNull(caseRulingAttachmentType.CaseRulingAttachmentTypeName);
            D = Utils.valNull(S2.CaseRulingAttachmentTypeName);
            if (C != D) A = A + "\r\n,CaseRulingAttachmentTypeName=" + C;
            C = Utils.valNull(caseRulingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            D = Utils.valNull(S2.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (C != D) A = A + "\r\n,IsRequired=" + C;
            C = Utils.valNull(caseRulingAttachmentType.UpdatedBy.ToString(), true);
            D = Utils.valNull(S2.UpdatedBy.ToString(), true);
            if (C != D) A = A + "\r\n,UpdatedBy=" + C;
            C = Utils.valNull(Utils.ToDateString(caseRulingAttachmentType.UpdatedOn));
            D = Utils.valNull(Utils.ToDateString(S2.UpdatedOn));
            if (C != D) A = A + "\r\n,UpdatedOn=" + C;
            C = Utils.valNull(caseRulingAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            D = Utils.valNull(S2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (C != D) A = A + "\r\n,IsDeleted=" + C;
            if (A == "")
            {
                return null;
            }
            // A.Substring(3) drops the first "\r\n," and B.Substring(2) drops ", ". Doubled single
            // quotes in the key text are collapsed to one before both go to Utils.K.
            SqlDataReader dr = await Utils.K("CaseRulingAttachmentType", A.Substring(3), B.Substring(2).Replace("''", "'"));


            return DTO.CaseRulingAttachmentType(dr);
        }
        /// <summary>
        /// Runs the delete validation and the stored-row check, then sends the condition
        /// "EntryID=&lt;id&gt;" to Utils.M and returns its integer result.
        /// </summary>
        public static async Task<int> Delete(CaseRulingAttachmentType caseRulingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(caseRulingAttachmentType, Utils.CrudAction.Delete);
            string A = "";
            string C = "";
            // This call throws on a missing or duplicated row, a changed row version or a failed
            // access check, which stops the delete.
            CaseRulingAttachmentType S2 = await CRUD.UndoCommitCaseRulingAttachmentType(caseRulingAttachmentType);
            C = caseRulingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(C)) { C = "NULL"; };
            A = A + ", EntryID=" + C;
            int result = await Utils.M("CaseRulingAttachmentType", A.Substring(2).Replace("''", "'"));
            return result;
        }
    }
}
