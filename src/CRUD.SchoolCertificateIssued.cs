/*
 * Reads and edits SchoolCertificateIssued rows. The read overloads build a query string, run it
 * through Utils.V and map the reader with DTO.SchoolCertificateIssued into a list. Update and
 * delete first call BusinessLogic.ValidateBeforePost for their action and then
 * GetCurrentSchoolCertificateIssued. That helper reloads the stored row, rejects stale or
 * ambiguous input and may run an ownership check. Update then sends only the columns that differ
 * from the stored row through Utils.K, while delete hands an EntryID filter to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads the first page with no sort text, using the page number and page size defaults
        /// that Utils supplies.
        /// </summary>
        public static async Task<List<SchoolCertificateIssued>> SchoolCertificateIssued()
        {
            return DTO.SchoolCertificateIssued(await Utils.V(ErpWeb.Services.Models.SchoolCertificateIssued.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Appends the id to a fixed query prefix in invariant-culture form;
        /// GetCurrentSchoolCertificateIssued relies on this returning exactly one row.
        /// </summary>
        public static async Task<List<SchoolCertificateIssued>> SchoolCertificateIssued(int nID)
        {
            return DTO.SchoolCertificateIssued(await Utils.V(global::A.OTWB.B(2834631) + nID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Both arguments are spliced into the SQL as raw text, so each must either equal a fixed
        /// value after lowering or parse as Int32; otherwise the method throws before any query
        /// runs. For example "12" passes and "12a" throws.
        /// </summary>
        public async static Task<List<SchoolCertificateIssued>> SchoolCertificateIssuedSorted(string SortDirection, string SortExpression)
        {
            // Receives the TryParse output for both checks, and that output is never read; each
            // call only tests whether the text parses.
            int nSortExpression;
            if (SortDirection.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(SortDirection, out nSortExpression))
            {
                throw new Exception(global::A.OTWB.B(2833401));
            }
            if (SortExpression.ToLower() != global::A.OTWB.B(1525) && !Int32.TryParse(SortExpression, out nSortExpression))
            {
                throw new Exception("Invalid value provided for SortExpression. Accepted values are integers or empty string only.");
            }
            return DTO.SchoolCertificateIssued(await Utils.V(global::A.OTWB.B(2834860) + SortDirection + global::A.OTWB.B(2834437) + SortExpression));
        }
        /// <summary>
        /// Hands the sort text and paging values unchanged to the model's ALL builder.
        /// </summary>
        public async static Task<List<SchoolCertificateIssued>> SchoolCertificateIssued(string nSortDirection, int StartRowIndex, int MaximumRows)
        {
            return DTO.SchoolCertificateIssued(await Utils.V(ErpWeb.Services.Models.SchoolCertificateIssued.ALL(nSortDirection, StartRowIndex, MaximumRows)));
        }
        public async static Task<List<SchoolCertificateIssued>> SchoolCertificateIssuedByHeader(string nSortDirection, string Active, int nIssuanceCertificateHeaderEntryID, int StartRowIndex, int MaximumRows)
        {
            // Active is concatenated straight into the SQL, so it must pass IsFilterCondition
            // first; the header id is appended in invariant-culture form.
            if (!IsFilterCondition(Active)) throw new Exception("Invalid filter");
            return DTO.SchoolCertificateIssued(await Utils.V(ErpWeb.Services.Models.SchoolCertificateIssued.ALL(nSortDirection, StartRowIndex, MaximumRows) + global::A.OTWB.B(1493668) + Active + global::A.OTWB.B(1493675) + nIssuanceCertificateHeaderEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<SchoolCertificateIssued>> SchoolCertificateIssuedSearch(string nSortDirection, int MaximumRows, int StartRowIndex, string searchtext)
        {
            // Doubling single quotes keeps the search text inside a quoted SQL literal (O'Neil
            // becomes O''Neil), and null is treated as empty.
            return DTO.SchoolCertificateIssued(await Utils.V(ErpWeb.Services.Models.SchoolCertificateIssued.ALL(nSortDirection, StartRowIndex, MaximumRows) + global::A.OTWB.B(2834010) + (searchtext ?? "").Replace("'", "''") + global::A.OTWB.B(191)));
        }

        /// <summary>
        /// Returns the stored version of the row for update and delete, or throws when the caller's
        /// copy is missing, stale or not permitted.
        /// </summary>
        private async static Task<SchoolCertificateIssued> GetCurrentSchoolCertificateIssued(SchoolCertificateIssued nSchoolCertificateIssued)
        {
            List<SchoolCertificateIssued> SchoolCertificateIssued = await CRUD.SchoolCertificateIssued(nSchoolCertificateIssued.EntryID);
            // Null, zero rows and several rows are all rejected, so callers never work against an
            // ambiguous match.
            if (SchoolCertificateIssued == null || SchoolCertificateIssued.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            SchoolCertificateIssued cSchoolCertificateIssued = SchoolCertificateIssued[0];
            // Optimistic concurrency: a SysRowVersion that differs from the stored one means
            // someone else saved the row after the caller loaded it.
            if (cSchoolCertificateIssued.SysRowVersion != nSchoolCertificateIssued.SysRowVersion)
            {
                throw new Exception("Your changes cannot be saved. This SchoolCertificateIssued may have been updated by another user");
            }
            // The ownership check runs only when both UpdatedBy and CreatedBy have values and they
            // differ; in every other case the stored row is returned at once.
            if (nSchoolCertificateIssued.UpdatedBy.HasValue && cSchoolCertificateIssued.CreatedBy.HasValue && cSchoolCertificateIssued.CreatedBy.Value != nSchoolCertificateIssued.UpdatedBy.Value)
            {
                var emp = await DTO.Config("SELECT ExternalCode FROM _Employee WHERE EntryID = " + nSchoolCertificateIssued.UpdatedBy.Value.ToString() + "");
                // If the updater's EntryID returns any _Employee row, the row is accepted straight
                // away and the remaining checks are skipped.
                if (emp != null && emp.Count > 0)
                {
                    return cSchoolCertificateIssued;
                }
                var user = await DTO.UserData("WITH updated_context AS " + "(" +
                                                "	SELECT " + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + " AS UserEntryID, " + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + " AS SessionID " +
                                                ")," +
                                                "update_employee AS " +
                                                "( " +
                                                "	SELECT ExternalCode FROM _Employee " +
                                                "	INNER JOIN updated_context ON updated_context.UserEntryID = _Employee.EntryID " +
                                                ")," +
                                                "create_employee AS" +
                                                "( " +
                                                "	SELECT ExternalCode FROM _Employee WHERE EntryID = " + cSchoolCertificateIssued.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the first returned user is active and not
                // deleted; otherwise the stored row is returned without it.
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // The single IsActive cell is 1 when the updater's ExternalCode matches an
                    // active, non-deleted Login that is linked through UserGroup and
                    // UserGroupPermision to a UserResource, and 0 otherwise.
                    var dt = await Utils.GetDTAsync("WITH external_mgr(login_external_code) AS (SELECT ExternalCode FROM _Employee WHERE EntryID = " + nSchoolCertificateIssued.UpdatedBy.Value.ToString() + ")," +
                                    "create_external_mgr(login_external_code) AS (SELECT ExternalCode FROM _Employee WHERE EntryID = " + cSchoolCertificateIssued.CreatedBy.Value.ToString() + ")" +
                                    "SELECT IIF( EXISTS(" +
                                    "SELECT * FROM external_mgr " +
                                    "INNER JOIN Login ON external_mgr.login_external_code COLLATE database_default = Login.ExternalCode COLLATE database_default " +
                                    "INNER JOIN UserGroup ON UserGroup.Login_FK = Login.EntryID " +
                                    "INNER JOIN UserGroupPermision ON UserGroupPermision.UserGroup_FK = UserGroup.EntryID " +
                                    "INNER JOIN UserResource ON UserResource.EntryID = UserGroupPermision.UserResource_FK " +
                                    "WHERE Login.IsActive = 1 AND Login.IsDeleted = 0),1,0) AS IsActive", false, "", "");
                    // An empty result, or a first cell equal to the fixed value, means no
                    // permission was found, so the edit is refused.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception("SchoolCertificateIssued edits are only allowed by the record owner or their manager to the immediate update. Please direct your request to the appropriate user.");
                    }

                }
            }
            return cSchoolCertificateIssued;
        }
        public async static Task<int> DeleteSchoolCertificateIssued(SchoolCertificateIssued nSchoolCertificateIssued)
        {
            // Business validation runs before the stored row is read, so a rule failure stops the
            // call before any database read.
            await BusinessLogic.ValidateBeforePost(nSchoolCertificateIssued, Utils.CrudAction.Delete);
            string SQLF = "";
            string QU_ID;
            // Called for its checks, which throw on a missing, stale or unauthorised row; the
            // returned row itself is not used later in this method.
            SchoolCertificateIssued CurrentRow = await GetCurrentSchoolCertificateIssued(nSchoolCertificateIssued);
            QU_ID = nSchoolCertificateIssued.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(QU_ID))
            {
                QU_ID = global::A.OTWB.B(1525);
            }
            SQLF = SQLF + global::A.OTWB.B(1492638) + QU_ID;
            // Substring(5) drops the first five characters of the prefix appended above before the
            // filter goes to Utils.M, whose int result is returned unchanged.
            return await Utils.M("_SchoolCertificateIssued", SQLF.Substring(5).Replace(" SET ", " "));
        }
        public async static Task<List<SchoolCertificateIssued>> UpdateSchoolCertificateIssued(SchoolCertificateIssued nSchoolCertificateIssued)
        {
            await BusinessLogic.ValidateBeforePost(nSchoolCertificateIssued, Utils.CrudAction.Edit);
            string MD = "";
            string SQLF = "";
            string Left_Side;
            string Right_Side;
            // The stored row is the baseline for every column comparison below.
            SchoolCertificateIssued CurrentRow = await CRUD.GetCurrentSchoolCertificateIssued(nSchoolCertificateIssued);

            // EntryID only builds the WHERE filter and is never compared, so the row key cannot be
            // changed through this method.
            Left_Side = Utils.valNull(nSchoolCertificateIssued.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLF = SQLF + global::A.OTWB.B(1492638) + Left_Side;

            // Each column is rendered by valNull the same way for the incoming and stored values,
            // so the two compare as strings. Only differing columns are appended, each with a
            // leading comma. For example, CertificateTypeFK 4 against a stored 3 is appended,
            // while 3 against 3 is skipped.
            Left_Side = Utils.valNull(nSchoolCertificateIssued.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            Right_Side = Utils.valNull(CurrentRow.SchoolAdmissionsFK.ToString(CultureInfo.InvariantCulture), true);
            if (Left_Side != Right_Side)
                MD = MD + "," + "SchoolAdmissionsFK" + " = CASE WHEN " + Left_Side;

            Left_Side = Utils.valNull(nSchoolCertificateIssued.CertificateTypeFK.ToString(CultureInfo.InvariantCulture), true);
            Right_Side = Utils.valNull(CurrentRow.CertificateTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (Left_Side != Right_Side)
                MD = MD + "," + "CertificateTypeFK" + " = CASE WHEN " + Left_Side;

            // Dates are compared through their ToDateString form, so only differences that show up
            // in that string count as changes.
            Left_Side = Utils.valNull(Utils.ToDateString(nSchoolCertificateIssued.DateIssued));
            Right_Side = Utils.valNull(Utils.ToDateString(CurrentRow.DateIssued));
            if (Left_Side != Right_Side)
                MD = MD + "," + "DateIssued" + " = CASE WHEN " + Left_Side;

            Left_Side = Utils.valNull(nSchoolCertificateIssued.UpdatedBy.ToString(), true);
            Right_Side = Utils.valNull(CurrentRow.UpdatedBy.ToString(), true);
            if (Left_Side != Right_Side)
                MD = MD + "," + "UpdatedBy" + " = CASE WHEN " + Left_Side;

            Left_Side = Utils.valNull(Utils.ToDateString(nSchoolCertificateIssued.UpdatedOn));
            Right_Side = Utils.valNull(Utils.ToDateString(CurrentRow.UpdatedOn));
            if (Left_Side != Right_Side)
                MD = MD + "," + "UpdatedOn" + " = CASE WHEN " + Left_Side;

            Left_Side = Utils.valNull(nSchoolCertificateIssued.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Right_Side = Utils.valNull(CurrentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Left_Side != Right_Side)
                MD = MD + "," + "IsDeleted" + " = CASE WHEN " + Left_Side;
            // When nothing differs, the method returns null without touching the database, so
            // callers must handle a null list.
            if (MD != "")
            {
                // MD.Substring(1) removes the leading comma from the first appended column before
                // the text is passed to Utils.K.
                var dt = await Utils.K("_SchoolCertificateIssued", MD.Substring(1), SQLF.Substring(5).Replace(" SET ", " "));

                return DTO.SchoolCertificateIssued(dt);
            }
            return null;
        }
    }
}
