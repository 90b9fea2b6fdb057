/*
 * Reads and deletes SocialPreference records. Each read method builds SQL text, runs it through
 * Utils.V and maps the reader with DTO.SocialPreference. The delete path runs validation first,
 * then UpdateAsync, which reloads the record by EntryID and checks its row version and the
 * caller's permission. It finishes by sending a notification mail, and any failed check throws
 * before the mail goes out.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int result of Utils.SendMail, which runs only after validation and
        /// UpdateAsync's checks have passed without throwing.
        /// </summary>
        public async static Task<int> DeleteAsync(SocialPreference row)
        {
            string notification = "";
            string id;
            SocialPreference socialpreference;

            // Validation runs before any database lookup, so a rejected row never reaches the
            // record or permission checks.
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);

            socialpreference = await UpdateAsync(row);


            // Invariant culture keeps the id as plain digits whatever the thread culture is.
            id = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = "Next";

            notification = notification + @"Delete SocialPreference with id: " + id;
            // Doubled braces in the body are collapsed to single braces before sending.
            return await Utils.SendMail(@"Delete SocialPreference", notification.Substring(5).Replace("{{", "{"));

        }

        /// <summary>
        /// Loads the stored record for row.EntryID and throws unless exactly one row comes back. It
        /// then applies an optimistic concurrency check and, when someone other than the creator is
        /// acting, a permission check.
        /// </summary>
        private async static Task<SocialPreference> UpdateAsync(SocialPreference row)
        {
            List<SocialPreference> lst;
            SocialPreference socialpreference;
            List<Config> lstConfig;
            List<UserData> lstUser;
            DataTable dt;

            lst = await SocialPreference(row.EntryID);

            if (lst == null || lst.Count != 1)
                throw new Exception("SocialPreference wasn't found");

            socialpreference = lst[0];

            // If the record was saved after the caller read it, the row versions differ and the
            // operation aborts.
            if (socialpreference.SysRowVersion != row.SysRowVersion)
                throw new Exception("This record has been modified by another user.");

            // Skipped when either user id is null or when the updater is the creator, so users
            // acting on their own records are never checked.
            if (row.UpdatedBy != null && socialpreference.CreatedBy != null && socialpreference.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // A non-empty result means the updater's DataRestrictionKey appears in Config, and
                // all further permission checks are skipped.
                lstConfig = await DTO.Config("SELECT DataRestrictionKey FROM Config WHERE DataRestrictionKey in (SELECT DataRestrictionKey FROM [User] WHERE EntryID=" + row.UpdatedBy.Value.ToString() + ")");

                if (lstConfig == null || lstConfig.Count == 0)
                {
                    lstUser = await DTO.UserData(@"SELECT [UserDataEntryID]
                                                    ,[UserDataType]
                                                    ,[TypeRelatedEntryID]
                                                    ,[UserEntryID]
                                                    ,[UserDataRow]
                                                    ,[UserSessionEntryID] 
                                        FROM [UserData] where UserDataType = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and UserEntryID = " + Utils.GetSessionValue(Sessions.SessionID, "0") + " and TypeRelatedEntryID =" +
                                        socialpreference.CreatedBy.Value.ToString() + " and UserDataType = " + 1.ToString() + " and UserSessionEntryID=" + 1.ToString());

                    // Only the first UserData row counts, and only if it is active and not
                    // deleted; otherwise the security function is not called and access is
                    // allowed.
                    if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                    {
                        dt = await Utils.GetDTAsync(@"SELECT dbo.fun_Security('" + row.UpdatedBy.Value.ToString() + @"'," + socialpreference.CreatedBy.Value.ToString() + @") as Result", false, "", "");

                        // Denied when dbo.fun_Security returns no rows or its first column reads
                        // "0".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("No tiene permisos para ver este registro");
                        }
                        dt = null;
                    }

                    lstConfig = null;
                    lstUser = null;
                }
            }

            return socialpreference;
        }

        /// <summary>
        /// Returns the first page, using an empty search and the default page number and size.
        /// </summary>
        public async static Task<List<SocialPreference>> SocialPreference()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreference.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.SocialPreference(dr);
        }

        public async static Task<List<SocialPreference>> SocialPreference(int iEntryID)
        {
            // Queries the head table directly by exact EntryID.
            SqlDataReader dr = await Utils.V("SELECT * FROM [dbo].[SocialPreferenceHead] where EntryID = " + iEntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.SocialPreference(dr);
        }

        public async static Task<List<SocialPreference>> SocialPreferenceFields(string iEntryID, string iColumnList)
        {
            SqlDataReader dr;
            // A null argument throws NullReferenceException from ToLower. For example, "ALL"
            // passes, "12" passes and "12a" throws.
            if (iEntryID.ToLower() != "all")
                if (!int.TryParse(iEntryID, out int _))
                    throw new Exception("Only number is acceptable");

            // Any list other than "all" may have at most 50 characters, so a 51-character list
            // throws.
            if(iColumnList.ToLower() != "all")
                if (iColumnList.Length > 50)
                    throw new Exception("Field list length exceeds limit");

            dr = await Utils.V("SELECT * FROM [dbo].[fnQrySocialPreferenceFields](" + iEntryID + "," + Utils.SingleQuotesExceptNull(iColumnList));

            return DTO.SocialPreference(dr);
        }

        public async static Task<List<SocialPreference>> SocialPreferenceMaster(string iSearching, int iStartRow, int iMaxRow)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreference.ALL(iSearching, iStartRow, iMaxRow));

            return DTO.SocialPreference(dr);
        }

        public async static Task<List<SocialPreference>> SocialPreference(string iWhereClause, int iStartRow, int iMaxRow, string iOrderByClause)
        {
            // The order-by text must pass IsFilterCondition because it is appended verbatim after
            // the ALL query.
            if (!IsFilterCondition(iOrderByClause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreference.ALL(iWhereClause, iStartRow, iMaxRow) + iOrderByClause);

            return DTO.SocialPreference(dr);
        }

        public async static Task<List<SocialPreference>> SocialPreferenceColumna(string iWhereClause, string iColumnName, int iColumnValue, int iStartRow, int iStopRow)
        {
            // The iColumnName text becomes the lower bound and iColumnValue the upper bound of a
            // RowNumber range appended after the paged query.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SocialPreference.ALL(iWhereClause, iStartRow, iStopRow) + @" where RowNumber Between " + iColumnName + @" and " + iColumnValue.ToString(CultureInfo.InvariantCulture));

            return DTO.SocialPreference(dr);
        }

    }
}
