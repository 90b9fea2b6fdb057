/*
 * Reads, updates and deletes WsNqrResponseTrans rows by building SQL text in this class. Each read
 * overload builds either a direct SELECT by EntryID or a filter for Models.WsNqrResponseTrans.ALL,
 * passes that text to Utils.V and returns the list made by DTO.WsNqrResponseTrans. Save and delete
 * both run BusinessLogic.ValidateBeforePost first and then BeforeUpdate. BeforeUpdate reloads the
 * stored row by EntryID and throws when the row is gone, its SysRowVersion differs, or the
 * ownership checks fail. Save then sends only the columns whose values changed, and every catch
 * rethrows the exception to the caller as it is.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region WsNqrResponseTrans
        /// <summary>
        /// Returns every row (empty filter) on the default page number and page size kept in Utils.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> WsNqrResponseTrans()
        {
            try
            {
                return DTO.WsNqrResponseTrans(
                       await Utils.V(Models.WsNqrResponseTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one row by key and still returns a list, which BeforeUpdate needs to hold exactly
        /// one entry. The key is formatted with the invariant culture, so the SQL number never
        /// carries culture-specific characters.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(int EntryID_)
        {
            try
            {
                return DTO.WsNqrResponseTrans(
                       await Utils.V("SELECT * FROM [WsNqrResponseTrans] WHERE [EntryID]=" + EntryID_.ToString(CultureInfo.InvariantCulture)));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Where_ is handed to ALL as given, together with the caller's page number and page size.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string Where_, int PageNo_, int PageSize_)
        {
            try
            {
                return DTO.WsNqrResponseTrans(
                       await Utils.V(Models.WsNqrResponseTrans.ALL(Where_, PageNo_, PageSize_)));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Both arguments are strings, so the literal "null" in any letter case passes the checks
        /// and anything else must parse as an int. For example, EntryID "5" and FK "12" give the
        /// text "EntryID=5 And WsNqrResponseFK=12". This overload passes that text straight to
        /// Utils.V and does not go through ALL.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string EntryID, string FK)
        {
            try
            {
                // A null argument fails at ToLower with a NullReferenceException before the parse
                // check runs.
                if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _))
                {
                    throw new Exception("WsNqrResponseTransGetParameterException" + " -> [EntryID] is NOT an integer.");
                }

                if (FK.ToLower() != "null" && !int.TryParse(FK, out _))
                {
                    throw new Exception("WsNqrResponseTransGetParameterException" + " -> [FK] is NOT an integer.");
                }

                return DTO.WsNqrResponseTrans(
                    await Utils.V(
                        "EntryID=" + EntryID +
                        " And WsNqrResponseFK=" + FK));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the same argument checks as the two-string overload, but wraps the filter in ALL
        /// so the result is paged by PageNo_ and PageSize_.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> WsNqrResponseTrans(string EntryID, string FK, int PageNo_, int PageSize_)
        {
            try
            {
                if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _))
                {
                    throw new Exception("WsNqrResponseTransGetParameterException" + " -> [EntryID] is NOT an integer.");
                }

                if (FK.ToLower() != "null" && !int.TryParse(FK, out _))
                {
                    throw new Exception("WsNqrResponseTransGetParameterException" + " -> [FK] is NOT an integer.");
                }

                return DTO.WsNqrResponseTrans(
                    await Utils.V(
                        Models.WsNqrResponseTrans.ALL(
                            "EntryID=" + EntryID +
                            " And WsNqrResponseFK=" + FK, PageNo_, PageSize_)));
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Save_WsNqrResponseTrans
        /// <summary>
        /// Validates the edit and loads the stored row through BeforeUpdate. It then compares each
        /// posted column with the stored one and sends only the differences, keyed by EntryID.
        /// </summary>
        public async static Task<List<WsNqrResponseTrans>> Save_WsNqrResponseTrans(WsNqrResponseTrans C)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

                // TableName collects the SET assignments for changed columns, and DataQ collects
                // the key condition. OldData and PostedData are reused for every column.
                string TableName = "", DataQ = "", OldData = "", PostedData = "";
                var NewData = await BeforeUpdate(C);

                // EntryID only ever goes into DataQ and never into TableName, so a save never
                // rewrites the key.
                PostedData = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
                DataQ += ", EntryID=" + PostedData;

                PostedData = Utils.valNull(C.WsNqrResponseFK.ToString(CultureInfo.InvariantCulture), true);
                OldData = Utils.valNull(NewData.WsNqrResponseFK.ToString(CultureInfo.InvariantCulture), true);
                // A column is appended only when its formatted posted and stored values differ.
                // For example, RowCnt posted as 4 with 3 stored adds ", RowCnt=4", while 3 against
                // 3 adds nothing.
                if (PostedData != OldData) TableName += ", WsNqrResponseFK=" + PostedData;

                PostedData = Utils.valNull(C.RowCnt.ToString(CultureInfo.InvariantCulture), true);
                OldData = Utils.valNull(NewData.RowCnt.ToString(CultureInfo.InvariantCulture), true);
                if (PostedData != OldData) TableName += ", RowCnt=" + PostedData;

                // Amount may be null on the posted object; a null Amount becomes an empty string
                // before valNull is applied.
                PostedData = Utils.valNull(C.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                OldData = Utils.valNull(NewData.Amount.ToString(), true);
                if (PostedData != OldData) TableName += ", Amount=" + PostedData;

                // String columns go through valNull without the second argument, and the results
                // are compared as strings.
                PostedData = Utils.valNull(C.Emvco_code);
                OldData = Utils.valNull(NewData.Emvco_code);
                if (PostedData != OldData) TableName += ", Emvco_code=" + PostedData;

                PostedData = Utils.valNull(C.InstitutionName);
                OldData = Utils.valNull(NewData.InstitutionName);
                if (PostedData != OldData) TableName += ", InstitutionName=" + PostedData;

                PostedData = Utils.valNull(C.M_tin);
                OldData = Utils.valNull(NewData.M_tin);
                if (PostedData != OldData) TableName += ", M_tin=" + PostedData;

                PostedData = Utils.valNull(C.Mch_no);
                OldData = Utils.valNull(NewData.Mch_no);
                if (PostedData != OldData) TableName += ", Mch_no=" + PostedData;

                PostedData = Utils.valNull(C.MerchantName);
                OldData = Utils.valNull(NewData.MerchantName);
                if (PostedData != OldData) TableName += ", MerchantName=" + PostedData;

                PostedData = Utils.valNull(C.Name);
                OldData = Utils.valNull(NewData.Name);
                if (PostedData != OldData) TableName += ", Name=" + PostedData;

                PostedData = Utils.valNull(C.OrderNo);
                OldData = Utils.valNull(NewData.OrderNo);
                if (PostedData != OldData) TableName += ", OrderNo=" + PostedData;

                PostedData = Utils.valNull(C.OrderSn);
                OldData = Utils.valNull(NewData.OrderSn);
                if (PostedData != OldData) TableName += ", OrderSn=" + PostedData;

                PostedData = Utils.valNull(C.OrderType.ToString(), true);
                OldData = Utils.valNull(NewData.OrderType.ToString(), true);
                if (PostedData != OldData) TableName += ", OrderType=" + PostedData;

                PostedData = Utils.valNull(C.Remark);
                OldData = Utils.valNull(NewData.Remark);
                if (PostedData != OldData) TableName += ", Remark=" + PostedData;

                PostedData = Utils.valNull(C.State);
                OldData = Utils.valNull(NewData.State);
                if (PostedData != OldData) TableName += ", State=" + PostedData;

                PostedData = Utils.valNull(C.SubMerchantName);
                OldData = Utils.valNull(NewData.SubMerchantName);
                if (PostedData != OldData) TableName += ", SubMerchantName=" + PostedData;

                PostedData = Utils.valNull(C.Sub_mch_no);
                OldData = Utils.valNull(NewData.Sub_mch_no);
                if (PostedData != OldData) TableName += ", Sub_mch_no=" + PostedData;

                PostedData = Utils.valNull(C.Sub_name);
                OldData = Utils.valNull(NewData.Sub_name);
                if (PostedData != OldData) TableName += ", Sub_name=" + PostedData;

                PostedData = Utils.valNull(C.Sub_no);
                OldData = Utils.valNull(NewData.Sub_no);
                if (PostedData != OldData) TableName += ", Sub_no=" + PostedData;

                // Dates on both sides pass through Utils.ToDateString before comparing, so only
                // differences that survive that formatting are detected.
                PostedData = Utils.valNull(Utils.ToDateString(C.Time));
                OldData = Utils.valNull(Utils.ToDateString(NewData.Time));
                if (PostedData != OldData) TableName += ", Time=" + PostedData;

                PostedData = Utils.valNull(C.UpdatedBy.ToString(), true);
                OldData = Utils.valNull(NewData.UpdatedBy.ToString(), true);
                if (PostedData != OldData) TableName += ", UpdatedBy=" + PostedData;

                PostedData = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
                OldData = Utils.valNull(Utils.ToDateString(NewData.UpdatedOn));
                if (PostedData != OldData) TableName += ", UpdatedOn=" + PostedData;

                PostedData = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                OldData = Utils.valNull(NewData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (PostedData != OldData) TableName += ", IsDeleted=" + PostedData;

                // When no column changed, the method returns null rather than an empty list, so
                // callers must test for null.
                if (TableName == "") return null;
                // Substring(2) drops the leading ", " from both builders. DataQ ", EntryID=7"
                // becomes "EntryID=7", and any further separators would become " And ".
                return DTO.WsNqrResponseTrans(
                    await Utils.K("WsNqrResponseTrans", TableName.Substring(2), DataQ.Substring(2).Replace(", ", " And ")));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the stored copy of C's row for Save and Delete to compare against. It throws
        /// when the row is missing, when it was changed since it was read, or when the ownership
        /// checks fail.
        /// </summary>
        public async static Task<WsNqrResponseTrans> BeforeUpdate(WsNqrResponseTrans C)
        {
            try
            {
                List<WsNqrResponseTrans> OldData = await WsNqrResponseTrans(C.EntryID);

                // Count != 1 covers both a missing row and an unexpected duplicate.
                if (OldData == null || OldData.Count != 1) throw new Exception("EntryVanishedException");

                // Optimistic concurrency: the caller must post back the SysRowVersion it read, or
                // the save is refused.
                if (OldData[0].SysRowVersion != C.SysRowVersion)
                    throw new Exception("EntryModifiedMessage");

                // The extra checks run only when UpdatedBy and the stored CreatedBy are both set
                // and differ. If the same user made both, or either value is null, the stored row
                // is returned at once.
                if (C.UpdatedBy.HasValue && OldData[0].CreatedBy.HasValue && OldData[0].CreatedBy.Value != C.UpdatedBy.Value)
                {
                    // Looks up the updater in CbUsers; the result is only tested for being empty.
                    List<Config> CurrentUser =
                        await DTO.Config("SELECT [ConfigValue]=CONCAT([FirstName],' ',[LastName]) " +
                                         "FROM [CbUsers] WHERE [EntryID]=" + C.UpdatedBy.Value + ";");

                    // The deeper check runs only when no CbUsers row exists for UpdatedBy.
                    if (CurrentUser == null || CurrentUser.Count == 0)
                    {
                        // Loads the active, undeleted CbUsers row that matches the session user
                        // id, the session Guid and the record's creator together. It can only
                        // match when the session user is the creator.
                        List<UserData> CreatedBy = await DTO.UserData("SELECT [EntryID],[UserName],[EbsUser],[LocaleID],[ThemeID]," +
                                                         "[FirstName],[LastName],[SearchName],[Address],[Country],[MobilePhone],[Email],[Designation], " +
                                                         "[IsActive],[IsDeleted],[SysRowVersion],[VersionFK],[VersionNo],[MinVersion],[ApiUserId],[ApiKey],[LogInOK],[Guid],[ExpiryDate],[CreationDate],[ModifiedDate],[LastOn],[sb] " +
                                                         "FROM [CbUsers] WHERE [EntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                                                         " And [Guid]=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                                                         " And [EntryID]=" + OldData[0].CreatedBy.Value +
                                                         " And [IsActive]=" + 1 +
                                                         " And [IsDeleted]=" + 0);

                        if (CreatedBy != null && CreatedBy.Count > 0 && CreatedBy[0].IsActive && !CreatedBy[0].IsDeleted)
                        {
                            // Queries MAX(UpdatedBy) for rows whose EntryID equals the updater id
                            // and whose CreatedBy is the creator. No table, no rows, or a first
                            // cell of "0" all lead to the throw.
                            var UpdatedOldData = await Utils.GetDTAsync("SELECT MAX([UpdatedBy]) FROM [WsNqrResponseTrans] " +
                                                         "WHERE [EntryID]=" + C.UpdatedBy.Value + " And [CreatedBy]=" + OldData[0].CreatedBy.Value + "; ", false, "", "");
                            if (UpdatedOldData == null || UpdatedOldData.Rows.Count == 0 || UpdatedOldData.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("EntryModifiedMessage . RetryNewMessage");
                            }

                            UpdatedOldData = null;
                        }

                        CreatedBy = null;
                    }

                    CurrentUser = null;
                }

                // This stored row is what Save compares against as NewData.
                return OldData[0];
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Delete_WsNqrResponseTrans
        /// <summary>
        /// Validates the delete and runs BeforeUpdate only for its checks; its returned row is not
        /// used. It then removes the row by EntryID and returns Utils.M's int.
        /// </summary>
        public async static Task<int> Delete_WsNqrResponseTrans(WsNqrResponseTrans C)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

                string DataQ = "";
                var NewData = await BeforeUpdate(C);

                // The key goes into the condition as an invariant-culture string, with "NULL" used
                // if that string is empty.
                string stUpdateData = C.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(stUpdateData)) stUpdateData = "NULL";
                DataQ += ", EntryID=" + stUpdateData;

                // Substring(2) strips ", " so the condition passed on is "EntryID=<id>".
                return await Utils.M("WsNqrResponseTrans", DataQ.Substring(2).Replace(", ", " And "));
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
