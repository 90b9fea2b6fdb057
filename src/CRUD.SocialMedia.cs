using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using A;
using ErpWeb.Services.MyCode;
using System.Runtime.CompilerServices;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the integer result of Utils.M for the row matching ActiveRecord.EntryID.
        /// Validation and the GetSocialMedia check must complete first, so a stale or unauthorized
        /// record raises an exception before the delete is sent.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(SocialMedia ActiveRecord)

        {
            await BusinessLogic.ValidateBeforePost(ActiveRecord, Utils.CrudAction.Delete);
            string strSet = ""; string Delimiter = "";
            SocialMedia OldRecord = await GetSocialMedia(ActiveRecord);
            // The invariant culture keeps the id text independent of the server's locale settings.
            Delimiter = ActiveRecord.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Delimiter)) Delimiter = OTWB.B(1525);
            strSet = strSet + OTWB.B(1492638) + Delimiter;
            // Substring(5) removes the first five characters of the fragment added above. The
            // Replace then swaps one OTWB token for another before the condition reaches Utils.M.
            return await Utils.M(OTWB.B(2358119), strSet.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
        /// <summary>
        /// Reloads the stored row and returns it if the caller may change it. It throws when the
        /// lookup is null or does not hold exactly one row, for example zero rows after another
        /// delete. It also throws when SysRowVersion differs from the caller's copy. The user
        /// checks run only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        private static async System.Threading.Tasks.Task<SocialMedia> GetSocialMedia(SocialMedia ActiveRecord)
        {
            List<SocialMedia> _listOldRecord = await SocialMedia(ActiveRecord.EntryID);
            if ((_listOldRecord == null) || (_listOldRecord.Count != 1))
                throw new Exception(OTWB.B(1492669));
            SocialMedia OldRecord = _listOldRecord[0];
            if (!(OldRecord.SysRowVersion == ActiveRecord.SysRowVersion))
                throw new Exception(OTWB.B(1492740));
            if (ActiveRecord.UpdatedBy != null && OldRecord.CreatedBy != null && OldRecord.CreatedBy.Value != ActiveRecord.UpdatedBy.Value)
            {
                // If the updating user has matching Config rows, the remaining checks are skipped
                // and the record is returned.
                List<Config> _listConfig = await DTO.Config(OTWB.B(14533) + ActiveRecord.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (_listConfig == null || _listConfig.Count == 0)
                {
                    // Loads the creator's user data, filtered by the current session's user id and
                    // session id. If no row comes back, or the user is inactive or deleted, no
                    // relation check is made and the method returns normally.
                    List<UserData> _listUserData = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186)
                                        + OldRecord.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (_listUserData != null && _listUserData.Count > 0)
                    {
                        if (_listUserData[0].IsActive && !_listUserData[0].IsDeleted)
                        {
                            DataTable _dtRelation = await Utils.GetDTAsync(OTWB.B(1492892) + ActiveRecord.UpdatedBy.Value.ToString() + OTWB.B(2226)
                                                                        + OldRecord.CreatedBy.Value.ToString() + OTWB.B(1492969));
                            // Rejects the change when the relation query yields no row, or when
                            // its first cell equals the OTWB.B(1534) string.
                            if (_dtRelation == null || _dtRelation.Rows.Count == 0 || _dtRelation.Rows[0][0].ToString() == OTWB.B(1534))
                            {
                                throw new Exception(OTWB.B(1492988));
                            }
                            _dtRelation = null;
                        }
                    }
                    _listConfig = null; _listUserData = null;
                }
            }
            // FromResult wraps a value that is already computed, so awaiting it returns OldRecord
            // at once.
            return await System.Threading.Tasks.Task.FromResult(OldRecord);
        }
        /// <summary>
        /// Returns whatever DTO maps from the id query. Callers such as GetSocialMedia enforce the
        /// exactly-one-row rule themselves.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMedia(int EntryID)
        {
            var _ds = await Utils.V(OTWB.B(2358154) + EntryID.ToString(CultureInfo.InvariantCulture));
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }
        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMediaByName(string strWhere)
        {
            // Text longer than 250 characters is refused unless its lowercase form equals the
            // OTWB.B(1525) string. A null strWhere throws at ToLower.
            if ((strWhere.ToLower() != OTWB.B(1525)) && (strWhere.Length > 250)) throw new Exception(OTWB.B(2358263));
            // SingleQuotesExceptNull quotes the text before it is appended to the query.
            var _ds = await Utils.V(OTWB.B(2358388) + Utils.SingleQuotesExceptNull(strWhere));
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }
        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMedia(
              string strWhere, int page, int sortColumn, string sortOrder)
        {
            // Only "DESC", in any letter case and with surrounding spaces trimmed, gives " DESC".
            // Anything else, including null, gives " ASC". For example, " desc " becomes " DESC"
            // and "Descending" becomes " ASC".
            string _sortOrder = string.Equals(sortOrder?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC";
            // ALL receives the filter, page and sortColumn. The direction is appended straight
            // after its output.
            var _ds = await Utils.V(ErpWeb.Services.Models.SocialMedia.ALL(strWhere, page, sortColumn) + _sortOrder);
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }
        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMedia(
            string strWhere, int page, int sortColumn)
        {
            // Same as the overload above, but no direction is appended.
            var _ds = await Utils.V(ErpWeb.Services.Models.SocialMedia.ALL(strWhere, page, sortColumn));
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }
        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMedia(
            string strWhere, string sortOrder, int sortColumn, int page, int pageSize)
        {
            // Unlike the other overload, sortOrder is not trimmed, so " DESC" falls to "ASC". No
            // leading space is added here because the OTWB fragments supply the separators.
            string _sortOrder = string.Equals(sortOrder, "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
            // ALL gets page and pageSize. The direction and then the column number follow behind
            // two OTWB fragments.
            var _ds = await Utils.V(ErpWeb.Services.Models.SocialMedia.ALL(strWhere, page, pageSize) + OTWB.B(1493668) + _sortOrder + OTWB.B(1493675) + sortColumn.ToString(CultureInfo.InvariantCulture));
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }

        public static async System.Threading.Tasks.Task<List<SocialMedia>> SocialMedia()
        {
            // Empty filter plus the default page number and page size.
            var _ds = await Utils.V(ErpWeb.Services.Models.SocialMedia.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<SocialMedia> _listSocialMedia = DTO.SocialMedia(_ds);
            return await System.Threading.Tasks.Task.FromResult(_listSocialMedia);
        }

        /// <summary>
        /// Builds four parallel strings, one field at a time: the column list, the value list, a
        /// set list, and a match condition made only from SocialMediaFK and AccountName. All four
        /// go to Utils.I, and the resulting reader is mapped to a list of accounts.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SocialMediaAccount>> Insert(SocialMediaAccount ActiveRecord)
        {
            await BusinessLogic.ValidateBeforePost(ActiveRecord, Utils.CrudAction.Create);
            string strFields = ""; string strValues = ""; string strSet = ""; string strWhere = ""; string strValue = "";
            // The two-argument valNull form with true is used here only for numeric values
            // (SocialMediaFK, CreatedBy). Text and date fields use the one-argument form.
            strValue = Utils.valNull(ActiveRecord.SocialMediaFK.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + OTWB.B(2358513) + strValue;
            // Every value is prefixed with the OTWB.B(2226) separator. The value list must stay in
            // the same order as strFields because the lists are positional.
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(2358556);
            strSet = strSet + OTWB.B(2358587) + strValue;
            strValue = Utils.valNull(ActiveRecord.AccountName);
            strWhere = strWhere + OTWB.B(1858303) + strValue;
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1858342);
            strSet = strSet + OTWB.B(1858369) + strValue;
            strValue = Utils.valNull(ActiveRecord.AccountUrl);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(2358624);
            strSet = strSet + OTWB.B(2358649) + strValue;
            strValue = Utils.valNull(ActiveRecord.FirstName);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(2245510);
            strSet = strSet + OTWB.B(2245533) + strValue;
            strValue = Utils.valNull(ActiveRecord.LastName);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(2245462);
            strSet = strSet + OTWB.B(2245483) + strValue;
            strValue = Utils.valNull(Utils.ToDateString(ActiveRecord.BirthDate));
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(2358680);
            strSet = strSet + OTWB.B(2358703) + strValue;
            strValue = Utils.valNull(ActiveRecord.Password);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1506853);
            strSet = strSet + OTWB.B(1506874) + strValue;
            strValue = Utils.valNull(ActiveRecord.Notes);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1493949);
            strSet = strSet + OTWB.B(1493964) + strValue;
            strValue = Utils.valNull(ActiveRecord.CreatedBy.ToString(), true);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1492285);
            strSet = strSet + OTWB.B(1492308) + strValue;
            strValue = Utils.valNull(Utils.ToDateString(ActiveRecord.CreatedOn));
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1492337);
            strSet = strSet + OTWB.B(1492360) + strValue;
            // The last three columns take fixed OTWB values instead of values from ActiveRecord.
            strValue = OTWB.B(1525);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1492389);
            strSet = strSet + OTWB.B(1492412) + strValue;
            strValue = OTWB.B(1525);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1492441);
            strSet = strSet + OTWB.B(1492464) + strValue;
            strValue = OTWB.B(1534);
            strValues = strValues + OTWB.B(2226) + strValue;
            strFields += OTWB.B(1492493);
            strSet = strSet + OTWB.B(1492516) + strValue;
            // Substring(2) strips the leading separator from each list, and Substring(5) strips
            // the start of the condition, before the call to Utils.I.
            SqlDataReader _reader = await Utils.I(OTWB.B(2358732), strFields.Substring(2), strValues.Substring(2), strSet.Substring(2), strWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.SocialMediaAccount(_reader);
        }
    }
}
