/*
 * Builds SQL text for news and news-attachment records and runs it, as part of the shared partial
 * CRUD class. The News queries take the paged select from Models.News.ALL and append either a
 * checked column condition or a checked filter. Insert, update and delete of attachments each call
 * BusinessLogic.ValidateBeforePost first. Update and delete then reload the stored row through
 * GetNewsAttachment. That method looks the row up by EntryID, refuses a missing or stale record
 * and runs an ownership check before any change is sent. Update sends only the fields whose
 * formatted value differs from the stored one.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web.Security;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD class encapsulates all data logic necessary to add, 
    /// query, delete, and save records.
    /// </summary>
    public partial class CRUD
    {
        #region News
        internal static async Task<List<News>> NewsByField(
            string Search, string FieldName, int EntryId, int PageNo, int PageSize
        )
        {
            // FieldName is joined straight into the query text, so it must pass IsColumnName
            // first. The id is formatted with the invariant culture so its digits and sign never
            // follow the server's locale.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await
                Utils.V(Models.News.ALL(Search, PageNo, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + EntryId.ToString(CultureInfo.InvariantCulture));

            return DTO.News(dr);
        }

        internal static async Task<List<News>> NewsByCriteria(
            string Search, int PageNo, int PageSize, string Criteria
        )
        {
            // Criteria is appended as it stands after the paged select, so IsFilterCondition is
            // the only gate on its content. A rejected value throws a plain Exception.
            if (!IsFilterCondition(Criteria)) throw new Exception("Invalid filter");
            SqlDataReader dr = await
                Utils.V(Models.News.ALL(Search, PageNo, PageSize) + Criteria);

            return DTO.News(dr);
        }
        #endregion

        #region NewsAttachment
        /// <summary>
        /// 添加新闻附件.
        /// </summary>
        internal static async Task<List<NewsAttachment>> InsertNewsAttachment(
            NewsAttachment NewsAttachment)
        {
            // Validation runs before any string is built, so if it throws, nothing reaches the
            // database.
            await BusinessLogic.ValidateBeforePost(
                NewsAttachment, Utils.CrudAction.Create);

            // Each field is added to these accumulators in step. Each list is later shortened by
            // Substring and then passed to Utils.I.
            string InsertCols = "";
            string InsertVals = "";
            string UpdateStr = "";
            string P = "";
            string FieldStr = "";

            // Only NewsFK and Filename go into InsertCols. Every field goes into UpdateStr,
            // InsertVals and FieldStr.
            P = Utils.valNull(NewsAttachment.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            InsertCols += global::A.OTWB.B(2409553) + P;
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(2409582);
            FieldStr += global::A.OTWB.B(2409599) + P;

            P = Utils.valNull(NewsAttachment.Filename);
            InsertCols += global::A.OTWB.B(1510186) + P;
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1510219);
            FieldStr += global::A.OTWB.B(1510240) + P;

            // From FileSize onward, fields are added only to UpdateStr, InsertVals and FieldStr.
            P = Utils.valNull(NewsAttachment.FileSize.ToString(), true);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1510267);
            FieldStr += global::A.OTWB.B(1510288) + P;

            P = Utils.valNull(NewsAttachment.MimeType);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1510315);
            FieldStr += global::A.OTWB.B(1510336) + P;

            P = Utils.valNull(NewsAttachment.Notes);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1493949);
            FieldStr += global::A.OTWB.B(1493964) + P;

            P = Utils.valNull(NewsAttachment.AttachmentType.ToString(), true);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1510363);
            FieldStr += global::A.OTWB.B(1510396) + P;

            P = Utils.valNull(NewsAttachment.CreatedBy.ToString(), true);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1492285);
            FieldStr += global::A.OTWB.B(1492308) + P;

            P = Utils.valNull(Utils.ToDateString(NewsAttachment.CreatedOn));
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1492337);
            FieldStr += global::A.OTWB.B(1492360) + P;

            // UpdateNewsAttachment uses these same FieldStr labels for UpdatedBy, UpdatedOn and
            // IsDeleted. On insert, those slots get fixed strings from A.OTWB.B instead of values
            // from the model.
            P = global::A.OTWB.B(1525);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1492389);
            FieldStr += global::A.OTWB.B(1492412) + P;

            P = global::A.OTWB.B(1525);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1492441);
            FieldStr += global::A.OTWB.B(1492464) + P;

            P = global::A.OTWB.B(1534);
            UpdateStr += global::A.OTWB.B(2226) + P;
            InsertVals += global::A.OTWB.B(1492493);
            FieldStr += global::A.OTWB.B(1492516) + P;

            // The same table string is used in the update and delete calls. Substring(2) drops the
            // first two characters of InsertVals, UpdateStr and FieldStr. Substring(5) drops the
            // first five of InsertCols, and Replace then swaps one string for another throughout
            // the remainder.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2758969),
                InsertVals.Substring(2), UpdateStr.Substring(2), FieldStr.Substring(2),
                InsertCols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.NewsAttachment(dr);
        }

        /// <summary>
        /// 更新新闻附件.
        /// </summary>
        internal static async Task<List<NewsAttachment>> UpdateNewsAttachment(
            NewsAttachment NewsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(
                NewsAttachment, Utils.CrudAction.Edit);

            // WhereClause holds only the EntryID key, while FieldStr gets one piece for each
            // changed field.
            string WhereClause = "";
            string FieldStr = "";
            string Old = "";

            // GetNewsAttachment throws if the row is gone, if its SysRowVersion differs, or if the
            // ownership check refuses the edit. In each of those cases no update is attempted.
            NewsAttachment OriginalNewsAttachment =
                await GetNewsAttachment(NewsAttachment);

            // Only the reference moves, so both variables pointed to the same loaded object.
            NewsAttachment OldNewsAttachment = OriginalNewsAttachment;
            OriginalNewsAttachment = null;

            /* 创建更新动态SQL. */

            Old = Utils.valNull(NewsAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += global::A.OTWB.B(1492638) + Old;

            // The incoming and stored values are formatted the same way and compared as text. For
            // example, if only Notes differs, FieldStr ends up holding just the Notes piece. The
            // labels match the ones InsertNewsAttachment writes into its FieldStr.
            Old = Utils.valNull(NewsAttachment.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            string Old2 = Utils.valNull(OldNewsAttachment.NewsFK.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Old2)
            {
                FieldStr += global::A.OTWB.B(2409599) + Old;
            }

            Old = Utils.valNull(NewsAttachment.Filename);
            Old2 = Utils.valNull(OldNewsAttachment.Filename);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1510240) + Old;

            Old = Utils.valNull(NewsAttachment.FileSize.ToString(), true);
            Old2 = Utils.valNull(OldNewsAttachment.FileSize.ToString(), true);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1510288) + Old;

            Old = Utils.valNull(NewsAttachment.MimeType);
            Old2 = Utils.valNull(OldNewsAttachment.MimeType);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1510336) + Old;

            Old = Utils.valNull(NewsAttachment.Notes);
            Old2 = Utils.valNull(OldNewsAttachment.Notes);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1493964) + Old;

            Old = Utils.valNull(NewsAttachment.AttachmentType.ToString(), true);
            Old2 = Utils.valNull(OldNewsAttachment.AttachmentType.ToString(), true);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1510396) + Old;

            // CreatedBy and CreatedOn are never compared here, so an update cannot change them.
            Old = Utils.valNull(NewsAttachment.UpdatedBy.ToString(), true);
            Old2 = Utils.valNull(OldNewsAttachment.UpdatedBy.ToString(), true);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1492412) + Old;

            Old = Utils.valNull(Utils.ToDateString(NewsAttachment.UpdatedOn));
            Old2 = Utils.valNull(Utils.ToDateString(OldNewsAttachment.UpdatedOn));
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1492464) + Old;

            Old = Utils.valNull(NewsAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Old2 = Utils.valNull(OldNewsAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Old2)
                FieldStr += global::A.OTWB.B(1492516) + Old;


            /* 目前... 且仅当数据有变化时，进行更新. */
            if (FieldStr == "")
                return null;

            // Execution reaches this call only when at least one field differs. Otherwise the
            // method has already returned null rather than an empty list, so callers must handle
            // null.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2758969),
                FieldStr.Substring(2), WhereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.NewsAttachment(dr);
        }

        /// <summary>
        /// 删除新闻附件.
        /// </summary>
        internal static async Task<int> DeleteNewsAttachment(
            NewsAttachment NewsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(
                NewsAttachment, Utils.CrudAction.Delete);

            string Criteria = "";

            // The call is made for the checks inside GetNewsAttachment, which throw on a missing,
            // stale or refused record before anything is deleted.
            NewsAttachment OldNewsAttachment = await GetNewsAttachment(NewsAttachment);

            string newOldAttachmentId = NewsAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newOldAttachmentId))
            {
                newOldAttachmentId = global::A.OTWB.B(1525);
            }

            // The delete condition is built from EntryID alone.
            Criteria += global::A.OTWB.B(1492638) + newOldAttachmentId;

            int rowsAffected = await Utils.M(global::A.OTWB.B(2758969),
                Criteria.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return rowsAffected;
        }

        /// <summary>
        /// 获取特定的NewsAttachment对象
        /// </summary>
        internal static async Task<NewsAttachment> GetNewsAttachment(NewsAttachment NewsAttachment)
        {
            // The record is fetched through the int overload of NewsAttachment, which selects by
            // Models.NewsAttachment.ID.
            List<NewsAttachment> newsAttachment = await CRUD.NewsAttachment(
                NewsAttachment.EntryID);

            // Zero rows and more than one row both raise the same exception.
            if (newsAttachment == null || newsAttachment.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            NewsAttachment newNewsAttachment = newsAttachment[0];

            // The stored SysRowVersion must equal the caller's copy. A mismatch means the row
            // changed after the caller read it, and the edit is refused.
            if (newNewsAttachment.SysRowVersion != NewsAttachment.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ. A user editing their own record, or a record with no creator recorded,
            // skips it.
            if (NewsAttachment.UpdatedBy != null && newNewsAttachment.CreatedBy != null &&
                newNewsAttachment.CreatedBy.Value != NewsAttachment.UpdatedBy.Value)
            {
                /* 非系统管理员的用户只能修改自己创建的数据. */
                List<Config> config =
                    await DTO.Config(global::A.OTWB.B(14533) + NewsAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // If any config row comes back for the updating user, the check ends early and the
                // stored record is returned.
                if (config != null && config.Count > 0)
                    return newNewsAttachment;

                // The query text joins the session's user id and session id with the creator's id.
                // When a session value is absent, a string from A.OTWB.B is used in its place.
                List<UserData> userData =
                    await DTO.UserData(global::A.OTWB.B(393123)
                    + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186)
                    + newNewsAttachment.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452)
                    + 1.ToString()
                    + global::A.OTWB.B(16477)
                    + 1.ToString());

                // The role lookup runs only when this query returns an active, undeleted first
                // row. In any other case no exception is raised here and the record is returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    DataTable dtUser =
                        await Utils.GetDTAsync(global::A.OTWB.B(1492892) +
                            NewsAttachment.UpdatedBy.Value.ToString() +
                            global::A.OTWB.B(2226) +
                            newNewsAttachment.CreatedBy.Value.ToString() +
                            global::A.OTWB.B(1492969), false, "", "");
                    // An empty result, or a first cell equal to the string from A.OTWB.B(1534),
                    // refuses the edit with an exception.
                    if (dtUser == null || dtUser.Rows.Count == 0
                        || dtUser.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(
                            global::A.OTWB.B(1492988));
                    dtUser = null;
                }
            }

            // The value returned is the freshly loaded stored row, not the caller's argument.
            // Updates compare against it field by field.
            return newNewsAttachment;
        }

        /// <summary>
        /// 选择第一页数据.
        /// </summary>
        internal static async Task<List<NewsAttachment>> NewsAttachments()
        {
            // The first page is read with an empty search and the default page number and size
            // from Utils.
            SqlDataReader dr = await
                Utils.V(Models.NewsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.NewsAttachment(dr);
        }

        /// <summary>
        /// 选择特定行.
        /// </summary>
        internal static async Task<List<NewsAttachment>> NewsAttachment(
            int EntryID)
        {
            // The row is read by its EntryID key. GetNewsAttachment treats any result other than
            // exactly one element as an error.
            SqlDataReader dr = await
                Utils.V(Models.NewsAttachment.ID(EntryID));

            return DTO.NewsAttachment(dr);
        }
        #endregion
    }
}
