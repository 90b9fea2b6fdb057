/*
 * Reads, edits and deletes CorporateAttachment rows through Utils helpers imported with using
 * static, so V, K, M, valNull and GetDTAsync appear unqualified. Edit and DeleteRow validate
 * through BusinessLogic. GetVerifiedOriginal then reloads the row by EntryID, requires exactly one
 * match and an equal SysRowVersion, and checks the updater's rights over the creator in the same
 * order as GetCurrentForChange in the ContractType code. Edit then sends only the changed columns.
 * The readers start V without awaiting it and await the task when passing it to DTO.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CorporateAttachment>> CorporateAttachments()
        {
            var reader = V(global::ErpWeb.Services.Models.CorporateAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> CorporateAttachment(int EntryID)
        {
            var reader = V(global::A.OTWB.B(2598106) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> CorporateAttachment(string CorporateFK, string Filename)
        {
            int parsedKey;
            // CorporateFK is concatenated into the query without quotes, so it must parse as an
            // int unless, lowercased, it equals a fixed constant; a null reference throws on
            // ToLower.
            if (CorporateFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CorporateFK, out parsedKey)) throw new Exception(global::A.OTWB.B(1574840));
            // Filename is capped at 250 characters under the same constant exemption and then
            // quoted through SingleQuotesExceptNull.
            if (Filename.ToLower() != global::A.OTWB.B(1525) && Filename.Length > 250) throw new Exception(global::A.OTWB.B(1510688));
            var reader = V(global::A.OTWB.B(2598231) + CorporateFK + global::A.OTWB.B(1510186) + SingleQuotesExceptNull(Filename));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> CorporateAttachment(string CustomFilter, int PageNo, int DataLimit)
        {
            var reader = V(global::ErpWeb.Services.Models.CorporateAttachment.ALL(CustomFilter, PageNo, DataLimit));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> CorporateAttachment(string CustomFilter, string ColumnName, int ColumnValue, int PageNo, int DataLimit)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // IsColumnName gates the column name before concatenation; the value is an int
            // formatted with InvariantCulture.
            var reader = V(global::ErpWeb.Services.Models.CorporateAttachment.ALL(CustomFilter, PageNo, DataLimit) + global::A.OTWB.B(1493668) + ColumnName + global::A.OTWB.B(1493675) + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> CorporateAttachment(string CustomFilter, int PageNo, int DataLimit, string Suffix)
        {
            // The suffix is appended unchanged once IsFilterCondition accepts it.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            var reader = V(global::ErpWeb.Services.Models.CorporateAttachment.ALL(CustomFilter, PageNo, DataLimit) + Suffix);
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<List<CorporateAttachment>> Edit(CorporateAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string columns = "";
            string values = "";

            CorporateAttachment originalData;
            // Loaded first so that a stale SysRowVersion or missing rights throws before any
            // comparison; the result is the baseline for change detection.
            originalData = await GetVerifiedOriginal(data);

            // values carries only the EntryID condition and is trimmed by five characters for
            // Utils.K.
            values = values + global::A.OTWB.B(1492638) + valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Each column is formatted identically for the new and stored copies and appended to
            // columns only when the texts differ; CreatedBy and CreatedOn are not compared, so
            // Edit never changes them. Example: changing only Notes leaves one entry in columns.
            if (valNull(data.CorporateFK.ToString(CultureInfo.InvariantCulture), true) != valNull(originalData.CorporateFK.ToString(CultureInfo.InvariantCulture), true)) columns = columns + global::A.OTWB.B(1573579) + valNull(data.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (valNull(data.Filename) != valNull(originalData.Filename)) columns = columns + global::A.OTWB.B(1510240) + valNull(data.Filename);
            if (valNull(data.FileSize.ToString(), true) != valNull(originalData.FileSize.ToString(), true)) columns = columns + global::A.OTWB.B(1510288) + valNull(data.FileSize.ToString(), true);
            if (valNull(data.MimeType) != valNull(originalData.MimeType)) columns = columns + global::A.OTWB.B(1510336) + valNull(data.MimeType);
            if (valNull(data.Notes) != valNull(originalData.Notes)) columns = columns + global::A.OTWB.B(1493964) + valNull(data.Notes);
            if (valNull(data.AttachmentType.ToString(), true) != valNull(originalData.AttachmentType.ToString(), true)) columns = columns + global::A.OTWB.B(1510396) + valNull(data.AttachmentType.ToString(), true);
            if (valNull(data.UpdatedBy.ToString(), true) != valNull(originalData.UpdatedBy.ToString(), true)) columns = columns + global::A.OTWB.B(1492412) + valNull(data.UpdatedBy.ToString(), true);
            if (valNull(ToDateString(data.UpdatedOn)) != valNull(ToDateString(originalData.UpdatedOn))) columns = columns + global::A.OTWB.B(1492464) + valNull(ToDateString(data.UpdatedOn));
            if (valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != valNull(originalData.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) columns = columns + global::A.OTWB.B(1492516) + valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            // When nothing changed, no command is sent and null is returned rather than an empty
            // list.
            if (columns == "") return null;

            var reader = K(global::A.OTWB.B(2598055), columns.Substring(2), values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CorporateAttachment(await reader);
        }
        public static async Task<int> DeleteRow(CorporateAttachment data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string sql = "";
            // Its exceptions for a missing row, a stale SysRowVersion or missing rights stop the
            // delete before M runs.
            var originalData = await GetVerifiedOriginal(data);
            string sVal = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sVal)) sVal = global::A.OTWB.B(1525);
            sql = sql + global::A.OTWB.B(1492638) + sVal;
            return await M(global::A.OTWB.B(2598055), sql.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Throws when EntryID matches zero or several rows or when SysRowVersion differs. It looks
        /// further only when UpdatedBy and the stored CreatedBy are both set and differ: a Config
        /// hit for the updater returns at once. Otherwise the authorization query runs only if the
        /// session-based user lookup finds an active, undeleted user, and it throws on no rows or a
        /// first cell equal to a fixed constant.
        /// </summary>
        private static async Task<CorporateAttachment> GetVerifiedOriginal(CorporateAttachment data)
        {
            var records = await CorporateAttachment(data.EntryID);
            if (records == null || records.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var originalData = records[0];
            if (originalData.SysRowVersion != data.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (data.UpdatedBy.HasValue && originalData.CreatedBy.HasValue && originalData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0) return originalData;

                var users = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + originalData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await GetDTAsync(global::A.OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + originalData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return originalData;
        }
    }
}
