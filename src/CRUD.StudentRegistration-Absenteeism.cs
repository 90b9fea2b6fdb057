/*
 * Handles StudentRegistration reads and the permission-checked reload that comes before its
 * updates, and inserts and updates Absenteeism rows; SQL text is built for Utils.V, Utils.I and
 * Utils.GetDTAsync, and readers are mapped through DTO. UpdateExisting reloads a
 * StudentRegistration by EntryID, requires a matching SysRowVersion, and applies the config and
 * role checks when the editor is not the creator. The read overloads differ in filtering and
 * paging, and caller text reaches the SQL only after IsFilterCondition. Absenteeism_Insert builds
 * four parallel lists for Utils.I. Absenteeism_Update runs its own version check, writes every
 * column, bumps SysRowVersion and then re-reads the row.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Checks version and permissions of an existing entry before an update.
        /// </summary>
        public static async System.Threading.Tasks.Task<StudentRegistration> UpdateExisting(StudentRegistration T)
        {
            // check version
            var DTO1 = await StudentRegistration(T.EntryID);
            // Exactly one row must match EntryID; none or several throw.
            if (DTO1 == null || DTO1.Count != 1) throw new Exception("Did not find page entry");
            var OldObj = DTO1[0];
            // Optimistic concurrency check: a SysRowVersion that differs from the stored one means
            // the row changed after T was read.
            if (OldObj.SysRowVersion != T.SysRowVersion) throw new Exception("Page was modified by another user.");


            // VPERMISSIONS
            if (T.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue && OldObj.CreatedBy.Value != T.UpdatedBy.Value)
            {
                // These checks apply only when UpdatedBy and CreatedBy are both set and differ; an
                // active, undeleted config object for the updater ends the checks and allows the
                // update.
                var ListOfConfigObjects_1 = await DTO.Config("select Name,Value from dbo.[ConfigObject] where IsActive=1 and ParentTable='user' and ParentID=" + T.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                if (ListOfConfigObjects_1 != null && ListOfConfigObjects_1.Count > 0) return OldObj;

                // Looks up the creator's role, scoped to the current session's user and
                // sub-organization values; GetSessionValue falls back to an empty string here.
                var ListOfUserData2 = await DTO.UserData($"select Role.Name,Role.EntryID from [dbo].[User] join [Role] on Role.EntryID = [User].RoleFK where [User].AuthUserFK={Utils.GetSessionValue(Sessions.UserEntryID, "")} and [User].SubOrganizationFK={Utils.GetSessionValue(Sessions.SessionID, "")} and [User].EntryID={OldObj.CreatedBy.Value.ToString()} and [User].IsActive={1.ToString()} and [User].IsDeleted={0.ToString()}");

                // The role check runs only when this creator lookup returns an active, undeleted
                // first entry; otherwise the update is allowed.
                if (ListOfUserData2 != null && ListOfUserData2.Count > 0 && ListOfUserData2[0].IsActive && !ListOfUserData2[0].IsDeleted)
                {
                    var T2 = await Utils.GetDTAsync("select lower(Role.Name) from dbo.[User] join [Role] on Role.EntryID = [User].RoleFK where [User].EntryID=" + T.UpdatedBy.Value.ToString() + " and [User].AuthUserFK=" + OldObj.CreatedBy.Value.ToString() + " and [User].IsActive = 1 and [User].IsDeleted = 0;", false, "", "");
                    // Throws when the updater has no active role row under the creator or the
                    // lowercased role name is "admin"; any other role passes.
                    if (T2 == null || T2.Rows.Count == 0 || T2.Rows[0][0].ToString() == "admin") throw new Exception("Not allowed.");
                }
            }
            
            return OldObj;
        }


        /// <summary>
        /// SELECT first page
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistrationSelect()
        {
            List<StudentRegistration> L;
            // Reads the default page of ALL output with no filter.
            var rSet = await Utils.V(ErpWeb.Services.Models.StudentRegistration.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// SELECT ByID
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistration(int ID)
        {
            List<StudentRegistration> L;
            // Matches by EntryID alone, with no IsActive or IsDeleted filter; UpdateExisting calls
            // this to reload the row.
            var rSet = await Utils.V("select * from [StudentRegistration] where EntryID=" + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// SELECT
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistration(string PropThis, string PageIndex, string PageSize)
        {
            List<StudentRegistration> L;	
            // Params are not valid -> error
            if (PropThis.ToLower() != "null" && !int.TryParse(PropThis, out int t)) throw new Exception("Wrong param. PropThis");
            if (PageIndex.ToLower() != "null" && !int.TryParse(PageIndex, out int t2)) throw new Exception("Wrong param. PageIndex");
            if (PageSize.ToLower() != "null" && !DateTime.TryParse(PageSize, out DateTime t3)) throw new Exception("Wrong param. PageSize");
            // Only active, undeleted rows match; e.g. PropThis "5" with PageIndex "NULL" adds
            // "PropThis=5 and PageIndex IS NULL", and PageSize is quoted by
            // SingleQuotesExceptNull.
            var rSet = await Utils.V("select * from [StudentRegistration] where IsActive=1 and IsDeleted=0 and PropThis" + (PropThis.ToLower() == "null" ? " IS NULL" : "=" + PropThis) + " and PageIndex" + (PageIndex.ToLower() == "null" ? " IS NULL" : "=" + PageIndex) + " and PageSize" + (PageSize.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(PageSize)));
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// SELECT
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistration(string WHERE, int PageIndex, int PageSize)
        {
            List<StudentRegistration> L;
            var rSet = await Utils.V(ErpWeb.Services.Models.StudentRegistration.ALL(WHERE, PageIndex, PageSize));
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// SELECT
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistration(string WHERE, int PageIndex, int PageSize, string OrderBy)
        {
            // OrderBy is appended verbatim after the ALL output, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            List<StudentRegistration> L;
            var rSet = await Utils.V(ErpWeb.Services.Models.StudentRegistration.ALL(WHERE, PageIndex, PageSize) + OrderBy);
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// SELECT
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StudentRegistration>> StudentRegistration(string WHERE, string OrderBy, int Page, int PageIndex, int PageSize)
        {
            List<StudentRegistration> L;
            // Page is a row offset, not a page number: Page 20 with PageSize 10 returns rows 21 to
            // 30. Only a space comes before OrderBy, so it must carry its own ORDER BY clause,
            // which SQL Server requires before OFFSET.
            var rSet = await Utils.V(ErpWeb.Services.Models.StudentRegistration.ALL(WHERE, PageIndex, PageSize) + " " + OrderBy + " OFFSET " + Page.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY");
            L = DTO.StudentRegistration(rSet);
            return L;
        }


        /// <summary>
        /// INSERT NEW ENTRY
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Absenteeism>> Absenteeism_Insert(Absenteeism T)
        {
            // validation
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

            // dynamic
            string sFields = "", sqlParams = "", Values = "", fields = "", sql1 = "";

            // Each field adds to four lists: sFields the column names, Values the values in the
            // same order, sqlParams column=value pairs, and sql1 AND conditions for
            // ClassRegistrationFK and Date only; the true flag goes to valNull for numeric values.
            var Get = T.ClassRegistrationFK;
            var str = Get.ToString(System.Globalization.CultureInfo.InvariantCulture);
            fields = Utils.valNull(str, true);
            sFields = sFields + ", [tbl].[ClassRegistrationFK]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", ClassRegistrationFK=" + fields;
            sql1 = sql1 + " AND ClassRegistrationFK = " + fields;
            sFields = sFields + ", [tbl].[Date]";
            fields = Utils.valNull(Utils.ToDateString(T.Date));
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", Date=" + fields;
            sql1 = sql1 + " AND Date = " + fields;
            var Get2 = T.IsPermitted;
            var str2 = Get2.ToString(System.Globalization.CultureInfo.InvariantCulture);
            fields = Utils.valNull(str2, true);
            sFields = sFields + ", [tbl].[IsPermitted]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", IsPermitted=" + fields;
            fields = Utils.valNull(T.Notes);
            sFields = sFields + ", [tbl].[Notes]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", Notes=" + fields;
            fields = Utils.valNull(T.CreatedBy.ToString(), true);
            sFields = sFields + ", [tbl].[CreatedBy]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", CreatedBy=" + fields;
            fields = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            sFields = sFields + ", [tbl].[CreatedOn]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", CreatedOn=" + fields;
            // IsActive, IsDeleted and SysRowVersion get fixed values 1, 0 and 0, so a new row
            // starts active, undeleted and at version 0.
            fields = "1";
            sFields = sFields + ", [tbl].[IsActive]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", IsActive=" + fields;
            fields = "0";
            sFields = sFields + ", [tbl].[IsDeleted]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", IsDeleted=" + fields;
            fields = "0";
            sFields = sFields + ", [tbl].[SysRowVersion]";
            Values = Values + ", " + fields;
            sqlParams = sqlParams + ", SysRowVersion=" + fields;
            // Substring(2) strips each list's leading ", " and sql1.Substring(5) strips its
            // leading " AND ", so " AND ClassRegistrationFK = 7 AND Date = ..." becomes
            // "ClassRegistrationFK = 7 AND Date = ..."; Utils.I receives table, columns, values,
            // pairs and match condition in that order.
            System.Data.SqlClient.SqlDataReader rSet = await Utils.I("tbAbsenteeism", sFields.Substring(2), Values.Substring(2), sqlParams.Substring(2), sql1.Substring(5).Replace("@@, @", "@"));

            // Returns the rows Utils.I reads back, mapped by DTO.
            return DTO.Absenteeism(rSet);
        }


        /// <summary>
        /// UPDATE ENTRY
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Absenteeism>> Absenteeism_Update(Absenteeism T)
        {
            // Validation runs before the reload, so a rejected post never reaches the database.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Update);

            // Check input version
            var rSet = await Utils.V("select * from [Absenteeism] where [EntryID]=" + T.EntryID.ToString());
            var DTO2 = DTO.Absenteeism(rSet);
            // Exactly one row must match EntryID; zero or several throw before any write.
            if (DTO2 == null || DTO2.Count!=1) throw new Exception("Did not find any table rows");
            var OldObj = DTO2[0];
            // Optimistic concurrency check: T must carry the SysRowVersion it read, or another
            // write has happened in between.
            if (OldObj.SysRowVersion != T.SysRowVersion) throw new Exception("Table row was modified by another user.");


            // sql
            string sql = "";

            // Builds a SET list of every column, each entry prefixed with ", "; Substring(2) later
            // removes the first separator.
            var Get = T.ClassRegistrationFK;
            var str = Get.ToString(System.Globalization.CultureInfo.InvariantCulture);
            var fields = Utils.valNull(str, true);
            sql = sql + ", ClassRegistrationFK=" + fields;


            fields = Utils.valNull(Utils.ToDateString(T.Date));
            sql = sql + ", Date=" + fields;


            var Get2 = T.IsPermitted;
            var str2 = Get2.ToString(System.Globalization.CultureInfo.InvariantCulture);
            fields = Utils.valNull(str2);
            sql = sql + ", IsPermitted=" + fields;


            fields = Utils.valNull(T.Notes);
            sql = sql + ", Notes=" + fields;


            fields = Utils.valNull(T.CreatedBy.ToString(), true);
            sql = sql + ", CreatedBy=" + fields;


            fields = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            sql = sql + ", CreatedOn=" + fields;


            fields = Utils.valNull(T.UpdatedBy.ToString());
            sql = sql + ", UpdatedBy=" + fields;


            fields = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            sql = sql + ", UpdatedOn=" + fields;


            var Get3 = T.IsActive;
            // Booleans are written as 1 or 0 using the invariant culture.
            var str3 = (Get3 ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            fields = Utils.valNull(str3);
            sql = sql + ", IsActive=" + fields;


            var Get4 = T.IsDeleted;
            var str4 = (Get4 ? 1 : 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
            fields = Utils.valNull(str4);
            sql = sql + ", IsDeleted=" + fields;


            // Bumps the version from the stored value, e.g. 3 becomes 4, so a second caller still
            // holding version 3 fails the check above.
            fields = Utils.valNull((Convert.ToInt32(OldObj.SysRowVersion) + 1).ToString());
            sql = sql + ", SysRowVersion=" + fields;


            // The WHERE clause keys on EntryID only; the version check above is a separate read,
            // not part of this statement.
            sql = "UPDATE [dbo].[Absenteeism] SET " + sql.Substring(2) + " where EntryID=" + Utils.valNull(T.EntryID.ToString());
            await Utils.V(sql);
            // Re-reads the row through CRUD.Absenteeism so the caller gets the stored state,
            // including the new SysRowVersion.
            return await CRUD.Absenteeism(T.EntryID);
        }
    }
}
