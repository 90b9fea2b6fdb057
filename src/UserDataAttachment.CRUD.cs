/*
 * Provides static async CRUD operations for UserDataAttachment records by building query text and
 * passing it to V, K or M, with results mapped through DTO.UserDataAttachment. The list methods
 * append filters, paging, ordering or a single column test to UserDataAttachment.ALL, checking
 * caller-supplied fragments first. Update and delete run BusinessLogic.ValidateBeforePost and then
 * UserDataAttachmentDetailsGETCommittedAsync, which throws unless exactly one stored row matches,
 * its SysRowVersion equals the caller's, and the ownership checks pass. Update sends only the
 * columns whose formatted value differs from the stored row.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Util;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLFirstPageCommittedAsync()
        {
            return DTO.UserDataAttachment(await V(UserDataAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLCommittedAsync(string filter = "", int pageNumber = 1, int pageSize = 10)
        {
            return DTO.UserDataAttachment(await V(UserDataAttachment.ALL(filter, pageNumber, pageSize)));
        }

        /// <summary>
        /// Invariant formatting keeps the appended number free of culture-specific characters.
        /// </summary>
        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLByEntryIDCommittedAsync(int EntryID)
        {
            return DTO.UserDataAttachment(await V(OTWB.B(2901221) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLByIDAndTextCommittedAsync(string ID, string Text)
        {
            // ID and Text must be non-null because ToLower is called on both; either may equal
            // OTWB.B(1525), compared in lower case.
            int parsedID;
            // Any other ID must parse as an int, so "12" passes and "abc" throws.
            if (ID.ToLower() != OTWB.B(1525) && !int.TryParse(ID, out parsedID))
            {
                throw new Exception(OTWB.B(1560327));
            }
            // Any other Text longer than 250 characters is rejected, so 250 passes and 251 throws.
            if (Text.ToLower() != OTWB.B(1525) && Text.Length > 250)
            {
                throw new Exception(OTWB.B(1510688));
            }

            // ID is appended as given once checked, while Text is passed through
            // Utils.SingleQuotesExceptNull.
            return DTO.UserDataAttachment(await V(OTWB.B(2901344) + ID + OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Text)));
        }

        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLPerPageOrderByCommittedAsync(string filter, int pageNumber, int pageSize, string OrderBy)
        {
            // OrderBy is appended directly after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.UserDataAttachment(await V(UserDataAttachment.ALL(filter, pageNumber, pageSize) + OrderBy));
        }

        public static async Task<List<UserDataAttachment>> UserDataAttachmentALLByFieldCommittedAsync(string filter, string FieldName, int FieldValue, int pageNumber, int pageSize)
        {
            // The column name is checked with IsColumnName before concatenation, and the value is
            // an int in invariant format.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.UserDataAttachment(await V(UserDataAttachment.ALL(filter, pageNumber, pageSize) + OTWB.B(1493668) + FieldName + OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<UserDataAttachment>> UserDataAttachmentPUTCommittedAsync(UserDataAttachment B)
        {
            await BusinessLogic.ValidateBeforePost(B, Utils.CrudAction.Edit);


            string Delta = "";
            string SQL = "";
            string Val = "";
            string ServerVal = "";

            UserDataAttachment B_Svr = null;
            // The stored copy is loaded first, so every comparison below uses current server
            // values; this call also throws on a missing row, a row version mismatch or a failed
            // ownership check.
            B_Svr = await UserDataAttachmentDetailsGETCommittedAsync(B);




            // EntryID goes into the key clause, not the change list, so it is always included.
            Val = Utils.valNull(B.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL += OTWB.B(1492638) + Val;

            // Each column follows one pattern: format client and stored values with valNull, where
            // true marks non-text values, and append a fragment only when they differ.
            Val = Utils.valNull(B.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            ServerVal = Utils.valNull(B_Svr.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ServerVal) Delta += OTWB.B(1559939) + Val;


            Val = Utils.valNull(B.Filename);
            ServerVal = Utils.valNull(B_Svr.Filename);
            if (Val != ServerVal) Delta += OTWB.B(1510240) + Val;


            Val = Utils.valNull(B.FileSize.ToString(), true);
            ServerVal = Utils.valNull(B_Svr.FileSize.ToString(), true);
            if (Val != ServerVal) Delta += OTWB.B(1510288) + Val;


            Val = Utils.valNull(B.MimeType);
            ServerVal = Utils.valNull(B_Svr.MimeType);
            if (Val != ServerVal) Delta += OTWB.B(1510336) + Val;


            Val = Utils.valNull(B.IsProfileImage.ToString(CultureInfo.InvariantCulture), true);
            ServerVal = Utils.valNull(B_Svr.IsProfileImage.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ServerVal) Delta += OTWB.B(2901133) + Val;


            Val = Utils.valNull(B.AttachmentType.ToString(), true);
            ServerVal = Utils.valNull(B_Svr.AttachmentType.ToString(), true);
            if (Val != ServerVal) Delta += OTWB.B(1510396) + Val;


            Val = Utils.valNull(B.UpdatedBy.ToString(), true);
            ServerVal = Utils.valNull(B_Svr.UpdatedBy.ToString(), true);
            if (Val != ServerVal) Delta += OTWB.B(1492412) + Val;


            // Both dates go through Utils.ToDateString so equal timestamps produce equal strings.
            Val = Utils.valNull(Utils.ToDateString(B.UpdatedOn));
            ServerVal = Utils.valNull(Utils.ToDateString(B_Svr.UpdatedOn));
            if (Val != ServerVal) Delta += OTWB.B(1492464) + Val;


            Val = Utils.valNull(B.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ServerVal = Utils.valNull(B_Svr.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (Val != ServerVal) Delta += OTWB.B(1492516) + Val;

            // With no changed column, the method returns null without calling K, and callers must
            // handle that.
            if (Delta == "") return null;

            // The early return keeps Substring(2) from running on an empty string; it drops the
            // first two characters of the first change fragment, and Substring(5) drops the first
            // five of the key clause.
            return DTO.UserDataAttachment(await K(OTWB.B(2901172), Delta.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<int> UserDataAttachmentDELETECommittedAsync(UserDataAttachment B)
        {
            await BusinessLogic.ValidateBeforePost(B, Utils.CrudAction.Delete);


            string SQL = "";
            string v = "";

            // Fetching the stored row runs the existence, row version and ownership checks, which
            // throw before M is reached.
            UserDataAttachment B_Svr = await UserDataAttachmentDetailsGETCommittedAsync(B);

            v = B.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(v)) v = OTWB.B(1525);

            SQL += OTWB.B(1492638) + v;
            // The key clause is trimmed and rewritten with the same Substring and Replace as in
            // the update, and M's int result is returned.
            return (await M(OTWB.B(2901172), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<UserDataAttachment> UserDataAttachmentDetailsGETCommittedAsync(UserDataAttachment B)
        {
            List<UserDataAttachment> list = await UserDataAttachmentALLByEntryIDCommittedAsync(B.EntryID);
            // Zero or several rows for one EntryID both throw.
            if (list == null || list.Count != 1) throw new Exception(OTWB.B(1492669));

            UserDataAttachment B_Svr = list[0];
            // A differing SysRowVersion means the row changed since the caller read it, so the
            // request is refused.
            if (B_Svr.SysRowVersion != B.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The extra checks run only when both UpdatedBy and CreatedBy have values and they
            // differ.
            if (B.UpdatedBy.HasValue && B_Svr.CreatedBy.HasValue && B_Svr.CreatedBy.Value != B.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + B.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row returned for the updater ends the checks and returns the stored
                // row.
                if (config != null && config.Count > 0) return B_Svr;

                // Session values default to OTWB.B(1525) when absent, and the two trailing 1s are
                // appended as literal values.
                List<UserData> owner = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + B_Svr.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // An absent, inactive or deleted creator skips the final query, and the stored row
                // is returned.
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + B.UpdatedBy.Value.ToString() + OTWB.B(2226) + B_Svr.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // No rows, or a first cell equal to OTWB.B(1534), blocks the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }

            return B_Svr;
        }
    }
}
