/*
 * Reads, deletes and updates BackupCall rows by joining A.OTWB.B results with caller values and
 * passing the text to Utils.V, Utils.M or Utils.K. Readers are turned into lists by
 * DTO.BackupCall. Delete and Post both call GetOriginal first. GetOriginal reloads the stored row,
 * compares SysRowVersion and applies the cross-user rules, throwing before anything is changed.
 * Post then sends only the columns whose rendered value differs from the stored one. BackupCallRO
 * checks each string argument before splicing it into the command.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ALL

        public static async Task<List<BackupCall>> BackupCall()
        {
            // Uses an empty filter with the default page number and page size.
            var dr = await Utils.V(ErpWeb.Services.Models.BackupCall.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BackupCall(dr);
        }

        public static async Task<List<BackupCall>> BackupCall(string filterExpression, int pageNumber,
            int pageSize)
        {
            var dr = await Utils.V(ErpWeb.Services.Models.BackupCall.ALL(filterExpression, pageNumber, pageSize));

            return DTO.BackupCall(dr);
        }

        public static async Task<List<BackupCall>> BackupCall(string filterExpression, string orderColumn,
            int orderDirection, int pageNumber, int pageSize)
        {
            // orderColumn must be non-null and made only of letters, digits, underscore, dot and
            // square brackets, such as "[CallTime]" or "dbo.CallTime". Anything else, including an
            // empty string, throws ArgumentException before any command is built.
            if (orderColumn == null || !Regex.IsMatch(orderColumn, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid order column.", nameof(orderColumn));
            }

            // The order direction is appended as its invariant integer text; its range is not
            // checked here.
            var cmd = ErpWeb.Services.Models.BackupCall.ALL(filterExpression, pageNumber, pageSize)
                + global::A.OTWB.B(1493668) + orderColumn
                + global::A.OTWB.B(1493675) + orderDirection.ToString(CultureInfo.InvariantCulture);

            var dr = await Utils.V(cmd);

            return DTO.BackupCall(dr);
        }

        #endregion ALL

        #region BackupCall

        public static async Task<List<BackupCall>> BackupCall(int entryID)
        {
            // entryID is appended as invariant-culture digits.
            var cmd = global::A.OTWB.B(2336705) + entryID.ToString(CultureInfo.InvariantCulture);

            var dr = await Utils.V(cmd);

            return DTO.BackupCall(dr);
        }

        #endregion BackupCall

        #region BackupCallRO

        public static async Task<List<BackupCall>> BackupCallRO(
            string garvaliaDeviceFK, string callerName, string calledNumber,
            string calledContactFK, string callTypeFK, string callTime
        )
        {
            // The TryParse results are only tested. The parsed values are discarded and the
            // original strings go into the command.
            int intValue;
            decimal numberValue;
            DateTime dateValue;

            // Each check lowers the argument and compares it with the same A.OTWB.B(1525) result,
            // which exempts that one value from parsing. A null argument throws at ToLower.
            if (garvaliaDeviceFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(garvaliaDeviceFK, out intValue))
            {
                throw new System.Exception(global::A.OTWB.B(2281287));
            }

            // callerName is only length-checked; more than 250 characters throws.
            if (callerName.ToLower() != global::A.OTWB.B(1525) && callerName.Length > 250)
            {
                throw new System.Exception(global::A.OTWB.B(2336812));
            }

            // Only calledNumber also accepts null or empty. It parses in invariant culture with
            // just a leading sign and a decimal point allowed, so "-12.5" passes while "1,200" or
            // "1e3" throws.
            if (!string.IsNullOrEmpty(calledNumber) && calledNumber.ToLower() != global::A.OTWB.B(1525)
                && !decimal.TryParse(calledNumber, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture, out numberValue))
            {
                throw new System.Exception("The called number must be numeric.");
            }

            if (calledContactFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(calledContactFK, out intValue))
            {
                throw new System.Exception(global::A.OTWB.B(2336937));
            }

            if (callTypeFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(callTypeFK, out intValue))
            {
                throw new System.Exception(global::A.OTWB.B(2337038));
            }

            // callTime is parsed with the current culture, so which date texts pass depends on the
            // server's locale.
            if (callTime.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(callTime, out dateValue))
            {
                throw new System.Exception(global::A.OTWB.B(2337129));
            }

            // Only callerName goes through SingleQuotesExceptNull. The other arguments are spliced
            // in exactly as given, which is why they are checked above.
            var cmd = global::A.OTWB.B(2337218) + garvaliaDeviceFK
                + global::A.OTWB.B(2337333) + Utils.SingleQuotesExceptNull(callerName)
                + global::A.OTWB.B(2337408) + calledNumber
                + global::A.OTWB.B(2337495) + calledContactFK
                + global::A.OTWB.B(2337586) + callTypeFK
                + global::A.OTWB.B(2337667) + callTime;

            var dr = await Utils.V(cmd);

            return DTO.BackupCall(dr);
        }

        #endregion BackupCallRO

        #region Delete BackupCall

        public static async Task<int> Delete(BackupCall bc)
        {

            //Init variables
            var kv = "";
            var keyVal = global::A.OTWB.B(1525);

            await BusinessLogic.ValidateBeforePost(bc, Utils.CrudAction.Delete);

                // The return value is not kept. The call is made for its checks, which throw on a
                // missing row, a stale SysRowVersion or a refused cross-user change before Utils.M
                // runs.
                await GetOriginal(bc);

                keyVal = bc.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(keyVal))
                {
                    keyVal = global::A.OTWB.B(1525);
                }

                kv = kv + global::A.OTWB.B(1492638) + keyVal;

                // Returns the count from Utils.M, after the same Substring(5) and Replace
                // treatment of kv that Post uses.
                return await Utils.M(global::A.OTWB.B(2336672),
                    kv.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #endregion Delete BackupCall

        #region Post Put BackupCall

        /// <summary>
        /// Simple post or put without any audit trail.
        /// </summary>
        /// <param name="bc"></param>
        /// <returns></returns>
        public static async Task<List<BackupCall>> Post(BackupCall bc)
        {
            await BusinessLogic.ValidateBeforePost(bc, Utils.CrudAction.Edit);

            //Init variables
            var cmd = "";
            var kv = "";

            // GetOriginal runs before any comparison, so a stale or refused edit throws before cmd
            // is built, and its result is the baseline for every AddChange.
            var oldBackupCall = await GetOriginal(bc);

            // Appends the column fragment and the new value only when the two rendered strings
            // differ. Comparison is on text, so values that valNull and ToDateString render
            // identically count as unchanged.
            void AddChange(string current, string original, string column)
            {
                if (current != original)
                {
                    cmd = cmd + column + current;
                }
            }

            kv = kv + global::A.OTWB.B(1492638)
                + Utils.valNull(bc.EntryID.ToString(CultureInfo.InvariantCulture), true);

            AddChange(Utils.valNull(bc.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldBackupCall.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(2281033));
            AddChange(Utils.valNull(bc.CallerName),
                Utils.valNull(oldBackupCall.CallerName),
                global::A.OTWB.B(2336147));
            AddChange(Utils.valNull(bc.CalledNumber.ToString(), true),
                Utils.valNull(oldBackupCall.CalledNumber.ToString(), true),
                global::A.OTWB.B(2336248));
            AddChange(Utils.valNull(bc.CalledContactFK.ToString(), true),
                Utils.valNull(oldBackupCall.CalledContactFK.ToString(), true),
                global::A.OTWB.B(2336365));
            AddChange(Utils.valNull(bc.CallTypeFK.ToString(), true),
                Utils.valNull(oldBackupCall.CallTypeFK.ToString(), true),
                global::A.OTWB.B(2336468));
            AddChange(Utils.valNull(Utils.ToDateString(bc.CallTime)),
                Utils.valNull(Utils.ToDateString(oldBackupCall.CallTime)),
                global::A.OTWB.B(2336553));
            // UpdatedBy and UpdatedOn are compared like data fields, so they are written only when
            // the caller changed them. CreatedBy and CreatedOn are never sent.
            AddChange(Utils.valNull(bc.UpdatedBy.ToString(), true),
                Utils.valNull(oldBackupCall.UpdatedBy.ToString(), true),
                global::A.OTWB.B(1492412));
            AddChange(Utils.valNull(Utils.ToDateString(bc.UpdatedOn)),
                Utils.valNull(Utils.ToDateString(oldBackupCall.UpdatedOn)),
                global::A.OTWB.B(1492464));
            AddChange(Utils.valNull(bc.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                Utils.valNull(oldBackupCall.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                global::A.OTWB.B(1492516));
            AddChange(Utils.valNull(bc.CallDurationSeconds.ToString(), true),
                Utils.valNull(oldBackupCall.CallDurationSeconds.ToString(), true),
                global::A.OTWB.B(2336623));

            // When no column differs, nothing is sent and null is returned rather than an empty
            // list.
            if (cmd == "")
            {
                return null;
            }

            // cmd loses its first two characters and kv its first five before they go to Utils.K
            // with the same table fragment Delete uses.
            var dr = await Utils.K(global::A.OTWB.B(2336672), cmd.Substring(2),
                kv.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.BackupCall(dr);
        }

        public static async Task<BackupCall> GetOriginal(BackupCall bc)
        {
            // The stored row is loaded by EntryID. The checks below throw unless exactly one row
            // comes back and the caller's SysRowVersion still matches it.
            var oldBc = await CRUD.BackupCall(bc.EntryID);

                //One update at a time, please!!!
                if (oldBc == null || oldBc.Count != 1)
            {
                throw (new System.Exception(global::A.OTWB.B(1492669)));
            }

            var oldBackupCall = oldBc[0];

            //Check SysRowVersion - update!!!!
            if (oldBackupCall.SysRowVersion != bc.SysRowVersion)
            {
                throw (new System.Exception(global::A.OTWB.B(1492740)));
            }

            // Cross-user checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (bc.UpdatedBy.HasValue && oldBackupCall.CreatedBy.HasValue
                && (oldBackupCall.CreatedBy.Value != bc.UpdatedBy.Value))
            {
                var contactUpdatedBy = await DTO.Config(global::A.OTWB.B(14533)
                    + bc.UpdatedBy.Value + global::A.OTWB.B(14705));

                    // Any config row for the updating user ends the checks and returns the stored
                    // row.
                    if (contactUpdatedBy != null && contactUpdatedBy.Count > 0)
                {
                    return oldBackupCall;
                };

                var user = await DTO.UserData(global::A.OTWB.B(393123)
                    + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186)
                    + oldBackupCall.CreatedBy.Value
                    + global::A.OTWB.B(16452)
                    + 1
                    + global::A.OTWB.B(16477)
                    + 1);

                // If the creator lookup finds nobody, or only an inactive or deleted user, no
                // further check runs and the stored row is returned.
                if (user != null && user.Count > 0 && user[0].IsActive 
                    && !user[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + bc.UpdatedBy.Value + global::A.OTWB.B(2226) + oldBackupCall.CreatedBy.Value + global::A.OTWB.B(1492969));
                    // A missing row, or a first column equal to the A.OTWB.B(1534) result, refuses
                    // the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new System.Exception(global::A.OTWB.B(1492988));
                    }
                    dt = null;
                };
            }
            return oldBackupCall;
        }

        #endregion Post Put BackupCall
    }
}
