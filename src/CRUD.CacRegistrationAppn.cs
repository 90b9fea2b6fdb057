/*
 * Reads, updates and deletes CacRegistrationAppn rows, using the COLUMNS, FROM and ALL text from
 * the CacRegistrationAppn model with CRA as the table alias. Update and delete first pass
 * BusinessLogic.ValidateBeforePost and then CacRegistrationAppnConcurrency. That method re-reads
 * the row by EntryID, rejects a changed SysRowVersion and, when the updater is not the creator,
 * checks configuration and user permissions. Update then sends only the columns whose values
 * differ from the stored copy. The search methods append caller text to the model's query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD operations for TABLE [dbo].[CAC_RegistrationAppn]
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// SELECT data by EntryID from TABLE [dbo].[CAC_RegistrationAppn]
        /// </summary>
        /// <param name="EntryID">EntryID</param>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppn(int EntryID)
        {
            // EntryID is an int, so the appended condition is digits only; for 42 the query ends
            // in ' Where CRA.EntryID = 42'.
            return DTO.CacRegistrationAppn(await ErpWeb.Services.MyCode.Utils.V("SELECT " + ErpWeb.Services.Models.CacRegistrationAppn.COLUMNS + ErpWeb.Services.Models.CacRegistrationAppn.FROM + " Where CRA.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// UPDATE
        /// </summary>
        /// <param name="mCacRegistrationAppn">mCAC_RegistrationAppn</param>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppnUpdate(CacRegistrationAppn mCacRegistrationAppn)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(mCacRegistrationAppn, Utils.CrudAction.Edit);

            // Msg collects 'column = value' pairs for the changed columns, and sCol holds the key
            // condition. Each keeps a leading separator that is removed at the call.
            string Msg = "", sCol = "", s1 = "", s2 = "";
            // Throws on a missing row, a changed SysRowVersion or a refused permission, so no
            // update text is built in those cases. The returned stored row supplies the old values
            // compared below.
            CacRegistrationAppn mCacRegistrationAppnOld =  await ErpWeb.Services.Models.CRUD.CacRegistrationAppnConcurrency(mCacRegistrationAppn);

            s1 = Utils.valNull(mCacRegistrationAppn.EntryID.ToString(CultureInfo.InvariantCulture), true); sCol += " AND EntryID = " + s1;

            // The new and the stored value are formatted the same way, and a pair is added only
            // when the two texts differ.
            s1 = Utils.valNull(mCacRegistrationAppn.CacNameReservationFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.CacNameReservationFK.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) Msg += ", CacNameReservationFK = " + s1;

            s1 = Utils.valNull(mCacRegistrationAppn.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.ApplicantFK.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) Msg += ", ApplicantFK = " + s1;

            s1 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppn.DateSubmitted));
            s2 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppnOld.DateSubmitted)); if (s1 != s2) Msg += ", DateSubmitted = " + s1;

            s1 = Utils.valNull(mCacRegistrationAppn.IncorporationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.IncorporationTypeFK.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) Msg += ", IncorporationTypeFK = " + s1;

            s1 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppn.DateCompleted));
            s2 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppnOld.DateCompleted)); if (s1 != s2) Msg += ", DateCompleted = " + s1;

            s1 = Utils.valNull(mCacRegistrationAppn.BillDetailsFK.ToString(), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.BillDetailsFK.ToString(), true); if (s1 != s2) Msg += ", BillDetailsFK = " + s1;

            // CreatedBy and CreatedOn are never compared, so an update never changes them.
            s1 = Utils.valNull(mCacRegistrationAppn.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.UpdatedBy.ToString(), true); if (s1 != s2) Msg += ", UpdatedBy = " + s1;

            s1 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppn.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(mCacRegistrationAppnOld.UpdatedOn)); if (s1 != s2) Msg += ", UpdatedOn = " + s1;

            s1 = Utils.valNull(mCacRegistrationAppn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(mCacRegistrationAppnOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (s1 != s2) Msg += ", IsDeleted = " + s1;

            // When no column changed, nothing is sent and null is returned, not an empty list.
            if (Msg == "") return null;
            // Msg.Substring(2) turns ', ApplicantFK = v' into 'ApplicantFK = v', and
            // sCol.Substring(5) turns ' AND EntryID = 42' into 'EntryID = 42'.
            return DTO.CacRegistrationAppn(await Utils.K("Update", Msg.Substring(2), sCol.Substring(5).Replace("[]", "null")));
        }

        /// <summary>
        /// DELETE
        /// </summary>
        /// <param name="mCacRegistrationAppn">mCAC_RegistrationAppn</param>
        /// <returns>Integer Value</returns>
        public static async Task<int> CacRegistrationAppnDelete(CacRegistrationAppn mCacRegistrationAppn)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(mCacRegistrationAppn, Utils.CrudAction.Delete);

            string m1 = "", EntryID = "";
            // Called for its exceptions, so a missing, stale or unpermitted row stops the delete
            // before Utils.M runs.
            CacRegistrationAppn mCacRegistrationAppnOld = await ErpWeb.Services.Models.CRUD.CacRegistrationAppnConcurrency(mCacRegistrationAppn);

            EntryID = mCacRegistrationAppn.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) EntryID = "null";
            m1 = m1 + " AND EntryID = " + EntryID;
            // Deletes by EntryID only; for 42 the key text becomes 'EntryID = 42' once
            // Substring(5) drops ' AND '.
            return await Utils.M("Update", m1.Substring(5).Replace("[]", "null"));
        }

        /// <summary>
        /// Check Concurrency
        /// </summary>
        /// <param name="mCacRegistrationAppn">mCAC_RegistrationAppn</param>
        /// <returns>CAC_RegistrationAppn as stored</returns>
        public static async Task<CacRegistrationAppn> CacRegistrationAppnConcurrency(CacRegistrationAppn mCacRegistrationAppn)
        {
            // Requires exactly one stored row for the EntryID; zero or several rows throw before
            // any comparison.
            List<CacRegistrationAppn> l = await ErpWeb.Services.Models.CRUD.CacRegistrationAppn(mCacRegistrationAppn.EntryID);
            if (l == null || l.Count != 1) throw new Exception("Another Record need to be modified first");
            CacRegistrationAppn mCacRegistrationAppnOld = l[0];
            // A SysRowVersion mismatch means the row changed after the caller read it, and it
            // throws the Tr33Concurrency resource message.
            if (mCacRegistrationAppnOld.SysRowVersion != mCacRegistrationAppn.SysRowVersion) throw new Exception(Resources.RS.Tr33Concurrency);

            // The permission checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ; otherwise the stored row is returned.
            if (mCacRegistrationAppn.UpdatedBy.HasValue && mCacRegistrationAppnOld.CreatedBy.HasValue && mCacRegistrationAppnOld.CreatedBy.Value != mCacRegistrationAppn.UpdatedBy.Value)
            {
                // Any tbBuzConfig row created by the updater with ConfigCode 'SecurityFeatures'
                // returns the stored row at once, skipping the user and permission queries.
                List<Config> lo = await DTO.Config("Select LOVName From tbBuzConfig Where CreatedBy = " + mCacRegistrationAppn.UpdatedBy.Value.ToString() + " AND ConfigCode = 'SecurityFeatures'");
                if (lo != null && lo.Count > 0)
                    return mCacRegistrationAppnOld;
                List<UserData> lu = await DTO.UserData("SELECT UD.EntryID,UD.LOV_UserLevel, UD.FirstName, UD.LastName, UD.Email, UD.ContactNumber, UD.RecOwnerOrganizationFK, UD.PrimaryOrgFK, UD.IsActive, UD.CreatedOn FROM tbUserData UD WHERE UD.SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND UD.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UD.EntryID = " + mCacRegistrationAppnOld.CreatedBy.Value.ToString() + " AND NOT UD.IsDeleted = " + 1.ToString() + " AND EXISTS (SELECT * FROM tbUserBasicConfig UBC WHERE UD.EntryID = UBC.UserDataFK AND UD.PrimaryOrgFK = UBC.PrimaryOrgFK AND NOT UBC.IsDeleted = " + 1.ToString() + ")");
                // The permission query runs only for an active, non-deleted creator found for the
                // current session. If none is found, the stored row is returned without that
                // check.
                if (lu != null && lu.Count > 0 && lu[0].IsActive && lu[0].IsDeleted == false)
                {
                    // The UNION ALL with 'Select 0' means the query returns at least one row even
                    // when no permission row matches, so the table is never empty.
                    DataTable dt = await Utils.GetDTAsync("Select 1 as v From tbBuzConfig BC INNER JOIN tbUserBasicConfig UBC ON BC.EntryID = UBC.BuzConfigFK AND NOT UBC.IsDeleted = 1 Where UBC.UserDataFK = " + mCacRegistrationAppn.UpdatedBy.Value.ToString() + " AND UBC.PrimaryOrgFK = " + mCacRegistrationAppnOld.CreatedBy.Value.ToString() + " AND BC.ConfigCode = 'SecurityFeatures' AND BC.LOVName = 'UserPermissionUpdateCreatedRecords' UNION ALL Select 0 as v", false, "", "");
                    // Only a first value of exactly '1' passes; anything else throws the
                    // Tr33CreatedBy resource message.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception(Resources.RS.Tr33CreatedBy);
                    dt = null;
                }
                lo = null;
                lu = null;
            }
            return mCacRegistrationAppnOld;
        }

        /// <summary>
        /// SELECT ALL
        /// </summary>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppns()
        {
            return DTO.CacRegistrationAppn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacRegistrationAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Search CAC_RegistrationAppns by EntryID
        /// </summary>
        /// <param name="Search">EntryID or null</param>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppns(string Search)
        {
            int EntryID;
            // Search must be the word null, in any letter case, or must parse as an int; a null
            // Search throws NullReferenceException from ToLower. int.TryParse accepts surrounding
            // spaces and a sign, and Search is then inserted as written, so ' 7' keeps its spaces.
            if (Search.ToLower() != "null" && !int.TryParse(Search, out EntryID)) throw new Exception("Invalid EntryID");
            // 'null' becomes ' IS NULL', because an = comparison with NULL is not true in standard
            // SQL; '42' gives ' Where CRA.EntryID = 42'.
            return DTO.CacRegistrationAppn(await ErpWeb.Services.MyCode.Utils.V("SELECT " + ErpWeb.Services.Models.CacRegistrationAppn.COLUMNS + ErpWeb.Services.Models.CacRegistrationAppn.FROM + " Where CRA.EntryID" + (Search.ToLower() == "null" ? " IS NULL" : " = " + Search)));
        }

        /// <summary>
        /// Search CAC_RegistrationAppns
        /// </summary>
        /// <param name="Search">Search</param>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> CacRegistrationAppns(string Search, int PageNumber, int RowsOfPage)
        {
            // Search, PageNumber and RowsOfPage go straight to ALL, which builds the whole query
            // text.
            return DTO.CacRegistrationAppn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacRegistrationAppn.ALL(Search, PageNumber, RowsOfPage)));
        }

        /// <summary>
        /// Search CAC_RegistrationAppns Paging
        /// </summary>
        /// <param name="Search">Search</param>
        /// <returns>List of CAC_RegistrationAppn</returns>
        public static async Task<List<CacRegistrationAppn>> GetPageListCacRegistrationAppns(string Search, string Order, int Value, int PageNumber, int RowsOfPage)
        {
            // Order and Value are appended after the ALL text, each preceded by a single space, so
            // Order 'X' and Value 10 add ' X 10'. Value is formatted with InvariantCulture, and
            // Order is used as given.
            return DTO.CacRegistrationAppn(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CacRegistrationAppn.ALL(Search, PageNumber, RowsOfPage) + " " + Order + " " + Value.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
