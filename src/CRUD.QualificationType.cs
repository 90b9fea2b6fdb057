/*
 * Reads, updates and deletes QualificationType master rows. The reads build query text, or one
 * parameterized query, and convert the reader with DTO.QualificationType. The update and delete
 * paths run BusinessLogic.ValidateBeforePost and then QualificationTypeForUpdate. That helper
 * reloads the row by EntryID, compares SysRowVersion, and checks edit rights when the updater is
 * not the creator. Only then do they pass change text to Utils.K or Utils.M.
 */
using ErpWeb.Services.MyCode;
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
        #region _______________ Master  _______________  


        /// <summary>
        /// Reads the first page with an empty filter and the Utils default page number and size.
        /// The Top argument does not affect the query.
        /// </summary>
        public static async Task<List<QualificationType>> QualificationType(int Top = 50)
        {
            return DTO.QualificationType(await Utils.V(Models.QualificationType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<QualificationType>> QualificationType(int EntryID = 0, bool MyRecord = false) // Retrieve
        {
            return DTO.QualificationType(await Utils.V("SELECT * FROM QualificationType WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// A null Filter fails at ToLower before the length check. Filters of 150 characters or
        /// fewer pass.
        /// </summary>
        public static async Task<List<QualificationType>> QualificationType(string Filter, int PageNo = 1)
        {
            //** Check Length of Filter text, else SQL Injections will pass, 
            //** if we dont check the length, even strored procedures cannot stop hackers.            
            if (Filter.ToLower() != "" && Filter.Length > 150)
            {
                throw new Exception("Filter Length Exceeded Allowed limit!");
            }
            // Only Filter is sent, through SingleQuotesExceptNull; PageNo does not reach the EXEC
            // text.
            return DTO.QualificationType(await Utils.V("EXEC QualificationType_VS " + Utils.SingleQuotesExceptNull(Filter)));
        }

        public static async Task<List<QualificationType>> QualificationType(string Filter, int PageNo, int PageSize)
        {
            // Paging is handled entirely inside QualificationType.ALL.
            return DTO.QualificationType(await Utils.V(Models.QualificationType.ALL(Filter, PageNo, PageSize)));
        }


        /// <summary>
        /// Appends "," plus the SingleQuotesExceptNull form of OrderBy, then "," plus SortDirection
        /// formatted with InvariantCulture. With OrderBy "Name" and direction 1, the ALL text is
        /// followed by ",&lt;quoted Name&gt;,1".
        /// </summary>
        public static async Task<List<QualificationType>> QualificationType(string Filter, string OrderBy, int SortDirection, int PageNo, int PageSize)
        {
            return DTO.QualificationType(await Utils.V(Models.QualificationType.ALL(Filter, PageNo, PageSize) +
                                                                                "," + Utils.SingleQuotesExceptNull(OrderBy) +
                                                                                "," + SortDirection.ToString(CultureInfo.InvariantCulture)));
        }


        /// <summary>
        /// Returns the stored row only after the existence, row-version and rights checks pass.
        /// Each failed check throws an Exception whose message is a Const value.
        /// </summary>
        private static async Task<QualificationType> QualificationTypeForUpdate(QualificationType dbe)
        {
            // The named argument selects the parameterized (int EntryID, bool MyRecord) overload.
            List<QualificationType> databaseQualificationTypes = await QualificationType(EntryID: dbe.EntryID);
            List<QualificationType> QualificationTypes = databaseQualificationTypes;
            databaseQualificationTypes = null;

            // Database SysRowVersion != Object's SysRowVersion, should result in concurrency error!
            if (QualificationTypes == null || QualificationTypes.Count != 1)
                throw new Exception(Const.TransactionDeletedByAntherUser);

            QualificationType QualificationTypeDb = QualificationTypes[0];
            // A SysRowVersion different from the incoming one means another save happened in
            // between, and Const.TransactionModifiedByAntherUser is thrown.
            if (QualificationTypeDb.SysRowVersion != dbe.SysRowVersion)
                throw new Exception(Const.TransactionModifiedByAntherUser);

            // Rights are checked only when both ids are present and the updater differs from the
            // creator.
            if (dbe.UpdatedBy.HasValue && QualificationTypeDb.CreatedBy.HasValue &&
                QualificationTypeDb.CreatedBy.Value != dbe.UpdatedBy.Value
               )
            {
                // Any Config row matching " WHERE EntryType = '<updater id>'" grants the edit
                // immediately.
                List<Config> configs = await DTO.Config(" WHERE EntryType = '" + dbe.UpdatedBy.Value.ToString() + "'");
                if (configs != null && configs.Count > 0) return QualificationTypeDb;

                // Check if this User belongs to Administrator Group
                List<UserData> dbuser = await DTO.UserData(" Exec UserProfile_VS " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                                            ",'" + Utils.GetSessionValue(Sessions.SessionID, "") +
                                                            "'," + QualificationTypeDb.CreatedBy.Value.ToString() +
                                                            "," + 1.ToString() + "," + 1.ToString());
                // UserProfile_VS is run with the session user id and session id (defaulting to
                // empty), the creator's id, and two literal 1 arguments. The group check applies
                // only when the first user returned is active and not deleted; otherwise the
                // stored row is returned.
                if (dbuser != null && dbuser.Count > 0 && dbuser[0].IsActive && !dbuser[0].IsDeleted)
                {
                    // The query returns 'True' when at least one app_GroupUser row for the updater
                    // joins an app_PageEntries row with EntryUID equal to the creator's id, and
                    // 'False' otherwise.
                    DataTable DbSecurity = await Utils.GetDTAsync("SELECT CASE WHEN Count(*)>0 then 'True' else 'False' end " +
                        " FROM dbo.app_GroupUser a INNER JOIN app_PageEntries b ON a.UsrGroupEntryID = b.UsrGroupEntryID " +
                        " WHERE a.UsrEntryID = " + dbe.UpdatedBy.Value.ToString() +
                        " AND EntryUID = " + QualificationTypeDb.CreatedBy.Value.ToString(), false, "", "");

                    // Anything other than the exact text "True" in the first cell, including a
                    // missing table or no rows, refuses the change.
                    if (DbSecurity == null || DbSecurity.Rows.Count == 0 || DbSecurity.Rows[0][0].ToString() != "True")
                    {
                        throw new Exception(Const.NotAuthorizedToChange + " parameters not authorized!");
                    }
                    DbSecurity = null;
                }
                configs = null;
                dbuser = null;
            }
            return QualificationTypeDb;
        }


        /// <summary>
        /// Edit path. Its signature differs from the delete overload only by that overload's bool
        /// parameter, and a call with only a record binds here because this overload needs no
        /// default value filled in.
        /// </summary>
        public static async Task<List<QualificationType>> QualificationType(QualificationType dbe)
        {
            await BusinessLogic.ValidateBeforePost(dbe, Utils.CrudAction.Edit);
            string Change = "", Message = "", Old = "", New = "";
            // Throws before any comparison if the row is gone, stale, or not editable by this
            // user.
            QualificationType databaseQualificationType = await QualificationTypeForUpdate(dbe);
            QualificationType QualificationTypeOld = databaseQualificationType;
            databaseQualificationType = null;

            // Message starts with Const.S10 and the id. It must be at least five characters long,
            // because Message.Substring(5) is taken at the Utils.K call.
            Old = Utils.valNull(dbe.EntryID.ToString(CultureInfo.InvariantCulture), true); Message += Const.S10 + Old;
            // Here Old holds the incoming dbe value and New holds the stored value. When they
            // differ, the incoming value is appended to Change after its Const label.
            Old = Utils.valNull(dbe.QualificationTypeName); New = Utils.valNull(QualificationTypeOld.QualificationTypeName); if (Old != New) Change += Const.S78 + Old;
            Old = Utils.valNull(dbe.CompanyEquivalent); New = Utils.valNull(QualificationTypeOld.CompanyEquivalent); if (Old != New) Change += Const.S79 + Old;
            Old = Utils.valNull(dbe.IsPrimary.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsPrimary.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S80 + Old;
            Old = Utils.valNull(dbe.IsSecondary.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsSecondary.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S81 + Old;
            Old = Utils.valNull(dbe.IsTertiary.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsTertiary.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S82 + Old;
            Old = Utils.valNull(dbe.IsProfessional.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsProfessional.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S83 + Old;
            Old = Utils.valNull(dbe.IsVocational.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsVocational.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S84 + Old;
            Old = Utils.valNull(dbe.IsPostGraduate.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsPostGraduate.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S85 + Old;
            // The audit and delete flags are compared like data fields. CreatedBy and CreatedOn
            // are never compared, so they are never rewritten.
            Old = Utils.valNull(dbe.UpdatedBy.ToString(), true); New = Utils.valNull(QualificationTypeOld.UpdatedBy.ToString(), true); if (Old != New) Change += Const.S25 + Old;
            Old = Utils.valNull(Utils.ToDateString(dbe.UpdatedOn)); New = Utils.valNull(Utils.ToDateString(QualificationTypeOld.UpdatedOn)); if (Old != New) Change += Const.S26 + Old;
            Old = Utils.valNull(dbe.IsDeleted.ToString(CultureInfo.InvariantCulture), true); New = Utils.valNull(QualificationTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Old != New) Change += Const.S27 + Old;

            if (Change == "") return null; // return without doing any change
            // Change loses its first two characters. Single quotes in the Message condition are
            // replaced with Const.SpecialDelimiter before the call.
            SqlDataReader dr = await Utils.K(Const.QualificationType, Change.Substring(2), Message.Substring(5).Replace(@"'", Const.SpecialDelimiter));
            return DTO.QualificationType(dr);
        }

        /// <summary>
        /// Delete path, reached only when a second bool argument is passed. It runs delete
        /// validation and the same QualificationTypeForUpdate checks before deleting.
        /// </summary>
        public static async Task<int> QualificationType(QualificationType dbe, bool ValidateDelete = false)
        {
            await BusinessLogic.ValidateBeforePost(dbe, Utils.CrudAction.Delete);
            string Change = "", Message = "";
            QualificationType databaseQualificationType = await QualificationTypeForUpdate(dbe);
            QualificationType QualificationTypeOld = databaseQualificationType;
            databaseQualificationType = null;

            // The condition is Const.S10 followed by the invariant id, which is then cut by
            // Substring(5) in the same way as the edit path's Message.
            Message = dbe.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(Message)) Message = "";
            Change += Const.S10 + Message;
            // Returns the integer from Utils.M unchanged.
            int RowsAffected = await Utils.M(Const.QualificationType, Change.Substring(5).Replace(@"'", Const.SpecialDelimiter));
            return RowsAffected;
        }

        #endregion
    }

}
