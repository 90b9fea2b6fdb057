/*
 * Creates, updates, deletes and reads BiometricFace rows. Writes run
 * BusinessLogic.ValidateBeforePost; Update and Delete then call GetRowByID, which loads the stored
 * row and applies a row-version check and an ownership rule before any statement is built. Create,
 * Update and Delete pass BIOMETRICS_SP_LOOKUP and their strings to Utils.I, Utils.K and Utils.M.
 * The reads go through Utils.V, and readers are mapped with DTO.BiometricFace inside using blocks
 * so they are disposed once the list is built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<BiometricFace>> Create(BiometricFace BiometricFace)
        {
            await BusinessLogic.ValidateBeforePost(BiometricFace, Utils.CrudAction.Create);

            var sql = "";
            var sWhere = "";
            var temp1 = "";
            var sValues = "";
            var sLog = "";

            // Each field goes into sValues as a value, into sql as a column name and into sLog as
            // 'Column = value'; only NoncorporateFK is also added to sWhere.
            temp1 = Utils.valNull(BiometricFace.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND NoncorporateFK = " + temp1;
            sValues = sValues + ", " + temp1;
            sql = sql + ", NoncorporateFK";
            sLog = sLog + ", NoncorporateFK = " + temp1;
            temp1 = Utils.valNull(BiometricFace.FacialData);
            sValues = sValues + ", " + temp1;
            sql = sql + ", FacialData";
            sLog = sLog + ", FacialData = " + temp1;
            temp1 = Utils.valNull(Utils.ToDateString(BiometricFace.DateEnrolled));
            sValues = sValues + ", " + temp1;
            sql = sql + ", DateEnrolled";
            sLog = sLog + ", DateEnrolled = " + temp1;
            temp1 = Utils.valNull(BiometricFace.EnrolledBy.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + temp1;
            sql = sql + ", EnrolledBy";
            sLog = sLog + ", EnrolledBy = " + temp1;
            temp1 = Utils.valNull(BiometricFace.EnrollmentLocationFK.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + temp1;
            sql = sql + ", EnrollmentLocationFK";
            sLog = sLog + ", EnrollmentLocationFK = " + temp1;
            temp1 = Utils.valNull(BiometricFace.Notes);
            sValues = sValues + ", " + temp1;
            sql = sql + ", Notes";
            sLog = sLog + ", Notes = " + temp1;
            temp1 = Utils.valNull(BiometricFace.CreatedBy.ToString(), true);
            sValues = sValues + ", " + temp1;
            sql = sql + ", CreatedBy";
            sLog = sLog + ", CreatedBy = " + temp1;
            temp1 = Utils.valNull(Utils.ToDateString(BiometricFace.CreatedOn));
            sValues = sValues + ", " + temp1;
            sql = sql + ", CreatedOn";
            sLog = sLog + ", CreatedOn = " + temp1;
            // UpdatedBy and UpdatedOn start as NULL and IsDeleted as 0, regardless of what the
            // caller set.
            temp1 = "NULL";
            sValues = sValues + ", " + temp1;
            sql = sql + ", UpdatedBy";
            sLog = sLog + ", UpdatedBy = " + temp1;
            temp1 = "NULL";
            sValues = sValues + ", " + temp1;
            sql = sql + ", UpdatedOn";
            sLog = sLog + ", UpdatedOn = " + temp1;
            temp1 = "0";
            sValues = sValues + ", " + temp1;
            sql = sql + ", IsDeleted";
            sLog = sLog + ", IsDeleted = " + temp1;
            // Substring(2) removes the leading ', ' from sql, sValues and sLog, and Substring(5)
            // the leading ' AND ' from sWhere, leaving 'NoncorporateFK = ' and its value. The
            // Replace only changes the text 'INSERT INTO' if it appears in that condition.
            using (var reader = await Utils.I("BIOMETRICS_SP_LOOKUP", sql.Substring(2), sValues.Substring(2), sLog.Substring(2), sWhere.Substring(5).Replace("INSERT INTO", "Insert Into")))
            {
                // Mapping happens inside the using block, so the reader is still open while
                // DTO.BiometricFace reads it.
                var result = DTO.BiometricFace(reader);
                return result;
            }
        }

        public static async Task<List<BiometricFace>> Update(BiometricFace BiometricFace)
        {
            await BusinessLogic.ValidateBeforePost(BiometricFace, Utils.CrudAction.Edit);

            // GetRowByID throws before anything is compared if the row is missing, its version
            // differs or the ownership test fails. Its result is the stored copy used below.
            var dtoRow = await GetRowByID(BiometricFace);

            var params1 = "";
            var sParam = "";
            var valNull1 = "";
            var valNull2 = "";

            // sParam holds only the EntryID condition. valNull1 is then reused for each new value
            // and valNull2 for the stored one.
            valNull1 = Utils.valNull(BiometricFace.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sParam = sParam + " AND EntryID = " + valNull1;

            valNull1 = Utils.valNull(BiometricFace.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valNull2 = Utils.valNull(dtoRow.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is sent only when its valNull text differs from the stored one. Example:
            // stored Notes 'a' and new Notes 'b' add ', Notes = ' and the valNull text of 'b'.
            // Dates are compared as ToDateString output.
            if (valNull1 != valNull2) params1 = params1 + ", NoncorporateFK = " + valNull1;
            valNull1 = Utils.valNull(BiometricFace.FacialData);
            valNull2 = Utils.valNull(dtoRow.FacialData);
            if (valNull1 != valNull2) params1 = params1 + ", FacialData = " + valNull1;
            valNull1 = Utils.valNull(Utils.ToDateString(BiometricFace.DateEnrolled));
            valNull2 = Utils.valNull(Utils.ToDateString(dtoRow.DateEnrolled));
            if (valNull1 != valNull2) params1 = params1 + ", DateEnrolled = " + valNull1;
            valNull1 = Utils.valNull(BiometricFace.EnrolledBy.ToString(CultureInfo.InvariantCulture), true);
            valNull2 = Utils.valNull(dtoRow.EnrolledBy.ToString(CultureInfo.InvariantCulture), true);
            if (valNull1 != valNull2)
            {
                params1 = params1 + ", EnrolledBy = " + valNull1;
            }

            valNull1 = Utils.valNull(BiometricFace.EnrollmentLocationFK.ToString(CultureInfo.InvariantCulture), true);
            valNull2 = Utils.valNull(dtoRow.EnrollmentLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (valNull1 != valNull2) params1 = params1 + ", EnrollmentLocationFK = " + valNull1;
            valNull1 = Utils.valNull(BiometricFace.Notes);
            valNull2 = Utils.valNull(dtoRow.Notes);
            if (valNull1 != valNull2) params1 = params1 + ", Notes = " + valNull1;

            valNull1 = Utils.valNull(BiometricFace.UpdatedBy.ToString(), true);
            valNull2 = Utils.valNull(dtoRow.UpdatedBy.ToString(), true);
            if (valNull1 != valNull2) params1 = params1 + ", UpdatedBy = " + valNull1;
            valNull1 = Utils.valNull(Utils.ToDateString(BiometricFace.UpdatedOn));
            valNull2 = Utils.valNull(Utils.ToDateString(dtoRow.UpdatedOn));
            if (valNull1 != valNull2) params1 = params1 + ", UpdatedOn = " + valNull1;

            valNull1 = Utils.valNull(BiometricFace.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valNull2 = Utils.valNull(dtoRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valNull1 != valNull2) params1 = params1 + ", IsDeleted = " + valNull1;

            // With no differing field, null is returned and Utils.K is not called.
            if (params1 == "")
            {
                return null;
            }
            // Example: EntryID 12 gives ' AND EntryID = ' plus valNull's text, and Substring(5)
            // leaves 'EntryID = ' and that text.
            using (var reader = await Utils.K("BIOMETRICS_SP_LOOKUP", params1.Substring(2), sParam.Substring(5).Replace("INSERT INTO", "Insert Into")))
            {
                var result = DTO.BiometricFace(reader);
                return result;
            }
        }

        public static async Task<int> Delete(BiometricFace BiometricFace)
        {
            await BusinessLogic.ValidateBeforePost(BiometricFace, Utils.CrudAction.Delete);
            // Called for its checks; a failure throws before Utils.M runs.
            var dtoRow = await GetRowByID(BiometricFace);
            var sParam = "";
            string entryID = BiometricFace.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = "NULL";
            }
            // Example: EntryID 12 gives ' AND EntryID = 12', cut to 'EntryID = 12'; Utils.M's int
            // result is returned.
            sParam = sParam + " AND EntryID = " + entryID;
            return await Utils.M("BIOMETRICS_SP_LOOKUP", sParam.Substring(5).Replace("INSERT INTO", "Insert Into"));
        }

        /// <summary>
        /// Returns the single stored row for the entry's EntryID. It throws 'RECORD NOT FOUND' when
        /// there is not exactly one row and 'CHANGED BY ANOTHER USER' when SysRowVersion differs.
        /// </summary>
        private static async Task<BiometricFace> GetRowByID(BiometricFace BiometricFace)
        {
            var result = await CRUD.BiometricFace(BiometricFace.EntryID);
            if (result == null || result.Count != 1)
            {
                throw new Exception("RECORD NOT FOUND");
            }
            var row = result[0];
            if (row.SysRowVersion != BiometricFace.SysRowVersion)
            {
                throw new Exception("CHANGED BY ANOTHER USER");
            }
            // The ownership rule runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A TABLE_OWNERSHIP_BOUND_BY_USER_PERMISSION config row for the updater
            // returns the row at once.
            if (BiometricFace.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != BiometricFace.UpdatedBy.Value)
            {
                var optionsList = await DTO.Config(" AND C.UserFK = " + BiometricFace.UpdatedBy.Value.ToString() + " AND C.ConfigName = 'TABLE_OWNERSHIP_BOUND_BY_USER_PERMISSION'");
                if (optionsList != null && optionsList.Count > 0)
                {
                    return row;
                }
                // The session's user and session IDs and the creator's ID are spliced into the
                // condition. When no active, not deleted record comes back, the access-lock query
                // is skipped and the row is returned.
                var usersList = await DTO.UserData(" AND AU.UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND GUN.SessionID = " +
                                                 Utils.GetSessionValue(Sessions.SessionID, "") + " AND AU.UserID = " + row.CreatedBy.Value +
                                                 " AND AU.IsActive = " + 1 + " AND AU.IsDeleted = " + 0);
                if (usersList != null && usersList.Count > 0 && usersList[0].IsActive && !usersList[0].IsDeleted)
                {
                    // Looks up the access lock linking the updater as UserFK to the creator as
                    // EmployeeFK; no rows, or AllowView text '0' in the first column, throws.
                    // Example: creator 7, updater 9, no config row, user 7 active and AllowView 0,
                    // so the update is refused.
                    var dt = await Utils.GetDTAsync("SELECT V.EntryID AllowView,E.EntryID FROM dbo.AP_Security_AccessLock_Employee E WITH (NOLOCK) JOIN dbo.AP_Menu_Access V WITH (NOLOCK) ON V.AccessLockFK = E.AccessLockFK WHERE [UserFK] = " +
                                                        BiometricFace.UpdatedBy.Value + " AND EmployeeFK=" + row.CreatedBy.Value + " AND IsDeleted = 0", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have ownership of this user");
                    }

                    dt = null;
                }
            }

            return row;
        }


        public static async Task<List<BiometricFace>> BiometricFaceAll()
        {
            // Uses the default page number and size with no extra conditions.
            using (var reader = await Utils.V(ErpWeb.Services.Models.BiometricFace.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                var result = DTO.BiometricFace(reader);
                return result;
            }
        }

        /// <summary>
        /// Queries BIOMETRICS_V_FACIAL on its UserID column rather than tbBiometricFace, with the
        /// ID formatted in the invariant culture.
        /// </summary>
        public static async Task<List<BiometricFace>> BiometricFaceByID(int UserID)
        {
            using (var reader = await Utils.V("SELECT * FROM [BIOMETRICS_V_FACIAL] WHERE UserID = " + UserID.ToString(CultureInfo.InvariantCulture)))
            {
                var result = DTO.BiometricFace(reader);
                return result;
            }
        }

        public static async Task<List<BiometricFace>> BiometricFace(int EntryID)
        {
            return DTO.BiometricFace(await Utils.V("SELECT * FROM tbBiometricFace WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
