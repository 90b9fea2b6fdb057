/*
 * Updates, deletes and reads pensioner attachment rows, and each read is mapped to a list by
 * DTO.PensionerAttachment. Update and Delete both validate with BusinessLogic and then call
 * PensionerAttachmentSingle. That method loads the stored row by EntryID and throws unless the row
 * exists once, its SysRowVersion matches the posted one, and the updater may edit the creator's
 * records. Update then writes only the fields whose rendered text differs from the stored row,
 * while Delete sends a condition on EntryID to Utils.M. The remaining readers append sort, paging,
 * key or filter text to PensionerAttachment.ALL, after checking any caller text they take.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PensionerAttachment>> Update(PensionerAttachment n)
        {
            await BusinessLogic.ValidateBeforePost(n, Utils.CrudAction.Edit);
            var set_clause = "";
            var where_clause = "";
            var l = "";
            var r = "";
            // The stored row is loaded and checked before any text is built. A missing row, a
            // version mismatch or a refused creator check throws here.
            var o = await PensionerAttachmentSingle(n);
            // The where clause keys on EntryID only. Its leading comma, like the one in
            // set_clause, is dropped by Substring(1) below.
            where_clause += "," + "EntryID=" + Utils.valNull(n.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Each field is rendered the same way for the posted and the stored object and is
            // added only when the two texts differ. If only Notes changed, set_clause becomes
            // ",Notes=..." and is passed as "Notes=...".
            l = Utils.valNull(n.PensionerFK.ToString(CultureInfo.InvariantCulture), true);
            r = Utils.valNull(o.PensionerFK.ToString(CultureInfo.InvariantCulture), true);
            if (l != r) set_clause += "," + "PensionerFK=" + Utils.valNull(n.PensionerFK.ToString(CultureInfo.InvariantCulture), true);
            l = Utils.valNull(n.Filename);
            r = Utils.valNull(o.Filename);
            if (l != r)
            {
                set_clause += "," + "Filename=" + Utils.valNull(n.Filename);
            }
            l = Utils.valNull(n.FileSize.ToString(), true);
            r = Utils.valNull(o.FileSize.ToString(), true);
            if (l != r) set_clause += "," + "FileSize=" + Utils.valNull(n.FileSize.ToString(), true);
            l = Utils.valNull(n.MimeType);
            r = Utils.valNull(o.MimeType);
            if (l != r) set_clause += "," + "MimeType=" + Utils.valNull(n.MimeType);
            l = Utils.valNull(n.Notes);
            r = Utils.valNull(o.Notes);
            if (l != r) set_clause += "," + "Notes=" + Utils.valNull(n.Notes);
            l = Utils.valNull(n.AttachmentType.ToString(), true);
            r = Utils.valNull(o.AttachmentType.ToString(), true);
            if (l != r) set_clause += "," + "AttachmentType=" + Utils.valNull(n.AttachmentType.ToString(), true);
            // CreatedBy and CreatedOn are not compared, so Update never changes them.
            l = Utils.valNull(n.UpdatedBy.ToString(), true);
            r = Utils.valNull(o.UpdatedBy.ToString(), true);
            if (l != r) set_clause += "," + "UpdatedBy=" + Utils.valNull(n.UpdatedBy.ToString(), true);
            l = Utils.valNull(Utils.ToDateString(n.UpdatedOn));
            r = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            if (l != r) set_clause += "," + "UpdatedOn=" + Utils.valNull(Utils.ToDateString(n.UpdatedOn));
            l = Utils.valNull(n.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            r = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (l != r) set_clause += "," + "IsDeleted=" + Utils.valNull(n.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            // When nothing differs, no statement is issued and the method returns null rather than
            // an empty list, so callers must allow for null.
            if (set_clause == "") return null;
            // Any quoted 'null' in the where clause is replaced by the bare keyword Null before
            // the call.
            var dr = await Utils.K("Pensioner_Attachment", set_clause.Substring(1), where_clause.Substring(1).Replace("'null'", "Null"));
            return DTO.PensionerAttachment(dr);
        }

        public static async Task<int> Delete(PensionerAttachment n)
        {
            // Delete goes through the same validation and stored-row checks as Update, so a stale
            // SysRowVersion or a refused creator check stops it.
            await BusinessLogic.ValidateBeforePost(n, Utils.CrudAction.Delete);

            var where_clause = "";
            var o = await PensionerAttachmentSingle(n);
            var qvalue = n.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(qvalue)) qvalue = "null";
            where_clause += "," + "EntryID=" + qvalue;
            // The int from Utils.M is passed straight back to the caller.
            return await Utils.M("Pensioner_Attachment", where_clause.Substring(1).Replace("'null'", "Null"));
        }

        private static async Task<PensionerAttachment> PensionerAttachmentSingle(PensionerAttachment n)
        {
            var list = await PensionerAttachment(n.EntryID);
            // A null list, no row or more than one row is treated as not found.
            if (list == null || list.Count != 1)
            {
                throw new Exception("Error: Record not found.");
            }
            var o = list[0];
            // The posted SysRowVersion must equal the stored one. A save made since the client
            // read the row makes them differ.
            if (o.SysRowVersion != n.SysRowVersion) throw new Exception("Error: Record has been changed by another user.");
            // Only an updater who is not the creator is checked. Equal ids, or a missing CreatedBy
            // or UpdatedBy, return the stored row at once.
            if (n.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != n.UpdatedBy.Value)
            {
                // Any non-deleted Config row with the updater as UserFK exempts them from the
                // remaining checks.
                var config = await DTO.Config(" Where UserFK=" + n.UpdatedBy.Value.ToString() + " And IsDeleted=0");
                if (config != null && config.Count > 0) return o;
                var users = await DTO.UserData("exec sp_UserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@EntryID=" + o.CreatedBy.Value.ToString() + ",@Page=" + 1.ToString() + ",@PageSize=" + 1.ToString());
                // The creator is looked up through sp_UserData with the session's user and session
                // ids, each "null" when absent. Only an active, non-deleted creator triggers
                // fn_CanEdit(updater, creator), whose first cell must not be "0".
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("Select dbo.fn_CanEdit(" + n.UpdatedBy.Value.ToString() + "," + o.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Error: You are not allowed to change this record.");
                    }
                }
            }
            return o;
        }

        public static async Task<List<PensionerAttachment>> PensionerAttachmentFirst()
        {
            var dr = await Utils.V(ErpWeb.Services.Models.PensionerAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PensionerAttachment(dr);
        }


        public static async Task<List<PensionerAttachment>> PensionerAttachment(int argKeyID)
        {
            // PensionerAttachmentSingle relies on this lookup returning exactly one row for an
            // existing EntryID.
            var dr = await Utils.V("" + " Where EntryID=" + argKeyID.ToString(CultureInfo.InvariantCulture));
            return DTO.PensionerAttachment(dr);
        }

        public static async Task<List<PensionerAttachment>> PensionerAttachmentSearchFilename(string globalQuery, string wildCard)
        {
            // globalQuery goes into the SQL text unquoted, so it must be "null" in any casing or
            // parse as an int. wildCard must be "null" or at most 250 characters, and it is quoted
            // by SingleQuotesExceptNull before the LIKE. A null argument throws at ToLower.
            if (globalQuery.ToLower() != "null" && !int.TryParse(globalQuery, out int i))
            {
                throw new Exception("Error: Invalid Parameter value. Number expected.");
            }
            if (wildCard.ToLower() != "null" && wildCard.Length > 250)
            {
                throw new Exception("Error: Supplied value for parameter 'wildCard' is too long.");
            }
            var dr = await Utils.V("SELECT * FROM dbo.PensionerAttachment Where dbo.fn_GetTextIndirect(" + globalQuery + @",'PensionerAttachment.Filename')" + " Like " + Utils.SingleQuotesExceptNull(wildCard));
            return DTO.PensionerAttachment(dr);

        }

        public static async Task<List<PensionerAttachment>> PensionerAttachmentALL(string sortBy, int page, int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.PensionerAttachment.ALL(sortBy, page, pageSize));
            return DTO.PensionerAttachment(dr);
        }

        public static async Task<List<PensionerAttachment>> PensionerAttachmentLoadBy(string sortBy, string fieldName, int keyValue, int page, int pageSize)
        {
            // fieldName is spliced in as a column name, so IsColumnName must accept it first.
            // keyValue is an int rendered with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var dr = await Utils.V(ErpWeb.Services.Models.PensionerAttachment.ALL(sortBy, page, pageSize) + " Where " + fieldName + "=" + keyValue.ToString(CultureInfo.InvariantCulture));

            return DTO.PensionerAttachment(dr);
        }

        public static async Task<List<PensionerAttachment>> PensionerAttachmentWhere(string sortBy, int page, int pageSize, string whereClause)
        {
            // The where clause is appended as given, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            var dr = await Utils.V(ErpWeb.Services.Models.PensionerAttachment.ALL(sortBy, page, pageSize) + whereClause);
            return DTO.PensionerAttachment(dr);
        }

    }
}
