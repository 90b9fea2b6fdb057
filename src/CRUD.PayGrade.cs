/*
 * Updates, deletes, checks and queries PayGrade rows. Update and Delete run ValidateBeforePost,
 * fetch the stored row through PayGrade(PayGrade), and pass SQL text built from the input to
 * Utils.K or Utils.M. CheckBeforePost holds the concurrency and rights checks by itself. The
 * readers build query text for Utils.V and turn the reader into a list with DTO.PayGrade. Only
 * PayGrade(int) sends its value as a parameter; the others validate or format their inputs before
 * joining them into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Compares each editable column of the input with the stored row, after formatting both
        /// with valNull (and ToDateString for UpdatedOn), and puts only differing ones into the SET
        /// list. CreatedBy and CreatedOn are never compared. GradeLevel 2 stored and 3 in the
        /// input, with no other change, gives ", GradeLevel = 3", trimmed to "GradeLevel = 3".
        /// </summary>
        public static async Task<List<PayGrade>> Update(PayGrade input)
        {
            // The catch rethrows with throw;, which keeps the original stack trace, so exceptions
            // from validation, the lookup or Utils.K reach the caller unchanged.
            try
            {
                await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Edit);
            

            string whereClause = "";
            string setClause = "";
            string value_before = "";
            string value_after = "";

            PayGrade dbPayGrade = await PayGrade(input);
            PayGrade existing = dbPayGrade;
            dbPayGrade = null;
            // Despite the names, value_before holds the input side and value_after the stored
            // side. Here value_before is first used for the formatted EntryID of the condition.
            value_before = Utils.valNull(input.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND EntryID = " + value_before;
            value_before = Utils.valNull(input.GradeName); value_after = Utils.valNull(existing.GradeName);
            if (value_before != value_after) setClause += ", GradeName = " + value_before;
            value_before = Utils.valNull(input.PayGroupFK.ToString(), true); value_after = Utils.valNull(existing.PayGroupFK.ToString(), true);
            if (value_before != value_after) setClause += ", PayGroupFK = " + value_before + "";
            value_before = Utils.valNull(input.UpdatedBy.ToString(), true); value_after = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value_before != value_after) setClause += ", UpdatedBy = " + value_before + "";
            value_before = Utils.valNull(Utils.ToDateString(input.UpdatedOn)); value_after = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (value_before != value_after) setClause += ", UpdatedOn = " + value_before;
            value_before = Utils.valNull(input.IsDeleted.ToString(CultureInfo.InvariantCulture), true); value_after = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value_before != value_after) setClause += ", IsDeleted = " + value_before;
            value_before = Utils.valNull(input.DepartmentFK.ToString(), true); value_after = Utils.valNull(existing.DepartmentFK.ToString(), true);
            if (value_before != value_after) setClause += ", DepartmentFK = " + value_before + "";
            value_before = Utils.valNull(input.UserdataFK.ToString(), true); value_after = Utils.valNull(existing.UserdataFK.ToString(), true);
            if (value_before != value_after) setClause += ", UserdataFK = " + value_before + "";
            value_before = Utils.valNull(input.NextHigherStepWithinGrade.ToString(), true); value_after = Utils.valNull(existing.NextHigherStepWithinGrade.ToString(), true);
            if (value_before != value_after) setClause += ", NextHigherStepWithinGrade = " + value_before + "";
            value_before = Utils.valNull(input.NextHigherGrade.ToString(), true); value_after = Utils.valNull(existing.NextHigherGrade.ToString(), true);
            if (value_before != value_after) setClause += ", NextHigherGrade = " + value_before + "";
            value_before = Utils.valNull(input.PaySalaryScaleFK.ToString(), true); value_after = Utils.valNull(existing.PaySalaryScaleFK.ToString(), true);
            if (value_before != value_after) setClause += ", PaySalaryScaleFK = " + value_before + "";
            value_before = Utils.valNull(input.GradeLevel.ToString(), true); value_after = Utils.valNull(existing.GradeLevel.ToString(), true);
            if (value_before != value_after) setClause += ", GradeLevel = " + value_before + "";
            value_before = Utils.valNull(input.GradeStep.ToString(), true); value_after = Utils.valNull(existing.GradeStep.ToString(), true);
            if (value_before != value_after) setClause += ", GradeStep = " + value_before + "";
            value_before = Utils.valNull(input.RankFK.ToString(), true); value_after = Utils.valNull(existing.RankFK.ToString(), true);
            if (value_before != value_after) setClause += ", RankFK = " + value_before + "";
            value_before = Utils.valNull(input.IsTaxFree.ToString(CultureInfo.InvariantCulture), true); value_after = Utils.valNull(existing.IsTaxFree.ToString(CultureInfo.InvariantCulture), true);
            if (value_before != value_after) setClause += ", IsTaxFree = " + value_before;

            // No difference means no statement is sent and the result is null, not an empty list.
            if (setClause == "") return null;

            SqlDataReader reader = await Utils.K("PayGrade", setClause.Substring(2), whereClause.Substring(5).Replace("VXVX", "")); 
            return DTO.PayGrade(reader);

            }
            catch { throw; }

        }

        /// <summary>
        /// Runs ValidateBeforePost with the Delete action, then builds the condition from the
        /// input's EntryID, e.g. 9 gives "EntryID = 9". It returns the integer that Utils.M gives
        /// back for table PayGrade.
        /// </summary>
        public static async Task<int> Delete(PayGrade input)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(input, Utils.CrudAction.Delete);
            

            string whereClause = "";
            string re = "";


            PayGrade dbPayGrade = await PayGrade(input);
            PayGrade existing = dbPayGrade;
            dbPayGrade = null;
            re = input.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(re)) { re = "0"; }
            whereClause += " AND EntryID = " + re;      

            int ret = await Utils.M("PayGrade", whereClause.Substring(5).Replace("VXVX", ""));
            return ret;

            }
            catch { throw; }

        }

        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion, with a separate message for
        /// each case. It returns the stored row when all checks pass.
        /// </summary>
        public static async Task<PayGrade> CheckBeforePost(PayGrade input)
        {
            List<PayGrade> dbPayGrades = await PayGrade(input.EntryID);
            if (dbPayGrades == null || !(dbPayGrades.Count==1))
                throw new Exception("Could not validate data. Please refresh your browser and try again!");
            PayGrade dbPayGrade = dbPayGrades[0];
            if (!(dbPayGrade.SysRowVersion == input.SysRowVersion))
                throw new Exception("Could not validate data. The data has been modified. Please refresh your browser and try again!");

            // Rights are checked only when an updater other than the stored creator is given. A
            // SecurityReadOnly Config row for the updater ends the checks and returns the stored
            // row.
            if (input.UpdatedBy != null && dbPayGrade.CreatedBy != null && dbPayGrade.CreatedBy.Value != input.UpdatedBy.Value)
            {
                List<Config> dbConfigs = await DTO.Config("SELECT * FROM Config WHERE Userdata_FK = " + input.UpdatedBy.Value.ToString() + " AND ConfigName = 'SecurityReadOnly'" );
                if (dbConfigs != null && dbConfigs.Count > 0) return dbPayGrade;

                // Matches the creator's Userdata row against the session's user id and quoted
                // session id, each "0" when absent. The row must also have PayGroup_FK 1 and
                // IsActive equal to EnumBool.True as an int. Only an active, not-deleted first row
                // goes on to the route check.
                List<UserData> dbUserData = await DTO.UserData("SELECT * FROM Userdata WITH(NOLOCK) WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
                    " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " AND EntryID = " + dbPayGrade.CreatedBy.Value.ToString() + " AND PayGroup_FK = " + 1.ToString() + " AND IsActive = " + ((int)EnumBool.True).ToString() );
                if (dbUserData != null && dbUserData.Count>0 && dbUserData[0].IsActive && !dbUserData[0].IsDeleted) {
                    // ISNULL makes the query give one row even when no active route links the
                    // updater to the creator. In that case the row holds the text unassigned,
                    // which refuses the edit; any other status lets it through.
                    DataTable dt = await Utils.GetDTAsync("SELECT ISNULL((SELECT TOP 1 [DepartmentRoute].[Status] FROM [DepartmentRoute] WITH(NOLOCK) WHERE [DepartmentRoute].[Userdata_FK] = " + input.UpdatedBy.Value.ToString() + " AND [DepartmentRoute].[OwnerUserdata_FK] = " + dbPayGrade.CreatedBy.Value.ToString() + " AND [DepartmentRoute].[IsActive] = 1 AND [DepartmentRoute].[IsDeleted] = 0), 'unassigned')");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "unassigned") throw new Exception("The record is redirected to another user and you don't have security rights to edit. Please refresh your browser to make sure it has not been released!");
                    dt = null;
                }
                dbConfigs = null;
                dbUserData = null;
            }

            return dbPayGrade;
        }

        /// <summary>
        /// Passes an empty filter with 1 and 25 as the paging arguments of ALL.
        /// </summary>
        public static async Task<List<PayGrade>> PayGrade()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PayGrade.ALL("",1,25));
            return DTO.PayGrade(reader);

        }

        /// <summary>
        /// The entry point is written as an invariant integer, so no quoting is needed.
        /// </summary>
        public static async Task<List<PayGrade>> TMQ_All( int TMQ_EntryPoint)
        {
            SqlDataReader reader = await Utils.V("SELECT PayGrade.* FROM PayGrade WHERE TMQ_EntryPoint = " + TMQ_EntryPoint.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGrade(reader);

        }

        /// <summary>
        /// Every argument must be non-null, since ToLower is called on each. The grade name is
        /// checked only for length, up to 150 characters. Each key must be "0" or parse as an int,
        /// so "12" and "0" pass while "x1" throws.
        /// </summary>
        public static async Task<List<PayGrade>> Filter(string gradeName, string payGroupFK, string departmentFK, string userdataFK, string paySalaryScaleFK, string rankFK)
        {
            int parsed;
            if (gradeName.ToLower() != "0" && gradeName.Length > 150)
                throw new Exception("The grade name must not be longer than 150 characters.");
            if (payGroupFK.ToLower() != "0" && !int.TryParse(payGroupFK, out parsed))
                throw new Exception("The pay group is not valid.");
            if (departmentFK.ToLower() != "0" && !int.TryParse(departmentFK, out parsed))
                throw new Exception("The department is not valid.");
            if (userdataFK.ToLower() != "0" && !int.TryParse(userdataFK, out parsed))
                throw new Exception("The user is not valid.");
            if (paySalaryScaleFK.ToLower() != "0" && !int.TryParse(paySalaryScaleFK, out parsed))
                throw new Exception("The salary scale is not valid.");
            if (rankFK.ToLower() != "0" && !int.TryParse(rankFK, out parsed))
                throw new Exception("The rank is not valid.");

            // The text "0" is still put into the query, where it compares as PayGroupFK = 0 and so
            // on. Keys are joined unquoted exactly as they passed TryParse, so whitespace or a
            // sign that TryParse allows stays in the SQL. Only rows with IsDeleted = 0 match.
            SqlDataReader reader = await Utils.V("SELECT PayGrade.* FROM PayGrade WHERE GradeName = " + Utils.SingleQuotesExceptNull(gradeName)
                + " AND PayGroupFK = " + payGroupFK + " AND DepartmentFK = " + departmentFK + " AND UserdataFK = " + userdataFK
                + " AND PaySalaryScaleFK = " + paySalaryScaleFK + " AND RankFK = " + rankFK + " AND IsDeleted = 0");
            return DTO.PayGrade(reader);
        }

        /// <summary>
        /// The filter, page number and page size go straight to PayGrade.ALL.
        /// </summary>
        public static async Task<List<PayGrade>> PayGrade(string filter, int pageNum, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PayGrade.ALL(filter, pageNum, pageSize));
            return DTO.PayGrade(reader);
        }

        public static async Task<List<PayGrade>> SearchBy(string filter, string column, int value, int pageNum, int pageSize)
        {
            // A non-empty column must be a letter or underscore followed by letters, digits or
            // underscores, so "GradeLevel" passes while "Grade Level" and "1st" throw
            // ArgumentException. With column GradeLevel and value 3, " AND PayGrade.GradeLevel =
            // 3" is appended to the ALL text.
            if (!string.IsNullOrEmpty(column) && !Regex.IsMatch(column, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("The column name is not valid.");

            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PayGrade.ALL(filter, pageNum, pageSize) + " AND PayGrade." + column + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.PayGrade(reader);
        }


        /// <summary>
        /// The stored row of the pay grade given (by its EntryID), or null when it is gone.
        /// </summary>
        public static async Task<PayGrade> PayGrade(PayGrade input)
        {
            List<PayGrade> rows = await PayGrade(input.EntryID);
            return rows == null || rows.Count == 0 ? null : rows[0];
        }

        /// <summary>
        /// EntryID is sent as an SqlParameter. CheckBeforePost and PayGrade(PayGrade) both depend
        /// on this lookup.
        /// </summary>
        public static async Task<List<PayGrade>> PayGrade(int EntryID)
        {
            return DTO.PayGrade(await Utils.V("SELECT * FROM [dbo].[tbPayGrade] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
