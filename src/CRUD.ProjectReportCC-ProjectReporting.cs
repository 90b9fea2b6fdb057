/*
 * Holds the ProjectReportCC check used by the edit and delete paths, several ProjectReportCC read
 * overloads, and the creation of ProjectReporting rows. CreateProjectReportCC loads the stored row
 * through ProjectReportCC(int) and runs the same sequence of checks as ProjectPhase_VALIDATE: one
 * row and a matching SysRowVersion. When the updater differs from the creator, it adds a
 * configuration lookup, a creator lookup and a database check that may refuse the change. The
 * readers compose query text from ProjectReportCC.ALL or fixed text plus checked arguments.
 * CreateProjectReporting walks the object's fields once, filling four parallel strings for
 * Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///  Checks that a ProjectReportCC is unchanged and may be edited by the updating user
        /// </summary>
        /// <returns>Returns the stored ProjectReportCC</returns>
        public static async Task<ProjectReportCC> CreateProjectReportCC(ProjectReportCC o) {

            // Loads by EntryID through ProjectReportCC(int), which sends the id as the @EntryID
            // parameter; anything but exactly one row throws.
            List<ProjectReportCC> projectReports = await CRUD.ProjectReportCC(o.EntryID);
            if (projectReports == null || projectReports.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ProjectReportCC oDB = projectReports[0];
            // A differing SysRowVersion means the row changed after the caller read it, so the
            // action stops.
            if (oDB.SysRowVersion != o.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // Only an updater who is set and differs from a set creator goes through the further
            // checks; otherwise the stored row is returned directly.
            if (o.UpdatedBy.HasValue && oDB.CreatedBy.HasValue && oDB.CreatedBy.Value != o.UpdatedBy.Value) {

                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any configuration row returned for the updater skips the remaining checks.
                if (configs == null || configs.Count == 0) {

                    List<UserData> userData = await DTO.UserData(
                        global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + global::A.OTWB.B(393186) + oDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The database check runs only when the creator record comes back active and
                    // not deleted; with no such record the change is allowed.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted) {

                        DataTable tbl = await Utils.GetDTAsync(
                            global::A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));
                        // An empty result, or a first cell equal to the fixed comparison text,
                        // throws and refuses the change.
                        if (tbl == null || tbl.Rows.Count == 0 || tbl.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        tbl = null;
                    }
                }
            }

            // Returned to THDB and UHDB; THDB compares the submitted object against it.
            return oDB;
        }

        /// <summary>
        ///  Selects the first page of ProjectReportCC
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCC()
        {
            // First page with an empty filter and the default page settings.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProjectReportCC.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Selects all ProjectReportCC where projectReportFK = projectReportFK
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCCByMonth(int projectReportFK)
        {
            // Fixed query text followed by projectReportFK formatted with the invariant culture.
            SqlDataReader rdr = await Utils.V(
            global::A.OTWB.B(2815101) + projectReportFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Selects a ProjectReportCC where staff = number and month = number
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCC(string staff, string month)
        {
            int iStaff;
            // staff and month must each either equal the fixed text after ToLower or parse as an
            // int. Otherwise an exception is thrown before any query runs, and a null argument
            // throws at ToLower.
            if (staff.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(staff, out iStaff)) throw new Exception(global::A.OTWB.B(2113394));
            }

            int iMonth;
            if (month.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(month, out iMonth)) throw new Exception(global::A.OTWB.B(2815218));
            }

            // Both values are inserted as the caller gave them, not as the parsed ints.
            string where = global::A.OTWB.B(2815295) + staff + global::A.OTWB.B(2814977) + month;
            SqlDataReader rdr = await Utils.V(where);
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Selects a page of ProjectReportCC
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCCPage(string where, int page, int maxRows)
        {

            // where, page and maxRows pass straight to ProjectReportCC.ALL; the where text is not
            // checked in this method.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProjectReportCC.ALL(where, page, maxRows));
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Selects a page of ProjectReportCC
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCCPageOrder(string where, string orderBy, int top, int page, int maxRows)
        {
            // Only orderBy goes through IsFilterCondition; top is appended after it as an
            // invariant-formatted int.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProjectReportCC.ALL(where, page, maxRows) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + top.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Selects a page of ProjectReportCC
        /// </summary>
        /// <returns>Returns a list of ProjectReportCCs</returns>
        public static async Task<List<ProjectReportCC>> ProjectReportCCPageOrderDesc(string where, int page, int maxRows, string strOrderDesc)
        {

            // strOrderDesc is appended verbatim once IsFilterCondition accepts it.
            if (!IsFilterCondition(strOrderDesc)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.ProjectReportCC.ALL(where, page, maxRows) + strOrderDesc);
            return DTO.ProjectReportCC(rdr);
        }

        /// <summary>
        ///  Creates a new ProjectReporting
        /// </summary>
        /// <returns></returns>
        public static async Task<List<ProjectReporting>> CreateProjectReporting(ProjectReporting o)
        {
            // Create validation runs before any field of the object is read.
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);
            // strV, strFields, strValues and strC fill the Utils.I argument slots that SHDB fills
            // with its column list, value list, pair list and key condition. Every field appends
            // to them in the same order, which keeps the lists aligned.
            string strC = default(string), strV = default(string), strField = default(string), strFields = default(string), strValues = default(string);

            strField = Utils.valNull(o.ProjectStaffingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only ProjectStaffingFK and ActionCount contribute to the key condition strC.
            strC = strC + global::A.OTWB.B(2531879) + strField;
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(2531930);
            strValues = strValues + global::A.OTWB.B(2531969) + strField;

            strField = Utils.valNull(o.ActionCount.ToString(), true);
            strC = strC + global::A.OTWB.B(1944538) + strField;
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1944577);
            strValues = strValues + global::A.OTWB.B(1944604) + strField;

            strField = Utils.valNull(o.ActionTaken);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1944637);
            strValues = strValues + global::A.OTWB.B(1944664) + strField;

            strField = Utils.valNull(Utils.ToDateString(o.DateActionCompleted));
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1944697);
            strValues = strValues + global::A.OTWB.B(1944740) + strField;

            strField = Utils.valNull(Utils.ToDateString(o.NextActionDate));
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1944889);
            strValues = strValues + global::A.OTWB.B(1944922) + strField;

            strField = Utils.valNull(o.CreatedBy.ToString(), true);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1492285);
            strValues = strValues + global::A.OTWB.B(1492308) + strField;

            strField = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1492337);
            strValues = strValues + global::A.OTWB.B(1492360) + strField;

            // The next three slots take fixed texts rather than values from the object.
            strField = global::A.OTWB.B(1525);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1492389);
            strValues = strValues + global::A.OTWB.B(1492412) + strField;

            strField = global::A.OTWB.B(1525);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1492441);
            strValues = strValues + global::A.OTWB.B(1492464) + strField;

            strField = global::A.OTWB.B(1534);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1492493);
            strValues = strValues + global::A.OTWB.B(1492516) + strField;

            strField = Utils.valNull(o.DocumentationUrl);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(2815416);
            strValues = strValues + global::A.OTWB.B(2815453) + strField;

            strField = Utils.valNull(o.MenuName);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(1868248);
            strValues = strValues + global::A.OTWB.B(1868269) + strField;

            strField = Utils.valNull(o.ControllerName);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(2420800);
            strValues = strValues + global::A.OTWB.B(2420833) + strField;

            strField = Utils.valNull(o.ViewName);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(2815496);
            strValues = strValues + global::A.OTWB.B(2815517) + strField;

            // MinutesUsed is the fifteenth and last value, so the three lists each hold fifteen
            // entries.
            strField = Utils.valNull(o.MinutesUsed.ToString(), true);
            strFields = strFields + global::A.OTWB.B(2226) + strField;
            strV = strV + global::A.OTWB.B(2815544);
            strValues = strValues + global::A.OTWB.B(2815571) + strField;

            // Before the call, the first two characters of each of the three lists and the first
            // five characters of strC are dropped.
            SqlDataReader rdr = await Utils.I(
                global::A.OTWB.B(2815604),
                strV.Substring(2),
                strFields.Substring(2),
                strValues.Substring(2),
                strC.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ProjectReporting(rdr);

        }

        public static async Task<List<ProjectReportCC>> ProjectReportCC(int EntryID)
        {
            // The id is sent as the SqlParameter @EntryID, not concatenated into the text, and the
            // query reads from [dbo].[tbProjectReportCC].
            return DTO.ProjectReportCC(await Utils.V("SELECT * FROM [dbo].[tbProjectReportCC] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
