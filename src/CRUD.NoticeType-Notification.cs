/*
 * Edits, deletes and reads NoticeType rows, and passes notification recipient lists on. SQL text
 * is built from OTWB.B strings and model values, handed to Utils helpers, and the readers are
 * turned into lists by DTO. UpdateNoticeType and DeleteNoticeType validate with
 * BusinessLogic.ValidateBeforePost, then call LoadNoticeTypeForChange, which reloads the row,
 * checks SysRowVersion and may require a permission before writing. The read overloads differ in
 * how the WHERE text, paging and trailing text are put together.
 */
using ErpWeb.Services.MyCode;
using A;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Compares NoticeTypeName, UpdatedBy, UpdatedOn and IsDeleted between the incoming object
        /// and the stored row, and appends only the changed ones to updatedData. NoticeTypeNameText
        /// and NoticeTypeNameAsLoadedText are reused as scratch values for every field, not just
        /// the name.
        /// </summary>
        public async static Task<List<NoticeType>> UpdateNoticeType(NoticeType _NoticeType)
        {
            string updatedData = "";
            string tblLogKeyField;
            string NoticeTypeNameText;
            string NoticeTypeNameAsLoadedText;
            NoticeType _NoticeTypeAsLoaded;
            await BusinessLogic.ValidateBeforePost(_NoticeType, Utils.CrudAction.Edit);
            updatedData = "";
            tblLogKeyField = "";
            NoticeTypeNameText = "";
            NoticeTypeNameAsLoadedText = "";
            // Throws when the row is missing, was changed since the caller read it, or the caller
            // lacks permission, so nothing below runs in those cases.
            _NoticeTypeAsLoaded = await LoadNoticeTypeForChange(_NoticeType);

            // tblLogKeyField holds the EntryID key text. Its first five characters are dropped by
            // Substring(5) before it is passed to Utils.K.
            NoticeTypeNameText = Utils.valNull(_NoticeType.EntryID.ToString(CultureInfo.InvariantCulture), true); tblLogKeyField += OTWB.B(1492638) + NoticeTypeNameText;

            NoticeTypeNameText = Utils.valNull(_NoticeType.NoticeTypeName); NoticeTypeNameAsLoadedText = Utils.valNull(_NoticeTypeAsLoaded.NoticeTypeName); if (NoticeTypeNameText != NoticeTypeNameAsLoadedText) updatedData += OTWB.B(2771179) + NoticeTypeNameText;
            NoticeTypeNameText = Utils.valNull(_NoticeType.UpdatedBy.ToString(), true); NoticeTypeNameAsLoadedText = Utils.valNull(_NoticeTypeAsLoaded.UpdatedBy.ToString(), true); if (NoticeTypeNameText != NoticeTypeNameAsLoadedText) updatedData += OTWB.B(1492412) + NoticeTypeNameText;
            NoticeTypeNameText = Utils.valNull(Utils.ToDateString(_NoticeType.UpdatedOn)); NoticeTypeNameAsLoadedText = Utils.valNull(Utils.ToDateString(_NoticeTypeAsLoaded.UpdatedOn)); if (NoticeTypeNameText != NoticeTypeNameAsLoadedText) updatedData += OTWB.B(1492464) + NoticeTypeNameText;
            NoticeTypeNameText = Utils.valNull(_NoticeType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); NoticeTypeNameAsLoadedText = Utils.valNull(_NoticeTypeAsLoaded.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (NoticeTypeNameText != NoticeTypeNameAsLoadedText) updatedData += OTWB.B(1492516) + NoticeTypeNameText;

            // Returns null, not an empty list, when no compared field differs. CreatedBy and
            // CreatedOn are never compared.
            if (updatedData == "") return null;
            // Substring(2) drops the first two characters of the first appended segment before the
            // change list is sent.
            SqlDataReader reader = await Utils.K(OTWB.B(2771218), updatedData.Substring(2), tblLogKeyField.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.NoticeType(reader);
        }

        public async static Task<int> DeleteNoticeType(NoticeType _NoticeType)
        {
            string esql = "";
            await BusinessLogic.ValidateBeforePost(_NoticeType, Utils.CrudAction.Delete);
            esql = "";
            // The loaded row is kept only for its side effect: the load throws on a missing, stale
            // or unpermitted row before Utils.M runs.
            NoticeType _NoticeTypeAsLoaded = await LoadNoticeTypeForChange(_NoticeType);
            string entryID = _NoticeType.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(entryID)) entryID = OTWB.B(1525);
            esql += OTWB.B(1492638) + entryID;
            int returnvalue = await Utils.M(OTWB.B(2771218), esql.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return returnvalue;
        }

        /// <summary>
        /// Follows the same steps as CheckBeforeChange, with every literal taken from OTWB.B:
        /// exactly one row by EntryID, a matching SysRowVersion, and a permission check only when
        /// the updater is not the creator.
        /// </summary>
        private async static Task<NoticeType> LoadNoticeTypeForChange(NoticeType _NoticeType)
        {
            List<NoticeType> noticeTypes = await NoticeType(_NoticeType.EntryID);
            if (noticeTypes == null || noticeTypes.Count != 1)
                throw new Exception(OTWB.B(1492669));
            NoticeType noticeTypeAsLoaded = noticeTypes[0];
            if (noticeTypeAsLoaded.SysRowVersion != _NoticeType.SysRowVersion)
                throw new Exception(OTWB.B(1492740));
            if (_NoticeType.UpdatedBy.HasValue && noticeTypeAsLoaded.CreatedBy.HasValue && noticeTypeAsLoaded.CreatedBy.Value != _NoticeType.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + _NoticeType.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A matching Config row returns at once, skipping the user and permission lookups.
                if (configs != null && configs.Count > 0) return noticeTypeAsLoaded;
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525))
                        + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                        + OTWB.B(393186) + noticeTypeAsLoaded.CreatedBy.Value.ToString()
                        + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the session user lookup finds an active,
                // undeleted row; otherwise the loaded row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + _NoticeType.UpdatedBy.Value.ToString() + OTWB.B(2226)
                            + noticeTypeAsLoaded.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when there is no permission row, or when its first column equals the
                    // OTWB.B(1534) string.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }
            return noticeTypeAsLoaded;
        }

        public async static Task<List<NoticeType>> NoticeType()
        {
            // Default page with an empty WHERE text.
            SqlDataReader reader = await Utils.V(Models.NoticeType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoticeType(reader);
        }

        public async static Task<List<NoticeType>> NoticeType(int NoticeTypeID)
        {
            // The id is formatted with the invariant culture so the SQL digits don't depend on the
            // server locale.
            SqlDataReader reader = await Utils.V(OTWB.B(2771251) + NoticeTypeID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoticeType(reader);
        }

        public async static Task<List<NoticeType>> NoticeTypeLike(string likeString)
        {
            // A null likeString throws at ToLower before any query. Texts longer than 150
            // characters throw unless their lower-cased form equals the OTWB.B(1525) string.
            if((likeString.ToLower() != OTWB.B(1525)) && (likeString.Length > 150))
                throw new Exception(OTWB.B(2771312));
            // The value is quoted by Utils.SingleQuotesExceptNull before it is appended.
            SqlDataReader reader = await Utils.V(OTWB.B(2771435) + Utils.SingleQuotesExceptNull(likeString));
            return DTO.NoticeType(reader);
        }

        public async static Task<List<NoticeType>> NoticeType(string WhereCondition, int pageSize, int startFromPageNo)
        {
            // The signature takes pageSize before startFromPageNo, but ALL receives the page
            // number first.
            SqlDataReader reader = await Utils.V(Models.NoticeType.ALL(WhereCondition, startFromPageNo, pageSize));
            return DTO.NoticeType(reader);
        }

        public async static Task<List<NoticeType>> NoticeType(string WhereCondition, string OrderBy, int UserDataID, int pageSize, int startFromPageNo)
        {
            // OrderBy and the invariant-formatted UserDataID are appended after the ALL text,
            // separated by two OTWB.B strings.
            SqlDataReader reader = await Utils.V(Models.NoticeType.ALL(WhereCondition, startFromPageNo, pageSize) + OTWB.B(1493668) + OrderBy
                        + OTWB.B(1493675) + UserDataID.ToString(CultureInfo.InvariantCulture));
            return DTO.NoticeType(reader);
        }

        public async static Task<List<NoticeType>> NoticeType(string WhereCondition, int pageSize, int startFromPageNo, string OrderBy)
        {
            // OrderBy is appended verbatim, so it must pass IsFilterCondition or this throws.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.NoticeType.ALL(WhereCondition, startFromPageNo, pageSize) + OrderBy);
            return DTO.NoticeType(reader);
        }

        /// <summary>
        /// Validates as an Edit, then requires a session user id and makes sure it is in the
        /// caller's UserDataIDs before passing that list to Utils.K. The caller's object is changed
        /// in place, and the method always returns null.
        /// </summary>
        public async static Task<List<Notification>> SendNotification(Notification _Notification)
        {
            string updatedData = "";
            string tblLogKeyField = "";
            string tblPKeyVal = "";
            string UserDataIDText;
            string UserDataIDAsLoadedText;
            await BusinessLogic.ValidateBeforePost(_Notification, Utils.CrudAction.Edit);
            updatedData = "";
            tblLogKeyField = "";
            tblPKeyVal = "";
            UserDataIDText = "";
            UserDataIDAsLoadedText = "";
            string sql = OTWB.B(17061);
            string updByParam = Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1566));
            // The session lookup falls back to the OTWB.B(1566) string, so getting that value back
            // means there is no usable session user, and this throws.
            if (updByParam == OTWB.B(1566)) { throw new Exception(OTWB.B(17112)); }
            // Contains is a substring test on the whole list text, so, for example, "5" counts as
            // present in "12,15".
            if (!_Notification.UserDataIDs.Contains(updByParam)) { _Notification.UserDataIDs += OTWB.B(8917) + updByParam; }
            SqlDataReader reader = await Utils.K(OTWB.B(17269), _Notification.UserDataIDs.ToString(CultureInfo.InvariantCulture));
            // The reader is disposed without being read, whether or not Utils.K returned one.
            reader?.Dispose();
            return null;
        }
    }
}
