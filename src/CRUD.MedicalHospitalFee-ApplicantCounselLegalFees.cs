/*
 * Reads hospital fees and handles applicant counsel legal fee records through insert, update,
 * delete and reads. Insert, update and delete each first call BusinessLogic.ValidateBeforePost
 * with the matching CrudAction. Update and delete then load the stored row through
 * GetCurrentApplicantCounselLegalFees, which throws on a missing or duplicated row, a changed
 * SysRowVersion or a failed ownership check, so nothing is written in those cases. Column, value,
 * assignment and key fragments are built as strings whose leading separators are cut off before
 * the call to I, K or M with the name spApplicantCounselLegalFees. Readers are mapped through
 * DTO.ApplicantCounselLegalFees.
 */
using System;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>Medical Hospital Fee</summary>
        public static async Task<List<MedicalHospitalFee>> MedicalHospitalFee(string ByColumn, int PageNumber, int RecordsPerPage, string OrderBy = "")
        {
            // OrderBy is appended verbatim to the ALL text, so it must pass IsFilterCondition.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.MedicalHospitalFee.ALL(ByColumn, PageNumber, RecordsPerPage) + OrderBy);
            List<MedicalHospitalFee> MedicalHospitalFee = DTO.MedicalHospitalFee(result);
            return MedicalHospitalFee;
        }

        /// <summary>Applicant Counsel Legal Fees</summary>
        public static async Task<List<ApplicantCounselLegalFees>> InsertApplicantCounselLegalFees(ApplicantCounselLegalFees ApplicantCounselLegalFees)
        {
            // The four strings grow in parallel. SQLCOL holds column names, SQLVAL holds values,
            // SQLPARM holds "column=value" assignments and SQLCMD holds the key condition.
            string SQLCMD;
            string SQLPARM;
            string SQLCOL;
            string SQLVAL;
            string DataValue;

            await BusinessLogic.ValidateBeforePost(ApplicantCounselLegalFees, Utils.CrudAction.Create);
            SQLPARM = "";
            SQLCMD = "";
            SQLCOL = "";
            SQLVAL = "";

            DataValue = Utils.valNull(ApplicantCounselLegalFees.ApplicantCounselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLCOL += ", ApplicantCounselFK";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", ApplicantCounselFK=" + DataValue;

            // Only BillDetailsFK goes into the key condition, so it is the single column matched
            // on insert.
            DataValue = Utils.valNull(ApplicantCounselLegalFees.BillDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // The prefix here is "  AND " with two leading spaces, so Substring(5) leaves one
            // space: "  AND BillDetailsFK = 4" becomes " BillDetailsFK = 4".
            SQLCMD += "  AND BillDetailsFK = " + DataValue;
            SQLCOL += ", BillDetailsFK";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", BillDetailsFK=" + DataValue;

            DataValue = Utils.valNull(ApplicantCounselLegalFees.Notes);
            SQLCOL += ", Notes";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", Notes=" + DataValue;

            // A null CreatedBy gives an empty string from ToString before valNull.
            DataValue = Utils.valNull(ApplicantCounselLegalFees.CreatedBy.ToString(), true);
            SQLCOL += ", CreatedBy";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", CreatedBy=" + DataValue;

            DataValue = Utils.valNull(Utils.ToDateString(ApplicantCounselLegalFees.CreatedOn));
            SQLCOL += ", CreatedOn";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", CreatedOn=" + DataValue;

            // Audit fields are fixed on insert: UpdatedBy and UpdatedOn are NULL, and IsDeleted is
            // 0.
            DataValue = "NULL";
            SQLCOL += ", UpdatedBy";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", UpdatedBy=" + DataValue;

            DataValue = "NULL";
            SQLCOL += ", UpdatedOn";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", UpdatedOn=" + DataValue;

            DataValue = "0";
            SQLCOL += ", IsDeleted";
            SQLVAL += ", " + DataValue;
            SQLPARM = SQLPARM + ", IsDeleted=" + DataValue;

            // Substring(2) removes the leading ", " from each list fragment; a fragment always
            // exists because every column above appends one.
            SqlDataReader result = await Utils.I("spApplicantCounselLegalFees", SQLCOL.Substring(2), SQLVAL.Substring(2), SQLPARM.Substring(2), SQLCMD.Substring(5).Replace("=", "="));
            List<ApplicantCounselLegalFees> ApplicantCounselLegalFeesList = DTO.ApplicantCounselLegalFees(result);
            return ApplicantCounselLegalFeesList;
        }

        /// <summary>
        /// Writes only the columns whose valNull-formatted text differs from the stored row, with
        /// EntryID as the key condition. CreatedBy and CreatedOn are never part of an update.
        /// </summary>
        public static async Task<List<ApplicantCounselLegalFees>> UpdateApplicantCounselLegalFees(ApplicantCounselLegalFees ApplicantCounselLegalFees)
        {
            string SQLCMD;
            string SQLPARM;
            string DataValue;
            string OriginalDataValue;
            ApplicantCounselLegalFees OriginalApplicantCounselLegalFees;

            await BusinessLogic.ValidateBeforePost(ApplicantCounselLegalFees, Utils.CrudAction.Edit);
            SQLPARM = "";
            SQLCMD = "";

            // Loading the current row must come first. Its checks throw before any comparison, and
            // its values are the baseline for detecting changes.
            OriginalApplicantCounselLegalFees = await CRUD.GetCurrentApplicantCounselLegalFees(ApplicantCounselLegalFees);

            DataValue = Utils.valNull(ApplicantCounselLegalFees.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLCMD += "  AND EntryID = " + DataValue;

            DataValue = Utils.valNull(ApplicantCounselLegalFees.ApplicantCounselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OriginalDataValue = Utils.valNull(OriginalApplicantCounselLegalFees.ApplicantCounselFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Text is compared, not values. For example, stored ApplicantCounselFK 5 and incoming
            // 5 give equal strings, so the column is left out.
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", ApplicantCounselFK=" + DataValue;
            }

            DataValue = Utils.valNull(ApplicantCounselLegalFees.BillDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OriginalDataValue = Utils.valNull(OriginalApplicantCounselLegalFees.BillDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", BillDetailsFK=" + DataValue;
            }

            DataValue = Utils.valNull(ApplicantCounselLegalFees.Notes);
            OriginalDataValue = Utils.valNull(OriginalApplicantCounselLegalFees.Notes);
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", Notes=" + DataValue;
            }

            // UpdatedBy, UpdatedOn and IsDeleted are compared like data columns, so the caller
            // must set them for them to be written.
            DataValue = Utils.valNull(ApplicantCounselLegalFees.UpdatedBy.ToString(), true);
            OriginalDataValue = Utils.valNull(OriginalApplicantCounselLegalFees.UpdatedBy.ToString(), true);
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", UpdatedBy=" + DataValue;
            }

            DataValue = Utils.valNull(Utils.ToDateString(ApplicantCounselLegalFees.UpdatedOn));
            OriginalDataValue = Utils.valNull(Utils.ToDateString(OriginalApplicantCounselLegalFees.UpdatedOn));
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", UpdatedOn=" + DataValue;
            }

            DataValue = Utils.valNull(ApplicantCounselLegalFees.IsDeleted.ToString(), true);
            OriginalDataValue = Utils.valNull(OriginalApplicantCounselLegalFees.IsDeleted.ToString(), true);
            if (DataValue != OriginalDataValue)
            {
                SQLPARM = SQLPARM + ", IsDeleted=" + DataValue;
            }

            // When nothing differs, the method returns null instead of an empty list, and K is not
            // called.
            if (SQLPARM == "") return null;
            SqlDataReader result = await Utils.K("spApplicantCounselLegalFees", SQLPARM.Substring(2), SQLCMD.Substring(5).Replace("=", "="));
            List<ApplicantCounselLegalFees> ApplicantCounselLegalFeesList = DTO.ApplicantCounselLegalFees(result);
            return ApplicantCounselLegalFeesList;
        }

        /// <summary>
        /// Returns the integer from M as is. The current-row load runs for its checks, which stop
        /// the delete by throwing.
        /// </summary>
        public static async Task<int> DeleteApplicantCounselLegalFees(ApplicantCounselLegalFees ApplicantCounselLegalFees)
        {
            string SQLCMD;
            string EntryID;
            ApplicantCounselLegalFees OriginalApplicantCounselLegalFees;

            await BusinessLogic.ValidateBeforePost(ApplicantCounselLegalFees, Utils.CrudAction.Delete);
            SQLCMD = "";

            OriginalApplicantCounselLegalFees = await CRUD.GetCurrentApplicantCounselLegalFees(ApplicantCounselLegalFees);
            EntryID = ApplicantCounselLegalFees.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
            SQLCMD += "  AND EntryID = " + EntryID;
            int ExecResult = await Utils.M("spApplicantCounselLegalFees", SQLCMD.Substring(5).Replace("=", "="));
            return ExecResult;
        }

        /// <summary>
        /// Performs three checks in order: exactly one row for EntryID, an equal SysRowVersion,
        /// then the ownership check. Returns the stored row on success.
        /// </summary>
        private static async Task<ApplicantCounselLegalFees> GetCurrentApplicantCounselLegalFees(ApplicantCounselLegalFees ApplicantCounselLegalFees)
        {
            ApplicantCounselLegalFees CurrentApplicantCounselLegalFees;
            List<ApplicantCounselLegalFees> ApplicantCounselLegalFeesList = await CRUD.ApplicantCounselLegalFees(ApplicantCounselLegalFees.EntryID);
            if (ApplicantCounselLegalFeesList == null || ApplicantCounselLegalFeesList.Count != 1)
                throw new Exception((Utils.ErrorMessage.ErrorAtActionColon + ( Utils.ErrorMessage.Plusequals + Utils.ErrorMessage.DatabaseRecordMissingOrDuplicated )));

            CurrentApplicantCounselLegalFees = ApplicantCounselLegalFeesList[0];
            if ((CurrentApplicantCounselLegalFees.SysRowVersion != ApplicantCounselLegalFees.SysRowVersion))
                throw new Exception(( Utils.ErrorMessage.SorryTheRecordHasBeenChangedByAnotherUser + "." ));



            // The ownership branch runs only when both ids exist and the editor differs from the
            // creator.
            if (ApplicantCounselLegalFees.UpdatedBy.HasValue && CurrentApplicantCounselLegalFees.CreatedBy.HasValue && ( CurrentApplicantCounselLegalFees.CreatedBy.Value != ApplicantCounselLegalFees.UpdatedBy.Value ))
            {
                // The filter matches the updater's EmployeeID with IsActive = 0. Any matching row
                // skips the rest of the checks and allows the edit.
                List<Config> EmployeeList = await DTO.Config(( "EmployeeID = " + ( ApplicantCounselLegalFees.UpdatedBy.Value.ToString() + " AND IsActive = 0" ) ));
                if (( EmployeeList == null || EmployeeList.Count == 0 ))
                {
                    // Absent session values become the literal NULL in the filter text, and the
                    // creator id is compared against DepartmentID.
                    List<UserData> UserDataList = await DTO.UserData(( "EntryID IN (" + ( Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ( ",0) AND SessionID = " + ( Utils.GetSessionValue(Sessions.SessionID, "NULL") + ( " AND DepartmentID = " + ( CurrentApplicantCounselLegalFees.CreatedBy.Value.ToString() + ( " AND IsActive = " + ( 1.ToString() + ( " AND IsDeleted = " + 0.ToString() ) ) ) ) ) ) ) ) ));
                    // A missing, inactive or deleted user row skips the access check and allows
                    // the edit.
                    if ((UserDataList != null && ( UserDataList.Count > 0 && ( UserDataList[0].IsActive && !UserDataList[0].IsDeleted ))))
                    {
                        // Passes the updater, the creator and the 'md_employee_list' add-on to the
                        // procedure. A null table, no rows or a first cell of "0" throw; any other
                        // value allows the edit.
                        DataTable AccessGroupIDBySessionIDDataTable = await Utils.GetDTAsync(( "EXEC spAccessGroupIDBySessionID @UpdatedByDeptID = " + ( ApplicantCounselLegalFees.UpdatedBy.Value.ToString() + ( ", " + ( CurrentApplicantCounselLegalFees.CreatedBy.Value.ToString() + ", @AddOns = 'md_employee_list'" ) ) ) ), false, "", "");
                        if ((AccessGroupIDBySessionIDDataTable == null || AccessGroupIDBySessionIDDataTable.Rows.Count == 0 || ( AccessGroupIDBySessionIDDataTable.Rows[0][0].ToString() == "0" )))
                        {
                            throw new Exception("Pengguna tidak diizinkan update data milik departemen lain.");
                        }

                        AccessGroupIDBySessionIDDataTable = null;
                    }


                    UserDataList = null;
                }


                EmployeeList = null;
            }


            return CurrentApplicantCounselLegalFees;
        }

        /// <summary>
        /// Uses an empty condition with the default page number and page size.
        /// </summary>
        public static async Task<List<ApplicantCounselLegalFees>> ApplicantCounselLegalFees()
        {
            SqlDataReader result = await Utils.V(ErpWeb.Services.Models.ApplicantCounselLegalFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<ApplicantCounselLegalFees> ApplicantCounselLegalFees = DTO.ApplicantCounselLegalFees(result);
            return ApplicantCounselLegalFees;
        }

        public static async Task<List<ApplicantCounselLegalFees>> ApplicantCounselLegalFees(int EntryID)
        {
            // The invariant culture keeps the EntryID text independent of the thread's culture.
            SqlDataReader result = await Utils.V(("SELECT * FROM [dbo].[ApplicantCounselLegalFees] WHERE [EntryID]=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            List<ApplicantCounselLegalFees> ApplicantCounselLegalFees = DTO.ApplicantCounselLegalFees(result);
            return ApplicantCounselLegalFees;
        }
    }
}
