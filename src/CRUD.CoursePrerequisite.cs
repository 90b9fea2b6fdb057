/*
 * Builds SQL text by string concatenation to write CoursePrerequisite rows and to read them back
 * from V_CoursePrerequisite. Each write first awaits BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. The edit and delete paths then load the stored row through
 * GetCheckedCoursePrerequisite, which throws on a missing row, on a SysRowVersion mismatch or, in
 * some cases, on an editor who is not the creator. Column names, values, SET pairs and key
 * conditions are gathered with leading separators and trimmed with Substring before being passed
 * to Utils.I, K or M. Every reader that comes back is turned into a list by
 * DTO.CoursePrerequisite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs before any text is built, so a rejected record throws and nothing is
        /// sent. The four accumulators grow in step, one entry per column: CommandText gets names,
        /// Values gets literals, Dml gets "[col] = value" pairs, and Fields gets an AND-joined
        /// condition.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> PostCoursePrerequisite(CoursePrerequisite coursePrerequisite)
        {
            await Models.BusinessLogic.ValidateBeforePost(coursePrerequisite, Utils.CrudAction.Create);

            String CommandText = "";
            String Fields = "";
            String Values = "";
            String Aux = "";
            String Dml = "";

            // valNull with true is used for the numeric keys. Only CourseFK and PrerequisiteFK go
            // into Fields, so this pair alone forms the condition passed as the last argument.
            Aux = Utils.valNull(coursePrerequisite.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            Fields += " AND [CourseFK] = " + Aux;
            CommandText += ", [CourseFK]";
            Values += "," + Aux;
            Dml += ", [CourseFK] = " + Aux;

            Aux = Utils.valNull(coursePrerequisite.PrerequisiteFK.ToString(CultureInfo.InvariantCulture), true);
            Fields += " AND [PrerequisiteFK] = " + Aux;
            CommandText += ", [PrerequisiteFK]";
            Values += "," + Aux;
            Dml += ", [PrerequisiteFK] = " + Aux;

            Aux = Utils.valNull(coursePrerequisite.MaxElapsedMonths.ToString(), true);
            CommandText += ", [MaxElapsedMonths]";
            Values += "," + Aux;
            Dml += ", [MaxElapsedMonths] = " + Aux;

            Aux = Utils.valNull(coursePrerequisite.CreatedBy.ToString(), true);
            CommandText += ", [CreatedBy]";
            Values += "," + Aux;
            Dml += ", [CreatedBy] = " + Aux;

            // CreatedOn is formatted by ToDateString and passed to valNull without the second
            // argument, unlike the numeric columns above.
            Aux = Utils.valNull(coursePrerequisite.CreatedOn.ToDateString());
            CommandText += ", [CreatedOn]";
            Values += "," + Aux;
            Dml += ", [CreatedOn] = " + Aux;

            // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0,
            // whatever the incoming object holds.
            Aux = "NULL";
            CommandText += ", [UpdatedBy]";
            Values += "," + Aux;
            Dml += ", [UpdatedBy] = " + Aux;

            Aux = "NULL";
            CommandText += ", [UpdatedOn]";
            Values += "," + Aux;
            Dml += ", [UpdatedOn] = " + Aux;

            Aux = "0";
            CommandText += ", [IsDeleted]";
            Values += "," + Aux;
            Dml += ", [IsDeleted] = " + Aux;

            // Each accumulator starts with a separator, which Substring strips. Two characters go
            // from the ", " lists, one from the "," of Values and five from the " AND " of Fields.
            // For example, " AND [CourseFK] = 3 AND [PrerequisiteFK] = 7" becomes "[CourseFK] = 3
            // AND [PrerequisiteFK] = 7".
            using (SqlDataReader dr = await Utils.I("CoursePrerequisite", CommandText.Substring(2), Values.Substring(1), Dml.Substring(2), Fields.Substring(5).Replace("] INNER JOIN [", "] As [")))
                return DTO.CoursePrerequisite(dr);
        }

        /// <summary>
        /// Each editable column of the incoming object is compared with the stored row as text
        /// after valNull. A SET pair is added only where the two strings differ, so unchanged
        /// columns are left out of the statement.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> PutCoursePrerequisite(CoursePrerequisite coursePrerequisite)
        {
            await Models.BusinessLogic.ValidateBeforePost(coursePrerequisite, Utils.CrudAction.Edit);

            String Dml = "";
            String Fields = "";
            String Aux = "";
            String Aux2 = "";

            // This call must come before the comparisons because it supplies the old values. It
            // also throws on a missing row, a stale SysRowVersion or a failed ownership check, so
            // no update is attempted in those cases.
            var coursePrerequisite_PreData = await GetCheckedCoursePrerequisite(coursePrerequisite);

            // Fields holds only the EntryID key and is never compared, so the key itself is not
            // updated.
            Aux = Utils.valNull(coursePrerequisite.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Fields += ", [EntryID] = " + Aux;
            Aux = Utils.valNull(coursePrerequisite.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            Aux2 = Utils.valNull(coursePrerequisite_PreData.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (Aux != Aux2) Dml += ", [CourseFK] = "+ Aux;
            Aux = Utils.valNull(coursePrerequisite.PrerequisiteFK.ToString(CultureInfo.InvariantCulture), true);
            Aux2 = Utils.valNull(coursePrerequisite_PreData.PrerequisiteFK.ToString(CultureInfo.InvariantCulture), true);
            if (Aux != Aux2) Dml += ", [PrerequisiteFK] = "+ Aux;
            Aux = Utils.valNull(coursePrerequisite.MaxElapsedMonths.ToString(), true);
            Aux2 = Utils.valNull(coursePrerequisite_PreData.MaxElapsedMonths.ToString(), true);
            if (Aux != Aux2) Dml += ", [MaxElapsedMonths] = "+ Aux;
            // CreatedBy and CreatedOn are not compared, so an edit leaves them as stored.
            Aux = Utils.valNull(coursePrerequisite.UpdatedBy.ToString(), true);
            Aux2 = Utils.valNull(coursePrerequisite_PreData.UpdatedBy.ToString(), true);
            if (Aux != Aux2) Dml += ", [UpdatedBy] = "+ Aux;
            Aux = Utils.valNull(coursePrerequisite.UpdatedOn.ToDateString());
            Aux2 = Utils.valNull(coursePrerequisite_PreData.UpdatedOn.ToDateString());
            if (Aux != Aux2) Dml += ", [UpdatedOn] = "+ Aux;
            Aux = Utils.valNull(coursePrerequisite.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Aux2 = Utils.valNull(coursePrerequisite_PreData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Aux != Aux2) Dml += ", [IsDeleted] = " + Aux;

            // When nothing differs, Dml stays empty, no SQL runs and the method returns null
            // rather than an empty list.
            List<CoursePrerequisite> ListData=null;
            if (Dml != "")
                using (SqlDataReader dr = await Utils.K("CoursePrerequisite", Dml.Substring(2), Fields.Substring(2).Replace("] INNER JOIN [", "] As [")))
                    ListData = DTO.CoursePrerequisite(dr);
            return ListData;
        }

        /// <summary>
        /// Runs the same stored-row check as the edit path, then passes only the EntryID condition.
        /// The int it returns is whatever Utils.M yields.
        /// </summary>
        public async static Task<int> DeleteCoursePrerequisite(CoursePrerequisite coursePrerequisite)
        {
            await Models.BusinessLogic.ValidateBeforePost(coursePrerequisite, Utils.CrudAction.Delete);

            String Dml = "";
            String Key = "";

            // Awaited for its checks. It throws, and so stops the delete, when the row is missing,
            // was changed since it was read, or fails the ownership test.
            CoursePrerequisite lastObj = await GetCheckedCoursePrerequisite(coursePrerequisite);

            CoursePrerequisite coursePrerequisite_PreData = lastObj;

            lastObj = null;
            Key = coursePrerequisite.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Key)) { Key = "NULL"; }
            Dml += ", [EntryID] = " + Key;

            // Substring(2) drops the leading ", ", leaving for example "[EntryID] = 42".
            int retObj = await Utils.M("CoursePrerequisite", Dml.Substring(2).Replace("] INNER JOIN [", "] As ["));
            return retObj;
        }

        /// <summary>
        /// Reloads the row by EntryID and requires exactly one match. The caller's SysRowVersion
        /// must then equal the stored one, so a copy read before another save is rejected.
        /// </summary>
        private async static Task<CoursePrerequisite> GetCheckedCoursePrerequisite(CoursePrerequisite coursePrerequisite)
        {
            List<CoursePrerequisite> coursePrerequisiteCol = await CoursePrerequisite(coursePrerequisite.EntryID);
            if (coursePrerequisiteCol == null || coursePrerequisiteCol.Count != 1) throw new Exception(Errors.ApiRest359716);

            CoursePrerequisite coursePrerequisite_PreData = coursePrerequisiteCol[0];
            if (coursePrerequisite_PreData.SysRowVersion != coursePrerequisite.SysRowVersion) throw new Exception(Errors.ApiRest264283);

            // The ownership test runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An editor who is the creator, or a record missing either id, goes
            // straight to the return.
            if ((coursePrerequisite.UpdatedBy != null && coursePrerequisite_PreData.CreatedBy != null && coursePrerequisite_PreData.CreatedBy != coursePrerequisite.UpdatedBy))
            {
                List<Config> Config = await DTO.Config("UPN IN (SELECT UPN FROM UserData WHERE EntryID = " + coursePrerequisite.UpdatedBy.Value.ToString() + ")");
                // A Config match for the editor ends the test. Only when none is found is the
                // creator's access looked up.
                if (Config == null || Config.Count == 0)
                {
                    List<UserData> owner = await DTO.UserData("INNER JOIN RefRelationships On UserData.EntryID = RefRelationships.EntryID2 AND RefRelationships.EntryID1 = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " INNER JOIN UserApps ON RefRelationships.UPN = UserApps.UPN AND AppCode = " + coursePrerequisite_PreData.CreatedBy.Value.ToString() + " AND AccessEnabled = " + 1.ToString() + " AND ExpireOn > GETDATE() AND UserData.IsActive = " + 1.ToString());
                    // The supervisor query runs only for an active, non-deleted first user row. If
                    // no such row is found, the method returns without throwing.
                    if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                    {
                        DataTable RetVal = await Utils.GetDTAsync("SELECT dbo.IsSupervisorOrSelf(" + coursePrerequisite.UpdatedBy.Value.ToString() + "," + coursePrerequisite_PreData.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Throws when dbo.IsSupervisorOrSelf yields no row or a first value of
                        // "0".
                        if (RetVal == null || RetVal.Rows.Count == 0 || RetVal.Rows[0][0].ToString() == "0") throw new Exception(Errors.ApiRest425558);
                        RetVal = null;
                    }
                    owner = null;
                }
                Config = null;
            }

            return coursePrerequisite_PreData;
        }

        /// <summary>
        /// Reads one page using the default page number and size with an empty where clause.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> CoursePrerequisite()
        {
            using (SqlDataReader dr = await Utils.V(Models.CoursePrerequisite.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
                return DTO.CoursePrerequisite(dr);
        }

        /// <summary>
        /// EntryID is formatted with the invariant culture, so the literal is plain digits.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> CoursePrerequisite(int EntryID)
        {
            using (SqlDataReader dr = await Utils.V("SELECT * FROM V_CoursePrerequisite WHERE EntryID = "  + EntryID.ToString(CultureInfo.InvariantCulture)))
                return DTO.CoursePrerequisite(dr);
        }

        /// <summary>
        /// Each argument must be the text null, in any case, or parse as an int. Otherwise the
        /// method throws before querying, naming the bad field.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> CoursePrerequisite(String CourseFK, String PrerequisiteFK)
        {
            int Parsed;
            if (CourseFK.ToLower() != "null" && !int.TryParse(CourseFK, out Parsed))
                throw new Exception("Invalid value for CourseFK.");
            if (PrerequisiteFK.ToLower() != "null" && !int.TryParse(PrerequisiteFK, out Parsed))
                throw new Exception("Invalid value for PrerequisiteFK.");

            using (SqlDataReader dr = await Utils.V("SELECT * FROM V_CoursePrerequisite WHERE [CourseFK] = " + CourseFK + " AND [PrerequisiteFK] = " + PrerequisiteFK))
                return DTO.CoursePrerequisite(dr);
        }

        /// <summary>
        /// WhereClause, PageNo and RowsPerPage go to CoursePrerequisite.ALL unchanged.
        /// </summary>
        public async static Task<List<CoursePrerequisite>> CoursePrerequisite(String WhereClause, int PageNo, int RowsPerPage)
        {
            using (SqlDataReader dr = await Utils.V(Models.CoursePrerequisite.ALL(WhereClause, PageNo, RowsPerPage)))
                return DTO.CoursePrerequisite(dr);
        }
    }
}
