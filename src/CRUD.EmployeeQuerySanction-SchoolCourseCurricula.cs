/*
 * Loads and checks EmployeeQuerySanction rows and creates or updates SchoolCourseCurricula rows,
 * building every SQL text from the AppTables, AppFilters, AppFlags, AppFields and AppParameters
 * constants. The EmployeeQuerySanction readers pass their text to Utils.V and map the
 * SqlDataReader through DTO. The two overloads that append caller text check it against a regex
 * first and throw AppMessages.InvalidSearchTerm on a mismatch. SaveChanges for a sanction only
 * verifies, while the curricula Create and SaveChanges validate, build parallel lists, and pass
 * them to Utils.I or Utils.K with the same procedure constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing and returns the stored row only after its checks pass: exactly one row
        /// for R.EntryID, an equal SysRowVersion, and, when the updater is not the creator, the
        /// config, user and authorization queries below.
        /// </summary>
        public static async Task<EmployeeQuerySanction> SaveChanges(EmployeeQuerySanction R)
        {
            List<EmployeeQuerySanction> DS;
            EmployeeQuerySanction OldRow;
            DS = await EmployeeQuerySanction(R.EntryID);
            if (DS == null || DS.Count != 1) throw new Exception(AppMessages.NoRecordFound);
            OldRow = DS[0];
            if (OldRow.SysRowVersion != R.SysRowVersion) throw new Exception(AppMessages.OutofDate);
            if (R.UpdatedBy.HasValue == true && OldRow.CreatedBy.HasValue == true
                        && OldRow.CreatedBy.Value != R.UpdatedBy.Value)
            {
                List<Config> CC;
                // A non-empty config result for the updater ends the checks, and the stored row is
                // returned.
                CC = await DTO.Config(AppFilters.IsEmployeeSubordinate
                                                                + R.UpdatedBy.Value.ToString()
                                                                + AppFlags.CloseBracket);
                if (CC == null || CC.Count == 0)
                {
                    List<UserData> UDCur;
                    // Missing session values fall back to AppFlags.One. The lookup asks for an
                    // active, undeleted user row for the creator.
                    UDCur = await DTO.UserData(AppTables.UserDataEmpJob + Utils.GetSessionValue(Sessions.UserEntryID, AppFlags.One)
                                                + AppFilters.SessionID + Utils.GetSessionValue(Sessions.SessionID, AppFlags.One)
                                                + AppFilters.RecordEntryIDFK + OldRow.CreatedBy.Value.ToString()
                                                + AppFilters.IsActive + 1.ToString()
                                                + AppFilters.IsDeleted + 0.ToString());
                    if (UDCur != null && UDCur.Count > 0 && UDCur[0].IsActive == true && UDCur[0].IsDeleted == false) 
                    {
                        DataTable DTRec;
                        DTRec = await Utils.GetDTAsync(AppProcedures.IsAuthorizedToEdit_DbProc
                                                    + R.UpdatedBy.Value.ToString()
                                                    + AppFlags.Comma + OldRow.CreatedBy.Value.ToString()
                                                    + AppFlags.CloseBracket, false, "", "");
                        // The edit is refused when the authorization query returns nothing or a
                        // first cell equal to AppFlags.zero.
                        if (DTRec == null || DTRec.Rows.Count == 0 || DTRec.Rows[0][0].ToString() == AppFlags.zero)
                        {
                        throw new Exception(AppMessages.YouAreNotAuthorizedToEditRecord);
                    }
                    }
                }
            }
            return OldRow;
        }
  



    public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction()
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            SDR = await Utils.V(ErpWeb.Services.Models.EmployeeQuerySanction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            E = DTO.EmployeeQuerySanction(SDR);
            return E;
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(int PI)
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            // The ID is formatted invariantly; SaveChanges depends on this returning exactly one
            // row.
            SDR = await Utils.V(AppTables.EmployeeQuerySanction + AppFilters.EntryID + PI.ToString(CultureInfo.InvariantCulture));
            E = DTO.EmployeeQuerySanction(SDR);
            return E;
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(string Recordname)
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            // Recordname must lowercase to AppFlags.One or parse as an integer, and the raw text
            // is then appended. A null argument throws at ToLower.
            if (Recordname.ToLower() != AppFlags.One
                            && Int32.TryParse(Recordname, out _) == false)
            {
                throw new Exception(AppMessages.InvalidSearchTerm);
            }
            SDR = await Utils.V(AppTables.EmployeeQuerySanction + AppFilters.RecordName + Recordname);
            E = DTO.EmployeeQuerySanction(SDR);
            return E;
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(string search, int page, int rows)
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            SDR = await Utils.V(ErpWeb.Services.Models.EmployeeQuerySanction.ALL(search, page, rows));
            E = DTO.EmployeeQuerySanction(SDR);
            return E;
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(string search, int page, int rows, string sort)
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            // An empty sort passes. Otherwise it must be an optional "order by" followed by
            // comma-separated names of word characters, dots and brackets, each with an optional
            // asc or desc, ignoring case. "order by [dbo].Name desc, Id" passes; "Name; x" or
            // "LEN(Name)" fails.
            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception(AppMessages.InvalidSearchTerm);
            }
            SDR = await Utils.V(ErpWeb.Services.Models.EmployeeQuerySanction.ALL(search, page, rows) + sort);
            E = DTO.EmployeeQuerySanction(SDR);
            return E;
        }

        public static async Task<List<EmployeeQuerySanction>> EmployeeQuerySanction(string search, string field, int PI, int page, int rows)
        {
            List<EmployeeQuerySanction> E;
            SqlDataReader SDR;
            // field must start with a letter, underscore or [ and continue with letters, digits,
            // underscores, dots or brackets. So "[Emp].Dept_ID" passes, while "1Dept" or "Dept ID"
            // fails; an empty field is let through.
            if (!string.IsNullOrEmpty(field) && !Regex.IsMatch(field, @"^[A-Za-z_\[][A-Za-z0-9_\.\[\]]*$"))
            {
                throw new Exception(AppMessages.InvalidSearchTerm);
            }
            // The condition is added after the paged query as AppFilters.And, field,
            // AppFlags.Equals1 and the ID.
            SDR = await Utils.V(ErpWeb.Services.Models.EmployeeQuerySanction.ALL(search, page, rows) + AppFilters.And + field + AppFlags.Equals1 + PI.ToString(CultureInfo.InvariantCulture));
            E = DTO.EmployeeQuerySanction(SDR);
                return E;
            }

        /// <summary>
        /// Four strings grow in step: L holds column names from AppFields, V the values, SC the
        /// assignments from AppParameters, and F the key conditions. Only SchoolCourseFK and
        /// Subject enter F, so they form the key passed to Utils.I.
        /// </summary>
        public static async Task<List<SchoolCourseCurricula>> Create(SchoolCourseCurricula R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);
            string L;
            string F;
            string V;
            string U;
            string SC;
            L = "";
            F = "";
            V = "";
            U = "";
            SC = "";
            U = Utils.valNull(R.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            F = F + AppFilters.SchoolCourseFK + U;
            V = V + AppFlags.Comma + U;
            L += AppFields.SchoolCourseFK;
            SC = SC + AppParameters.auth_editSchoolCourseFK + U;
            U = Utils.valNull(R.Subject);
            F = F + AppFilters.Subject + U;
            V = V + AppFlags.Comma + U;
            L += AppFields.Subject;
            SC = SC + AppParameters.auth_editSubject + U;
            U = Utils.valNull(R.CreatedBy.ToString(), true);
            V = V + AppFlags.Comma + U;
            L += AppFields.CreatedBy;
            SC = SC + AppParameters.Value3 + U;
            U = Utils.valNull(Utils.ToDateString(R.CreatedOn));
            V = V + AppFlags.Comma + U;
            L += AppFields.CreatedOn;
            SC = SC + AppParameters.Value4 + U;
            // IsActive and IsDeleted both get AppFlags.One and SysRowVersion gets AppFlags.zero,
            // regardless of R.
            U = AppFlags.One;
            V = V + AppFlags.Comma + U;
            L += AppFields.IsActive;
            SC = SC + AppParameters.Value5 + U;
            U = AppFlags.One;
            V = V + AppFlags.Comma + U;
            L += AppFields.IsDeleted;
            SC = SC + AppParameters.Value6 + U;
            U = AppFlags.zero;
            V = V + AppFlags.Comma + U;
            L += AppFields.SysRowVersion;
            SC = SC + AppParameters.Value7 + U;
            // Substring(2) and Substring(5) drop the leading characters of the lists. In F, every
            // AppFlags.EqualsNull is replaced by AppFlags.IsNull before the call.
            var RecSet = await Utils.I(AppProcedures.CreateNewSchoolCourseCurricula_DbProc, L.Substring(2), V.Substring(2), SC.Substring(2), F.Substring(5).Replace(AppFlags.EqualsNull, AppFlags.IsNull));
            return DTO.SchoolCourseCurricula(RecSet);
        }
        /// <summary>
        /// After validation, the stored record comes from CheckSchoolCourseCurriculaUpdate. Each
        /// field's new and old values are formatted alike, and only the differing ones are appended
        /// to L.
        /// </summary>
        public static async Task<List<SchoolCourseCurricula>> SaveChanges(SchoolCourseCurricula R)
        {
            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Edit);
            string L;
            string F;
            L = "";
            F = "";
            SchoolCourseCurricula OldRecord;
            OldRecord = await CheckSchoolCourseCurriculaUpdate(R);
            string N;
            N = Utils.valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
            F = F + AppParameters.original_EntryID + N;
            string Val1;
            string Val2;
            Val1 = Utils.valNull(R.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            Val2 = Utils.valNull(OldRecord.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) L = L + AppParameters.auth_editSchoolCourseFK + Val1;
            Val1 = Utils.valNull(R.Subject);
            Val2 = Utils.valNull(OldRecord.Subject);
            if (Val1 != Val2) L = L + AppParameters.auth_editSubject + Val1;
            // CreatedBy and CreatedOn are not compared here, so an update never resends them.
            Val1 = Utils.valNull(R.UpdatedBy.ToString(), true);
            Val2 = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
            if (Val1 != Val2) L = L + AppParameters.Value5 + Val1;
            Val1 = Utils.valNull(Utils.ToDateString(R.UpdatedOn));
            Val2 = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
            if (Val1 != Val2) L = L + AppParameters.Value6 + Val1;
            Val1 = Utils.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Val2 = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val1 != Val2) L = L + AppParameters.Value7 + Val1;
            // When nothing differs, null is returned and Utils.K is not called.
            if (L == "")
            {
                return null;
            }
            // Only the changed assignments and the EntryID key go to Utils.K, which takes the same
            // procedure constant as Create.
            var RecSet = await Utils.K(AppProcedures.CreateNewSchoolCourseCurricula_DbProc, L.Substring(2), F.Substring(5).Replace(AppFlags.EqualsNull, AppFlags.IsNull));
            return DTO.SchoolCourseCurricula(RecSet);
        }

    }

}
