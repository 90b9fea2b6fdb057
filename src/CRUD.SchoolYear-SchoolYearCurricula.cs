/*
 * Reads and writes school-year and curricula rows by building SQL text and running it through
 * Utils helpers, then mapping the reader with DTO methods. Read overloads append to the text that
 * ALL produces. Write methods first call BusinessLogic.ValidateBeforePost and then build column,
 * value and SET fragments for Utils.I, Utils.K or Utils.M. Edit and delete first go through
 * CheckSchoolYearCurricula. It reloads the row by EntryID and requires a matching SysRowVersion.
 * When the editor is not the creator, it also consults config, user-role and permission queries
 * before allowing the change.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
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

        public static async Task<List<SchoolYear>> SchoolYear(string filterWhere, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // fieldName and fieldValue are appended right after the ALL text with nothing in
            // between. For example, fieldName " AND SchoolYearFK = " with fieldValue 7 adds " AND
            // SchoolYearFK = 7", so fieldName must carry its own joining text and operator.
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.SchoolYear.ALL(filterWhere, pageNumber, pageSize) + fieldName + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolYear(rd);
        }

        public static async Task<List<SchoolYear>> SchoolYear(string entryID, int pageNumber, int pageSize, string filterWhere)
        {
            // filterWhere must pass IsFilterCondition and is appended unchanged; entryID is passed
            // as the first argument to ALL.
            if (!IsFilterCondition(filterWhere)) throw new Exception("Invalid filter");
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.SchoolYear.ALL(entryID, pageNumber, pageSize) + filterWhere);
            return DTO.SchoolYear(rd);
        }

        public static async Task<List<SchoolYearCurricula>> SchoolYearCurricula()
        {
            // Uses an empty filter with Utils' default page number and page size.
            SqlDataReader rd = await Utils.V(ErpWeb.Services.Models.SchoolYearCurricula.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolYearCurricula(rd);
        }

        /// <summary>
        /// Builds four parallel strings: col holds column names, val holds the values, set holds
        /// the assignment pairs, and set1 holds the match text. Each piece starts with ", " or "
        /// AND ", and Substring(2) later strips the first two characters.
        /// </summary>
        public static async Task<List<SchoolYearCurricula>> SchoolYearCurricula(SchoolYearCurricula postData)
        {
            
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Create);

            string col = "";
            string val = "";
            string set = "";
            string set1 = "";
            string par = "";
            // SchoolYearFK and SchoolCourseFK are the only fields in set1. With valNull results p1
            // and p2, set1 becomes ", [SchoolYearFK] = p1 AND [SchoolCourseFK] = p2", and
            // Substring(2) turns it into "[SchoolYearFK] = p1 AND [SchoolCourseFK] = p2".
            par = Utils.valNull(postData.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            set1 = set1 + ", [SchoolYearFK] = " + par;
            val = val + ", " + par;
            col = col + ", SchoolYearFK";
            set = set + ", [SchoolYearFK] = " + par;
            par = Utils.valNull(postData.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            set1 = set1 + " AND [SchoolCourseFK] = " + par;
            val = val + ", " + par;
            col = col + ", SchoolCourseFK";
            set = set + ", [SchoolCourseFK] = " + par;
            par = Utils.valNull(postData.MonthsDuration.ToString(), true);
            val = val + ", " + par;
            col = col + ", MonthsDuration";
            set = set + ", [MonthsDuration] = " + par;
            par = Utils.valNull(postData.CreatedBy.ToString(), true);
            val = val + ", " + par;
            col = col + ", CreatedBy";
            set = set + par;
            par = Utils.valNull(Utils.ToDateString(postData.CreatedOn));
            val = val + ", " + par;
            col = col + ", CreatedOn";
            set = set + par;
            // On insert, UpdatedBy and UpdatedOn are fixed to NULL and IsDeleted to 0, whatever
            // postData carries.
            par = "NULL";
            val = val + ", " + par;
            col = col + ", UpdatedBy";
            set = set + ", [UpdatedBy] = " + par;
            par = "NULL";
            val = val + ", " + par;
            col = col + ", UpdatedOn";
            set = set + ", [UpdatedOn] = " + par;
            par = "0";
            val = val + ", " + par;
            col = col + ", IsDeleted";
            set = set + ", [IsDeleted] = " + par;
            SqlDataReader rd = await Utils.I(SchoolYearCurriculaBLL.fullTableName, col.Substring(2), val.Substring(2), set.Substring(2), set1.Substring(2).Replace(" = ", " = "));
            return DTO.SchoolYearCurricula(rd);
        }

        public static async Task<List<SchoolYearCurricula>> SchoolYearCurriculaEdit(SchoolYearCurricula postData)
        {
            
            // Validation for Edit comes first, then CheckSchoolYearCurricula, which throws on a
            // missing row, a stale SysRowVersion or a failed permission check before anything is
            // compared.
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Edit);

            string set = "";
            string key = "";
            string val;
            SchoolYearCurricula target = await CRUD.CheckSchoolYearCurricula(postData);
            SchoolYearCurricula source = target;
            target = null;
            val = Utils.valNull(postData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into key, so it selects the row but is never updated.
            key = key + ", [EntryID] = " + val;
            val = Utils.valNull(postData.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is added to set only when its valNull text differs from the stored row's.
            // For example, if MonthsDuration is 12 on both sides, it is left out.
            if (val != Utils.valNull(source.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true)) set = set + ", [SchoolYearFK] = " + val;
            val = Utils.valNull(postData.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(source.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true)) set = set + ", [SchoolCourseFK] = " + val;
            val = Utils.valNull(postData.MonthsDuration.ToString(), true);
            if (val != Utils.valNull(source.MonthsDuration.ToString(), true)) set = set + ", [MonthsDuration] = " + val;
            val = Utils.valNull(postData.UpdatedBy.ToString(), true);
            if (val != Utils.valNull(source.UpdatedBy.ToString(), true)) set = set + ", [UpdatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(postData.UpdatedOn));
            if (val != Utils.valNull(Utils.ToDateString(source.UpdatedOn))) set = set + ", [UpdatedOn] = " + val;
            val = Utils.valNull(postData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != Utils.valNull(source.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) set = set + ", [IsDeleted] = " + val;
            if (set == "") return null; // nothing to update

            // key ", [EntryID] = v" becomes "[EntryID] = v" after Substring(2) and then "[EntryID]
            // = @v" after the Replace; it goes to Utils.K with the SET list.
            SqlDataReader rd = await Utils.K(SchoolYearCurriculaBLL.fullTableName, set.Substring(2), key.Substring(2).Replace(" = ", " = @"));
            return DTO.SchoolYearCurricula(rd);
        }

        /// <summary>
        /// Validation for Delete and CheckSchoolYearCurricula both run first, so a rejected item, a
        /// missing row, a stale SysRowVersion or a failed permission check throws before Utils.M is
        /// called; the count Utils.M returns is passed back.
        /// </summary>
        public static async Task<int> SchoolYearCurriculaDelete(SchoolYearCurricula postData)
        {
            
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Delete);

            string val;
            SchoolYearCurricula source = await CRUD.CheckSchoolYearCurricula(postData);
            val = postData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "NULL"; 
            val = "[EntryID] = " + val;
            int affected = await Utils.M(SchoolYearCurriculaBLL.fullTableName, val.Substring(5).Replace(" = ", " = @"));
            return affected;
        }


        /// <summary>
        /// Reloads c by EntryID through the SchoolYearCurricula(int) overload and returns the
        /// stored row. It throws unless exactly one row comes back and its SysRowVersion equals
        /// c's.
        /// </summary>
        private static async Task<SchoolYearCurricula> CheckSchoolYearCurricula(SchoolYearCurricula c)
        {
            SchoolYearCurricula n;
            List<SchoolYearCurricula> r;
            r = await CRUD.SchoolYearCurricula(c.EntryID);
            if (!(r != null && r.Count == 1)) throw new Exception(" does not exists.");
            n = r[0];
            if (n.SysRowVersion != c.SysRowVersion) throw new Exception("Invalid SysRowVersion.");
            // The permission checks apply only when both ids have values and the updater is not
            // the creator.
            if (c.UpdatedBy.HasValue && n.CreatedBy.HasValue && n.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> users = await DTO.Config("Cancel EditOthers SessionUserEntryID " + c.UpdatedBy.Value.ToString() + " EditOtherUserID");
                // A non-empty config result ends the checks with no further query; only an empty
                // or null result leads to the user lookup.
                if (users == null || users.Count == 0)
                {

                    // The lookup takes the session's user id and session id, each falling back to
                    // "", and matches the role id against the creator's id.
                    List<UserData> rd = await DTO.UserData("SELECT u.NickName FROM erp.UserRoles AS ur INNER JOIN erp.users AS u ON ur.UserEntryID = u.EntryID INNER JOIN erp.Roles AS r ON ur.RoleEntryID = r.EntryID WHERE ur.SysTrack_ISCD<>'D' AND ur.UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"") + " AND u.SysLogTrack_SessionID = '" + Utils.GetSessionValue(Sessions.SessionID,"") + "' AND ur.RoleEntryID = " + n.CreatedBy.Value.ToString() + " AND ur.AppCode = 1 AND r.AppCode = 1");
                    // The permission query runs only when the first row is active and not deleted;
                    // otherwise the row is returned without it.
                    if (rd != null && rd.Count > 0 && rd[0].IsActive && !rd[0].IsDeleted)
                    {
                        DataTable r1 = await Utils.GetDTAsync("SELECT TOP(1) actorUser._del_IsDeleted FROM erp.UserRoles AS targetRole INNER JOIN erp.users AS actorUser ON targetRole.UserEntryID = actorUser.EntryID INNER JOIN erp.Roles AS targetRoleMaster ON targetRole.RoleEntryID = targetRoleMaster.EntryID WHERE ur.SysTrack_ISCD<>'D' AND ur.AppCode =  1 AND r.AppCode <>  1 AND actorUser.EntryID = " + c.UpdatedBy.Value.ToString() + " AND targetRole.RoleEntryID = " + n.CreatedBy.Value.ToString(), false, "", "");
                        // The change is refused when the result is null or empty, or when its
                        // first cell's text is "True".
                        if (r1 == null || r1.Rows.Count == 0 || r1.Rows[0][0].ToString() == "True")
                        {
                            throw new Exception("Cancel EditOther: Unable to verify the permission like this cancel edit other user.");
                        }
                        r1 = null;
                    }
                    rd = null;
                }
                users = null;
            }
            return n;
        }

    }
}
