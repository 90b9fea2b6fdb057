using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored owner for Obj.EntryID after three gates. Exactly one row must exist,
        /// else ENTITY_DELETED. Its SysRowVersion must equal Obj's, else DATA_EDITED_BY_OTHER. An
        /// edit by someone other than the creator must also pass the permission steps below. Edit
        /// and Destroy then work from the returned row.
        /// </summary>
        public static async Task<FsOwner> GetForUpdate(FsOwner Obj)
        {
                var owners = await FsOwner(Obj.EntryID);
                if (owners == null || owners.Count != 1)
                    throw new Exception(nameof(UniversalResources.ENTITY_DELETED));

                var current = owners[0];
                if (current.SysRowVersion != Obj.SysRowVersion)
                    throw new Exception(nameof(UniversalResources.DATA_EDITED_BY_OTHER));

                // Skipped entirely when UpdatedBy or the stored CreatedBy is null, or when both
                // name the same user.
                if (Obj.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != Obj.UpdatedBy.Value)
                {
                    var configs = await DTO.Config($"Application_ID={Obj.UpdatedBy.Value.ToString()}");
                    // Any Config row whose Application_ID is the updater lets the edit through at
                    // once, before the session and territory checks.
                    if (configs != null && configs.Count > 0)
                        return current;

                    // The session values fall back to -1 when unset. SessionID is quoted by
                    // SingleQuotesExceptNull, while UserEntryID is inserted as it stands.
                    var userData = await DTO.UserData("SELECT 1 FROM dbo.UserData " + 
                        $"WHERE UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "-1")} " +
                        $"AND SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))} " +
                        $"AND CreatedBy={current.CreatedBy.Value.ToString()} " +
                        $"AND IsActive={1} " +
                        $"AND IsDeleted={0}"
                        );

                    // When no active, undeleted UserData row comes back, the territory check is
                    // skipped and the stored row is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // For each of the two users, the owner is SlsOwner2 when SlsOwner1 is
                        // 'SpUser', and SlsOwner1 otherwise. The query takes the lowest
                        // SlsTerritoriesType among territories that appear for both the updater
                        // and the creator. With no GROUP BY, MIN returns one row even when no
                        // territory is shared, and that row holds NULL.
                        var territories = await GetDTAsync($"SELECT MIN(SlsTerritories.SlsTerritoriesType) AS SlsTerritoriesType FROM dbo.SlsTerritories WHERE SlsTerritoriesEntryID IN (SELECT IIF(SlsOwner1=N'SpUser',SlsOwner2,SlsOwner1) AS SlsOwner FROM dbo.Users WHERE PriEntryID={Obj.UpdatedBy.Value.ToString()}) AND SlsTerritoriesEntryID IN (SELECT IIF(SlsOwner1=N'SpUser',SlsOwner2,SlsOwner1) AS SlsOwner FROM dbo.Users WHERE PriEntryID={current.CreatedBy.Value.ToString()})", false);
                        // A missing result, or a lowest type of 1, refuses the edit with
                        // DATA_EDITED_BY_OTHER.
                        if (territories == null || territories.Rows.Count == 0 || territories.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception(nameof(UniversalResources.DATA_EDITED_BY_OTHER));
                        }
                    }
                }

                return current;
        }

        /// <summary>
        /// Returns the first default-size page from ALL with an empty clause.
        /// </summary>
        public static async Task<List<FsOwner>> FsOwner()
        {
            // DAL ——
            var reader = await V(Models.FsOwner.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FsOwner(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        /// <summary>
        /// 讀取 資料表業主檔(FsOwner)資料
        /// </summary>
        /// <param name="EntryID">用來當篩選條件的業主檔識別號</param>
        /// <returns>業主檔(FsOwner)類別之物件集合(多筆資料/記錄)</returns>
        public static async Task<List<FsOwner>> FsOwner(int EntryID)
        {
            // DAL ——
            var reader = await V("SELECT * FROM dbo.FsOwner WHERE dbo.FsOwner.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FsOwner(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        /// <summary>
        /// Name, GradeUpper and GradeLower go to ALL in the positions that other callers fill with
        /// the clause, page number and page size.
        /// </summary>
        public static async Task<List<FsOwner>> FsOwner(string Name, int GradeUpper, int GradeLower)
        {
            // DAL ——
            var reader = await V(Models.FsOwner.ALL(Name, GradeUpper, GradeLower));
            return DTO.FsOwner(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        /// <summary>
        /// FieldName must pass IsColumnName. Example: FieldName X with FieldValue 3 appends " AND
        /// X=3" to the text from ALL.
        /// </summary>
        public static async Task<List<FsOwner>> FsOwner(string Name, string FieldName, int FieldValue, int GradeUpper, int GradeLower)
        {
            // DAL ——
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var reader = await V(Models.FsOwner.ALL(Name, GradeUpper, GradeLower) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.FsOwner(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        /// <summary>
        /// OrderByClause is appended with no separator, so it needs its own leading space.
        /// </summary>
        public static async Task<List<FsOwner>> FsOwner(string Name, int GradeUpper, int GradeLower, string OrderByClause)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            // DAL ——
            var reader = await V(Models.FsOwner.ALL(Name, GradeUpper, GradeLower) + OrderByClause);
            return DTO.FsOwner(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        public static async Task<List<FsOwner>> FsOwnerLoginCheck(string Account)
        {
            // The account name public, in any letter case, is exempt from the 150-character limit.
            // A null Account throws at ToLower.
            if (Account.ToLower() != "public" && Account.Length > 150)  // 界線只是一個很大的數字，反正不可能達到它
                throw new Exception(nameof(UniversalResources.BAD_REQUEST));

            // The account is quoted by SingleQuotesExceptNull. An unknown account gives an empty
            // list.
            var reader = await V("SELECT * FROM dbo.FsOwner WHERE dbo.FsOwner.Account=" + SingleQuotesExceptNull(Account));
            return DTO.FsOwner(reader);
        }

        /// <summary>
        /// 建立 資料表位置檔(FsPos)資料
        /// </summary>
        /// <param name="Obj">位置檔(FsPos)類別之物件</param>
        /// <returns>執行CRUD之後資料表中的所有欄位值，但IsDeleted欄位值永遠是預設值false</returns>
        public static async Task<List<FsPos>> FsPos(FsPos Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, MyCode.Utils.CrudAction.Create);

            var fields = string.Empty;      // 欄位名稱集字串
            var criteria = string.Empty;    // 篩選條件字串
            var temp = string.Empty;        // 暫放值
            var values = string.Empty;      // 欄位值集字串
            var pairs = string.Empty;       // 新物件{key1:value1,key2:value2,key3:value3}

            #region LongLanguageExpressions

            // Only PosNumber goes into criteria. Fields, values and pairs get every column in the
            // same order, so their nth entries correspond.
            temp = Utils.valNull(Obj.PosNumber);
            criteria += $", [PosNumber]:{temp}"; values += $", {temp}"; fields += ", [PosNumber]";
            pairs += $", [PosNumber]:{temp}";

            // A null Lat becomes an empty string before valNull. A set Lat uses the invariant
            // culture, so 12.5 is written as 12.5 whatever the server culture.
            temp = Utils.valNull(Obj.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += $", {temp}"; fields += ", [Lat]";
            pairs += $", [Lat]:{temp}";

            temp = Utils.valNull(Obj.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            values += $", {temp}"; fields += ", [Lng]";
            pairs += $", [Lng]:{temp}";

            temp = Utils.valNull(Obj.CreatedBy.ToString(), true);
            values += $", {temp}"; fields += ", [CreatedBy]";
            pairs += $", [CreatedBy]:{temp}";

            temp = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            values += $", {temp}"; fields += ", [CreatedOn]";
            pairs += $", [CreatedOn]:{temp}";

            // UpdatedBy, UpdatedOn and IsDeleted start at 0 whatever Obj holds.
            temp = "0";
            values += $", {temp}"; fields += ", [UpdatedBy]";
            pairs += $", [UpdatedBy]:{temp}";

            temp = "0";
            values += $", {temp}"; fields += ", [UpdatedOn]";
            pairs += $", [UpdatedOn]:{temp}";

            temp = "0";
            values += $", {temp}"; fields += ", [IsDeleted]";
            pairs += $", [IsDeleted]:{temp}";

            #endregion

            // DAL ——
            var reader = await I("PosUpdate", fields.Substring(2), values.Substring(2), pairs.Substring(2), criteria.Substring(5).Replace("[#LineFeed#]", "\r\n"));
            return DTO.FsPos(reader);

            // Business Logics ——
            // 沒有 Business Logics
        }

        public static async Task<List<FsPos>> FsPosUpdate(FsPos Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, MyCode.Utils.CrudAction.Edit);

            var changes = string.Empty;
            var criteria = string.Empty;
            var newValue = string.Empty;
            var oldValue = string.Empty;

            // current is what FsPos_APIPut returns for Obj. Each field below is compared against
            // it.
            var current = await FsPos_APIPut(Obj);

            newValue = Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            criteria += $", [EntryID]:{newValue}";

            newValue = Utils.valNull(Obj.PosNumber);
            oldValue = Utils.valNull(current.PosNumber);
            // A field enters changes only when its valNull form differs from current's. Example:
            // if only Lng moves, changes is ", [Lng]:value", which Substring(2) trims to
            // "[Lng]:value".
            if (newValue != oldValue) changes += $", [PosNumber]:{newValue}";

            newValue = Utils.valNull(Obj.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(current.Lat.ToString(), true);
            if (newValue != oldValue) changes += $", [Lat]:{newValue}";

            newValue = Utils.valNull(Obj.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = Utils.valNull(current.Lng.ToString(), true);
            if (newValue != oldValue) changes += $", [Lng]:{newValue}";

            newValue = Utils.valNull(Obj.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += $", [UpdatedBy]:{newValue}";

            newValue = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) changes += $", [UpdatedOn]:{newValue}";

            newValue = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += $", [IsDeleted]:{newValue}";

            // With no changed field, K is never called and the method returns null rather than an
            // empty list.
            if (changes == "")
                return null;
            else
            {
                var reader = await K("PosUpdate", changes.Substring(2), criteria.Substring(5).Replace("[#LineFeed#]", "\r\n"));
                return DTO.FsPos(reader);
            }
        }

        public static async Task<int> FsPosDelete(FsPos Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, MyCode.Utils.CrudAction.Delete);
            var criteria = string.Empty;
            var changes = string.Empty;
            var current = await FsPos_APIPut(Obj);

            // The delete compares SysRowVersion itself and refuses a stale copy with
            // DATA_EDITED_BY_OTHER.
            if (Obj.SysRowVersion != current.SysRowVersion)
                throw new Exception(nameof(UniversalResources.DATA_EDITED_BY_OTHER));

            criteria += $", [EntryID]:{ Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true) }";

            // UpdatedBy and IsActive are copied from current, UpdatedOn comes from Obj, and
            // IsDeleted is set to 1.
            changes += $", [UpdatedBy]:{ Utils.valNull(current.UpdatedBy.ToString()) }";
            changes += $", [UpdatedOn]:{ Utils.valNull(Utils.ToDateString(Obj.UpdatedOn)) }";
            changes += $", [IsActive]:{ Utils.valNull(current.IsActive.ToString(CultureInfo.InvariantCulture), true) }";
            changes += $", [IsDeleted]:1";

            // The using block disposes the reader. The result is the first mapped row's
            // SysRowVersion cast to int. An empty result throws ArgumentOutOfRangeException at
            // index 0.
            using (var reader = await K("PosDelete", changes.Substring(2), criteria.Substring(5).Replace("[#LineFeed#]", "\r\n")))
                return (int)DTO.FsPos(reader)[0].SysRowVersion;
        }
    }
}
