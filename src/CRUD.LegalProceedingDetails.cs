/*
 * Reads, searches, edits and deletes rows of legalservices.LegalProceedingDetails as part of the
 * partial CRUD class. Update and Delete first run BusinessLogic.ValidateBeforePost and then
 * CheckOldRecord. CheckOldRecord reloads the row by EntryID, rejects a stale SysRowVersion and,
 * when the editor is not the creator, checks group membership before anything is written. Update
 * sends only the columns whose rendered value differs from the stored one. The read and search
 * overloads build a SELECT, pass it to V and map the reader with DTO.LegalProceedingDetails.
 */
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Update

        /// <summary>
        /// Returns null without writing when no compared column changed; otherwise it returns the
        /// list mapped from what K returns. Each column is rendered from C and from the stored row
        /// with the same helpers, and only the ones that differ join LogText. The comparison is on
        /// strings, so a null UpdatedBy renders as an empty string before valNull.
        /// </summary>
        public static async Task<List<LegalProceedingDetails>> Update(LegalProceedingDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Edit);
            string LogText = "";
            string WhereString = "";
            string cv = "", ov = "";
            // Throws when the row is gone, when SysRowVersion no longer matches, or when a
            // non-creator lacks permission; the returned row is the baseline for every comparison
            // below.
            var old = await CheckOldRecord(C);
            // EntryID only identifies the row: it goes into WhereString, never into LogText.
            cv = valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true); WhereString = WhereString + MyCode.Logger.Seperator + "EntryID=" + cv;
            cv = valNull(C.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);ov = valNull(old.LegalProceedingFK.ToString(CultureInfo.InvariantCulture), true);if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "LegalProceedingFK=" + cv;
            cv = valNull(ToDateString(C.HearingDate));ov = valNull(ToDateString(old.HearingDate));if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "HearingDate=" + cv;
            cv = valNull(ToDateString(C.NextAdjournedDate));ov = valNull(ToDateString(old.NextAdjournedDate));if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "NextAdjournedDate=" + cv;
            cv = valNull(C.IsConcluded.ToString(CultureInfo.InvariantCulture), true);ov = valNull(old.IsConcluded.ToString(CultureInfo.InvariantCulture), true);if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "IsConcluded=" + cv;
            cv = valNull(C.Notes);ov = valNull(old.Notes);if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "Notes=" + cv;
            cv = valNull(C.UpdatedBy.ToString(), true);ov = valNull(old.UpdatedBy.ToString(), true);if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "UpdatedBy=" + cv;
            cv = valNull(ToDateString(C.UpdatedOn));ov = valNull(ToDateString(old.UpdatedOn));if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "UpdatedOn=" + cv;
            cv = valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);ov = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);if (cv != ov) LogText = LogText + MyCode.Logger.Seperator + "IsDeleted=" + cv;
            // Empty LogText means nothing differs, so callers must handle a null result.
            if (LogText == "") return null;
            // Both strings start with a Seperator, which Substring strips. Any later separators in
            // WhereString become "' and "; with only the EntryID term present, nothing is
            // replaced.
            var dr = await MyCode.Utils.K("legalservices.LegalProceedingDetails", LogText.Substring(MyCode.Logger.Seperator.Length), WhereString.Substring(MyCode.Logger.Seperator.Length).Replace(MyCode.Logger.Seperator, "' and "));
            return (DTO.LegalProceedingDetails(dr));
        }

        #endregion

        #region Delete

        /// <summary>
        /// Returns the integer from M. The stored row is loaded only for its checks: a stale
        /// SysRowVersion or a failed permission test throws before M is called.
        /// </summary>
        public static async Task<int> Delete(LegalProceedingDetails C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Delete);
            string WhereString = "";
            string cv = "";
            var old = await CheckOldRecord(C);
            cv = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cv)) cv = "null";
            WhereString = WhereString + MyCode.Logger.Seperator + "EntryID=" + cv;
            return await MyCode.Utils.M("legalservices.LegalProceedingDetails", WhereString.Substring(MyCode.Logger.Seperator.Length).Replace(MyCode.Logger.Seperator, "' and "));
        }

        #endregion

        #region Check Old Record

        /// <summary>
        /// Loads the stored row and enforces the rules shared by Update and Delete. Exactly one row
        /// must come back for C.EntryID, and its SysRowVersion must equal C's. The permission
        /// branch runs only when UpdatedBy and the stored CreatedBy are both set and differ, so a
        /// creator editing their own row skips it.
        /// </summary>
        private static async Task<LegalProceedingDetails> CheckOldRecord(LegalProceedingDetails C)
        {
            var list = await CRUD.LegalProceedingDetails(C.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Can't find old record");
            var old = list[0];
            if (old.SysRowVersion != C.SysRowVersion) throw new Exception("The row you are updating has been changed by another user");
            if (C.UpdatedBy != null && old.CreatedBy != null && old.CreatedBy != C.UpdatedBy)
            {
                // A non-empty result means the editor belongs to a group with IsSystemAdmin=1,
                // which skips the remaining checks.
                var user = await DTO.Config($"Select * from Dev.UserGroups join Dev.UserGroupMembers on Dev.UserGroupMembers.UserGroupID=Dev.UserGroups.UserGroupKey where UserEntryID=" + C.UpdatedBy.Value.ToString() + @" And IsSystemAdmin=1");
                if (user == null || user.Count == 0)
                {
                    // Looks up the creator's membership using the session's user entry ID and
                    // session ID, each falling back to "null" when missing. Only an active, not
                    // deleted row leads to the final check; otherwise the old record is returned
                    // without throwing.
                    var User = await DTO.UserData($@" Select IsActive,IsDeleted,EmailVerified,(
 Dev.UserGroupMembers.RecordPermission) As RecordPermission from Dev.UserGroupMembers 
 join Dev.Users on Dev.Users.EntryID=Dev.UserGroupMembers.UserGroupKey 
 where UserGroupID = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' And SessionKey = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' And UserEntryID=" + old.CreatedBy.Value.ToString() + @" And ApplicationID = " + 1 + " And UserGroupType = " + 1);
                    if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                    {
                        // Needs a row linking the editor to the creator where UserGroupKey equals
                        // UserGroupID. No row, or a first column equal to ObjGlobal.SearchMode,
                        // rejects the change.
                        var dt = await MyCode.Utils.GetDTAsync("select top 1 UserGroupKey from CYRELIO.dev.UserGroupMembers where UserGroupID = " + C.UpdatedBy.Value.ToString() + " And UserEntryID = " + old.CreatedBy.Value.ToString() + " and UserGroupKey = UserGroupID", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == ObjGlobal.SearchMode) throw new Exception("You are not authorized to do this operation");
                    }
                }
            }
            return old;
        }

        #endregion

        #region Get

        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(int EntryID)
        {
            var dr = await MyCode.Utils.V(@"select * from legalservices.LegalProceedingDetails  Where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion

        #region ListAll

        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails()
        {
            // Passes an empty key with the page number and page size defaults to ALL and runs the
            // resulting SQL as is.
            var dr = await MyCode.Utils.V(Models.LegalProceedingDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion

        #region Search

        /// <summary>
        /// Both arguments are strings so that "null", in any case, selects an IS NULL test or an
        /// unquoted null. Otherwise IsConcluded1 must parse as an int, e.g. "1" gives
        /// IsConcluded=1, and HearingDate1 must parse as a DateTime. Either failure throws before
        /// any query runs.
        /// </summary>
        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(string IsConcluded1, string HearingDate1)
        {
            if (IsConcluded1.ToLower() != "null" && !int.TryParse(IsConcluded1, out int b)) throw new Exception("Invalid value for bool IsConcluded");
            if (HearingDate1.ToLower() != "null" && !DateTime.TryParse(HearingDate1, out DateTime Date1)) throw new Exception("Date1 in between filter invalid");

            // HearingDate1 goes through SingleQuotesExceptNull and is used with >=, so the lower
            // bound is inclusive and is always combined by AND with the IsConcluded test.
            var dr = await MyCode.Utils.V(@"SELECT * FROM legalservices.LegalProceedingDetails WHERE IsConcluded" + (IsConcluded1.ToLower() == "null" ? " IS NULL" : "=" + IsConcluded1) + " AND HearingDate>=" + MyCode.Utils.SingleQuotesExceptNull(HearingDate1));
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion

          #region Search By Keyword

        /// <summary>
        /// Uses the same query builder as ListAll, but with a caller-supplied key and the two sort
        /// integers in its second and third positions.
        /// </summary>
        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(string key, int sortType, int sortCol)
        {
            var dr = await MyCode.Utils.V(Models.LegalProceedingDetails.ALL(key, sortType, sortCol));
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion

          #region Search By Keyword With Filter

        /// <summary>
        /// The filter text is appended unchanged after the ALL query, but only when
        /// IsFilterCondition accepts it; otherwise the method throws and no query runs.
        /// </summary>
        public static async Task<List<LegalProceedingDetails>> LegalProceedingDetails(string key, int sortType, int sortCol, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(Models.LegalProceedingDetails.ALL(key, sortType, sortCol) + filter);
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion

            #region Search By Keyword


        /// <summary>
        /// LegalProceedingFK must be "null" in any case or a long in invariant culture. Parsing and
        /// then reformatting normalizes the value, so "0042" becomes 42 and "+7" becomes 7.
        /// sortType and sortCol go to ALL, while orderCol is appended after the where clause as the
        /// ORDER BY column number.
        /// </summary>
        public static async Task<List<LegalProceedingDetails>> SearchByLegalProceedingFK(string key, string LegalProceedingFK, int orderCol, int sortType, int sortCol)
        {
            string fkValue;
            if (string.Equals(LegalProceedingFK, "null", StringComparison.OrdinalIgnoreCase)) fkValue = "null";
            else if (long.TryParse(LegalProceedingFK, NumberStyles.Integer, CultureInfo.InvariantCulture, out long fk)) fkValue = fk.ToString(CultureInfo.InvariantCulture);
            else throw new Exception("Invalid value for LegalProceedingFK");
            var dr = await MyCode.Utils.V(Models.LegalProceedingDetails.ALL(key, sortType, sortCol) + " where LegalProceedingFK = " + fkValue + " order by " + orderCol.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LegalProceedingDetails(dr);
        }

        #endregion  
    }
}
