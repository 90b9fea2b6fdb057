/*
 * Provides SchoolCourseCurricula reads and delete, plus a SchoolYear insert, on the partial CRUD
 * class. Reads go through Utils.V, either with the model's ALL text plus paging and optional
 * appended text, or with a_crud_SchoolCourseCurricula called with 4 or 5 as its first argument.
 * Delete first runs BusinessLogic.ValidateBeforePost, then CheckSchoolCourseCurriculaUpdate, which
 * re-reads the row and checks the row version and cross-user permission. Only after both succeed
 * does Utils.M run. The insert builds column, value, update and match lists in step and hands them
 * to Utils.I.
 */
using System.Globalization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {

        /// <summary>
        /// Reads the first page with an empty filter, using Utils' default page number and page
        /// size.
        /// </summary>
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula()
        {
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourseCurricula.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Calls a_crud_SchoolCourseCurricula with 4 and the EntryID formatted in the invariant
        /// culture. CheckSchoolCourseCurriculaUpdate uses this overload to re-read the stored row.
        /// </summary>
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(int SchoolCourseCurriculaEntryID )
        {
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V("EXEC a_crud_SchoolCourseCurricula 4, " + SchoolCourseCurriculaEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) ));
        }
        /// <summary>
        /// Skip and Take are given to ALL in the same positions the other overloads use for page
        /// number and page size.
        /// </summary>
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string FilterExpression, int Skip, int Take)
        {
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourseCurricula.ALL(FilterExpression, Skip, Take)));
        }
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string FilterExpression, int Skip, int Take, string SortExpression)
        {
            // SortExpression is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourseCurricula.ALL(FilterExpression, Skip, Take) + SortExpression));
        }
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string FilterExpression, string SortExpression, int Limit, int Skip, int Take)
        {
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            // Appends " ORDER BY " with SortExpression, then " LIMIT " with Limit in the invariant
            // culture. SortExpression is checked by IsFilterCondition before it is used.
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SchoolCourseCurricula.ALL(FilterExpression, Skip, Take) + " ORDER BY " + SortExpression + " LIMIT " + Limit.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<SchoolCourseCurricula>> SchoolCourseCurricula(string SchoolCourseCurriculaEntryID, string FieldName)
        {
            int ParsedEntryID;
            // Either argument may be "null" in any case. The EntryID goes into the EXEC unquoted,
            // so otherwise it must parse as int; the parsed value itself is not kept.
            if (SchoolCourseCurriculaEntryID.ToLower() != "null" && !int.TryParse(SchoolCourseCurriculaEntryID, out ParsedEntryID)) throw new Exception(ErpWeb.Services.Models.SchoolCourseCurricula.TableName + ":16502 Entry ID is not a valid number");
            // FieldName is quoted by SingleQuotesExceptNull in the call below and is limited to
            // 150 characters.
            if ( FieldName.ToLower()!="null" && FieldName.Length > 150) throw new Exception(ErpWeb.Services.Models.SchoolCourseCurricula.TableName + ":16502 Field Name exceed the maximum 150 charachters");
            return DTO.SchoolCourseCurricula(await ErpWeb.Services.MyCode.Utils.V("EXEC a_crud_SchoolCourseCurricula 5, " + SchoolCourseCurriculaEntryID + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FieldName)));
        }
        /// <summary>
        /// Returns the int produced by Utils.M for the delete.
        /// </summary>
        public static async Task<int> SchoolCourseCurriculaDelete(SchoolCourseCurricula oSchoolCourseCurricula)
        {
            await BusinessLogic.ValidateBeforePost(oSchoolCourseCurricula, CrudAction.Delete);
            string Where = "", SchoolCourseCurriculaEntryID = "";
            // Runs after ValidateBeforePost. If either one throws, Utils.M is never reached and
            // nothing is deleted.
            await CheckSchoolCourseCurriculaUpdate(oSchoolCourseCurricula);
            SchoolCourseCurriculaEntryID = (oSchoolCourseCurricula.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (string.IsNullOrEmpty(SchoolCourseCurriculaEntryID) ) SchoolCourseCurriculaEntryID = "null";
            // Where is first " AND EntryID = 15"; Substring(5) strips " AND ", leaving "EntryID =
            // 15". Removing "WHERE" keeps that keyword out of the condition Utils.M receives along
            // with the procedure name.
            Where += " AND EntryID = " + SchoolCourseCurriculaEntryID; return await ErpWeb.Services.MyCode.Utils.M("a_crud_SchoolCourseCurricula", Where.Substring(5).Replace("WHERE", ""));
    
        }
        /// <summary>
        /// Re-reads the row by EntryID, requires exactly one result and a matching SysRowVersion,
        /// then applies the creator/updater checks. Returns the stored row, not the argument.
        /// </summary>
        private static async Task<SchoolCourseCurricula> CheckSchoolCourseCurriculaUpdate(SchoolCourseCurricula oSchoolCourseCurricula)
        {
            List<SchoolCourseCurricula> SchoolCourseCurriculas = await SchoolCourseCurricula(oSchoolCourseCurricula.EntryID);
            if ( SchoolCourseCurriculas == null || SchoolCourseCurriculas.Count != 1) throw new Exception( "Unable to fetch the updated information");
            SchoolCourseCurricula SchoolCourseCurriculaToUpdate = SchoolCourseCurriculas[0];
            // A version mismatch means the row changed after the caller read it, so the delete is
            // refused.
            if (SchoolCourseCurriculaToUpdate.SysRowVersion != oSchoolCourseCurricula.SysRowVersion) throw new Exception(ErpWeb.Services.Models.SchoolCourseCurricula.TableName + ":17109:Unable to Update, Version out of day");
            // Permission lookups run only when UpdatedBy and CreatedBy both have values and
            // differ. Otherwise the stored row is returned directly.
            if (oSchoolCourseCurricula.UpdatedBy.HasValue && SchoolCourseCurriculaToUpdate.CreatedBy.HasValue && SchoolCourseCurriculaToUpdate.CreatedBy.Value != oSchoolCourseCurricula.UpdatedBy.Value)
            {
                List<Config> UserAccount = await DTO.Config(" WHERE UserData.UserID=" +  oSchoolCourseCurricula.UpdatedBy.Value.ToString()  + " AND UserData.AccountDisabled = 0");
                // Any Config row returned for the updating user ends the checks and allows the
                // operation.
                if (UserAccount != null && UserAccount.Count > 0)
                {
    
                    return SchoolCourseCurriculaToUpdate;
                }
                // Built from the session user id and session id (the text "null" when missing) and
                // the creator's id.
                List<UserData> AdministratorAccount = await DTO.UserData("JOIN fnUserRolesAndRights ( " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' ) as RR ON RR.UserName = s.UserName AND RR.RoleID = " +  SchoolCourseCurriculaToUpdate.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // Only an active, non-deleted first row triggers the permission query. Without
                // one, the method falls through and returns the row.
                if (AdministratorAccount != null && AdministratorAccount.Count > 0 && AdministratorAccount[0].IsActive && !AdministratorAccount[0].IsDeleted)
                {
                    DataTable UserProfileUpdatesPermission = await GetDTAsync("SELECT (count(*)>0) AS HasPermission FROM tblUserProfileUpdates WHERE s.UserName = " + oSchoolCourseCurricula.UpdatedBy.Value.ToString() + ", " +  SchoolCourseCurriculaToUpdate.CreatedBy.Value.ToString() +" AND UserBranchID = n", false, "", "");
                    // Throws when the table is null, has no rows, or its first cell reads "0". Any
                    // other value lets the operation continue.
                    if (UserProfileUpdatesPermission == null || UserProfileUpdatesPermission.Rows.Count == 0 || UserProfileUpdatesPermission.Rows[0][0].ToString() == "0") throw new Exception("User " + oSchoolCourseCurricula.UpdatedBy.Value.ToString() +" does not have enough permission to perform such task, please add the user accordingly");
                    UserProfileUpdatesPermission = null;
                }
                UserAccount = null;
                AdministratorAccount = null;
            }
            return SchoolCourseCurriculaToUpdate;
    }

        #region "Common"
        /// <summary>
        /// Validates pSchoolYear for Create, then passes column, value and update lists to Utils.I
        /// for a_crud_SchoolYear. SchoolFK, SchoolYearName and ParentFK are the only columns added
        /// to Where, so they form the match condition.
        /// </summary>
        public static async Task<List<SchoolYear>> Insert(SchoolYear pSchoolYear)
        {
                    await BusinessLogic.ValidateBeforePost(pSchoolYear, CrudAction.Create);
    #region "Automatic Values"
                    // Fields, Values and ValuesUpdate must keep the same column order, because
                    // Utils.I receives them as separate strings. Each fragment starts with a
                    // separator that is trimmed at the end.
                    string Fields = "", Values = "", ValuesUpdate = "";
                    string Where = "";
                    string FieldValue = "";
                    FieldValue = valNull(pSchoolYear.SchoolFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                    Where += " AND SchoolFK = " + FieldValue;
                    Fields += ", SchoolFK";
                    Values += ", " + FieldValue;
                    ValuesUpdate += ", SchoolFK = " + FieldValue;
       
                    // SchoolYearName is passed to valNull without the second argument, as
                    // CreatedOn is further down, unlike the numeric columns.
                    FieldValue = valNull(pSchoolYear.SchoolYearName);
                    Where += " AND SchoolYearName = " + FieldValue;
                    Fields += ", SchoolYearName";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", SchoolYearName = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.ParentFK.ToString(), true);
                    Where += " AND ParentFK = " + FieldValue;
                    Fields += ", ParentFK";
                    Values += ", " + FieldValue;
                    ValuesUpdate += ", ParentFK = " + FieldValue;
       
                    FieldValue = valNull(pSchoolYear.ExpectedEntryAge.ToString(), true);
                    Fields += ", ExpectedEntryAge";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", ExpectedEntryAge = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.ExpectedDurationMonths.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                    Fields += ", ExpectedDurationMonths";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", ExpectedDurationMonths = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.StudentCapacity.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                    Fields += ", StudentCapacity";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", StudentCapacity = "+ FieldValue;
       
                    // The fee properties are nullable. ?. and ?? turn a missing fee into an empty
                    // string before valNull, while a present fee is formatted in the invariant
                    // culture, so 1500.5 keeps its dot.
                    FieldValue = valNull(pSchoolYear.SemesterRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                    Fields += ", SemesterRegistrationFee";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", SemesterRegistrationFee = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.AnnualRegistrationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                    Fields += ", AnnualRegistrationFee";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", AnnualRegistrationFee = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.GraduationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                    Fields += ", GraduationFee";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", GraduationFee = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.ApplicationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                    Fields += ", ApplicationFee";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", ApplicationFee = "+ FieldValue;
       
                    FieldValue = valNull(pSchoolYear.CreatedBy.ToString(), true);
                    Fields += ", CreatedBy";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", CreatedBy = "+ FieldValue;
       
                    FieldValue = valNull(ToDateString(pSchoolYear.CreatedOn));
                    Fields += ", CreatedOn";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", CreatedOn = "+ FieldValue;
       
                    // CreatedName, IsDeleted and IsActivious always get the fixed literals null,
                    // null and 0, whatever pSchoolYear holds.
                    FieldValue = "null";
                    Fields += ", CreatedName";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", CreatedName = "+ FieldValue;
       
                    FieldValue = "null";
                    Fields += ", IsDeleted";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", IsDeleted = "+ FieldValue;
       
                    FieldValue = "0";
                    Fields += ", IsActivious";
                    Values += ", "+ FieldValue;
                    ValuesUpdate += ", IsActivious = "+ FieldValue;
        #endregion
                    // Substring(2) drops each leading ", ", and Substring(5) drops the first " AND
                    // " of Where. For example, " AND SchoolFK = 3 AND ..." becomes "SchoolFK = 3
                    // AND ...". The rows Utils.I returns are mapped by DTO.SchoolYear.
                    return DTO.SchoolYear(await I("a_crud_SchoolYear", Fields.Substring(2), Values.Substring(2), ValuesUpdate.Substring(2), Where.Substring(5).Replace("WHERE", "")));
        }
        #endregion

    }

}
