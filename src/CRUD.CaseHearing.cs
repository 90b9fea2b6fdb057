/*
 * Edits, deletes and reads case hearing records, and every write is gated by a version and
 * ownership check. EditAsync and DeleteAsync first run BusinessLogic.ValidateBeforePost and then
 * VerifyCurrentVersion. VerifyCurrentVersion loads the stored row through the EntryID overload of
 * CaseHearing and throws on a missing row, a SysRowVersion mismatch or a refused cross-user edit.
 * EditAsync compares the stored row with the input field by field and sends only the changed
 * fields to Utils.K, keyed by EntryID. The read overloads all build query text, run it through
 * Utils.V and map the reader with DTO.CaseHearing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no compared field differs, so callers must treat
        /// null as nothing written. CreatedBy and CreatedOn are never compared here, so an edit
        /// cannot change them.
        /// </summary>
        public static async Task<List<CaseHearing>> EditAsync(CaseHearing ModelInput)
        {
            //// validate first
            await BusinessLogic.ValidateBeforePost(ModelInput, Utils.CrudAction.Edit);

            string updateparam = "", updateparam2 = "";
            string oldValString = "", newValString = "";
            // Must run before the comparisons: it rejects stale input and supplies the stored
            // values that every comparison below reads.
            CaseHearing OldVersionRecord = await CRUD.VerifyCurrentVersion(ModelInput);

            // EntryID goes only into the key string and never into the changed-field list, so the
            // key itself is not updated.
            newValString = Utils.valNull(ModelInput.EntryID.ToString(CultureInfo.InvariantCulture), true);
            updateparam += global::A.OTWB.B(1492638) + newValString;
            oldValString = Utils.valNull(OldVersionRecord.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            newValString = Utils.valNull(ModelInput.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as the strings valNull produces, so a field counts as changed
            // only when its text differs. InvariantCulture keeps numbers formatted the same under
            // any server culture.
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1654477) + newValString;
            // Dates are compared through ToDateString, so two DateTime values that format to the
            // same text are treated as unchanged and are not written.
            oldValString = Utils.valNull(Utils.ToDateString(OldVersionRecord.HearingStarted));
            newValString = Utils.valNull(Utils.ToDateString(ModelInput.HearingStarted));
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659226) + newValString;
            oldValString = Utils.valNull(Utils.ToDateString(OldVersionRecord.HearingEnded));
            newValString = Utils.valNull(Utils.ToDateString(ModelInput.HearingEnded));
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659294) + newValString;
            oldValString = Utils.valNull(OldVersionRecord.CaseHearingTypeFK.ToString(), true);
            newValString = Utils.valNull(ModelInput.CaseHearingTypeFK.ToString(), true);
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659368) + newValString;

            oldValString = Utils.valNull(OldVersionRecord.HearingRoomFK.ToString(CultureInfo.InvariantCulture), true);
            newValString = Utils.valNull(ModelInput.HearingRoomFK.ToString(CultureInfo.InvariantCulture), true);
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659444) + newValString;
            oldValString = Utils.valNull(Utils.ToDateString(OldVersionRecord.NextAdjournedDate));
            newValString = Utils.valNull(Utils.ToDateString(ModelInput.NextAdjournedDate));
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659520) + newValString;
            oldValString = Utils.valNull(OldVersionRecord.CaseInvitationFK.ToString(), true);
            newValString = Utils.valNull(ModelInput.CaseInvitationFK.ToString(), true);
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1659602) + newValString;
            oldValString = Utils.valNull(OldVersionRecord.UpdatedBy.ToString(), true);
            newValString = Utils.valNull(ModelInput.UpdatedBy.ToString(), true);
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1492412) + newValString;
            oldValString = Utils.valNull(Utils.ToDateString(OldVersionRecord.UpdatedOn));
            newValString = Utils.valNull(Utils.ToDateString(ModelInput.UpdatedOn));
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1492464) + newValString;
            oldValString = Utils.valNull(OldVersionRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValString = Utils.valNull(ModelInput.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!(oldValString == newValString))
                updateparam2 += global::A.OTWB.B(1492516) + newValString;
            // When nothing changed no query is sent. This check also keeps
            // updateparam2.Substring(2) below from throwing on an empty string.
            if (updateparam2 == "")
                return null;

            // Substring(2) and Substring(5) cut a fixed number of leading characters from each
            // accumulated string, and Replace rewrites the key text before it reaches Utils.K.
            // Whichever field is appended first must keep a prefix of that length.
            return DTO.CaseHearing(await Utils.K(global::A.OTWB.B(1659645), updateparam2.Substring(2), updateparam.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Returns the int that Utils.M yields. It throws before any delete when validation or
        /// VerifyCurrentVersion fails.
        /// </summary>
        public static async Task<int> DeleteAsync(CaseHearing ModelInput)
        {
            //// validate first
            await BusinessLogic.ValidateBeforePost(ModelInput, Utils.CrudAction.Delete);

            string updateparam = "";

            // The result is discarded; the call is made for the exceptions it raises on a missing,
            // stale or refused record.
            await CRUD.VerifyCurrentVersion(ModelInput);
            string newVal = ModelInput.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(newVal)) 
            { 
                newVal = global::A.OTWB.B(1525); 
            } 

            updateparam += global::A.OTWB.B(1492638) + newVal;

            return await Utils.M(global::A.OTWB.B(1659645), updateparam.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Throws unless exactly one stored row matches EntryID and its SysRowVersion equals the
        /// input's, so input based on an older copy cannot overwrite newer data. On success it
        /// returns the stored row used for comparison.
        /// </summary>
        public static async Task<CaseHearing> VerifyCurrentVersion(CaseHearing ModelInput)
        {
            List<CaseHearing> OldVersion = await CRUD.CaseHearing(ModelInput.EntryID);
            if (OldVersion == null || OldVersion.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            CaseHearing OldVersionRecord = OldVersion[0];
            if (!(OldVersionRecord.SysRowVersion == ModelInput.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. For example, editor 5 on a row created by 5 skips it, while editor 5 on
            // a row created by 9 enters it.
            if (ModelInput.UpdatedBy.HasValue && OldVersionRecord.CreatedBy.HasValue && OldVersionRecord.CreatedBy.Value != ModelInput.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + ModelInput.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row found by the query built from the editor's id returns early and
                // skips the creator and permission checks.
                if (config != null && config.Count > 0)
                    return OldVersionRecord;

                // Loads the creator's UserData with a query that also carries the session's user
                // id and session id, plus two arguments of 1.
                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldVersionRecord.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // The permission query runs only for an active creator that is not deleted. If the
                // creator is not found, inactive or deleted, the edit goes through without it.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + ModelInput.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldVersionRecord.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the query returns no table, no rows, or a first cell equal to
                    // the fixed OTWB.B(1534) text.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return OldVersionRecord;
        }
        public static async Task<List<CaseHearing>> CaseHearing()
        {
            List<CaseHearing> data = null;
            data = DTO.CaseHearing(await Utils.V(ErpWeb.Services.Models.CaseHearing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

            return data;

        }
        /// <summary>
        /// VerifyCurrentVersion uses this overload. EntryID is an int formatted with
        /// InvariantCulture, so only digits and a sign reach the query text.
        /// </summary>
        public static async Task<List<CaseHearing>> CaseHearing(int EntryID)
        {
            List<CaseHearing> data = null;
            data = DTO.CaseHearing(await Utils.V(global::A.OTWB.B(1659680) + EntryID.ToString(CultureInfo.InvariantCulture)));

            return data;

        }
        /// <summary>
        /// Each argument must either equal the OTWB.B(1525) text after ToLower or parse (EntryID as
        /// an int, Search as a DateTime); otherwise it throws before any query. The parsed values
        /// are discarded and the raw strings are concatenated, and a null argument throws
        /// NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<CaseHearing>> CaseHearingSearch(string EntryID, string Search)
        {
            List<CaseHearing> data = null;
            if ((EntryID.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(EntryID, out int Convert_EntryID)))
                throw new Exception(global::A.OTWB.B(1654843));
            if ((Search.ToLower() != global::A.OTWB.B(1525)) && (!DateTime.TryParse(Search, out DateTime Convert_Search)))
                throw new Exception(global::A.OTWB.B(1659789));
            data = DTO.CaseHearing(await Utils.V(global::A.OTWB.B(1659890) + EntryID + global::A.OTWB.B(1659148) + Search));

            return data;

        }
        public static async Task<List<CaseHearing>> CaseHearing(string sAsc, int PageNumber, int RowsPerPage)
        {
            List<CaseHearing> data = null;
            data = DTO.CaseHearing(await Utils.V(ErpWeb.Services.Models.CaseHearing.ALL(sAsc, PageNumber, RowsPerPage)));

            return data;

        }
        /// <summary>
        /// FieldName may hold only letters, digits, underscore, dot and square brackets, and this
        /// is checked before any query runs. Null is treated as empty, and empty passes. For
        /// example, "ch.[JudicialCaseFK]" passes and "Judicial Case" fails on the space.
        /// </summary>
        public static async Task<List<CaseHearing>> CaseHearing(string sAsc, string FieldName, int FieldValue, int PageNumber, int RowsPerPage)
        {
            if (!Regex.IsMatch(FieldName ?? "", @"^[A-Za-z0-9_\.\[\]]*$"))
                throw new ArgumentException("Invalid field name.", nameof(FieldName));

            List<CaseHearing> data = null;
            // FieldName and FieldValue are appended after the ALL text between two fixed OTWB.B
            // strings.
            data = DTO.CaseHearing(await Utils.V(ErpWeb.Services.Models.CaseHearing.ALL(sAsc, PageNumber, RowsPerPage) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));

            return data;

        }
    }
}
