/*
 * Reads, edits and deletes BiometricFingerAttachmentType rows by building SQL text, passing it to
 * Utils helpers and mapping each result into a list with DTO.BiometricFingerAttachmentType. The
 * lookups cover the default page, one EntryID, an exact or IS NULL name match, and paged queries
 * with an optional column/value suffix or an extra filter. Edit and Delete both run
 * BusinessLogic.ValidateBeforePost first and then CheckBeforeUpdate. CheckBeforeUpdate reloads the
 * row by EntryID, refuses a stale SysRowVersion and may check the caller's rights over the row's
 * creator, all before any write is sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default page with an empty where string, using Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType()
        {
            return DTO.BiometricFingerAttachmentType(await Utils.V(ErpWeb.Services.Models.BiometricFingerAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Adds a ValidationForDeleteDataCheck column computed by a database function for this
        /// EntryID. The int is written with the invariant culture so the SQL literal has no
        /// locale-specific characters. CheckBeforeUpdate relies on this overload and expects
        /// exactly one row back.
        /// </summary>
        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(int EntryID)
        {
            return DTO.BiometricFingerAttachmentType(await Utils.V(@"select *, 
dbo.UDF100010570103ValidationForDeleteDataCheck(tBiometricFingerAttachmentType.EntryID, 1, 100010570103) as ValidationForDeleteDataCheck
from tBiometricFingerAttachmentType where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string BiometricFingerAttachmentTypeName)
        {
            // The text "null" in any letter case asks for rows whose name IS NULL and skips the
            // 150-character limit. Any other value longer than 150 characters throws before a
            // query is built. A null argument fails at ToLower.
            if (BiometricFingerAttachmentTypeName.ToLower() != "null" && BiometricFingerAttachmentTypeName.Length > 150)
                throw new Exception("Value is too long.");
            // Non-null names are passed through Utils.SingleQuotesExceptNull and compared with =.
            return DTO.BiometricFingerAttachmentType(await Utils.V(@"
select * from tBiometricFingerAttachmentType 
where 
BiometricFingerAttachmentTypeName" + (BiometricFingerAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(BiometricFingerAttachmentTypeName))));
        }

        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string where, int skip, int pageSize)
        {
            return DTO.BiometricFingerAttachmentType(await Utils.V(ErpWeb.Services.Models.BiometricFingerAttachmentType.ALL(where, skip, pageSize)));
        }

        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string where, string column, int value, int skip, int pageSize)
        {
            // The column name is spliced into the SQL text, so it must pass the character check
            // first; value is an int written in the invariant culture.
            if (!IsValidBiometricFingerAttachmentTypeColumn(column))
                throw new Exception("Invalid column name.");
            return DTO.BiometricFingerAttachmentType(await Utils.V(ErpWeb.Services.Models.BiometricFingerAttachmentType.ALL(where, skip, pageSize) + "{paging-query-1}" + column + "{paging-query-2}" + value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Accepts only letters, digits, underscore, dot and square brackets, so dbo.[Name] passes
        /// while a space, quote or hyphen fails. Null or empty input returns true because the loop
        /// has nothing to reject.
        /// </summary>
        private static bool IsValidBiometricFingerAttachmentTypeColumn(string column)
        {
            foreach (char c in column ?? "")
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.' && c != '[' && c != ']') return false;
            return true;
        }

        public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string where, int skip, int pageSize, string extra)
        {
            // The extra text is appended unchanged after the generated query, so IsFilterCondition
            // must accept it first.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            return DTO.BiometricFingerAttachmentType(await Utils.V(ErpWeb.Services.Models.BiometricFingerAttachmentType.ALL(where, skip, pageSize) + extra));
        }

        public static async Task<int> Delete(BiometricFingerAttachmentType A)
        {
            // Validation and then the version and rights checks run before the delete; either one
            // throwing stops it.
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Delete);

            string QV = "", EntryID;
            await CheckBeforeUpdate(A);
            EntryID = A.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            QV += " AND EntryID=" + EntryID;
            // QV starts with " AND ", so Substring(5) strips that prefix. For EntryID 42 it leaves
            // "EntryID=42" before the Utils.V0 to Utils.V0B replacement and the call to Utils.M.
            return await Utils.M("BiometricFingerAttachmentType", QV.Substring(5).Replace(Utils.V0, Utils.V0B));
        }

        /// <summary>
        /// Builds a SET list only from fields whose new value differs from the stored row,
        /// comparing both sides after Utils.valNull.
        /// </summary>
        public static async Task<List<BiometricFingerAttachmentType>> Edit(BiometricFingerAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, Utils.CrudAction.Edit);

            string QV = "";
            string QV2 = "";
            string QV0 = "";
            string QV1 = "";

            BiometricFingerAttachmentType DB = await CheckBeforeUpdate(A);

            QV0 = Utils.valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes into the WHERE list QV2 and never into QV, so EntryID itself is not
            // changed.
            QV2 += " AND EntryID=" + QV0;

            QV0 = Utils.valNull(A.BiometricFingerAttachmentTypeName);
            QV1 = Utils.valNull(DB.BiometricFingerAttachmentTypeName);
            // Each changed column appends ", Column=value". With two changes QV reads ",
            // Column1=x, Column2=y", and Substring(2) later drops the leading comma and space.
            if (QV0 != QV1) QV += ", BiometricFingerAttachmentTypeName=" + QV0;

            {
            QV0 = Utils.valNull(A.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            QV1 = Utils.valNull(DB.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (QV0 != QV1) QV += ", IsRequired=" + QV0;
            }

            {
            QV0 = Utils.valNull(A.UpdatedBy.ToString(), true);
            QV1 = Utils.valNull(DB.UpdatedBy.ToString(), true);
            if (QV0 != QV1) QV += ", UpdatedBy=" + QV0;
            }

            {
            // Dates are compared as their Utils.ToDateString text rather than as DateTime values.
            QV0 = Utils.valNull(Utils.ToDateString(A.UpdatedOn));
            QV1 = Utils.valNull(Utils.ToDateString(DB.UpdatedOn));
            if (QV0 != QV1) QV += ", UpdatedOn=" + QV0;
            }

            {
            QV0 = Utils.valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            QV1 = Utils.valNull(DB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (QV0 != QV1) QV += ", IsDeleted=" + QV0;
            }

            // When no field differs, no UPDATE is sent and callers receive null instead of a list.
            if (QV == "") return null;
            // QV2.Substring(5) removes the leading " AND " from the key condition before it is
            // passed to Utils.K.
            return DTO.BiometricFingerAttachmentType(await Utils.K("BiometricFingerAttachmentType", QV.Substring(2), QV2.Substring(5).Replace(Utils.V0, Utils.V0B)));
        }

        /// <summary>
        /// Throws unless exactly one row is found and its SysRowVersion equals the caller's, so an
        /// edit based on an older read is refused. When UpdatedBy and CreatedBy are both set and
        /// differ, any Config row for the updater returns the stored row at once. Otherwise, if an
        /// active, non-deleted user row is found, the access query must return a first cell other
        /// than the no-access value or the call throws. Without such a user row, the stored row is
        /// returned unchecked. Edit diffs the input against this returned row.
        /// </summary>
        private static async Task<BiometricFingerAttachmentType> CheckBeforeUpdate(BiometricFingerAttachmentType A)
        {
            List<BiometricFingerAttachmentType> L = await BiometricFingerAttachmentType(A.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found.");

            BiometricFingerAttachmentType DB = L[0];
            if (DB.SysRowVersion != A.SysRowVersion) throw new Exception("The record was changed by another user. Reload it and try again.");

            if (A.UpdatedBy.HasValue && DB.CreatedBy.HasValue && DB.CreatedBy.Value != A.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("{config-query-1}" + A.UpdatedBy.Value.ToString() + "{config-query-2}");
                if (configs != null && configs.Count > 0) return DB;

                List<UserData> users = await DTO.UserData("{user-query-1}" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "{user-query-2}" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "{user-query-3}" + DB.CreatedBy.Value.ToString()
                    + "{user-query-4}" + 1.ToString()
                    + "{user-query-5}" + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable T = await Utils.GetDTAsync("{access-query-1}" + A.UpdatedBy.Value.ToString() + "{access-query-2}" + DB.CreatedBy.Value.ToString() + "{access-query-3}", false, "", "");
                    if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == "{no-access-value}")
                        throw new Exception("You are not allowed to edit this record.");
                }
            }
            return DB;
        }
    }
}
