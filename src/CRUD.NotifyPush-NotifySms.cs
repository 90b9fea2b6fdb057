/*
 * Reads NotifyPush and NotifySms rows and creates, edits and deletes NotifySms rows, mapping every
 * SqlDataReader through DTO. Each write awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. It then builds SQL fragments that each start with a separator, trims the first
 * separator with Substring, and passes the fragments to Utils.I, Utils.K or Utils.M. Edit and
 * delete first call CheckRecordForUpdate, which loads the stored row through the NotifySms(int)
 * overload, rejects a changed SysRowVersion and may refuse an updater who is not the creator; edit
 * then sends only the columns that differ.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region NotifyPush
        /// <summary>
        /// Passes the three arguments straight to NotifyPush.ALL in signature order and maps
        /// whatever rows the reader returns.
        /// </summary>
        public async static Task<List<NotifyPush>> NotifyPush(string spName, int entryId, int userid)
        {
            System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.NotifyPush.ALL(spName, entryId, userid));
            return DTO.NotifyPush(rdr);
        }

        /// <summary>
        /// Here the second and third ALL arguments are pageIndex then num. A second statement
        /// follows the semicolon, with q spliced in as written and userid in invariant digits; for
        /// example, q "5" and userid 12 append ";exec Fetch_NotifyPushCountAndPage 5, 12".
        /// </summary>
        public async static Task<List<NotifyPush>> NotifyPush(string spName, string q, int userid, int num, int pageIndex)
        {
            System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.NotifyPush.ALL(spName, pageIndex, num) + ";exec Fetch_NotifyPushCountAndPage " + q + ", " + userid.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyPush(rdr);
        }

        public async static Task<List<NotifyPush>> NotifyPush(string spName, int userid, int num, string q)
        {
            // q is refused with an exception unless IsFilterCondition accepts it, and is then
            // appended with no separator, so any separator it needs has to be part of q itself.
            if (!IsFilterCondition(q)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.NotifyPush.ALL(spName, userid, num) + q);
            return DTO.NotifyPush(rdr);
        }

        #endregion

        #region NotifySms

        /// <summary>
        /// Creates one NotifySms row. Every column adds to cols, values and cols_values; only
        /// SenderFK, ReceiverFK and NextSendDate also add an " AND T1.col = value" term, so those
        /// three form the condition passed alongside the insert lists.
        /// </summary>
        public async static Task<List<NotifySms>> NotifySms(NotifySms collectionObject)
        {
            await BusinessLogic.ValidateBeforePost(collectionObject, Utils.CrudAction.Create);

            string cols = "";
            string condition = "";
            string value_ = "";
            string values = "";
            string cols_values = "";

            value_ = Utils.valNull(collectionObject.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND T1.SenderFK = " + value_;
            values = values + ", " + value_;
            cols += ", [SenderFK]";
            cols_values = cols_values + " , [SenderFK] = " + value_;

            value_ = Utils.valNull(collectionObject.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + " AND T1.ReceiverFK = " + value_;
            values = values + ", " + value_;
            cols += ", [ReceiverFK]";
            cols_values = cols_values + " , [ReceiverFK] = " + value_;

            // DateSent is written but left out of condition.
            value_ = Utils.valNull(Utils.ToDateString(collectionObject.DateSent));
            values = values + ", " + value_;
            cols += ", [DateSent]";
            cols_values = cols_values + " , [DateSent] = " + value_;

            value_ = Utils.valNull(Utils.ToDateString(collectionObject.NextSendDate));
            condition = condition + " AND T1.NextSendDate = " + value_;
            values = values + ", " + value_;
            cols += ", [NextSendDate]";
            cols_values = cols_values + " , [NextSendDate] = " + value_;

            value_ = Utils.valNull(collectionObject.CreatedBy.ToString(), true);
            values = values + ", " + value_;
            cols += ", [CreatedBy]";
            cols_values = cols_values + " , [CreatedBy] = " + value_;

            value_ = Utils.valNull(Utils.ToDateString(collectionObject.CreatedOn));
            values = values + ", " + value_;
            cols += ", [CreatedOn]";
            cols_values = cols_values + " , [CreatedOn] = " + value_;

            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0, whatever the object
            // holds.
            value_ = "NULL";
            values = values + ", " + value_;
            cols += ", [UpdatedBy]";
            cols_values = cols_values + " , [UpdatedBy] = " + value_;

            value_ = "NULL";
            values = values + ", " + value_;
            cols += ", [UpdatedOn]";
            cols_values = cols_values + " , [UpdatedOn] = " + value_;

            value_ = "0";
            values = values + ", " + value_;
            cols += ", [IsDeleted]";
            cols_values = cols_values + " , [IsDeleted] = " + value_;

            // Every list is non-empty here, so the Substring calls stay in range. Substring(2)
            // drops the first ", " and Substring(5) drops the first " AND ", so " AND T1.SenderFK
            // = 3 AND …" becomes "T1.SenderFK = 3 AND …". Replace turns each '' pair into NULL in
            // condition only.
            System.Data.SqlClient.SqlDataReader rdr = await Utils.I("ntfySms", cols.Substring(2), values.Substring(2), cols_values.Substring(2), condition.Substring(5).Replace("''", "NULL"));
            List<NotifySms> lst = DTO.NotifySms(rdr);
            return lst;

        }


        /// <summary>
        /// Edits one NotifySms row. Each editable column is formatted the same way for the new and
        /// stored values and added to cols_values only when the two strings differ; CreatedBy and
        /// CreatedOn are never compared or sent.
        /// </summary>
        public async static Task<List<NotifySms>> NotifySmsEdit(NotifySms collectionObject)
        {
            await BusinessLogic.ValidateBeforePost(collectionObject, Utils.CrudAction.Edit);

            string cols_values = "";
            string condition = "";

            // Throws when the row is missing, duplicated, changed since it was read, or blocked by
            // the creator check; otherwise returns the stored row used for every comparison below.
            NotifySms oldDataObject = await CheckRecordForUpdate(collectionObject);


            string EntryID_ = collectionObject.EntryID.ToString(CultureInfo.InvariantCulture);
            EntryID_ = Utils.valNull(EntryID_, true);
            // EntryID alone forms the update condition.
            condition = condition + " AND T1.EntryID = " + EntryID_ + "";

            string SenderFK_ = collectionObject.SenderFK.ToString(CultureInfo.InvariantCulture);
            SenderFK_ = Utils.valNull(SenderFK_, true);

            string SenderFK_old = oldDataObject.SenderFK.ToString(CultureInfo.InvariantCulture);
            SenderFK_old = Utils.valNull(SenderFK_old, true);
            if (SenderFK_ != SenderFK_old)
                cols_values = cols_values + " , [SenderFK] = " + SenderFK_;

            string ReceiverFK_ = collectionObject.ReceiverFK.ToString(CultureInfo.InvariantCulture);
            ReceiverFK_ = Utils.valNull(ReceiverFK_, true);

            string ReceiverFK_old = oldDataObject.ReceiverFK.ToString(CultureInfo.InvariantCulture);
            ReceiverFK_old = Utils.valNull(ReceiverFK_old, true);
            if (ReceiverFK_ != ReceiverFK_old)
                cols_values = cols_values + " , [ReceiverFK] = " + ReceiverFK_;

            string DateSent_ = Utils.valNull(Utils.ToDateString(collectionObject.DateSent));
            string DateSent_old = Utils.valNull(Utils.ToDateString(oldDataObject.DateSent));
            if (DateSent_ != DateSent_old)
                cols_values = cols_values + " , [DateSent] = " + DateSent_;

            string NextSendDate_ = Utils.valNull(Utils.ToDateString(collectionObject.NextSendDate));
            string NextSendDate_old = Utils.valNull(Utils.ToDateString(oldDataObject.NextSendDate));
            if (NextSendDate_ != NextSendDate_old)
                cols_values = cols_values + " , [NextSendDate] = " + NextSendDate_;

            string UpdatedBy_ = collectionObject.UpdatedBy.ToString();
            UpdatedBy_ = Utils.valNull(UpdatedBy_, true);

            string UpdatedBy_old = oldDataObject.UpdatedBy.ToString();
            UpdatedBy_old = Utils.valNull(UpdatedBy_old, true);
            if (UpdatedBy_ != UpdatedBy_old)
                cols_values = cols_values + " , [UpdatedBy] = " + UpdatedBy_;

            string UpdatedOn_ = Utils.valNull(Utils.ToDateString(collectionObject.UpdatedOn));
            string UpdatedOn_old = Utils.valNull(Utils.ToDateString(oldDataObject.UpdatedOn));
            if (UpdatedOn_ != UpdatedOn_old)
                cols_values = cols_values + " , [UpdatedOn] = " + UpdatedOn_;


            string IsDeleted_ = collectionObject.IsDeleted.ToString(CultureInfo.InvariantCulture);
            IsDeleted_ = Utils.valNull(IsDeleted_, true);

            string IsDeleted_old = oldDataObject.IsDeleted.ToString(CultureInfo.InvariantCulture);
            IsDeleted_old = Utils.valNull(IsDeleted_old, true);
            if (IsDeleted_ != IsDeleted_old)
                cols_values = cols_values + " , [IsDeleted] = " + IsDeleted_;

            // With no differing column, null is returned instead of a list and no update is sent.
            bool update = (cols_values == "") ? false : true;
            if (update == false)
            {
                return null;
            }
            System.Data.SqlClient.SqlDataReader rdr = await Utils.K("ntfySms", cols_values.Substring(2), condition.Substring(5).Replace("''", "NULL"));
            List<NotifySms> lst = DTO.NotifySms(rdr);
            return lst;
        }

        /// <summary>
        /// Deletes by EntryID after validation and CheckRecordForUpdate; the loaded row is
        /// discarded, so that call matters only for the exceptions it raises on a missing, stale or
        /// blocked record.
        /// </summary>
        public async static Task<int> NotifySmsDelete(NotifySms collectionObject)
        {
            await BusinessLogic.ValidateBeforePost(collectionObject, Utils.CrudAction.Delete);

            string condition = "";
            string EntryID_ = "";

            await CheckRecordForUpdate(collectionObject);

            EntryID_ = collectionObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID_))
                EntryID_ = "NULL";
            condition = condition + " AND T1.EntryID = " + EntryID_ + "";

            int num = await Utils.M("ntfySms", condition.Substring(5).Replace("''", "NULL"));
            return num;

        }


        /// <summary>
        /// Loads the stored row by EntryID and checks it against the caller's copy before an edit
        /// or delete, returning the stored row for comparison.
        /// </summary>
        private async static Task<NotifySms> CheckRecordForUpdate(NotifySms collectionObject)
        {
            List<NotifySms> lst = await CRUD.NotifySms(collectionObject.EntryID);

            // Exactly one match is required; null, zero or several rows all raise the same
            // exception.
            if (lst == null || lst.Count != 1)
                throw new Exception("An error has occured while you trying to !!!");

            NotifySms oldDataObject = lst[0];


            // Optimistic concurrency: the SysRowVersion the caller read must equal the stored one,
            // otherwise another save happened in between and the operation is refused.
            if (oldDataObject.SysRowVersion != collectionObject.SysRowVersion)
                throw new Exception("Sorry, the record was changed by another user after you displayed it. click on  dit(..) button to get new record data if you wish to update it , or restart the current operation.");

            // The creator check runs only when both UpdatedBy and the stored CreatedBy have values
            // and name different users; an edit by the creator, or with either value null, skips
            // it.
            if (collectionObject.UpdatedBy.HasValue && oldDataObject.CreatedBy.HasValue && oldDataObject.CreatedBy.Value != collectionObject.UpdatedBy.Value)
            {
                // Any Config row for the updater with TableName CanNOTUpdateRec ends the check
                // without an exception; only a null or empty result continues.
                List<Config> configList = await DTO.Config(" and T1.EntryID=" + collectionObject.UpdatedBy.Value.ToString() + " AND TableName=N'CanNOTUpdateRec' ");

                if (configList == null || configList.Count == 0)
                {
                    // Session values are spliced in with "NULL" as the fallback. Since "= NULL"
                    // matches no row under standard SQL null comparison, a missing session value
                    // leaves the list empty and no exception follows.
                    List<UserData> userDataList = await DTO.UserData(
                    " and T1.IsActive = 1 and T1.IsDeleted = 0 "
                    + "and T1.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " "
                    + "and T1.LimitedToGroupTypeFk = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " "
                    + "and T1.UserMgmtTypeFK = " + oldDataObject.CreatedBy.Value.ToString() + " "
                    + "and ntfyP.RoleEntryID=" + 1.ToString() + " and ntfyP.FormName='ConfigurationParameters'  "
                    + " and Convert(bit,(isnull(rrrr.IsForAll, 0) | gggglist9.IsForAll)) = " + 1.ToString());

                    // Only an active, non-deleted first match leads to the sysusers lookup;
                    // otherwise the stored row is returned.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(
" select u1.UserMgmtTypefk from sysusers u1 " +
" where ([IsDeleted]=0 or [IsDeleted] is null) and " +
" u1.EntryID in (" + collectionObject.UpdatedBy.Value.ToString() + ", " + oldDataObject.CreatedBy.Value.ToString() + ")", false, "", "");

                        // Throws when sysusers returns no non-deleted row for either id, or when
                        // the first row's UserMgmtTypefk reads "0".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have the required authorization to save this data");
                        }
                    }

                }
            }

            return oldDataObject;
        }

        /// <summary>
        /// Reads NotifySms rows without an id filter. The first element of
        /// FormModel.DynamicTable("ntfySms") is the schema name for SpModel and SpEvent and,
        /// through Utils.ToBool, the flag for Utils.WHERENOTDEL. The _Read event text follows the
        /// model text, and the using block disposes the reader after DTO builds the list.
        /// </summary>
        public async static Task<List<NotifySms>> NotifySms()
        {
            List<NotifySms> lst;
            string condition = "";
            string orderby = "";
            string JOIN_ = "";
            string schemaName = FormModel.DynamicTable("ntfySms")[0].ToString();
            condition = Utils.WHERENOTDEL(Utils.ToBool(schemaName), "", "");
            orderby = "";
            JOIN_ = "";
            using (System.Data.SqlClient.SqlDataReader rdr = await Utils.V(Utils.SpModel(schemaName, condition, orderby, JOIN_) + Utils.SpEvent(schemaName, "ntfySms", "_Read")))
                lst = DTO.NotifySms(rdr);
            return lst;
        }

        #endregion

        public static async Task<List<NotifySms>> NotifySms(int EntryID)
        {
            return DTO.NotifySms(await Utils.V("SELECT * FROM [NotifySms] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }


}
