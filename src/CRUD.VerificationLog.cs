/*
 * Edits, deletes and reads verification logs. Edit and delete both validate the record, then call
 * CheckVerificationLogBeforePost, which reloads the stored row by EntryID, requires exactly one
 * match and the same SysRowVersion, and may run ownership checks before the change goes on. Edit
 * compares each field with the stored copy and sends only the changed assignments to Utils.K.
 * Delete sends only the EntryID to Utils.M. The read methods pass query text to Utils.V and map
 * the rows with DTO.VerificationLog.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// The stored row must be loaded before any comparison, because each changed field is found
        /// by comparing the incoming value with that copy after both sides are formatted the same
        /// way. logger collects ", Field= value" fragments for changed fields. loggerColumn holds
        /// only the key.
        /// </summary>
        public static async Task<List<VerificationLog>> PostVerificationLog(VerificationLog VerificationLog) {
            await BusinessLogic.ValidateBeforePost(VerificationLog, Utils.CrudAction.Edit);
            string logger = "", loggerColumn = "", loggerValue = "", oldValue = "";
            var entity = await CheckVerificationLogBeforePost(VerificationLog);

            // EntryID identifies the row and is never compared. At the end, Replace("=", "=N'")
            // turns "EntryID=" + value into "EntryID=N'" + value.
            loggerValue = Utils.valNull(VerificationLog.EntryID.ToString(CultureInfo.InvariantCulture), true);
            loggerColumn += ",EntryID=" + loggerValue;

            // Both sides go through the same ToString and valNull call, so the inequality compares
            // like with like. A field whose value did not change adds nothing to logger.
            loggerValue = Utils.valNull(VerificationLog.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(entity.VerifyResourceFK.ToString(CultureInfo.InvariantCulture), true);
            if (loggerValue != oldValue)
                logger += ",VerifyResourceFK= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.VerificationAuthorisationFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(entity.VerificationAuthorisationFK.ToString(CultureInfo.InvariantCulture), true);
            if (loggerValue != oldValue)
                logger += ",VerificationAuthorisationFK= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.ResourceID.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(entity.ResourceID.ToString(CultureInfo.InvariantCulture), true);
            if (loggerValue != oldValue)
                logger += ",ResourceID= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(entity.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
            if (loggerValue != oldValue)
                logger += ",VerifiedBy= " + loggerValue;

            loggerValue = Utils.valNull(Utils.ToDateString(VerificationLog.VerificationDate));
            oldValue = Utils.valNull(Utils.ToDateString(entity.VerificationDate));
            if (loggerValue != oldValue)
                logger += ",VerificationDate= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.VerificationLocationFK.ToString(), true);
            oldValue = Utils.valNull(entity.VerificationLocationFK.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",VerificationLocationFK= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.RelatedTransactionTypeFK.ToString(), true);
            oldValue = Utils.valNull(entity.RelatedTransactionTypeFK.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",RelatedTransactionTypeFK= " + loggerValue;

            // Nullable amounts become an empty string before valNull on both sides. If both values
            // are absent, they compare as equal and no update is sent for that field.
            loggerValue = Utils.valNull(VerificationLog.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(entity.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (loggerValue != oldValue)
                logger += ",TransactionAmount= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.Notes);
            oldValue = Utils.valNull(entity.Notes);
            if (loggerValue != oldValue)
                logger += ",Notes= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.BillDetailsFK.ToString(), true);
            oldValue = Utils.valNull(entity.BillDetailsFK.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",BillDetailsFK= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.UsageCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(entity.UsageCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (loggerValue != oldValue)
                logger += ",UsageCharge= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.ServiceCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(entity.ServiceCharge?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (loggerValue != oldValue)
                logger += ",ServiceCharge= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.PostingChartUsageFK.ToString(), true);
            oldValue = Utils.valNull(entity.PostingChartUsageFK.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",PostingChartUsageFK= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.PostingServiceChartFK.ToString(), true);
            oldValue = Utils.valNull(entity.PostingServiceChartFK.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",PostingServiceChartFK= " + loggerValue;

            // UpdatedBy and UpdatedOn are compared like any other field. CreatedBy and CreatedOn
            // are never sent by an edit.
            loggerValue = Utils.valNull(VerificationLog.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            if (loggerValue != oldValue)
                logger += ",UpdatedBy= " + loggerValue;

            loggerValue = Utils.valNull(Utils.ToDateString(VerificationLog.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            if (loggerValue != oldValue)
                logger += ",UpdatedOn= " + loggerValue;

            loggerValue = Utils.valNull(VerificationLog.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (loggerValue != oldValue)
                logger += ",IsDeleted= " + loggerValue;

            // When no field differs, the method returns null, not an empty list, and makes no
            // database call, so callers must check for null.
            if (logger == "") return null;
            // Substring(1) removes the leading comma. For example, ",Notes= x,IsDeleted= 1"
            // becomes "Notes= x,IsDeleted= 1".
            return DTO.VerificationLog(await Utils.K("Sp_VerificationLog", logger.Substring(1), loggerColumn.Substring(1).Replace("=", "=N'")));
        }
        public static async Task<int> PostDeletedVerificationLog(VerificationLog VerificationLog) {
            await BusinessLogic.ValidateBeforePost(VerificationLog, Utils.CrudAction.Delete);
            string logger = "", loggerColumn = "";
            // The check runs only to block a delete when the row is missing, has a different
            // SysRowVersion or fails the ownership checks. Its returned row is not used
            // afterwards.
            var oldCopy = await CheckVerificationLogBeforePost(VerificationLog);
            loggerColumn = VerificationLog.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(loggerColumn)) loggerColumn = "NULL";
            logger += ",EntryID=" + loggerColumn;
            // The key fragment ",EntryID=" + id becomes "EntryID=N'" + id after the comma is cut
            // off and the Replace runs. The value returned by Utils.M is passed back unchanged.
            var i = await Utils.M("Sp_VerificationLog", logger.Substring(1).Replace("=", "=N'"));
            return i;
        }
        /// <summary>
        /// Shared guard for edit and delete. It throws when the EntryID matches no row or more than
        /// one, and throws when the stored SysRowVersion differs from the incoming one, so a stale
        /// copy cannot overwrite a newer row. The ownership branch runs only when both UpdatedBy
        /// and CreatedBy have values and they differ.
        /// </summary>
        private static async Task<VerificationLog> CheckVerificationLogBeforePost(VerificationLog VerificationLog) {
            var existing = await CRUD.VerificationLog(VerificationLog.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception(A.OTWB.B(1492669));
            var current = existing[0];
            if (current.SysRowVersion != VerificationLog.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            if (VerificationLog.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != VerificationLog.UpdatedBy.Value) {
                // If the config lookup for the updater returns any row, the stored row is returned
                // at once and the owner and rights checks are skipped.
                var configs = await DTO.Config(A.OTWB.B(14533) + VerificationLog.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return current;

                // Session values default to the text "null" when missing, so the query text is
                // still complete.
                var owners = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
                // Rights are checked only when the creator's user record exists, is active and is
                // not deleted. Otherwise the stored row is returned without this check. The method
                // throws when no rights row exists or its first cell equals a fixed value.
                if (owners != null && owners.Count > 0 && owners[0].IsActive && !owners[0].IsDeleted) {
                    var rights = await Utils.GetDTAsync(A.OTWB.B(1492892) + VerificationLog.UpdatedBy.Value.ToString()
                        + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == A.OTWB.B(1534))
                        throw new Exception(A.OTWB.B(1492988));
                }
            }
            return current;
        }
        /// <summary>
        /// Uses an empty filter with the default page number and page size, so it returns one page,
        /// not every row.
        /// </summary>
        public async static Task<List<VerificationLog>> GetVerificationLogs() {
            return DTO.VerificationLog(await Utils.V(ErpWeb.Services.Models.VerificationLog.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Returns a list even for a single key. An unknown EntryID gives an empty list, which
        /// CheckVerificationLogBeforePost treats as an error.
        /// </summary>
        public async static Task<List<VerificationLog>> VerificationLog(int EntryID) {
            return DTO.VerificationLog(await Utils.V("Select * From tClmVerificationLog Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each argument must be the word null, in any case, or parse as an int or a date, or the
        /// method throws. The original strings, not the parsed values, are then put into the query
        /// text. For example, "NULL" passes the check and is sent as "NULL".
        /// </summary>
        public async static Task<List<VerificationLog>> VerificationLogByDateAndType(string verifiedBy, string RelatedTransactionTypeFK,
            string dateFrom, string dateTo) {
            int i;
            if (verifiedBy.ToLower() != "null" && !int.TryParse(verifiedBy, out i)) {
                throw new Exception(A.OTWB.B(1806281));
            }

            if (RelatedTransactionTypeFK.ToLower() != "null" && !int.TryParse(RelatedTransactionTypeFK, out i)) {
                throw new Exception(A.OTWB.B(1807336));
            }

            if (dateFrom.ToLower() != "null" && !DateTime.TryParse(dateFrom, out _)) {
                throw new Exception(A.OTWB.B(1807451));
            }

            if (dateTo.ToLower() != "null" && !DateTime.TryParse(dateTo, out var date)) {
                throw new Exception(A.OTWB.B(1807532));
            }

            return DTO.VerificationLog(await Utils.V(
                A.OTWB.B(1807637) + verifiedBy + A.OTWB.B(1806605) + RelatedTransactionTypeFK + A.OTWB.B(1801629) + dateFrom + A.OTWB.B(1785901) + dateTo));
        }

        /// <summary>
        /// Passes the filter, page and page size unchanged to VerificationLog.ALL, which builds the
        /// query text.
        /// </summary>
        public async static Task<List<VerificationLog>> VerificationLogByFilter(string Filter, int page, int pagesize) {
            return DTO.VerificationLog(await Utils.V(ErpWeb.Services.Models.VerificationLog.ALL(Filter, page, pagesize)));
        }
    }
}
