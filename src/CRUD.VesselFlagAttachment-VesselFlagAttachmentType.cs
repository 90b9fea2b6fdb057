/*
 * Lists VesselFlagAttachment rows, and creates, edits and deletes VesselFlagAttachmentType rows by
 * building SQL text from the entity's fields. Put and Delete await ValidateBeforePost and then
 * GetDBEntry. GetDBEntry reads the stored row by a bound EntryID, requires one row with the same
 * SysRowVersion, and runs permission queries when the editor is not the creator. Any failure
 * throws before Utils.K or Utils.M receives text. Post fills the audit and delete-flag columns
 * with fixed values, and Put sends only columns whose formatted text changed.
 */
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
        public static async Task<List<VesselFlagAttachment>> VesselFlagAttachment(string str, int UserEntryID, int SessionID)
        {
            // All three list overloads start from ALL(str, UserEntryID, SessionID); this one adds
            // nothing after it.
            return DTO.VesselFlagAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlagAttachment.ALL(str, UserEntryID, SessionID)));
        }

        public static async Task<List<VesselFlagAttachment>> VesselFlagAttachment(string str, string strToWhere, int Custom1, int UserEntryID, int SessionID)
        {
            // strToWhere is placed unchanged between WHERE and AND, so it must be a complete
            // condition; Custom1 is an int written with invariant culture.
            return DTO.VesselFlagAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlagAttachment.ALL(str, UserEntryID, SessionID) + $@" WHERE {strToWhere} AND custom1={Custom1.ToString(CultureInfo.InvariantCulture)}"));
        }

        public static async Task<List<VesselFlagAttachment>> VesselFlagAttachment(string str, int UserEntryID, int SessionID, string strWhere)
        {
            // strWhere is appended verbatim after the ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            return DTO.VesselFlagAttachment(await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlagAttachment.ALL(str, UserEntryID, SessionID) + strWhere));
        }

        public static async Task<List<VesselFlagAttachmentType>> Post(VesselFlagAttachmentType VesselFlagAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselFlagAttachmentType, MyCode.Utils.CrudAction.Create);

            string strValues = "";
            string strColumns = "";
            string strProperties = "";
            string strParameters = "";
            string strData;

            // The name is the only column placed in strColumns, so it alone forms the match
            // condition handed to Utils.I. It goes through valNull without the second argument
            // that the numeric columns pass.
            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.VesselFlagAttachmentTypeName);
            strColumns += $@" AND VesselFlagAttachmentTypeName={strData}";
            strParameters += $@", {strData}";
            strProperties += $@", VesselFlagAttachmentTypeName";
            strValues += $@", VesselFlagAttachmentTypeName={strData}";

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strParameters += $@", {strData}";
            strProperties += $@", IsRequired";
            strValues += $@", IsRequired={strData}";

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.CreatedBy.ToString(), true);
            strParameters += $@", {strData}";
            strProperties += $@", CreatedBy";
            strValues += $@", CreatedBy={strData}";

            strData = MyCode.Utils.valNull(MyCode.Utils.ToDateString(VesselFlagAttachmentType.CreatedOn));
            strParameters += $@", {strData}";
            strProperties += $@", CreatedOn";
            strValues += $@", CreatedOn={strData}";

            // UpdatedBy, UpdatedOn and IsDeleted ignore the entity and are always sent as NULL,
            // NULL and 0.
            strData = @"NULL";
            strParameters += $@", {strData}";
            strProperties += $@", UpdatedBy";
            strValues += $@", UpdatedBy={strData}";

            strData = @"NULL";
            strParameters += $@", {strData}";
            strProperties += $@", UpdatedOn";
            strValues += $@", UpdatedOn={strData}";

            strData = @"0";
            strParameters += $@", {strData}";
            strProperties += $@", IsDeleted";
            strValues += $@", IsDeleted={strData}";

            // The property, parameter and value lists lose their leading ", ", and the match
            // condition loses its leading " AND ". Any ", " inside the condition then becomes
            // "=@", so text such as "a, b" turns into "a=@b".
            SqlDataReader dr = await MyCode.Utils.I(@"VesselFlagAttachmentType",
                strProperties.Substring(2), strParameters.Substring(2), strValues.Substring(2), strColumns.Substring(5).Replace(@", ", @"=@"));

            return DTO.VesselFlagAttachmentType(dr);

        }

        public static async Task<List<VesselFlagAttachmentType>> Put(VesselFlagAttachmentType VesselFlagAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselFlagAttachmentType, MyCode.Utils.CrudAction.Edit);

            string strValues = "";
            string strParameters = "";
            string strData;

            VesselFlagAttachmentType VesselFlagAttachmentTypeDB = null;
            // GetDBEntry is awaited for its checks and supplies the stored values compared below.
            VesselFlagAttachmentTypeDB = await GetDBEntry(VesselFlagAttachmentType);

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only forms the key condition and never enters the change list.
            strParameters += $@" AND EntryID={strData}";

            string strDataDB;
            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.VesselFlagAttachmentTypeName);
            strDataDB = MyCode.Utils.valNull(VesselFlagAttachmentTypeDB.VesselFlagAttachmentTypeName);
            // A column is added only when its formatted text differs from the stored one.
            // CreatedBy and CreatedOn are never compared, so edits leave them as stored.
            if (strData != strDataDB) strValues += $@", VesselFlagAttachmentTypeName={strData}";

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strDataDB = MyCode.Utils.valNull(VesselFlagAttachmentTypeDB.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (strData != strDataDB) strValues += $@", IsRequired={strData}";

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.UpdatedBy.ToString(), true);
            strDataDB = MyCode.Utils.valNull(VesselFlagAttachmentTypeDB.UpdatedBy.ToString(), true);
            if (strData != strDataDB) strValues += $@", UpdatedBy={strData}";

            strData = MyCode.Utils.valNull(MyCode.Utils.ToDateString(VesselFlagAttachmentType.UpdatedOn));
            strDataDB = MyCode.Utils.valNull(MyCode.Utils.ToDateString(VesselFlagAttachmentTypeDB.UpdatedOn));
            if (strData != strDataDB) strValues += $@", UpdatedOn={strData}";

            strData = MyCode.Utils.valNull(VesselFlagAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strDataDB = MyCode.Utils.valNull(VesselFlagAttachmentTypeDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strData != strDataDB) strValues += $@", IsDeleted={strData}";

            // When nothing changed, the method returns null rather than an empty list, and no
            // statement is sent.
            if (strValues == "") return null;

            // The change list loses its leading ", ", the key condition loses its leading " AND ",
            // and any ", " in the key becomes "=@".
            SqlDataReader dr = await MyCode.Utils.K(@"VesselFlagAttachmentType",
                strValues.Substring(2), strParameters.Substring(5).Replace(@", ", @"=@"));

            return DTO.VesselFlagAttachmentType(dr);

        }

        public static async Task<int> Delete(VesselFlagAttachmentType VesselFlagAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(VesselFlagAttachmentType, MyCode.Utils.CrudAction.Delete);

            string strParameters = "";

            VesselFlagAttachmentType VesselFlagAttachmentTypeDB = null;
            // The returned row is not used here; the call is made for its checks, which throw
            // before Utils.M runs.
            VesselFlagAttachmentTypeDB = await GetDBEntry(VesselFlagAttachmentType);

            string strData = VesselFlagAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strData)) strData = @"NULL";
            strParameters += $@" AND EntryID={strData}";

            // Returns the integer Utils.M yields, unchanged.
            return await MyCode.Utils.M(@"VesselFlagAttachmentType",
            strParameters.Substring(5).Replace(@", ", @"=@"));
        }

        public static async Task<VesselFlagAttachmentType> GetDBEntry(VesselFlagAttachmentType VesselFlagAttachmentType)
        {
            // Exactly one row must come back for the EntryID, or Invalid Entry is thrown.
            List<VesselFlagAttachmentType> dr = await CRUD.VesselFlagAttachmentType(VesselFlagAttachmentType.EntryID);
            if (dr == null || dr.Count != 1) throw new Exception(@"Invalid Entry.");
            VesselFlagAttachmentType VesselFlagAttachmentTypeDB = dr[0];

            // A different SysRowVersion means the stored row changed since the caller read it, so
            // the request is refused before any permission lookup.
            if (VesselFlagAttachmentTypeDB.SysRowVersion != VesselFlagAttachmentType.SysRowVersion) throw new Exception(@"This entry is edit by some other user.");
            if (VesselFlagAttachmentType.UpdatedBy.HasValue && VesselFlagAttachmentTypeDB.CreatedBy.HasValue &&
                VesselFlagAttachmentTypeDB.CreatedBy.Value != VesselFlagAttachmentType.UpdatedBy.Value)
            {
                // Any Config row returned for the editor's id ends the check and returns the
                // stored row at once.
                List<Config> Configs = await DTO.Config($@"SELECT MasterValue FROM Config WHERE EntryId = {VesselFlagAttachmentType.UpdatedBy.Value.ToString()} AND IsActive=1 AND IsDeleted=0 AND MasterName=@MasterName;");
                if (Configs != null && Configs.Count > 0) return VesselFlagAttachmentTypeDB;

                // Looks for the session user, matched on EntryID and on a SysRowVersion equal to
                // the session id, who is not the creator and is active with UserIsAdmin set.
                List<UserData> UserDatas = await DTO.UserData($@"SELECT [EntryID] ,[UserName] ,[UserPassword],[UserType],[UserIsAdmin],[ProfilePicPath],[ProfilePath] , [JobDescription] , [JobTitleId],[IsActive],[IsDeleted] ,[DeletedBy],[DeletedOn],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[LastLoginApp],[LastLoginIP],[InvalidAttempt] , [UserFirstName],[UserMiddleName],[UserLastName],[UserFullName],[Custom1],[Custom2],[Custom3] FROM UserData WHERE EntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"NULL")} AND SysRowVersion={MyCode.Utils.GetSessionValue(Sessions.SessionID, @"NULL")} AND EntryID<>{VesselFlagAttachmentTypeDB.CreatedBy.Value.ToString()} AND IsActive=1 AND UserIsAdmin=1");
                // The designation query runs only when that user row is active and not deleted;
                // otherwise the stored row is returned.
                if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync($@"SELECT du.DesignationName FROM UserData ud INNER JOIN Designation du ON ud.JobTitleId = du.EntryID AND du.IsActive=1 AND du.IsDeleted=0 WHERE ud.EntryID IN ({VesselFlagAttachmentType.UpdatedBy.Value.ToString()}, {VesselFlagAttachmentTypeDB.CreatedBy.Value.ToString()});", false, "", "");
                    // Throws when the table is missing or empty, or when its first cell (the first
                    // designation name returned) is "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == @"0")
                    {
                        throw new Exception(@"The selected entry is created by other user.");
                    }
                }
            }

            return VesselFlagAttachmentTypeDB;
        }

        public static async Task<List<VesselFlagAttachmentType>> VesselFlagAttachmentType(int EntryID)
        {
            // The id is bound as @EntryID, so GetDBEntry receives only rows with that key and can
            // insist on exactly one.
            return DTO.VesselFlagAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVesselFlagAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
