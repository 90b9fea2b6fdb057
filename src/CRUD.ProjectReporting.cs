/*
 * Reads, updates and deletes ProjectReporting rows by assembling SQL text, largely from fragments
 * returned by global::A.OTWB.B, and running it through V, K and M. DTO.ProjectReporting turns each
 * reader into a list. Update and Delete first run BusinessLogic.ValidateBeforePost and then
 * GetVerified. GetVerified reloads the stored row, checks SysRowVersion and follows the same
 * sequence of permission steps as CheckBeforeModify. Update sends only the columns whose formatted
 * value differs from the stored row, and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using A;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD Operations for ProjectReporting
    /// </summary>
    public partial class CRUD
	{
        /// <summary>
        /// Reads the first page with no join tables, using the default page number and page size
        /// from Utils.
        /// </summary>
        public static async Task<List<ProjectReporting>> Page()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.ProjectReporting.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProjectReporting(dr);
        }

        /// <summary>
        /// Appends EntryID, in invariant-culture digits, to a fixed query text. GetVerified expects
        /// exactly one row back for an existing record.
        /// </summary>
        public static async Task<List<ProjectReporting>> ProjectReporting(int EntryID)
        {
            SqlDataReader dr = await V(global::A.OTWB.B(2815649) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProjectReporting(dr);
        }

        /// <summary>
        /// Each argument must either equal the OTWB.B(1525) text after lowercasing or parse as an
        /// integer, or an exception is thrown before any query runs. The parsed numbers are unused;
        /// the original strings are spliced into the query. A null argument fails at ToLower with a
        /// NullReferenceException.
        /// </summary>
        public static async Task<List<ProjectReporting>> ByDepartmentAndSection(string department = "", string section = "")
        {


            if (department.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(department, out int department_no)) throw new Exception(global::A.OTWB.B(2815768));
            if (section.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(section, out int section_no)) throw new Exception(global::A.OTWB.B(1945238));

            SqlDataReader dr = await V(global::A.OTWB.B(2815863) + department + global::A.OTWB.B(1945485) +
                                       section + global::A.OTWB.B(1508159));
            return DTO.ProjectReporting(dr);
        }

        /// <summary>
        /// department_no and section_no go into the second and third arguments of ALL, the
        /// positions ProjectReportings fills with page number and page size.
        /// </summary>
        public static async Task<List<ProjectReporting>> ProjectReporting(string sQL, int department_no, int section_no)
        {
        
            SqlDataReader dr = await V(ErpWeb.Services.Models.ProjectReporting.ALL(sQL, department_no, section_no));
            return DTO.ProjectReporting(dr);
        }

        /// <summary>
        /// column must pass IsColumnName or an ArgumentException is thrown. emp_no, in
        /// invariant-culture digits, is then tested against that column after the ALL query.
        /// </summary>
        public static async Task<List<ProjectReporting>> FilteredByEmployee(string sQL, string column, int emp_no, int department_no,
            int section_no)
        {
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader dr = await V(ErpWeb.Services.Models.ProjectReporting.ALL(sQL, department_no, section_no) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + emp_no.ToString(CultureInfo.InvariantCulture));
            return DTO.ProjectReporting(dr);
        }

        public static async Task<int> Delete(ProjectReporting ProjectReporting)
        {

            // Validation comes first, then GetVerified. The row it returns is not used, but its
            // exceptions stop the delete.
            await BusinessLogic.ValidateBeforePost(ProjectReporting, Utils.CrudAction.Delete);

            string D = "";
            ProjectReporting pp = await GetVerified(ProjectReporting);
            string E = ProjectReporting.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(E)) E = global::A.OTWB.B(1525);
            D = D + global::A.OTWB.B(1492638) + E;
            // The condition loses its first five characters and has one OTWB.B text replaced by
            // another, exactly as Update treats E. M gets the same first argument that Update
            // passes to K, and its integer is returned.
            return await M(global::A.OTWB.B(2815604), D.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<List<ProjectReporting>> Update(ProjectReporting ProjectReporting)
        {
          // Validation runs first. GetVerified then returns the stored row, ProjectReporting1,
          // which is the baseline for every comparison below.
          await  BusinessLogic.ValidateBeforePost(ProjectReporting,Utils.CrudAction.Edit);
          string D="";
          string D2 = "";
          string D3 = "";
          var ProjectReporting1 = await GetVerified(ProjectReporting);
          // E holds the EntryID condition, and D collects only the changed columns. D2 and D3 hold
          // the new and stored formatted values at each step.
          string E=global::A.OTWB.B(1492638)+valNull(ProjectReporting.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // CreatedBy and CreatedOn are not among the compared columns, so Update never changes
            // them.
            D2=valNull(ProjectReporting.ProjectStaffingFK.ToString(CultureInfo.InvariantCulture), true);
            D3=valNull(ProjectReporting1.ProjectStaffingFK.ToString(CultureInfo.InvariantCulture), true);
            if(D2!=D3) {                
                D=D+global::A.OTWB.B(2531969)+D2;
            }
             
            D2=valNull(ProjectReporting.ActionCount.ToString(), true);
            D3=valNull(ProjectReporting1.ActionCount.ToString(), true);
            if(D2!=D3)
                D=D+global::A.OTWB.B(1944604)+D2;
             
            D2=valNull(ProjectReporting.ActionTaken);
            D3=valNull(ProjectReporting1.ActionTaken);
            if(D2!=D3)
                D=D+global::A.OTWB.B(1944664)+D2;
             
            D2=valNull(ToDateString(ProjectReporting.DateActionCompleted));
            D3=valNull(ToDateString(ProjectReporting1.DateActionCompleted));
            if(D2!=D3)
                D=D+global::A.OTWB.B(1944740)+D2;
             
            D2=valNull(ToDateString(ProjectReporting.NextActionDate));
            D3=valNull(ToDateString(ProjectReporting1.NextActionDate));
            if(D2!=D3)
                D=D+global::A.OTWB.B(1944922)+D2;
             
            D2=valNull(ProjectReporting.UpdatedBy.ToString(), true);
            D3=valNull(ProjectReporting1.UpdatedBy.ToString(), true);
            if(D2!=D3)
                D=D+global::A.OTWB.B(1492412)+D2;
             
            D2=valNull(ToDateString(ProjectReporting.UpdatedOn));
            D3=valNull(ToDateString(ProjectReporting1.UpdatedOn));
            if(D2!=D3)
                D=D+global::A.OTWB.B(1492464)+D2;
             
            D2=valNull(ProjectReporting.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            D3=valNull(ProjectReporting1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(D2!=D3)
                D=D+global::A.OTWB.B(1492516)+D2;
             
            D2=valNull(ProjectReporting.DocumentationUrl);
            D3=valNull(ProjectReporting1.DocumentationUrl);
            if(D2!=D3)
                D=D+global::A.OTWB.B(2815453)+D2;
             
            D2=valNull(ProjectReporting.MenuName);
            D3=valNull(ProjectReporting1.MenuName);
            if(D2!=D3)
                D=D+global::A.OTWB.B(1868269)+D2;
             
            D2=valNull(ProjectReporting.ControllerName);
            D3=valNull(ProjectReporting1.ControllerName);
            if(D2!=D3)
                D=D+global::A.OTWB.B(2420833)+D2;
             
            D2=valNull(ProjectReporting.ViewName);
            D3=valNull(ProjectReporting1.ViewName);
            if(D2!=D3)
                D=D+global::A.OTWB.B(2815517)+D2;
             
            D2=valNull(ProjectReporting.MinutesUsed.ToString(), true);
            D3=valNull(ProjectReporting1.MinutesUsed.ToString(), true);
            if(D2!=D3)
                D=D+global::A.OTWB.B(2815571)+D2;
             
            // With no differing column, K is not called and null is returned instead of a list.
            if(D=="") return null;
            
            // K receives the change list minus its first two characters, and E minus its first
            // five with the same text replacement as Delete.
            SqlDataReader dr = await K(global::A.OTWB.B(2815604), D.Substring(2), E.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ProjectReporting(dr);
        }

        /// <summary>
        /// Throws unless the lookup yields exactly one row with a matching SysRowVersion. When
        /// UpdatedBy and the stored CreatedBy are both set and differ, a Config match for the
        /// updater returns at once. Otherwise the creator's user record is fetched. An active,
        /// undeleted creator requires the first cell of the database check to differ from the
        /// OTWB.B(1534) text.
        /// </summary>
        public static async Task<ProjectReporting> GetVerified(ProjectReporting ProjectReporting)
        {
        

            var DTOs = await CRUD.ProjectReporting(ProjectReporting.EntryID);
            if (DTOs == null || DTOs.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
             
            var pp = DTOs[0];
            if (pp.SysRowVersion != ProjectReporting.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
             
        
            if (ProjectReporting.UpdatedBy.HasValue && pp.CreatedBy.HasValue && pp.CreatedBy.Value != ProjectReporting.UpdatedBy.Value)
            {
                var config_list = await DTO.Config(global::A.OTWB.B(14533) + ProjectReporting.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config_list != null && config_list.Count > 0) return pp;

                // Session values default to the OTWB.B(1525) text when absent, and the request
                // asks for page 1 with page size 1.
                var user_list = await DTO.UserData(global::A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                                                   GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                                                   pp.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (user_list != null && user_list.Count > 0 && user_list[0].IsActive && !user_list[0].IsDeleted)
                {
                    DataTable user_data = await GetDTAsync(global::A.OTWB.B(1492892) + ProjectReporting.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                                                           pp.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null or empty result table is refused the same way as a rejecting value.
                    if (user_data == null || user_data.Rows.Count == 0 || user_data.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988)); 
                }
            }

            return  pp;
        }

    }           
}
