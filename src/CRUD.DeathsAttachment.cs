/*
 * Loads and checks DeathsAttachment rows and creates and edits DeathsAttachmentType rows.
 * CheckBeforeEdit reloads the stored attachment, enforces SysRowVersion and, when the editor
 * differs from the creator, consults Config and session-bound user queries before returning the
 * stored row; the attachment update and delete paths rely on it. The attachment read overloads
 * wrap each reader in using, so it is disposed once DTO has mapped it. Type create and edit build
 * SQL fragments the same way as the other CRUD methods, with Edit providing the stored row to diff
 * against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Deaths
        public static async Task<DeathsAttachment> CheckBeforeEdit(DeathsAttachment d)
        {
            // Loads by EntryID and throws unless exactly one row comes back.
            var x = await DeathsAttachment(d.EntryID);
            if (x == null || x.Count != 1) throw new Exception("السجل المرجعي غير موجود");
            DeathsAttachment record = x[0];
            // A SysRowVersion that differs from the caller's copy throws, stopping edits based on
            // a stale read.
            if (record.SysRowVersion != d.SysRowVersion) throw new Exception("سجل جديد متجدده");

            // The stored row is returned immediately when either id is missing or the editor is
            // the creator.
            if (!(d.UpdatedBy.HasValue && record.CreatedBy.HasValue && record.CreatedBy.Value != d.UpdatedBy.Value))
                return record;

            // Example: UpdatedBy 9 looks for ConfigName 'SameUserEditDataAfter9Minutes'; any
            // matching row skips all remaining checks.
            List<Config> _lstConfig = await DTO.Config("select * from Config where ConfigName='SameUserEditDataAfter" + d.UpdatedBy.Value.ToString() + "Minutes'");
            if (_lstConfig != null && _lstConfig.Count > 0)
                return record;

            // Finds the creator among the user data reachable from the session's UserEntryRole,
            // UserRole and UserDataUserJob chain, limited to active and undeleted rows.
            List<UserData> userData = await DTO.UserData
                ("select * from UserData where UserDataID in (select UserDataID from UserDataUserJob where UserJobID in"
               + "(select UserJobID from UserRole where UserRoleID in"
                   + "(select UserRoleID from UserEntryRole where UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " and SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "))))"
               + "and UserDataID=" + record.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
            // When no such creator row exists, this block is skipped and the stored row is
            // returned without the job check.
            if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
            {
                // Needs a UserDataUserJob row whose UserDataID is the editor and whose UserJobID
                // equals the creator id, in a job with AllowAccessForAdminsOnly=0. No row, or a
                // first value of "0", throws.
                var data = await Utils.GetDTAsync("select UserJobID from UserDataUserJob where UserDataID=" + d.UpdatedBy.Value.ToString() + " and UserJobID=" + record.CreatedBy.Value.ToString() +
 " and UserJobID in (select UserJobID from UserJob where AllowAccessForAdminsOnly=0)");
                if (data == null || data.Rows.Count == 0 || data.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("غير مسموح لك بمسح هذا السجل");
                }
                data = null;
            }

            _lstConfig = null; userData = null;
            return record;
        }
        public static async Task<List<DeathsAttachment>> DeathsAttachment()
        {
            using (SqlDataReader DR = await Utils.V
             (ErpWeb.Services.Models.DeathsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.DeathsAttachment(DR);
            }

        }
        /// <summary>
        /// The single EntryID is wrapped in an IN list of one element.
        /// </summary>
        public static async Task<List<DeathsAttachment>> DeathsAttachment(int EntryID)
        {
            using (SqlDataReader DR = await Utils.V("select * From DeathsAttachment where EntryID In ( " + EntryID.ToString(CultureInfo.InvariantCulture) + ")"))
            {
                return DTO.DeathsAttachment(DR);
            }

        }
        public static async Task<List<DeathsAttachment>> DeathsAttachment(string FilterWhereClause, string FilterString)
        {
            // Only the word "null" or a single integer passes int.TryParse, so a comma-separated
            // list is rejected here.
            if (FilterWhereClause.ToLower() != "null" && !int.TryParse(FilterWhereClause, out int tmp))
            {
                throw new Exception("FilterWhereClause array must be an integers separated by comma");
            }
            // FilterString must be "null" or at most 250 characters; it is then wrapped by
            // SingleQuotesExceptNull and appended after " and ".
            if (FilterString.ToLower() != "null" && FilterString.Length > 250)
            {
                throw new Exception("حجم FilterString غير صحيح");
            }
            using (SqlDataReader DR = await Utils.V
                ("select * From DeathsAttachment where EntryID In (" + FilterWhereClause + ") and " +
                                Utils.SingleQuotesExceptNull(FilterString)))
            {
                return DTO.DeathsAttachment(DR);

            }
        }
        public static async Task<List<DeathsAttachment>> DeathsAttachment(string lang, int pageCount, int recordsperPage)
        {
            // lang fills ALL's first argument, with pageCount and recordsperPage as the paging
            // pair.
            using (SqlDataReader DR = await Utils.V
                (ErpWeb.Services.Models.DeathsAttachment.ALL(lang, pageCount, recordsperPage)))
            {
                return DTO.DeathsAttachment(DR);
            }
        }
        public static async Task<List<DeathsAttachment>> DeathsAttachment(string lang, string filter,
           int onlyMyRecordsFilter, int pagecount, int recordsperPage)
        {
            // The filter text and the integer are appended as they come, after " and " and " and
            // (" respectively.
            using (SqlDataReader DR = await Utils.V
                (ErpWeb.Services.Models.DeathsAttachment.ALL(lang, pagecount, recordsperPage) + " and " +
                filter + " and (" + onlyMyRecordsFilter.ToString(CultureInfo.InvariantCulture)
                ))
            {
                return DTO.DeathsAttachment(DR);
            }
        }
        public static async Task<List<DeathsAttachment>> DeathsAttachment(string lang, int pagecount,
           int recordsperPage, string filter)
        {
            // The filter must pass IsFilterCondition, and because it is appended with no separator
            // it needs its own leading keyword.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            using (SqlDataReader DR = await Utils.V
                (ErpWeb.Services.Models.DeathsAttachment.ALL(lang, pagecount, recordsperPage) + filter))
            {
                return DTO.DeathsAttachment(DR);
            }
        }

        #region -----DeathsAttachmentType-----
        /// <summary>
        /// Only BirthsAttachmentTypeName forms the match condition; Substring(5) strips the leading
        /// " and " from it. The column, value and returned-assignment lists each lose their leading
        /// ", " through Substring(2).
        /// </summary>
        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentTypeCreate(DeathsAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Create);
            String C = "", V = "", IntoClause = "", ReturnClause = "";
            String tmp = "";

            tmp = Utils.valNull(d.BirthsAttachmentTypeName);
            V += ", " + tmp;
            IntoClause += " and [BirthsAttachmentTypeName]=" + tmp;

            C += ", BirthsAttachmentTypeName";
            ReturnClause += ", [BirthsAttachmentTypeName]=" + tmp;

            C += ", IsRequired";
            tmp = Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            V += ", " + tmp;
            ReturnClause += ", [IsRequired]=" + tmp;

            C += ", CreatedBy";
            tmp = Utils.valNull(d.CreatedBy.ToString(), true);
            V += ", " + tmp;
            ReturnClause += ", [CreatedBy]=" + tmp;

            C += ", CreatedOn";
            tmp = Utils.valNull(Utils.ToDateString(d.CreatedOn));
            V += ", " + tmp;
            ReturnClause += ", [CreatedOn]=" + tmp;

            // A new type row always starts with null update stamps and IsDeleted 0.
            tmp = "null";
            C += ", UpdatedBy";
            V += ", " + tmp;
            ReturnClause += ", [UpdatedBy]=" + tmp;

            tmp = "null";
            C += ", UpdatedOn";
            V += ", " + tmp;
            ReturnClause += ", [UpdatedOn]=" + tmp;

            tmp = "0";
            C += ", IsDeleted";
            V += ", " + tmp;
            ReturnClause += ", [IsDeleted]=" + tmp;


            using (SqlDataReader DR = await Utils.I
                ("DeathsAttachmentType", C.Substring(2), V.Substring(2), ReturnClause.Substring(2),
                IntoClause.Substring(5).Replace(",", " Where ")))
            {
                return DTO.DeathsAttachmentType(DR);
            }
        }
        /// <summary>
        /// Edit runs the version and authorization checks and returns the stored row. Each field is
        /// compared as rendered literal text, and only differing ones enter the SET list.
        /// </summary>
        public static async Task<List<DeathsAttachmentType>> DeathsAttachmentTypeEdit(DeathsAttachmentType d)
        {
            await BusinessLogic.ValidateBeforePost(d, Utils.CrudAction.Edit);
            String C = "", IntoClause = "";
            String tmp = "", tmp2 = "";
            var PreviousRecord = await Edit(d);
            // EntryID is used only as the key; for example " and EntryID=7" becomes "EntryID=7".
            tmp = Utils.valNull(d.EntryID.ToString(CultureInfo.InvariantCulture), true);
            IntoClause += $" and EntryID=" + tmp;

            tmp = Utils.valNull(d.BirthsAttachmentTypeName);
            tmp2 = Utils.valNull(PreviousRecord.BirthsAttachmentTypeName);
            if (tmp != tmp2)
                C += ", [BirthsAttachmentTypeName]=" + tmp;

            tmp = Utils.valNull(d.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(PreviousRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != tmp2)
                C += ", [IsRequired]=" + tmp;

            tmp = Utils.valNull(d.UpdatedBy.ToString(), true);
            tmp2 = Utils.valNull(PreviousRecord.UpdatedBy.ToString(), true);
            if (tmp != tmp2)
                C += ", [UpdatedBy]=" + tmp;

            tmp = Utils.valNull(Utils.ToDateString(d.UpdatedOn));
            tmp2 = Utils.valNull(Utils.ToDateString(PreviousRecord.UpdatedOn));
            if (tmp != tmp2)
                C += ", [UpdatedOn]=" + tmp;

            tmp = Utils.valNull(d.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tmp2 = Utils.valNull(PreviousRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tmp != tmp2)
                C += ", [IsDeleted]=" + tmp;

            // Returns null when nothing differs, and Utils.K is not called.
            if (C == "")
                return null;

            using (SqlDataReader DR = await Utils.K
                ("DeathsAttachmentType", C.Substring(2), IntoClause.Substring(5).Replace(",", " Where ")))
            {
                return DTO.DeathsAttachmentType(DR);
            }
        }
        #endregion

    }
}
