/*
 * Offers read, create, edit and delete methods over ProjectReportCC rows and Project paging. Each
 * method composes SQL text and maps the resulting reader through DTO.ProjectReportCC or
 * DTO.Project. Create builds four parallel strings in one pass over the fields and hands them to
 * Utils.I together, so their entries must stay in the same order. Edit and delete first await
 * BusinessLogic.ValidateBeforePost and then CreateProjectReportCC, which throws on a stale
 * SysRowVersion or a refused ownership check and returns the stored row. Edit compares the
 * submitted object with that row and writes only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the listed columns of every ProjectReportCC row with no paging; any exception is
        /// caught and null is returned instead.
        /// </summary>
        public async static Task<List<ProjectReportCC>> LHDB()
        {
            try
            {
                
                string sSQL;
              
                
                sSQL = " SELECT [EntryID],[ProjectFK],[ReportingFrequencyFK],[ReportTo],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted] " +
                     " FROM [ProjectReportCC]";
                var tmpReader = await Utils.V(sSQL);
                return DTO.ProjectReportCC(tmpReader);
               

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public async static Task<List<Project>> MHDB()
        {
            // First page only, with an empty filter and the default page settings.
            var tmpReader = await Utils.V(Project.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Project(tmpReader);
        }

        public async static Task<List<Project>> NHDB(int SessionTravail)
        {
            // Filters on the [Utilisateur] column by the given int, formatted with the invariant
            // culture.
            var tmpReader = await Utils.V("SELECT * FROM [ProjectReportCC] WHERE(([Utilisateur] = " + SessionTravail.ToString(CultureInfo.InvariantCulture) + "))");
            return DTO.Project(tmpReader);
        }

        public async static Task<List<Project>> OHDB(string q,string rc)
        {
            // q may be "null" in any letter case; otherwise more than 250 characters throws, while
            // exactly 250 passes. A null q throws at ToLower.
            if (q.ToLower() != "null" && q.Length > 250)
                throw (new Exception("[q] must be less than 250 characters long."));
            // rc is either "null" or text that int.TryParse accepts. For example, "3" gives
            // [ReportingFrequencyFK] = 3, and "NULL" gives [ReportingFrequencyFK] IS NULL.
            if (rc.ToLower() != "null" && !int.TryParse(rc, out int i))
                throw (new Exception("[rc] must be an int value"));

            // q goes through Utils.SingleQuotesExceptNull before it is placed after LIKE.
            var tmpReader = await Utils.V("SELECT [EntryID],[ProjectFK],[ReportingFrequencyFK],[ReportTo],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted] " +
                                          "FROM [ProjectReportCC] " +
                                          "WHERE [Dossier] LIKE " + Utils.SingleQuotesExceptNull(q) + " AND [ReportingFrequencyFK]" + (rc.ToLower() == "null" ? " IS NULL" : " = " + rc));

            return DTO.Project(tmpReader);
        }

        public async static Task<List<Project>> PHDB(string q,int page,int limit)
        {
            // q, page and limit pass straight to Project.ALL.
            var tmpReader = await Utils.V(Project.ALL(q,page,limit));
            return DTO.Project(tmpReader);
        }

        public async static Task<List<Project>> QHDB(string q, string q2, int MatriculeAgent, int page, int limit)
        {
            // q2 must pass IsFilterCondition. It is then placed after a WHERE keyword appended to
            // the ALL text and combined with the [Utilisateur] filter by AND.
            if (!IsFilterCondition(q2)) throw new Exception("Invalid filter");
            var tmpReader = await Utils.V(Project.ALL(q, page, limit) +
                                   " WHERE " + q2 + " AND [Utilisateur] = " + MatriculeAgent.ToString(CultureInfo.InvariantCulture));
            return DTO.Project(tmpReader);
        }
        public async static Task<List<Project>> RHDB(string q,int page,int limit,string whereClause)
        {
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            // whereClause is appended verbatim once the check accepts it.
            var tmpReader = await Utils.V(Project.ALL(q,page,limit) + whereClause);
            return DTO.Project(tmpReader);
        }


        public async static Task<List<ProjectReportCC>> SHDB(ProjectReportCC obj)
        {
            // Create validation runs before any string is built, so a rejection leaves nothing
            // half-assembled.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // Accumulators: strB gathers column names, strD values, strE column=value pairs and
            // strA " And column=value" terms. Each entry starts with a separator that is stripped
            // when Utils.I is called.
            string strA = "";
            string strB = "";
            string strC = "";
            string strD = "";
            string strE = "";

            strC = Utils.valNull(obj.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            // Only ProjectFK and ReportTo go into strA, so the key condition passed to Utils.I
            // covers just these two columns.
            strA = strA + " And [ProjectFK]=" + strC;
            strD = strD + "," + strC;
            strB += ",[ProjectFK]";
            strE = strE + ",[ProjectFK]=" + strC;

            strC = Utils.valNull(obj.ReportingFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            strD = strD + "," + strC;
            strB += ",[ReportingFrequencyFK]";
            strE = strE + ",[ReportingFrequencyFK] = " + strC;

            strC = Utils.valNull(obj.ReportTo.ToString(CultureInfo.InvariantCulture), true);
            strA = strA + " And [ReportTo]=" + strC;
            strD = strD + "," + strC;
            strB += ",[ReportTo]";
            strE = strE + ",[ReportTo]=" + strC;

            strC = Utils.valNull(obj.CreatedBy.ToString(), true);
            strD = strD + "," + strC;
            strB += ",[CreatedBy]";
            strE = strE + ",[CreatedBy]=" + strC;

            strC = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            strD = strD + "," + strC;
            strB += ",[CreatedOn]";
            strE = strE + ",[CreatedOn]=" + strC;

            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever the object holds.
            strC = "NULL";
            strD = strD + "," + strC;
            strB += ",[UpdatedBy]";
            strE = strE + ",[UpdatedBy]=" + strC;

            strC = "NULL";
            strD = strD + "," + strC;
            strB += ",[UpdatedOn]";
            strE = strE + ",[UpdatedOn]=" + strC;

            strC = "0";
            strD = strD + "," + strC;
            strB += ",[IsDeleted]";
            strE = strE + ",[IsDeleted]=" + strC;

            // Substring(1) drops each leading comma, and Substring(5) drops the five-character "
            // And ", so strA becomes "[ProjectFK]=… And [ReportTo]=…".
            var tmpReader = await Utils.I("ProjectReportCC",
                                                       strB.Substring(1),
                                                       strD.Substring(1),
                                                       strE.Substring(1),
                                                       strA.Substring(5).Replace("[EntryID]", "[EntryID] "));

            return DTO.ProjectReportCC(tmpReader);
        }

        public async static Task<List<ProjectReportCC>> THDB(ProjectReportCC obj)
        {
            // Edit validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string strC = "";
            string strD = "";
            string strE = "";
            string strG = "";

            // Throws on a stale version or a refused ownership check; the returned stored row
            // becomes oOld, the baseline for the comparisons below.
            var pObj = await CreateProjectReportCC(obj);
            ProjectReportCC oOld = pObj;
            pObj = null;

            strC = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // strE holds only the key "[EntryID]=id"; the Replace below turns it into "[EntryID]
            // =id" before it is passed on.
            strE = strE + ",[EntryID]=" + strC;

            strC = Utils.valNull(obj.ProjectFK.ToString(CultureInfo.InvariantCulture), true);
            strG = Utils.valNull(oOld.ProjectFK.ToString(CultureInfo.InvariantCulture), true);

            // Each column is added to strD only when its valNull text differs from the stored one.
            // CreatedBy and CreatedOn are never compared, so this method cannot change them.
            if ((strC != strG)) strD = strD + ",[ProjectFK]=" + strC;
            strC = Utils.valNull(obj.ReportingFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            strG = Utils.valNull(oOld.ReportingFrequencyFK.ToString(CultureInfo.InvariantCulture), true);

            if ((strC != strG)) strD = strD + ",[ReportingFrequencyFK] = " + strC;
            strC = Utils.valNull(obj.ReportTo.ToString(CultureInfo.InvariantCulture), true);
            strG = Utils.valNull(oOld.ReportTo.ToString(CultureInfo.InvariantCulture), true);

            if ((strC != strG)) strD = strD + ",[ReportTo]=" + strC;
            strC = Utils.valNull(obj.UpdatedBy.ToString(), true);
            strG = Utils.valNull(oOld.UpdatedBy.ToString(), true);
            if ((strC != strG)) strD = strD + ",[UpdatedBy]=" + strC;
            strC = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            strG = Utils.valNull(Utils.ToDateString(oOld.UpdatedOn));

            if ((strC != strG)) strD = strD + ",[UpdatedOn]=" + strC;
            strC = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strG = Utils.valNull(oOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if ((strC != strG)) strD = strD + ",[IsDeleted]=" + strC;
            
            // If no column differs there is no statement to send, and null is returned.
            if (strD == "") return null;
            var tmpReader = await Utils.K("ProjectReportCC",
                                                            strD.Substring(1),
                                                            strE.Substring(1).Replace("[EntryID]", ("[EntryID] "))
                                                                            );
            return DTO.ProjectReportCC(tmpReader);
        }

        public async static Task<int> UHDB(ProjectReportCC obj)
        {
            // Delete validation runs first. CreateProjectReportCC then applies the version and
            // ownership checks and throws before Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string strE = "";
            string strW = "";

            ProjectReportCC oOld = await CreateProjectReportCC(obj);

            // The int id is formatted with the invariant culture; after the Replace, the key
            // passed on reads "[EntryID] =id".
            strW = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if ((string.IsNullOrEmpty(strW))) strW = "NULL";
            strE = strE + ",[EntryID]=" + strW;
            return await Utils.M("ProjectReportCC",
                                                strE.Substring(1).Replace("[EntryID]", "[EntryID] ")
                                                                );
        }

    }
}
