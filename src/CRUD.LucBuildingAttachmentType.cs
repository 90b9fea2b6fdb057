/*
 * Creates, reads, updates and deletes LucBuildingAttachmentType rows, with every piece of text
 * taken from A.OTWB.B and passed to the Utils helpers I, V, K and M. Create, Update and Delete
 * first await BusinessLogic.ValidateBeforePost. Update and Delete then call GetOriginal, which
 * loads the stored row by EntryID, enforces a single match and an equal SysRowVersion, and runs
 * config, user and role checks when the updater is not the creator. Update sends only changed
 * columns and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Create builds four strings in step: SqlCols collects column names, SqlValues collects
        /// values, ParamValues collects name-and-value pairs, and rawSQL collects only the name
        /// pair. Each column must be added to every string it appears in on the same step, so the
        /// lists stay aligned.
        /// </summary>
        public async static Task<List<LucBuildingAttachmentType>> Create(LucBuildingAttachmentType lucBuildingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(lucBuildingAttachmentType, CrudAction.Create);
            
            string SqlCols = "";
            string SqlValues = "";
            string rawSQL = "";
            string ParamValues = "";
            string strData = "";

            strData = valNull(lucBuildingAttachmentType.LucBuildingAttachmentTypeName);
            rawSQL = rawSQL + global::A.OTWB.B(2742577) + strData;
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(2742652);
            ParamValues = ParamValues + global::A.OTWB.B(2742715) + strData;

            // IsRequired is formatted with the invariant culture and passed to valNull with true,
            // the same way Update formats it, so the two compare equal.
            strData = valNull(lucBuildingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1511118);
            ParamValues = ParamValues + global::A.OTWB.B(1511143) + strData;

            strData = valNull(lucBuildingAttachmentType.CreatedBy.ToString(), true);
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1492285);
            ParamValues = ParamValues + global::A.OTWB.B(1492308) + strData;

            strData = valNull(ToDateString(lucBuildingAttachmentType.CreatedOn));
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1492337);
            ParamValues = ParamValues + global::A.OTWB.B(1492360) + strData;

            // The last three columns take fixed pieces from A.OTWB.B instead of values from the
            // object.
            strData = global::A.OTWB.B(1525);
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1492389);
            ParamValues = ParamValues + global::A.OTWB.B(1492412) + strData;

            strData = global::A.OTWB.B(1525);
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1492441);
            ParamValues = ParamValues + global::A.OTWB.B(1492464) + strData;

            strData = global::A.OTWB.B(1534);
            SqlValues = SqlValues + global::A.OTWB.B(2226) + strData;
            SqlCols = SqlCols + global::A.OTWB.B(1492493);
            ParamValues = ParamValues + global::A.OTWB.B(1492516) + strData;

            return DTO.LucBuildingAttachmentType(await I(global::A.OTWB.B(2742784), SqlCols.Substring(2), SqlValues.Substring(2), ParamValues.Substring(2), rawSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// The id is formatted with the invariant culture and appended to a fixed prefix;
        /// GetOriginal depends on this overload to find exactly one row.
        /// </summary>
        public async static Task<List<LucBuildingAttachmentType>> LucBuildingAttachmentType(int Entryid)
        {
            return DTO.LucBuildingAttachmentType(await V(global::A.OTWB.B(2742847) + Entryid.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<LucBuildingAttachmentType>> LucBuildingAttachmentType(string Criteria)
        {
            // Criteria longer than 150 characters throws unless its lower-case form equals the
            // fixed piece on this line. A null Criteria throws before the check, because ToLower
            // is called on it.
            if (Criteria.ToLower() != global::A.OTWB.B(1525) && Criteria.Length > 150) throw new Exception(global::A.OTWB.B(2742938));
            // Criteria goes through SingleQuotesExceptNull before it is appended.
            return DTO.LucBuildingAttachmentType(await V(global::A.OTWB.B(2743092) + SingleQuotesExceptNull(Criteria)));
        }
        public async static Task<List<LucBuildingAttachmentType>> LucBuildingAttachmentType()
        {
            // Reads the first default page, with an empty filter, through
            // LucBuildingAttachmentType.ALL.
            SqlDataReader dtR = await V(ErpWeb.Services.Models.LucBuildingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LucBuildingAttachmentType(dtR);
        }
        public async static Task<List<LucBuildingAttachmentType>> Update(LucBuildingAttachmentType lucBuildingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(lucBuildingAttachmentType, CrudAction.Edit);
            
            string SqlCols = "";
            string rawSQL = "";
            string strData = "";
            string previousStrData = "";
            // GetOriginal throws on a missing or stale row, so no comparison runs on outdated
            // data.
            LucBuildingAttachmentType lucBuildingAttachmentTypeOriginal = await GetOriginal(lucBuildingAttachmentType);

            strData = valNull(lucBuildingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // rawSQL holds only the EntryID condition and loses its first five characters before
            // it is passed to K.
            rawSQL = rawSQL + global::A.OTWB.B(1492638) + strData;

            strData = valNull(lucBuildingAttachmentType.LucBuildingAttachmentTypeName);
            previousStrData = valNull(lucBuildingAttachmentTypeOriginal.LucBuildingAttachmentTypeName);
            // Each column is added only when its formatted new value differs from the stored one;
            // CreatedBy and CreatedOn are never compared.
            if (strData != previousStrData) SqlCols = SqlCols + global::A.OTWB.B(2742715) + strData;

            strData = valNull(lucBuildingAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            previousStrData = valNull(lucBuildingAttachmentTypeOriginal.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (strData != previousStrData) SqlCols = SqlCols + global::A.OTWB.B(1511143) + strData;

            strData = valNull(lucBuildingAttachmentType.UpdatedBy.ToString(), true);
            previousStrData = valNull(lucBuildingAttachmentTypeOriginal.UpdatedBy.ToString(), true);
            if (strData != previousStrData) SqlCols = SqlCols + global::A.OTWB.B(1492412) + strData;

            strData = valNull(ToDateString(lucBuildingAttachmentType.UpdatedOn));
            previousStrData = valNull(ToDateString(lucBuildingAttachmentTypeOriginal.UpdatedOn));
            if (strData != previousStrData) SqlCols = SqlCols + global::A.OTWB.B(1492464) + strData;

            strData = valNull(lucBuildingAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previousStrData = valNull(lucBuildingAttachmentTypeOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strData != previousStrData) SqlCols = SqlCols + global::A.OTWB.B(1492516) + strData;

            // No changed column means no call to K and a null result, not an empty list.
            if (SqlCols == "") return null;

            return DTO.LucBuildingAttachmentType(await K(global::A.OTWB.B(2742784), SqlCols.Substring(2), rawSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        public async static Task<int> Delete(LucBuildingAttachmentType lucBuildingAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(lucBuildingAttachmentType, CrudAction.Delete);
            
            string rawSQL = "";
            string criteria = "";

            // The original is loaded only for GetOriginal's checks and exceptions; its value is
            // not used.
            LucBuildingAttachmentType lucBuildingAttachmentTypeOriginal = await GetOriginal(lucBuildingAttachmentType);

            criteria = lucBuildingAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(criteria)) criteria = global::A.OTWB.B(1525);
            
            rawSQL = rawSQL + global::A.OTWB.B(1492638) + criteria;

            // M receives the table piece and the trimmed condition, and its int is returned as is.
            return await M(global::A.OTWB.B(2742784), rawSQL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Shared by Update and Delete. It returns the stored row, or throws with messages taken
        /// from A.OTWB.B.
        /// </summary>
        private async static Task<LucBuildingAttachmentType> GetOriginal(LucBuildingAttachmentType lucBuildingAttachmentType)
        {
            List<LucBuildingAttachmentType> lucBuildingAttachmentTypeList = await CRUD.LucBuildingAttachmentType(lucBuildingAttachmentType.EntryID);
            // A null list, an empty list or more than one row for the EntryID all throw the same
            // exception.
            if (lucBuildingAttachmentTypeList == null || lucBuildingAttachmentTypeList.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            LucBuildingAttachmentType lucBuildingAttachmentTypeOriginal = lucBuildingAttachmentTypeList[0];
            // A SysRowVersion mismatch throws, so a copy read before someone else's change cannot
            // be saved.
            if (lucBuildingAttachmentTypeOriginal.SysRowVersion != lucBuildingAttachmentType.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The remaining checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (lucBuildingAttachmentType.UpdatedBy.HasValue && lucBuildingAttachmentTypeOriginal.CreatedBy.HasValue && lucBuildingAttachmentTypeOriginal.CreatedBy.Value != lucBuildingAttachmentType.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config(global::A.OTWB.B(14533) + lucBuildingAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row for the updater ends the checks early and returns the stored row.
                if (configList != null && configList.Count > 0) return lucBuildingAttachmentTypeOriginal;

                List<UserData> userDataList = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + lucBuildingAttachmentTypeOriginal.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // A creator that is not found, inactive or deleted in the session-bound lookup
                // skips the role query, and the row is returned.
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync(global::A.OTWB.B(1492892) + lucBuildingAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + lucBuildingAttachmentTypeOriginal.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the fixed piece on this line
                    // throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return lucBuildingAttachmentTypeOriginal;
        }
    }
}
