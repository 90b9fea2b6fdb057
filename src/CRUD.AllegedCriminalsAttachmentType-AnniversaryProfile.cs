/*
 * Reads AllegedCriminalsAttachmentType rows through three query overloads and writes
 * AnniversaryProfile rows through Add, Edit and Delete. Each write builds its SQL fragments by
 * string concatenation and passes them to the Utils helpers. Add, Edit and Delete first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete then call
 * CheckConcurrency, which reloads the stored row by EntryID, requires a matching SysRowVersion and
 * may run an ownership check before any write fragment is sent. Edit sends only the columns whose
 * formatted value differs from the stored one, so the reloaded row is also its baseline for change
 * detection.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Runs the statement produced by Models.AllegedCriminalsAttachmentType.ALL for the given
        /// clause and row window, and returns the DTO mapping of the reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(string WhereClause, int MinRow, int MaxRow)
        {
            var dr = await (Utils.V(Models.AllegedCriminalsAttachmentType.ALL(WhereClause, MinRow, MaxRow)));
            return DTO.AllegedCriminalsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(string WhereClause, string ColumnName, int vAID, int MinRow, int MaxRow)
        {
            // ColumnName is concatenated straight into the statement, so it must pass IsColumnName
            // first. vAID is an int formatted with the invariant culture, so a value such as 42
            // renders as plain digits with no quotes.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            // The equality test is appended after the whole ALL text, for example ALL(...) + "
            // WHERE [col]=42".
            var dr = await (Utils.V(Models.AllegedCriminalsAttachmentType.ALL(WhereClause, MinRow, MaxRow) + " WHERE " + ColumnName + "=" + vAID.ToString(CultureInfo.InvariantCulture)));
            return DTO.AllegedCriminalsAttachmentType(dr);
        }

        public static async System.Threading.Tasks.Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(string WhereClause, int MinRow, int MaxRow, string SqlSuffix)
        {
            // SqlSuffix is appended unchanged after the ALL text, so IsFilterCondition has to
            // accept it first. A rejected suffix raises a plain Exception, not the
            // ArgumentException used by the column overload.
            if (!IsFilterCondition(SqlSuffix)) throw new Exception("Invalid filter");
            var dr = await (Utils.V(Models.AllegedCriminalsAttachmentType.ALL(WhereClause, MinRow, MaxRow) + SqlSuffix));
            return DTO.AllegedCriminalsAttachmentType(dr);
        }
        public static async System.Threading.Tasks.Task<List<AnniversaryProfile>> Add(AnniversaryProfile NewData)
        {
            // Four accumulators grow in step. vSQLUpdate holds the column list, vSQLOld the
            // matching value list and vNew the column=value pairs. vSQLValues holds " AND
            // column=value" tests, but only for NoncorporateFK, AnniversaryTypeFK and
            // EffectiveDate. Each piece starts with its separator, which is stripped once at the
            // end.
            string vSQLUpdate, vSQLOld, vSQLValues, vKees, vNew;

            await BusinessLogic.ValidateBeforePost(NewData, Utils.CrudAction.Create);

            vSQLUpdate = "";
            vSQLOld = "";
            vSQLValues = "";
            vKees = "";
            vNew = "";

            // Numeric keys are formatted with the invariant culture before valNull. The column
            // added to vSQLValues here and on the next two lines are the only ones that also form
            // the condition string.
            vKees = Utils.valNull(NewData.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); vSQLValues = vSQLValues + " AND [NoncorporateFK]=" + vKees; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[NoncorporateFK]"; vNew = vNew + ",[NoncorporateFK]=" + vKees;
            vKees = Utils.valNull(NewData.AnniversaryTypeFK.ToString(CultureInfo.InvariantCulture), true); vSQLValues = vSQLValues + " AND [AnniversaryTypeFK]=" + vKees; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[AnniversaryTypeFK]"; vNew = vNew + ",[AnniversaryTypeFK]=" + vKees;
            vKees = Utils.valNull(Utils.ToDateString(NewData.EffectiveDate)); vSQLValues = vSQLValues + " AND [EffectiveDate]=" + vKees; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[EffectiveDate]"; vNew = vNew + ",[EffectiveDate]=" + vKees;
            // From here on, columns feed the column, value and assignment lists but not the
            // condition string.
            vKees = Utils.valNull(NewData.FrequencyFK.ToString(), true); vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[FrequencyFK]"; vNew = vNew + ",[FrequencyFK]=" + vKees;
            vKees = Utils.valNull(NewData.Notes); vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[Notes]"; vNew = vNew + ",[Notes]=" + vKees;
            vKees = Utils.valNull(NewData.CreatedBy.ToString(), true); vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[CreatedBy]"; vNew = vNew + ",[CreatedBy]=" + vKees;
            vKees = Utils.valNull(Utils.ToDateString(NewData.CreatedOn)); vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[CreatedOn]"; vNew = vNew + ",[CreatedOn]=" + vKees;
            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0 whatever NewData
            // carries, so these values for a new row never come from the caller.
            vKees = "NULL"; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[UpdatedBy]"; vNew = vNew + ",[UpdatedBy]=" + vKees;
            vKees = "NULL"; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[UpdatedOn]"; vNew = vNew + ",[UpdatedOn]=" + vKees;
            vKees = "0"; vSQLOld = vSQLOld + "," + vKees; vSQLUpdate = vSQLUpdate + ",[IsDeleted]"; vNew = vNew + ",[IsDeleted]=" + vKees;


            // Substring(1) drops each leading comma, and Substring(5) drops the leading " AND ".
            // For example, " AND [NoncorporateFK]=7 AND [AnniversaryTypeFK]=2 AND ..." becomes
            // "[NoncorporateFK]=7 AND ...". The Replace then turns any
            // "([dbo].[AnniversaryProfile]" in that text into "(".
            var dr = await Utils.I("[dbo].[AnniversaryProfile]", vSQLUpdate.Substring(1), vSQLOld.Substring(1), vNew.Substring(1), vSQLValues.Substring(5).Replace("([dbo].[AnniversaryProfile]", "("));
            return DTO.AnniversaryProfile(dr);
        }

        public static async System.Threading.Tasks.Task<List<AnniversaryProfile>> Edit(AnniversaryProfile NewData)
        {
            string vSQLUpdate, vSQLValues, vKees, vOld;
            AnniversaryProfile oAnniversaryProfile;

            await BusinessLogic.ValidateBeforePost(NewData, Utils.CrudAction.Edit);

            vSQLUpdate = "";
            vSQLValues = "";
            vKees = "";
            vOld = "";

            // CheckConcurrency must run before any comparison. It throws on a missing row or a
            // stale SysRowVersion, and the row it returns is the baseline that each field below is
            // compared against.
            oAnniversaryProfile = await CRUD.CheckConcurrency(NewData);

            // vSQLValues starts with "WHERE", so the later Substring(5) leaves " [EntryID]=12" for
            // EntryID 12.
            vKees = Utils.valNull(NewData.EntryID.ToString(CultureInfo.InvariantCulture), true); vSQLValues = vSQLValues + "WHERE [EntryID]=" + vKees;
            // Both sides are formatted the same way, so the comparison works on formatted text. A
            // column joins the SET list only when its text differs: NoncorporateFK stored as 7 and
            // sent as 9 adds ",[NoncorporateFK]=9".
            vKees = Utils.valNull(NewData.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); vOld = Utils.valNull(oAnniversaryProfile.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[NoncorporateFK]=" + vKees; }
            vKees = Utils.valNull(NewData.AnniversaryTypeFK.ToString(CultureInfo.InvariantCulture), true); vOld = Utils.valNull(oAnniversaryProfile.AnniversaryTypeFK.ToString(CultureInfo.InvariantCulture), true); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[AnniversaryTypeFK]=" + vKees; }
            vKees = Utils.valNull(Utils.ToDateString(NewData.EffectiveDate)); vOld = Utils.valNull(Utils.ToDateString(oAnniversaryProfile.EffectiveDate)); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[EffectiveDate]=" + vKees; }
            vKees = Utils.valNull(NewData.FrequencyFK.ToString(), true); vOld = Utils.valNull(oAnniversaryProfile.FrequencyFK.ToString(), true); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[FrequencyFK]=" + vKees; }
            vKees = Utils.valNull(NewData.Notes); vOld = Utils.valNull(oAnniversaryProfile.Notes); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[Notes]=" + vKees; }
            vKees = Utils.valNull(NewData.UpdatedBy.ToString(), true); vOld = Utils.valNull(oAnniversaryProfile.UpdatedBy.ToString(), true); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[UpdatedBy]=" + vKees; }
            vKees = Utils.valNull(Utils.ToDateString(NewData.UpdatedOn)); vOld = Utils.valNull(Utils.ToDateString(oAnniversaryProfile.UpdatedOn)); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[UpdatedOn]=" + vKees; }
            vKees = Utils.valNull(NewData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); vOld = Utils.valNull(oAnniversaryProfile.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (vKees != vOld) { vSQLUpdate = vSQLUpdate + ",[IsDeleted]=" + vKees; }

            // When nothing changed, no statement is sent and the method returns null rather than
            // an empty list, so callers must handle null.
            if (vSQLUpdate == "") return null;

            var dr = await Utils.K("[dbo].[AnniversaryProfile]", vSQLUpdate.Substring(1), vSQLValues.Substring(5).Replace("([dbo].[AnniversaryProfile]", "("));
            return DTO.AnniversaryProfile(dr);
        }
        public static async System.Threading.Tasks.Task<int> Delete(AnniversaryProfile OldData)
        {
            string vSQLUpdate, vKees;
            AnniversaryProfile oAnniversaryProfile;
            int vReturn;

            await BusinessLogic.ValidateBeforePost(OldData, Utils.CrudAction.Delete);

            vSQLUpdate = "";
            vKees = "";
            // A missing row or a stale SysRowVersion throws here and stops the delete before any
            // statement is built.
            oAnniversaryProfile = await CRUD.CheckConcurrency(OldData);

            // Substring(5) removes the "WHERE" keyword, leaving " [EntryID]=12" for EntryID 12.
            // The int from Utils.M is returned unchanged.
            vKees = OldData.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(vKees)) vKees = "NULL"; vSQLUpdate = vSQLUpdate + "WHERE [EntryID]=" + vKees;
            var dr = await Utils.M("[dbo].[AnniversaryProfile]", vSQLUpdate.Substring(5).Replace("([dbo].[AnniversaryProfile]", "("));

            vReturn = dr;

            return vReturn;
        }
        public static async System.Threading.Tasks.Task<List<AnniversaryProfile>> AnniversaryProfile(int EntryID)
        {
            // Unlike the other lookups, the key is passed as a SqlParameter rather than
            // concatenated. CheckConcurrency expects the resulting list to hold exactly one row.
            var dr = await Utils.V("SELECT * FROM [dbo].[AnniversaryProfile] WHERE [EntryID]=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID));
            return DTO.AnniversaryProfile(dr);
        }
        public static async System.Threading.Tasks.Task<AnniversaryProfile> CheckConcurrency(AnniversaryProfile NewData)
        {
            var entries = NewData.EntryID;
            var Anniversaries = await CRUD.AnniversaryProfile(entries);
            // Zero rows and more than one row both throw, so EntryID must identify exactly one
            // stored record.
            if (Anniversaries == null || Anniversaries.Count != 1) throw new System.Exception("Cannot find AnniversaryProfile war" +
                "ned by different user(s) during past several minutes.");
            var oldData = Anniversaries[0];
            // The row version sent by the caller must equal the stored one; any write made in
            // between changes it and makes this throw.
            if (oldData.SysRowVersion != NewData.SysRowVersion) throw new System.Exception("This data is old and there is newer data available for this in the same database.");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. In every other case the stored row is returned at once.
            if (NewData.UpdatedBy.HasValue)
            {
                if (oldData.CreatedBy.HasValue)
                    if (oldData.CreatedBy.Value != NewData.UpdatedBy.Value)
                    {
                        // A Config row with PK 'SuperAdminUserName' for the updating user skips
                        // all further checks.
                        var Settings = await DTO.Config("WHERE PK='SuperAdminUserName' AND USER_FK=" + NewData.UpdatedBy.Value.ToString() + "");

                        if (Settings == null || Settings.Count == 0)
                        {

                            // Looks up the creator only within the current session's user id and
                            // session id, requiring an active user with read access. If no such
                            // active, undeleted user comes back, no exception is raised.
                            var UserInfo = await DTO.UserData("INNER JOIN [Security].ViewUserRoles vR ON u.EntryID=vR.AuthUserFK WHERE u.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND vR.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' AND u.EntryID=" + oldData.CreatedBy.Value.ToString() + " AND u.IsActive=" + 1.ToString() + " AND vR.IsRead=" + 1.ToString());
                            if (UserInfo != null && UserInfo.Count > 0 && UserInfo[0].IsActive == true && UserInfo[0].IsDeleted == false)
                            {
                                // Counts CorporateInfo rows for the updater and the creator whose
                                // EmployeeStage is not 'Separated'. A result of "0", or no row at
                                // all, throws. For example, updater 5 and creator 3 both separated
                                // gives 0 and blocks the edit, while one of them still employed
                                // gives 1 and lets it through.
                                var ManagerInfo = await Utils.GetDTAsync("SELECT COUNT(*) FROM [Profile].CorporateInfo WHERE EmployeeStage<>'Separated' AND EmployeeFK IN (" + NewData.UpdatedBy.Value.ToString() + "," + oldData.CreatedBy.Value.ToString() + ")", false, "", "");
                                if (ManagerInfo == null || ManagerInfo.Rows.Count == 0 || ManagerInfo.Rows[0][0].ToString() == "0") throw new System.Exception("This data is updated by someone else except database administrator. Sorry, you don't have access anymore.");
                                ManagerInfo = null;
                            }
                            UserInfo = null;
                        }
                        Settings = null;
                    }
            }
            return oldData;
        }

    }
}
